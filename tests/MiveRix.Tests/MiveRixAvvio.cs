using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Threading;
using Xunit;

namespace MiveRix.Tests
{
    /// <summary>
    /// Starts MiveRix.exe as its users start it, in a scratch folder of its own (HOME, machine
    /// registry, working directory and a copy of the program, so that its log is its own), and
    /// clicks the buttons of its windows with xdotool (the run's Xvfb).
    /// </summary>
    internal sealed class MiveRixAvvio : IDisposable
    {
        private readonly string _cartella = Path.Combine(Path.GetTempPath(), "miverix-" + Guid.NewGuid().ToString("N"));
        private Process _processo;

        private string Prog => Path.Combine(_cartella, "prog");
        private string Lavoro => Path.Combine(_cartella, "lavoro");
        private string Registro => Path.Combine(_cartella, "registro");

        public MiveRixAvvio()
        {
            Directory.CreateDirectory(Prog);
            Directory.CreateDirectory(Lavoro);
            Directory.CreateDirectory(Path.Combine(Registro, "LocalMachine/software/clients/startmenuinternet"));
            foreach (var file in Directory.GetFiles(Path.GetDirectoryName(typeof(frmPagheWeb).Assembly.Location)))
                File.Copy(file, Path.Combine(Prog, Path.GetFileName(file)));
        }

        public string[] AvviiBrowser => RigheLog("chrome-stub.log");

        public string[] AvviiWebBrowser => RigheLog("webbrowser-stub.log");

        /// <summary>The lines a browser stand-in recorded in the working directory.</summary>
        private string[] RigheLog(string nome)
        {
            var log = Path.Combine(Lavoro, nome);
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>
        /// As PelmeVik prepares it: the UseWebView2.gb marker, and the component's package (served by the
        /// server stand-in) unpacked into GalmeTor.Evo.WebBrowser beside MiveRix.exe.
        /// </summary>
        public void WebBrowserGalmeTor()
        {
            File.WriteAllText(Path.Combine(Lavoro, @"C:\GBCloud\Prog\UseWebView2.gb"), "");
            var zip = Path.Combine(_cartella, "webbrowser.zip");
            using (var client = new WebClient())
                client.DownloadFile("https://downloads.example/ftpnet/Prog/GalmeTor.Evo.WebBrowser/GalmeTor.Evo.WebBrowser.zip", zip);
            ZipFile.ExtractToDirectory(zip, Path.Combine(Prog, "GalmeTor.Evo.WebBrowser"));
        }

        public string LogProgramma => File.ReadAllText(Path.Combine(Prog, "MiveRix.log"));

        public void ChromeInstallato() => Directory.CreateDirectory(Path.Combine(Registro, "LocalMachine/software/clients/startmenuinternet/google chrome"));

        public void ForzaChrome() => File.WriteAllText(Path.Combine(Lavoro, @"c:\gb\forzachrome.gb"), "");

        /// <summary>A string value in the machine registry (radice: LocalMachine or ClassesRoot), as Mono stores it.</summary>
        public void Chiave(string radice, string percorso, string nome, string valore)
        {
            var dir = Path.Combine(Registro, radice, percorso.ToLowerInvariant().Replace('\\', '/'));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "values.xml"),
                $"<values>\n<value name=\"{SecurityElement.Escape(nome)}\"\ntype=\"string\">{SecurityElement.Escape(valore)}</value>\n</values>\n");
        }

        public void Avvia(string argomenti)
        {
            var psi = new ProcessStartInfo("mono", $"\"{Path.Combine(Prog, "MiveRix.exe")}\" {argomenti}")
            {
                UseShellExecute = false,
                WorkingDirectory = Lavoro,
            };
            psi.EnvironmentVariables["HOME"] = Path.Combine(_cartella, "home");
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Registro;
            psi.EnvironmentVariables["CHROME_STUB_LOG"] = Path.Combine(Lavoro, "chrome-stub.log");
            _processo = Process.Start(psi);
        }

        /// <summary>
        /// Waits for the visible button with this text and clicks it; a message box's button is
        /// clicked again until it goes (a click that comes before the box is ready is lost).
        /// </summary>
        public void Clicca(string pulsante, bool restaVisibile = false)
        {
            var cerca = $"search --onlyvisible --name \"^{pulsante}$\"";
            var finestra = Xdotool(cerca.Replace("search", "search --sync")).Split('\n')[0];
            for (var i = 0; i < 5; i++)
            {
                Thread.Sleep(500);
                Xdotool($"mousemove --window {finestra} 5 5 click 1");
                if (restaVisibile) return;
                for (var j = 0; j < 15 && Xdotool(cerca).Contains(finestra); j++)
                    Thread.Sleep(200);
                if (!Xdotool(cerca).Contains(finestra)) return;
            }
        }

        public void Fine()
        {
            Assert.True(_processo.WaitForExit(30000), "MiveRix non è terminato; finestre: " +
                Xdotool("search --onlyvisible --name . getwindowname %@").Replace('\n', '|'));
        }

        private static string Xdotool(string argomenti)
        {
            using (var p = Process.Start(new ProcessStartInfo("xdotool", argomenti) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var testo = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(30000))
                {
                    p.Kill();
                    throw new TimeoutException("Nessuna finestra: xdotool " + argomenti);
                }
                return testo.Result.Trim();
            }
        }

        public void Dispose()
        {
            if (_processo != null && !_processo.HasExited) _processo.Kill();
            Directory.Delete(_cartella, true);
        }
    }
}
