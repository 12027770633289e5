using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MiveRix.RegistryUtils;
using MiveRix.Utils;
using Microsoft.Win32;

namespace MiveRix
{
    public partial class frmPagheWeb : Form
    {
        private readonly bool _close;
        private Version _ieVer = null;
        private Image _imageOff = null;
        private Image _imageOn = null;

        private static string ExecutingPath
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        private bool IsDebug
        {
            get
            {
#if DEBUG
return true;
#else
                return false;
#endif
            }
        }

        private string StartUpDirectory
        {
            get
            {
                const string dir = "GalmeTor.Evo.WebBrowser";
                string fromExecutingPath = Path.Combine(ExecutingPath, dir);
                string fromBackExecutingPath = Path.Combine(Path.GetDirectoryName(ExecutingPath), dir);

                if (Directory.Exists(fromExecutingPath)) return fromExecutingPath;
                if (Directory.Exists(fromBackExecutingPath)) return fromBackExecutingPath;

                return "";
            }
        }

        internal class NativeMethods
        {
            public const int SwMaximize = 3;

            [DllImport("user32.dll", EntryPoint = "FindWindow")]
            public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

            [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
            public static extern bool SetForegroundWindow(IntPtr hWnd);

            [DllImport("user32.dll", EntryPoint = "ShowWindow")]
            public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        }

        public frmPagheWeb()
        {
            InitializeComponent();
        }

        private void frm_Load(object sender, EventArgs e)
        {
            try
            {
                if (this._close)
                {
                    BeginInvoke(new MethodInvoker(Close));
                    return;
                }

                // GalmeTor's web browser, when PelmeVik chose it and brought it, needs none of Internet Explorer's settings
                if (File.Exists(@"C:\GBCloud\Prog\UseWebView2.gb") && this.StartUpDirectory.Length > 0)
                {
                    this.LanciaPagheWebV2();
                    Environment.Exit(0);
                }

                this.CaricaImmagini();
                using (var browser = new WebBrowser())
                    this._ieVer = browser.Version;
                this.lblIEVersion.Text = GetIeVersion();
                if (RegEditConfig.IsConfigurazioneOk(_ieVer.Major))
                    this.LanciaPagheWeb();
                else
                    this.CaricaFormConfigurazione(_ieVer.Major);
            }
            catch (Exception ex)
            {
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                throw;
            }
        }

