/*
 * Status, info and progress updates for a form; inheriting ISynchronizeInvoke lets other threads
 * marshal these calls.
 */
using System.ComponentModel;

namespace GalmeTor.PelmeVik.Controller
{
    public interface ISplashForm : ISynchronizeInvoke
    {
        void UpdateStatus(string status);

        void UpdateProgress(int progress);

        void UpdateInfo(string info);

        void SetMaximum(int maximum);
    }
}
