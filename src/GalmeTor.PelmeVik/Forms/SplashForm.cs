/*
 * Runs a single topmost wait window for long steps run by the caller. A static field holds the one
 * open instance. OpenWithCursor replaces any earlier window, and Close or CloseWithCursor disposes
 * it, so callers open and close it by static calls without keeping a reference. The status, info
 * and progress setters run on the UI thread through Aggiorna. The bar starts as a marquee and
 * switches to a measured bar on the first UpdateProgress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalmeTor.PelmeVik.Controller;

namespace GalmeTor.PelmeVik.Forms
{
    /// <summary>
    /// A small topmost "please wait" window shown with the wait cursor while a long step runs.
    /// </summary>
    public class SplashForm : Form, ISplashForm
    {
        /// <summary>
        /// Holds the only splash that is open. It is null after Close.
        /// </summary>
        private static SplashForm _corrente;
        private readonly Label lblStato;
        private readonly Label lblInfo;
        private readonly ProgressBar progressBar;

        public SplashForm(string testo)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PelmeVik";
            ClientSize = new Size(360, 110);
            lblStato = new Label { Text = testo, Location = new Point(12, 12), Size = new Size(336, 40) };
            lblInfo = new Label { Location = new Point(12, 52), Size = new Size(336, 20) };
            progressBar = new ProgressBar { Location = new Point(12, 76), Size = new Size(336, 18), Style = ProgressBarStyle.Marquee };
            Controls.AddRange(new Control[] { lblStato, lblInfo, progressBar });
            UseWaitCursor = true;
        }

        public static void OpenWithCursor(string testo)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Any splash still open is disposed first, so two windows never stack.
            Close();
            _corrente = new SplashForm(testo);
            _corrente.Show();
            // Refresh paints the window at once, because the caller goes on working synchronously
            // and would not let the queued paint messages run.
            _corrente.Refresh();
        }

        public static void CloseWithCursor()
        {
            Close();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Hides Form.Close with a static method, so SplashForm.Close() always acts on the current
        /// splash.
        /// </summary>
        public new static void Close()
        {
            var splash = _corrente;
            // The field is cleared before disposing, so a second Close, such as CloseWithCursor
            // after Close, returns at the null check.
            _corrente = null;
            if (splash == null || splash.IsDisposed)
                return;
            if (splash.InvokeRequired)
                splash.Invoke(new Action(splash.Dispose));
            else
                splash.Dispose();
        }

        public void UpdateStatus(string status) => Aggiorna(() => lblStato.Text = status);

        public void UpdateProgress(int progress) => Aggiorna(() =>
        {
            progressBar.Style = ProgressBarStyle.Continuous;
            // Values above Maximum are clamped, for example 150 with Maximum 100 shows 100. Values
            // must not be below the bar's Minimum.
            progressBar.Value = Math.Min(progress, progressBar.Maximum);
        });

        public void UpdateInfo(string info) => Aggiorna(() => lblInfo.Text = info);

        public void SetMaximum(int maximum) => Aggiorna(() => progressBar.Maximum = maximum);

        /// <summary>
        /// Lets the update methods be called from worker threads; Invoke waits until the UI thread
        /// has run the action.
        /// </summary>
        private void Aggiorna(Action azione)
        {
            if (InvokeRequired)
                Invoke(azione);
            else
                azione();
        }
    }
}