        private void cmdChiudi_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdConferma_Click(object sender, EventArgs e)
        {
            try
            {
                var result = RegEditConfig.ImpostaConfigurazioni(_ieVer.Major);
                this.CaricaFormConfigurazione(_ieVer.Major);

                if (result == true)
                    MessageBox.Show(this, @"La modifica della configurazione è stata eseguita con successo, verrà avviata la procedura Paghe GB Web.",
                        "Paghe GB Web", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(this, @"La modifica della configurazione NON è stata eseguita con successo, verrà avviata comunque la procedura Paghe GB Web.",
                        "Paghe GB Web", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                LanciaPagheWeb();
            }
            catch (Exception ex)
            {
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                throw;
            }
        }

        private static string GetIeVersion()
        {
            try
            {
                using (var browser = new WebBrowser())
                    return browser.Version.ToString();
            }
            catch (Exception ex)
            {
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                throw;
            }
        }

        private void CaricaFormConfigurazione(int ieVersion)
        {
            try
            {
                //Protezione - Siti attendibili
                this.pic1.Image = RegEditConfig.GetSitiAttendibili() ? _imageOn : _imageOff;

                //Livello personalizzato - Download - Attivazione 'Download dei caratteri'
                this.pic2.Image = RegEditConfig.GetAttivoDownloadCaratteri() ? _imageOn : _imageOff;
                
                //Livello personalizzato - Download - Attivazione 'Download dei file'
                this.pic3.Image = RegEditConfig.GetAttivoDownloadDeiFile() ? _imageOn : _imageOff;
                
                //Livello personalizzato - Attivazione 'Richiesta conferma per download dei file'
                this.pic4.Image = RegEditConfig.GetAttivoRichiestaAutomaticaDownloadDeiFile() ? _imageOn : _imageOff;

                //Livello personalizzato - Disattivazione 'Usa Blocco Popup'
                this.pic5.Image = RegEditConfig.GetDisattivoUsaBloccoPopup() ? _imageOn : _imageOff;

                //Livello personalizzato - Attivazione 'Consenti ai siti apertura senza indirizzo o barra'
                this.pic6.Image = RegEditConfig.GetAttivoConsentiSitiAperturaFinestreSenzaIndirizzo() ? _imageOn : _imageOff;

                //Privacy - Togliere voce 'Blocca Popup'
                this.pic7.Image = RegEditConfig.GetPrivacyBloccoPopup() ? _imageOn : _imageOff;

                if (ieVersion >= 8)
                {
                    //Siti Intranet in visualizzazione compatibilità
                    this.pic8.Image = RegEditConfig.GetAttivoIntranetCompatibilita() ? _imageOn : _imageOff;

                    //Compatiblità per il sito Paghe GB
                    this.pic9.Image = RegEditConfig.GetAttivoCompatibilitaPerTuttiSiti() ? _imageOn : _imageOff;
                }
                else
                {
                    this.lbl8.Enabled = false;
                    this.lbl9.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                throw;
            }
        }

        private void CaricaImmagini()
        {
            try
            {
                this._imageOff = this.picOff.Image;
                this._imageOn = this.picOn.Image;
            }
            catch (Exception ex)
            {
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                throw;
            }
        }

        private static void CopyDirectory(string sourceDir, string destinationDir, bool recursive)
        {
            // Get information about the source directory
            var dir = new DirectoryInfo(sourceDir);

            // Check if the source directory exists
            if (!dir.Exists)
                throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);

            // Cache directories before we start copying
            DirectoryInfo[] dirs = dir.GetDirectories();

            // Create the destination directory
            Directory.CreateDirectory(destinationDir);

            // Get the files in the source directory and copy to the destination directory
            foreach (var file in dir.GetFiles())
            {
                string targetFilePath = Path.Combine(destinationDir, file.Name);
                file.CopyTo(targetFilePath);
            }

            // If recursive and copying subdirectories, recursively call this method
            if (!recursive) return;

            foreach (var subDir in dirs)
            {
                string newDestinationDir = Path.Combine(destinationDir, subDir.Name);
                CopyDirectory(subDir.FullName, newDestinationDir, true);
            }
        }

        private void LanciaPagheWeb()
        {
            try
            {
                var lProc = Process.GetProcessesByName("iexplore")
                    .Where(p => Utility.GetProcessOwner(p.Id) == Environment.UserName);

                var procId = 0;
                var alreadyRunning = false;
                Process runningProcess = null;

                foreach (var proc in lProc)
                {
                    string cmdLine = string.Empty;
                    using (var moSearcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + proc.Id))
                    {
                        foreach (ManagementObject moResult in moSearcher.Get())
                        {
                            cmdLine += (string)moResult["CommandLine"];
                        }
                    }

                    if (cmdLine.IndexOf("http://" + Utility.IpServerElea + ":" + Utility.PortaIp + "/", 0, StringComparison.CurrentCultureIgnoreCase) > 0 ||
                        cmdLine.IndexOf("-Embedding", 0, StringComparison.CurrentCultureIgnoreCase) > 0)
                    {
                        if (Utility.GetProcessOwner(proc.Id) == Environment.UserName)
                        {
                            procId = proc.Id;
                            runningProcess = proc;
                            break;
                        }
                    }
                }

                if (procId > 0)
                {
                    if (runningProcess.MainWindowHandle == IntPtr.Zero)
                    {
                        runningProcess.Kill();
                        procId = 0;
                        alreadyRunning = false;
                    }
                    else
                    {
                        this.TopMost = true;

                        if (MessageBox.Show(this, "La procedura Paghe GB Web è già aperta, premere Si per visualizzarla.", "Paghe GB Web",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) alreadyRunning = true;

                        this.TopMost = false;
                    }
                }

                if (alreadyRunning == false)
                {
                    var modVecchiaPage = false;

                    Console.WriteLine(Utility.GetBrowserVersion());

                    //Gestione lancio in chrome se installato
                    string getChrome;
                    using (var startMenuInternet = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet"))
                        getChrome = startMenuInternet.GetSubKeyNames().FirstOrDefault(x => x.ToLower().Contains("chrome"));
                    if (getChrome != null
                        &&
                        MessageBox.Show(this, "Aprire le Paghe con Google Chrome?" + Environment.NewLine + "(GalmeTor consiglia l'utilizzo di Chrome)",
                            "Scelta browser", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        modVecchiaPage = true; //apertura in chrome
                    }

                    //Gestione lancio forzatamente in chrome, in caso per esempio di chrome installato in locazioni diverse dal percorso standard e non rintracciabile
                    if (!modVecchiaPage && File.Exists(@"c:\gb\forzachrome.gb"))
                        modVecchiaPage = true; //apertura in chrome

                    if (modVecchiaPage)
                    {
                        var protocolloUtilizzato = Utility.IpServerElea.All(c => Char.IsDigit(c) || c == '.') == true ? "http" : "https";
                        var url = string.Format(@"{2}://{0}:{1}/", Utility.IpServerElea, Utility.PortaIp, protocolloUtilizzato);

                        Process process = new Process();
                        process.StartInfo.Arguments = "--app=" + url + " --new-window";
                        process.StartInfo.FileName = "chrome.exe";
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        process.Start();
                    }
                    else
                    {

                        //Gestione lancio muovo software solo per i casi in cui viene trovato un browser moderno
                        var vecchiaPage = Utility.GetBrowserVersion() < 10;
                        var browser = "";
                        if (vecchiaPage)
                        {
                            browser = Utility.GetSystemDefaultBrowser();
                            if (Utility.PortaIp == "87") //È un server cliente che usa CHROME
                                vecchiaPage = false;

                            if (!browser.ToLower().Contains("chrome") && !browser.ToLower().Contains("firefox"))
                                vecchiaPage = false;
                        }

                        if (vecchiaPage)
                        {
                            var protocolloUtilizzato = Utility.IpServerElea.All(c => Char.IsDigit(c) || c == '.') == true ? "http" : "https";
                            var url = string.Format(@"{2}://{0}:{1}/", Utility.IpServerElea, Utility.PortaIp, protocolloUtilizzato);

                            Process process = new Process();
                            process.StartInfo.FileName = browser;
                            process.StartInfo.Arguments = browser.ToLower().Contains("chrome") ? "--app=" + url + " --new-window" : url + " --new-window";
                            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                            process.Start();

                        }
                        else
                        {
                            Type ieType = Type.GetTypeFromProgID("InternetExplorer.Application");
                            if (ieType != null)
                            {
                                if (Activator.CreateInstance(ieType) is SHDocVw.InternetExplorer objIe)
                                {
                                    object oEmpty = string.Empty;
                                    var protocolloUtilizzato = Utility.IpServerElea.All(c => Char.IsDigit(c) || c == '.') == true ? "http" : "https";
                                    object urlRetrieval = string.Format(@"{2}://{0}:{1}/", Utility.IpServerElea, Utility.PortaIp, protocolloUtilizzato);
                                    objIe.AddressBar = false;
                                    objIe.MenuBar = false;
                                    objIe.ToolBar = 0;
                                    objIe.Visible = true;
                                    objIe.Navigate2(ref urlRetrieval, ref oEmpty, ref oEmpty, ref oEmpty, ref oEmpty);
                                }
                            }

                            foreach (var proc in Process.GetProcessesByName("iexplore")
                                .Where(p => Utility.GetProcessOwner(p.Id) == Environment.UserName))
                            {
                                string cmdLine = string.Empty;
                                using (var moSearcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + proc.Id))
                                {
                                    foreach (ManagementObject moResult in moSearcher.Get())
                                    {
                                        cmdLine += (string)moResult["CommandLine"];
                                    }
                                }
                                var protocolloUtilizzato = Utility.IpServerElea.All(c => Char.IsDigit(c) || c == '.') == true ? "http" : "https";
                                var myInstanceUrl = string.Format(@"{2}://{0}:{1}/", Utility.IpServerElea, Utility.PortaIp, protocolloUtilizzato);
                                if (cmdLine.IndexOf(myInstanceUrl, 0, StringComparison.CurrentCultureIgnoreCase) > 0 ||
                                    cmdLine.IndexOf("-Embedding", 0, StringComparison.CurrentCultureIgnoreCase) > 0)
                                {
                                    if (Utility.GetProcessOwner(proc.Id) == Environment.UserName)
                                    {
                                        ShowToFront(proc.MainWindowTitle);
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    //Show the window since it already exists
                    ShowToFront(runningProcess.MainWindowTitle);
                }

                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Errore durante l'apertura: " + ex.Message + " " + ex.StackTrace, "Paghe GB Web", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                Environment.Exit(0);
            }
        }

        private void LanciaPagheWebV2()
        {
            var protocolloUtilizzato = Utility.IpServerElea.All(c => Char.IsDigit(c) || c == '.') == true ? "http" : "https";
            var url = string.Format(@"{2}://{0}:{1}/", Utility.IpServerElea, Utility.PortaIp, protocolloUtilizzato);

            Process process = new Process();
            process.StartInfo.Arguments = url + ",\"MiveRix\"";
            process.StartInfo.FileName = Path.Combine(this.StartUpDirectory, "GalmeTor.Evo.WebBrowser.exe");
            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            process.Start();
        }

        private void ShowToFront(string windowName)
        {
            try
            {
                NativeMethods.SetForegroundWindow(NativeMethods.FindWindow(null, windowName));
            }
            catch (Exception ex)
            {
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                throw;
            }
        }
    }
}
