/*
 * Runs a series of startup checks and then the main form. If the executable has been renamed, it
 * copies the sibling PelmeVik.exe.config next to it under the new name so the configuration is
 * still found. In release builds it warns when the executable is not at the fixed install path,
 * and the user may quit there. It then loads options, blocks a second running copy unless a marker
 * file exists, removes old log and temp files, opens a trace log, and runs frmMain. Failures in
 * the file steps are swallowed so startup goes on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalmeTor.PelmeVik.Forms;
using GalmeTor.PelmeVik.Utils;

namespace GalmeTor.PelmeVik
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            try
            {

                string nomeExe = Path.GetFileName(Assembly.GetExecutingAssembly().Location);
                string path =Assembly.GetExecutingAssembly().Location + ".config";

                // The name is compared case-insensitively. For example, a copy run as
                // PelmeVik2.exe looks for PelmeVik2.exe.config and copies PelmeVik.exe.config to
                // that name only if the file is missing, so an existing config is never
                // overwritten.
                if (! nomeExe.ToUpper().Equals("PelmeVik.exe".ToUpper()))
                {
                    if (!File.Exists(path))
                    {
                        if (File.Exists( Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PelmeVik.exe.config"))
                        {
                            File.Copy(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PelmeVik.exe.config", path);
                        }
                       
                    }

                }
            }
            catch (Exception)
            {
               
            }

            if (! Pragma.IsDebug)
            {
                try
                {
                    var path = Assembly.GetExecutingAssembly().Location;

                    // If Location is empty, the warning is skipped and startup continues.
                    if (path.Length > 0 &&
                        !path.ToUpper().Equals(@"C:\GBCloud\Prog\PelmeVik.exe".ToUpper()))
                    {
                        if (
                            MessageBox.Show(
                                "Attenzione! PelmeVik non è stato avviato dal percorso corretto e la procedura potrebbe non funzionare correttamente, continuare?" +
                                 "\r\n\n" + "Se il problema persiste riscaricare il setup dal sito www.galmetor.example/cloud.asp"
                                    + "\r\n\n" + "Eseguire il software dal percorso: C:\\GBCloud\\Prog\\PelmeVik.exe",
                                "PelmeVik",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Answering Yes to the first prompt continues startup. Answering No
                            // always ends at Environment.Exit, and this second prompt only decides
                            // whether the download page is opened first.
                            if (
                                            MessageBox.Show(
                                                "Aprire il sito www.galmetor.example/cloud.asp per scaricare il setup aggiornato?",
                                                "PelmeVik",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                var lProcess = new System.Diagnostics.Process();



                                string link = "https://www.galmetor.example/cloud.asp";
                                if (link.ToUpper().Contains("WWW") || link.ToUpper().Contains("HTTP"))
                                {
                                    lProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                                    // Shell execution hands the URL to the system's default
                                    // handler instead of launching it as an executable file.
                                    lProcess.StartInfo.UseShellExecute = true;
                                    lProcess.StartInfo.FileName = link;
                                    try
                                    {
                                        lProcess.Start();
                                    }
                                    catch (Exception e)
                                    {
                                        Console.WriteLine(e.StackTrace);
                                    }
                                }
                            }

                            Environment.Exit(0);
                        }



                    }

                }
                catch (Exception)
                {
                }

            }





            // Options are loaded before any form is created.
            OpzioniManager.Instance.Carica();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!File.Exists(@"C:\GBCloud\Prog\MultiInstance.gb"))
            {
                if (!File.Exists(@"C:\GBCloud\Prog\MultiInstanceTMP.gb"))
                {
                    // The current process appears in its own list, so a count above one means
                    // another copy is already running.
                    if (Process.GetProcessesByName(Application.ProductName).Length > 1)
                    {
                        MessageBox.Show(@"Procedura già in esecuzione.", "", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        Environment.Exit(0);
                    }
                }
                else
                {
                    // The temporary marker lets one launch skip the single-instance check.
                    // Deleting it means the next launch is checked again, while MultiInstance.gb
                    // disables the check permanently.
                    try
                    {
                        File.Delete(@"C:\GBCloud\Prog\MultiInstanceTMP.gb");
                    }
                    catch (Exception)
                    {

                    }
                }

            }
            

            try
            {

                // Old logs are deleted before the trace listener below opens PelmeVik.log; if
                // the order were reversed, the file would be locked when the deletion runs. A
                // failure stops the remaining deletions silently.
                if (File.Exists(@"c:\gbcloud\prog\PelmeVik.log"))
                {
                    File.Delete(@"c:\gbcloud\prog\PelmeVik.log");
                }
                
                foreach (var filePath in Directory.EnumerateFiles(@"c:\gbcloud\prog\", @"*PelmeVik.log"))
                {
                    File.Delete(filePath);
                }

                foreach (var filePath in Directory.EnumerateFiles(@"c:\gbcloud\prog\", @"tempfile*.tmp"))
                {
                    File.Delete(filePath);
                }

            }
            catch (Exception)
            {
            }

            Trace.Listeners.Add(new TextWriterTraceListener(@"c:\gbcloud\prog\PelmeVik.log"));
            // AutoFlush writes each trace line to the file at once, so buffered output is not lost
            // if the process ends abruptly.
            Trace.AutoFlush = true;
            Trace.TraceInformation(@"Avvio " + DateTime.Now);
            Application.Run(new frmMain());

          
        }
    }
}
