// Stand-in for the AutoUpdater.NET library (not served by NuGet here): just the members PelmeVik
// calls. Start(url) really reads the update feed (<item><version/><url/><changelog/><mandatory/></item>)
// and compares its version with the calling program's; the result goes to CheckForUpdateEvent, or,
// with no handler, to a message box. DownloadUpdate(args) downloads the update into the temp folder
// and starts nothing. It installs nothing.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; set; }
        public Version CurrentVersion { get; set; }
        public Version InstalledVersion { get; set; }
        public string DownloadURL { get; set; }
        public string ChangelogURL { get; set; }
        public bool Mandatory { get; set; }
        public Exception Error { get; set; }
    }

    public static class AutoUpdater
    {
        public static bool LetUserSelectRemindLater { get; set; }
        public static bool OpenDownloadPage { get; set; }
        public static CultureInfo CurrentCulture { get; set; }
        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Start(string appCast)
        {
            var args = new UpdateInfoEventArgs
            {
                InstalledVersion = Assembly.GetCallingAssembly().GetName().Version
            };
            try
            {
                using (var client = new WebClient())
                {
                    var item = XDocument.Parse(client.DownloadString(appCast)).Root;
                    args.CurrentVersion = new Version(item.Element("version").Value.Trim());
                    args.DownloadURL = (string)item.Element("url");
                    args.ChangelogURL = (string)item.Element("changelog");
                    args.Mandatory = string.Equals((string)item.Element("mandatory"), "true", StringComparison.OrdinalIgnoreCase);
                    args.IsUpdateAvailable = args.CurrentVersion > args.InstalledVersion;
                }
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }

            if (CheckForUpdateEvent != null)
                CheckForUpdateEvent(args);
            else if (args.IsUpdateAvailable)
                MessageBox.Show($"È disponibile la versione {args.CurrentVersion} (installata: {args.InstalledVersion}).",
                    "Aggiornamento disponibile", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Downloads args.DownloadURL into the temp folder; true when the download succeeded.</summary>
        public static bool DownloadUpdate(UpdateInfoEventArgs args)
        {
            try
            {
                using (var client = new WebClient())
                    client.DownloadFile(args.DownloadURL, Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(args.DownloadURL).LocalPath)));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
