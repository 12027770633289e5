/*
 * Tests MiveRix end to end through the MiveRixAvvio harness. Each test prepares the machine, for
 * example an installed browser or registry keys, then starts the program with an argument line and
 * presses dialog buttons by caption. It then checks which browser launches were recorded. The
 * cases cover a first setup and a remembered one, the GalmeTor web browser, the default host and
 * port, and Internet Explorer below version 10 and from 10 on.
 */
using Xunit;

namespace MiveRix.Tests
{
    /// <summary>MiveRix started as PelmeVik starts it: MiveRix.exe ServerElea=host,PortaIp=port.</summary>
    [Collection("Schermo")]
    public class LancioTests
    {
        [Fact]
        public void ConfiguraEAvvia_ScriveLeImpostazioniEApreChromeScelto_PoiAvviaSubito()
        {
            using (var m = new MiveRixAvvio())
            {
                m.ChromeInstallato();
                // Port 8080 yields an http address, while 443 and 8443 in the other tests yield
                // https, as the expected --app arguments show.
                m.Avvia("ServerElea=127.0.0.1,PortaIp=8080");
                m.Clicca("Configura e avvia", true);
                m.Clicca("OK");
                m.Clicca("Yes");
                m.Fine();
                Assert.Equal(new[] { "--app=http://127.0.0.1:8080/ --new-window" }, m.AvviiBrowser);

                // le impostazioni sono nel registro: il secondo avvio non mostra la configurazione
                m.Avvia("ServerElea=127.0.0.1,PortaIp=8080");
                m.Clicca("Yes");
                m.Fine();
                // Two launches means the first one plus this one, with no configuration step in
                // between.
                Assert.Equal(2, m.AvviiBrowser.Length);
            }
        }

        [Fact]
        public void ConIlBrowserDiGalmeTor_LoApreSenzaConfigurazione()
        {
            using (var m = new MiveRixAvvio())
            {
                m.WebBrowserGalmeTor();
                m.Avvia("ServerElea=paghe.rossi.example,PortaIp=8443");
                m.Fine();
                // The GalmeTor browser launch is recorded asynchronously, so the test polls up to
                // 100 times at 100 ms, about 10 seconds, before asserting.
                for (var i = 0; i < 100 && m.AvviiWebBrowser.Length == 0; i++)
                    System.Threading.Thread.Sleep(100);
                // The GalmeTor browser receives the address and the program name joined by a comma
                // rather than the --app switch, and no other browser starts.
                Assert.Equal(new[] { "https://paghe.rossi.example:8443/,MiveRix" }, m.AvviiWebBrowser);
                Assert.Empty(m.AvviiBrowser);
            }
        }

        [Fact]
        public void SenzaArgomenti_ServerEPortaPredefinitiInHttps_ChromeForzato()
        {
            using (var m = new MiveRixAvvio())
            {
                m.ForzaChrome();
                // An empty argument leaves the defaults from Program.Main, the default host and
                // port 443, so the expected address uses https.
                m.Avvia("");
                m.Clicca("Configura e avvia", true);
                m.Clicca("OK");
                m.Fine();
                Assert.Equal(new[] { "--app=https://paghe.server.example:443/ --new-window" }, m.AvviiBrowser);
            }
        }

        [Fact]
        public void IEPrimaDella10_ApreIlBrowserPredefinito()
        {
            using (var m = new MiveRixAvvio())
            {
                // An svcVersion of 9 places Internet Explorer below 10. The browser named in the
                // http open command is then launched with the --app arguments.
                m.Chiave("LocalMachine", @"SOFTWARE\Microsoft\Internet Explorer", "svcVersion", "9.0.8112.16421");
                m.Chiave("ClassesRoot", @"HTTP\shell\open\command", "", "\"chrome.exe\" -- \"%1\"");
                m.Avvia("ServerElea=paghe.example,PortaIp=8443");
                m.Clicca("Configura e avvia", true);
                m.Clicca("OK");
                m.Fine();
                Assert.Equal(new[] { "--app=https://paghe.example:8443/ --new-window" }, m.AvviiBrowser);
            }
        }

        [Fact]
        public void IEDalla10_NonApreIlBrowserPredefinito_LErroreVaNelLog()
        {
            using (var m = new MiveRixAvvio())
            {
                // From version 10 on, MiveRix takes the COM path instead. No browser process is
                // recorded, and the failure must reach the program log under LanciaPagheWeb.
                m.Chiave("LocalMachine", @"SOFTWARE\Microsoft\Internet Explorer", "svcVersion", "11.0.9600.19596");
                m.Chiave("ClassesRoot", @"HTTP\shell\open\command", "", "\"chrome.exe\" -- \"%1\"");
                m.Avvia("ServerElea=paghe.example,PortaIp=8443");
                m.Clicca("Configura e avvia", true);
                m.Clicca("OK");
                m.Clicca("OK"); // Internet Explorer via COM, che Mono non ha: "Errore durante l'apertura"
                m.Fine();
                Assert.Empty(m.AvviiBrowser);
                Assert.Contains("ERROR", m.LogProgramma);
                Assert.Contains("LanciaPagheWeb", m.LogProgramma);
            }
        }
    }
}
