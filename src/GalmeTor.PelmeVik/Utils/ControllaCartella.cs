using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace GalmeTor.PelmeVik.Utils
{
    /// <summary>
    /// Watches a folder that the cloud session writes into and hands each new file to the PC: it
    /// opens the file with its program, or, for the messages folder, shows its text to the user.
    /// </summary>
    public class ControllaCartella : IDisposable
    {
        private readonly bool _mostraTesto;
        private FileSystemWatcher _watcher;

        public ControllaCartella(bool mostraTesto = false)
        {
            _mostraTesto = mostraTesto;
        }

        public void Run(Form form, string cartella)
        {
            try
            {
                if (!Directory.Exists(cartella))
                    Directory.CreateDirectory(cartella);
                _watcher = new FileSystemWatcher(cartella) { IncludeSubdirectories = false };
                _watcher.Created += (s, e) => form.BeginInvoke(new Action(() => Consegna(form, e.FullPath)));
                _watcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                Utils.ScriviLogV2("ControllaCartella " + cartella + ": " + ex.Message);
            }
        }

        private void Consegna(Form form, string file)
        {
            try
            {
                if (_mostraTesto)
                {
                    // ChiusuraGbPerUpdate.Msg is the update-closing request that frmMain answers itself,
                    // AnnullatoChiusuraGbPerUpdate.gb its reply.
                    if (Path.GetFileName(file).IndexOf("ChiusuraGbPerUpdate", StringComparison.OrdinalIgnoreCase) >= 0)
                        return;
                    MessageBox.Show(form, LeggiTesto(file), "PelmeVik - Messaggio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {
                Utils.ScriviLogV2("ControllaCartella " + file + ": " + ex.Message);
            }
        }

        private static string LeggiTesto(string file)
        {
            // the writer may still hold the file for a moment
            for (var i = 0; ; i++)
            {
                try
                {
                    return File.ReadAllText(file);
                }
                catch (IOException) when (i < 10)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            _watcher?.Dispose();
        }
    }
}
