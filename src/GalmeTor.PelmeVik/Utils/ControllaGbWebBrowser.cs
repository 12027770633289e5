/*
 * Checks at construction time whether a component folder beside the executable matches the version
 * published online, and replaces the folder when it doesn't. All the work happens in the
 * constructor, and any failure is only written to the log, so creating the object never throws.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace GalmeTor.PelmeVik.Utils
{
    /// <summary>
    /// Brings the GalmeTor.Evo.WebBrowser component (beside the program, where MiveRix starts it)
    /// up to date: downloads its package when the published version differs from the installed one.
    /// </summary>
    public class ControllaGbWebBrowser
    {
        private const string UrlVersione = "https://downloads.example/ftpnet/Prog/GalmeTor.Evo.WebBrowser/version.txt";
        private const string UrlPacchetto = "https://downloads.example/ftpnet/Prog/GalmeTor.Evo.WebBrowser/GalmeTor.Evo.WebBrowser.zip";

        public ControllaGbWebBrowser()
        {
            try
            {
                var cartella = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "GalmeTor.Evo.WebBrowser");
                var fileVersione = Path.Combine(cartella, "version.txt");
                using (var webClient = new WebClient())
                {
                    var versione = webClient.DownloadString(UrlVersione).Trim();
                    // Both strings are trimmed before comparing, so a trailing newline doesn't
                    // force a download. Any difference, older or newer, triggers one.
                    if (File.Exists(fileVersione) && File.ReadAllText(fileVersione).Trim() == versione)
                        return;
                    var zip = Path.GetTempFileName();
                    webClient.DownloadFile(UrlPacchetto, zip);
                    if (Directory.Exists(cartella))
                        Directory.Delete(cartella, true);
                    ZipFile.ExtractToDirectory(zip, cartella);
                    File.Delete(zip);
                    // The version file is written last. If the download or extraction fails after
                    // the folder is deleted, the next run finds no matching version and tries
                    // again.
                    File.WriteAllText(fileVersione, versione);
                }
            }
            catch (Exception ex)
            {
                Utils.ScriviLogV2("ControllaGbWebBrowser: " + ex.Message);
            }
        }
    }
}
