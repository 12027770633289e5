/*
 * Exposes the running operating system's version string for display or logging.
 */
using System;

namespace GalmeTor.PelmeVik.Utils
{
    public static class OSInfo
    {
        public static string Caption => Environment.OSVersion.VersionString;
    }
}
