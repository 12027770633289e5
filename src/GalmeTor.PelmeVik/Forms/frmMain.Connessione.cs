/*
 * Checks the client's network state and prepares access to the cloud server. It finds the
 * machine's public IPv4 address through up to three lookup services and posts it, encrypted, to
 * every configured firewall address, then polls the RDP endpoint while the remote side reports it
 * is still working. TestConnessione rates the link by pinging a public host and running a speed
 * test, turns both into a 0–4 score, and sends each UI update through Invoke when it runs off the
 * UI thread. The public address is cached in _user.IndirizzoIpPubblico: ApriPortaFirewallV3 fills
 * it through ValorizzaIndirizzoPubblico before sending it, and MappaDatiPerSalvataggioSessione
 * reuses it when saving a session record. The rest covers saved credentials, the connected-user
 * check over REST or SOAP, the backup notice, screen scaling and the painted control shadows.
 */
using GalmeTor.PelmeVik.AESUtils;
using GalmeTor.PelmeVik.Controller;
using GalmeTor.PelmeVik.DAL;
using GalmeTor.PelmeVik.ObjectModel;
using GalmeTor.PelmeVik.Utils;
using MiveRix.RegistryUtils;
using GalmeTor.PelmeVik.wsGbCloudService;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Assembly = System.Reflection.Assembly;
using OperationalStatus = System.Net.NetworkInformation.OperationalStatus;
using ToolTip = System.Windows.Forms.ToolTip;

namespace GalmeTor.PelmeVik.Forms
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Sends the user's public address, encrypted with _sharedSecretV2, to each firewall
        /// address in turn, counting failures and "WAIT" answers, then either waits for the RDP
        /// port or closes the splash when every address failed.
        /// </summary>
        private void ApriPortaFirewallV3()
        {
            // Counts addresses that threw or answered 200 without "OK" or "WAIT"; it is compared
            // with listCount below.
            int contatoreErrori = 0;
            var listaIndirizziFirewall = Utils.Utils.GetListaIndirizziFirewall();
            var listCount = listaIndirizziFirewall.Count;
            // Counts addresses whose answer contained "WAIT"; any such answer starts the RDP wait
            // after the loop.
            int ricevuto_ok = 0;

            //in caso di Prog1 server cloud locale non scrivo su firewall
            if (File.Exists(@"c:\gbcloud\prog\gbdatacenter.gb"))
            {
                return;
            }

            // The checks below dereference _user, and ValorizzaIndirizzoPubblico reads it outside
            // its try block, so a null user must stop here.
            if (_user == null)
                return;

            // The comparison is case-sensitive: only exactly "galmetor" or "aruba" reach the
            // firewall requests.
            if (_user.TipoCloud != "galmetor" && _user.TipoCloud != "aruba") return;
            // Fills _user.IndirizzoIpPubblico only when it is still empty, so a cached address is
            // reused without new lookups.
            ValorizzaIndirizzoPubblico();
            
            // This may be an empty string if every lookup failed; it is still encrypted and sent.
            var param = _user.IndirizzoIpPubblico;



            // Each address gets its own request and its own try block, so one failing address
            // doesn't stop the others.
            foreach (var uri in listaIndirizziFirewall)
            {
                try
                {
                    if (uri.Length == 0)
                    {
                        return;
                    }
                    HttpWebRequest hr = (HttpWebRequest)WebRequest.Create(uri);
                    Trace.TraceInformation("jsonBody: {\"Param\": \"" + param +"\"}");
                    // The body is a one-field JSON object whose value is the encrypted address,
                    // built by concatenation, so it relies on the cipher text containing no
                    // quotes.
                    string command =
                        "{\"Param\": \"" + (Crypto.EncryptStringAES(param, _sharedSecretV2)) + "\"}";
                    byte[] buffer = Encoding.ASCII.GetBytes(command);
                    hr.Method = "POST";
                    hr.ContentType = "application/json";
                    hr.ContentLength = buffer.Length;
                    using (Stream PostData = hr.GetRequestStream())
                        PostData.Write(buffer, 0, buffer.Length);
                    // A status other than 200 falls through without touching either counter, so
                    // that address counts as neither a success nor an error.
                    using (HttpWebResponse resp = (HttpWebResponse)hr.GetResponse())
                    {
                        using (Stream stream = resp.GetResponseStream())
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                if (resp.StatusCode == HttpStatusCode.OK)
                                {
                                    var retOut = reader.ReadToEnd();
                                    bool errore = true;

                                    // "OK" clears the error without counting; "WAIT" below also
                                    // clears it and is the only answer that starts the RDP wait.
                                    if (retOut.Contains("OK"))
                                    {
                                        errore = false;
                                    }

                                    // An answer containing both "OK" and "WAIT" is treated as a
                                    // wait, because this check runs after the "OK" one and also
                                    // counts.
                                    if (retOut.Contains("WAIT"))
                                    {
                                        errore = false;
                                        ricevuto_ok += 1;
                                    }

                                    if (errore)
                                    {
                                        contatoreErrori += 1;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Network errors, timeouts and non-success status codes that GetResponse
                    // raises as exceptions all land here and count as one error for this address.
                    contatoreErrori += 1;
                }
            }



            // A "WAIT" answer is never counted as an error, so this branch and the all-failed
            // branch below never both run. With 3 addresses, 2 failing and 1 answering "WAIT", the
            // counters are 2 and 1: the RDP check runs and the splash-close branch is skipped.
            if (ricevuto_ok > 0)
            {
                SplashForm.Close();

                // The checker tries the cloud IP and port for up to 2 minutes, every 3 seconds,
                // reporting through the observer; both are disposed once VerificaConnessione
                // returns.
                using (var observer = new ControlloConnessioneObserver(this))
                using (var connessioneRdpChecker =
                    new ConnessioneRdpChecker(timeout: TimeSpan.FromMinutes(2), sleepInterval: TimeSpan.FromSeconds(3),
                        ipLocale: _user.CloudIpAddress, porta: _user.Porta, observer: observer))
                {
                    connessioneRdpChecker.VerificaConnessione();
                }
            }

            // Also true for an empty address list, where both values are 0, so the splash is
            // closed then too. When some addresses answered "OK" and none "WAIT", neither branch
            // runs and the splash is not touched here.
            if (contatoreErrori == listCount)
            {
                try
                {
                    SplashForm.Close();
                }
                catch (InvalidOperationException ex)
                {
                    //Il messaggio dice che la form attuale è stata già chiusa, quindi ignoro l'errore
                    Trace.TraceInformation("Errore SplashForm.close() " + DateTime.Now + " " + ex.StackTrace);
                }
                return;
            }
        }


        /// <summary>
        /// Builds a Sessione record from the form, the cached user and the latest speed and ping
        /// values, resolving the public address first if it is not cached, then saves it and shows
        /// the address. Any failure is written to the console and skips both the save and the UI
        /// update.
        /// </summary>
        private void MappaDatiPerSalvataggioSessione(int sessioneAttiva, bool isProvenienzaDaTestVelocita = false)
        {
            try
            {
                if (_user == null)
                    return;
                int attivo = 0;
                RegistryWrapper registryWrapper = new RegistryWrapper();
                // The low-bandwidth flag counts as on only when the registry value is exactly "1";
                // a missing, empty or any other value gives 0.
                if (!string.IsNullOrEmpty(registryWrapper.Read("GBUtilizzoBandaDebole")) && registryWrapper.Read("GBUtilizzoBandaDebole").Equals("1"))
                {
                    attivo = 1;
                }

                // VelocitaMb and Ping come from the last speed test and ping stored in the form,
                // so they are whatever TestConnessione last measured.
                var sessione = new Sessione
                {
                    DataSessione = DateTime.Now,
                    Username = txtUtente.Text.Trim(),
                    IpCloud = _user.CloudIpAddress,
                    IdCloud = _user.IdCloud,
                    IdTsc = _user.IdTsc,
                    SessioneAttiva = sessioneAttiva,
                    NomePc = Environment.MachineName,
                    CheckBandaDebole = attivo,
                    VelocitaMb = _testVelocita,
                    Ping = _ping,
                    VersioneCloudStart = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    SistemaOperativo = GetSistemaOperativo()
                };

                // A cached address is used as is and no lookup is made.
                if (_user.IndirizzoIpPubblico != null && _user.IndirizzoIpPubblico.Length > 0)
                {
                    sessione.IndirizzoIpPubblico = _user.IndirizzoIpPubblico;
                    DalWrapper dal = new DalWrapper();
                    dal.SalvaSessioneUtente(sessione, isProvenienzaDaTestVelocita);
                }
                else
                {
                    // The lookup result goes only into this record, not into _user, so each call
                    // repeats the request while the cached address stays empty.
                    HttpWebRequest hr =
                        (HttpWebRequest)
                            WebRequest.Create(
                                "https://dc.remotedesk.example/CloudServices/api/cloud/GetMyIp");
                    hr.Method = "GET";
                    hr.ContentType = "application/json";
                    hr.ContentLength = 0;

                    string strret = string.Empty;
                    using (HttpWebResponse resp = (HttpWebResponse)hr.GetResponse())
                    {
                        using (Stream stream = resp.GetResponseStream())
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                if (resp.StatusCode == HttpStatusCode.OK)
                                {
                                    strret = reader.ReadToEnd();
                                    if (strret.Length > 0)
                                    {
                                        sessione.IndirizzoIpPubblico = strret.Replace("\"", "");
                                    }
                                }
                            }
                        }
                    }
                    // The record is saved even when the lookup returned nothing, in which case its
                    // IndirizzoIpPubblico stays unset.
                    DalWrapper dal = new DalWrapper();
                    dal.SalvaSessioneUtente(sessione, isProvenienzaDaTestVelocita);
                }
                AggiornaUIIndirizzoIP(sessione.IndirizzoIpPubblico);
            }
            catch (Exception ex)
            {
                // Exceptions from the HTTP request or from the save only reach the console; the
                // caller is not told.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Stores the typed user name and password encrypted with _sharedSecret. When the per-user
        /// marker file exists, the registry names get the Windows user as a suffix so each Windows
        /// account keeps its own pair; otherwise one shared pair is overwritten.
        /// </summary>
        private void SaveCredential()
        {
            var registryWrite = new RegistryWrapper();
            if (File.Exists(_filePasswordSalvatePerUtente))
            {
                registryWrite.Write("GBCloudPassword-" + _utenteWindows, Crypto.EncryptStringAES(txtPassword.Text, _sharedSecret));
                registryWrite.Write("GBCloudUser-" + _utenteWindows, Crypto.EncryptStringAES(txtUtente.Text, _sharedSecret));
            }
            else
            {
                registryWrite.Write("GBCloudPassword", Crypto.EncryptStringAES(txtPassword.Text, _sharedSecret));
                registryWrite.Write("GBCloudUser", Crypto.EncryptStringAES(txtUtente.Text, _sharedSecret));
            }
        }

        /// <summary>
        /// Measures and shows the connection quality. It locks the UI, pings a public host, does
        /// the update check and a 10-second pause only on the first run, runs a speed test unless
        /// an update is in progress, shows the 0–4 score, then unlocks the UI. Every UI call goes
        /// through Invoke when needed, so the method can run on a worker thread.
        /// </summary>
        private void TestConnessione()
        {

            // With this marker present the graph is shown as disabled, but the test still goes on;
            // IsInternetAvailable also returns true for the same marker.
            if (File.Exists(@"C:\GBCloud\Prog\NoCTRLInternet.gb"))
            {
                AggiornaUiGraficoCtrlDisabilitato();
            }

            // With the IPv6 marker present and an IPv6 address active, the test stops after
            // logging and drawing level 3. This happens before BloccaSblocca(true), so the UI is
            // neither locked nor unlocked, and _primaVolta stays true for the next run.
            if (File.Exists(@"C:\GBCloud\Prog\NoCTRLIpV6.gb") && IsConnectedToIPv6())
            {

                try
                {
                    string logMessage = $"{DateTime.Now}: {"Rilevata connessione IpV6"}";
                    File.AppendAllText(_logFilePath, logMessage + Environment.NewLine);
                }
                catch (Exception) { }

                AggiornaUiGraficoIpV6();
                AggiornaUiGraficoV2(3);
                return;
            }


            // The stored flag is read by GetValoreTotaleConnessione, so it must be set before the
            // score is computed below.
            _connessioneOK = IsInternetAvailable();

            // The lock and the matching unlock after the try block bracket the whole measurement;
            // the catch below handles every exception, so the unlock is always reached.
            if (InvokeRequired)
                Invoke(new Action<bool>(BloccaSblocca), new object[] { true });
            else
                BloccaSblocca(true);

            Ping pingSender = new Ping();
            try
            {
                // A reply whose status isn't a success still reaches the UI and the score; its
                // round-trip time is then 0, which scores 2 points.
                PingReply reply = pingSender.Send("www.google.com");

                if (InvokeRequired)
                    Invoke(new Action<PingReply>(AggiornaUiPing), new object[] { reply });
                else
                    AggiornaUiPing(reply);

                // Only on the first run, the update check is shown as a status text around
                // constructing ControllaGbWebBrowser, then the text is cleared. The object is not
                // kept.
                if (_primaVolta)
                {
                    if (InvokeRequired)
                        Invoke(new Action<string>(AggiornaUiDownloadBackup), new object[] { "Controllo aggiornamenti in corso..." });
                    else
                        AggiornaUiDownloadBackup("Controllo aggiornamenti in corso...");

                    new ControllaGbWebBrowser();


                    if (InvokeRequired)
                        Invoke(new Action<string>(AggiornaUiDownloadBackup), new object[] { string.Empty });
                    else
                        AggiornaUiDownloadBackup(string.Empty);
                }

                if (_primaVolta)
                {
                    // The first run also pauses the calling thread for 10 seconds before the speed
                    // test.
                    Thread.Sleep(10000);
                }



                // While _updateInCorso is set, no speed test runs and the quality graph is left as
                // it was.
                if (!_updateInCorso)
                {
                    SpeedTest speed = new SpeedTest();


                    if (InvokeRequired)
                        Invoke(new Action<SpeedTest>(AggiornaUiVelocita), new object[] { speed });
                    else
                        AggiornaUiVelocita(speed);

                    // Combines the ping time and the measured speed into the 0–4 value that drives
                    // the graph; see GetValoreTotaleConnessione for the scale.
                    int totaleConn = GetValoreTotaleConnessione(reply.RoundtripTime, speed.Velocità);

                    if (InvokeRequired)
                        Invoke(new Action<int>(AggiornaUiGrafico), new object[] { totaleConn });
                    else
                        AggiornaUiGrafico(totaleConn);
                }
            }
            catch (Exception)
            {
                // Any exception from the ping onward, including the speed test, lands here and
                // shows the site as not responding, marshalled like the updates above.
                Action nonRisponde = () =>
                {
                    ping1.BackColor = DefaultBackColor;
                    ping2.BackColor = DefaultBackColor;
                    ping3.BackColor = DefaultBackColor;
                    ping4.BackColor = DefaultBackColor;
                    toolTip.SetToolTip(lblQualitaConnessione, "Il sito non risponde");
                    lblQualità.ForeColor = Color.Red;
                    lblQualità.Text = "non risponde...";
                };
                if (InvokeRequired)
                    Invoke(nonRisponde);
                else
                    nonRisponde();
            }
            // Disposed here rather than with using; because the catch handles every exception,
            // this line is always reached.
            pingSender.Dispose();

            if (InvokeRequired)
                Invoke(new Action<bool>(BloccaSblocca), new object[] { false });
            else
                BloccaSblocca(false);

            // Clearing the flag after the first full run means the update check and the 10-second
            // pause happen once per form lifetime, except when the IPv6 path returned early.
            if (_primaVolta)
            {
                _primaVolta = false;
            }
        }

        /// <summary>
        /// Returns true when any interface that is up and not a loopback has an IPv6 unicast
        /// address that isn't link-local. A failure while enumerating interfaces gives false.
        /// </summary>
        static bool IsConnectedToIPv6()
        {
            try
            {
                foreach (NetworkInterface netInterface in NetworkInterface.GetAllNetworkInterfaces()
                    .Where(ni => ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback))
                {
                    foreach (UnicastIPAddressInformation unicastAddress in netInterface.GetIPProperties().UnicastAddresses)
                    {
                        // Link-local addresses are skipped because they exist on most interfaces
                        // even without IPv6 routing.
                        if (unicastAddress.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && !unicastAddress.Address.IsIPv6LinkLocal)
                            return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Shows the scheduled-backup notice only when a backup day is set, a start time is given
        /// and GetDataBackup returns a day text; otherwise the notice is left as it was. Any error
        /// goes to the console and leaves the notice unchanged.
        /// </summary>
        private void VisualizzaMessaggioBackupProgrammato(ServerCloud pServer)
        {
            try
            {
                if (pServer.GiornoBackup > 0)
                {
                    if (!(string.IsNullOrEmpty(pServer.OraBackup)))
                    {
                        string resource = GetDataBackup(pServer.SchedulazioneGiorni);
                        if (resource.Length > 0)
                        {
                            // OraBackup must be two-digit "HH:mm"; ":00" is appended to match the
                            // format, so "9:30" or "22:30:00" makes ParseExact throw and no notice
                            // is shown.
                            DateTime dataInizioBackup = DateTime.ParseExact(pServer.OraBackup + ":00", "HH:mm:ss", CultureInfo.InvariantCulture);
                            // The window is fixed at one hour: "22:30" shows an end of 23:30, and
                            // "23:30" shows 00:30, since only the time part is printed.
                            dataInizioBackup = dataInizioBackup.AddHours(1);

                            grbxMessaggio.Visible = true;

                            lblMessaggioAttenzione.Text =
                                "Per il giorno " + resource + " tra le ore " + pServer.OraBackup + " e le " + dataInizioBackup.ToShortTimeString() + " è stato programmato il backup del server cloud, pertanto il servizio sarà inaccessibile.";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills _user.IndirizzoIpPubblico once, trying up to three services in order: the first
        /// service, then the second, then the third. Each later source runs only if the previous
        /// result is empty, IPv6 or not a strict IPv4 address. _user must not be null, because the
        /// first check is outside the try block.
        /// </summary>
        public void ValorizzaIndirizzoPubblico()
        {
            // A cached non-empty address ends the method, so later calls make no network requests.
            if (_user.IndirizzoIpPubblico != null && _user.IndirizzoIpPubblico.Length > 0) return;

            try
            {
                string ind = GetIndirizzoIp(FonteIp.fromGB);


                if (IsIPv6(ind) || string.IsNullOrEmpty(ind) || !IsIPv4Valido(ind))
                {
                    ind = GetIndirizzoIp(FonteIp.fromAWS);

                    if (IsIPv6(ind) || string.IsNullOrEmpty(ind) || !IsIPv4Valido(ind))
                    {
                        // The third result is not checked and is stored as is, even when empty; an
                        // empty value leaves the cache empty, so the next call tries all three
                        // again.
                        ind = GetIndirizzoIp(FonteIp.fromIpify);
                        string ErrorMessage = $"{DateTime.Now}: ValorizzaIndirizzoPubblico fromIpify: {ind}";
                    
                        File.AppendAllText(_logFilePath, ErrorMessage + Environment.NewLine);

                    }
                    else
                    {
                        string ErrorMessage = $"{DateTime.Now}: ValorizzaIndirizzoPubblico fromAWS: {ind}";

                        File.AppendAllText(_logFilePath, ErrorMessage + Environment.NewLine);
                    }
                }

                // Whatever source won is cached for every later caller, including
                // ApriPortaFirewallV3 and MappaDatiPerSalvataggioSessione.
                _user.IndirizzoIpPubblico = ind;

                AggiornaUIIndirizzoIP(_user.IndirizzoIpPubblico);
            }
            catch (Exception error)
            {
                Trace.TraceInformation("ValorizzaIndirizzoPubblico " + error.StackTrace);
            }
        }


        static bool IsIPv4Valido(string ip)
        {
            if (string.IsNullOrWhiteSpace(ip))
                return false;

            // Suddivide l'indirizzo IP in ottetti usando il carattere '.'
            string[] parts = ip.Split('.');

            // Assicura che esistano esattamente 4 ottetti
            if (parts.Length != 4)
                return false;

            foreach (string part in parts)
            {
                // Tenta di convertire l'ottetto in un intero
                if (!int.TryParse(part, out int octet))
                    return false;

                // Assicura che l'ottetto sia compreso tra 0 e 255
                if (octet < 0 || octet > 255)
                    return false;

                // Controllo se l'ottetto non abbia zeri iniziali, come "001" o "002"
                if (part.Length > 1 && part.StartsWith("0"))
                    return false;
            }

            // Se l'indirizzo IP supera tutti i controlli, è identificato come un indirizzo IP valido
            return true;
        }


        /// <summary>
        /// Asks one public service for the caller's address and returns the trimmed text, or an
        /// empty string when the request fails, the status isn't a success, the answer is IPv6, or
        /// the source is unknown. Each call blocks on .Result and uses its own HttpClient.
        /// </summary>
        public static string GetIndirizzoIp(FonteIp fonte)
        {
            string ret = string.Empty;
            switch (fonte)
            {
                case FonteIp.fromGB:
                    using (var httpClient = new HttpClient())
                    {
                        try
                        {


                            var response = httpClient.GetAsync("https://myip.remotedesk.example/").Result;
                            response.EnsureSuccessStatusCode();
                            var responseString = response.Content.ReadAsStringAsync().Result;

                            // The first service answers with JSON, so the address is pulled from
                            // its "ip" field. A null result makes the Trim call below throw, and
                            // the catch turns that into an empty result.
                            responseString = EstraiIpDaJsonSemplice(responseString);

                            if (!IsIPv6(responseString.Trim()))
                            {
                                ret = responseString.Trim();
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("Errore durante il recupero dell'IP: " + ex.Message);
                        }
                    }
                    break;
                case FonteIp.fromAWS:
                    using (var httpClient = new HttpClient())
                    {
                        try
                        {
                            // This service and the next answer with plain text, usually with a
                            // trailing newline, which Trim removes.
                            var response = httpClient.GetAsync("https://checkip.amazonaws.com/").Result;
                            response.EnsureSuccessStatusCode();
                            var responseString = response.Content.ReadAsStringAsync().Result;

                            if (!IsIPv6(responseString.Trim()))
                            {
                                ret = responseString.Trim();
                            }

                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("Errore durante il recupero dell'IP: " + ex.Message);
                        }
                    }
                    break;
                case FonteIp.fromIpify:
                    using (var httpClient = new HttpClient())
                    {
                        try
                        {
                            var response = httpClient.GetAsync("https://api.ipify.org/").Result;
                            response.EnsureSuccessStatusCode();
                            var responseString = response.Content.ReadAsStringAsync().Result;

                            if (!IsIPv6(responseString.Trim()))
                            {
                                ret = responseString.Trim();
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("Errore durante il recupero dell'IP: " + ex.Message);
                        }
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Minimal parser for the "ip" field of a JSON answer. It needs no JSON library, but works
        /// only when the value is a quoted string. Returns null when the key, colon or quotes are
        /// missing, or when the value doesn't parse as an address.
        /// </summary>
        private static string EstraiIpDaJsonSemplice(string jsonString)
        {
            int ipIndex = jsonString.IndexOf("\"ip\"");

            // Se non è presente l'oggetto "ip", restituisce null
            if (ipIndex == -1)
                return null;

            // Trova la posizione del carattere ':' dopo l'oggetto "ip"
            int colonIndex = jsonString.IndexOf(':', ipIndex);

            // Se non c'è la posizione valida del carattere ':', restituisce null
            if (colonIndex == -1)
                return null;

            // Trova la posizione del carattere '"' dopo il carattere ':' 
            int quoteStartIndex = jsonString.IndexOf('"', colonIndex + 1);
            // If the opening quote is missing, quoteStartIndex is -1 and this search starts at 0,
            // but the check below still rejects the result.
            int quoteEndIndex = jsonString.IndexOf('"', quoteStartIndex + 1);

            // Se le posizioni non sono valide, restituisce null
            if (quoteStartIndex == -1 || quoteEndIndex == -1)
                return null;

            // Estrae l'indirizzo IP tra i due caratteri '"'
            string ipAddress = jsonString.Substring(quoteStartIndex + 1, quoteEndIndex - quoteStartIndex - 1);

            // Controlla se l'indirizzo IP è valido
            if (IPAddress.TryParse(ipAddress, out _))
                return ipAddress;

            // Se non è valido, restituisce null
            return null;
        }


        /// <summary>
        /// True only for text that parses as an address in the IPv6 family; null, empty or
        /// unparsable text gives false.
        /// </summary>
        public static bool IsIPv6(string address)
        {
            return IPAddress.TryParse(address, out var ipAddress) &&
                   ipAddress.AddressFamily == AddressFamily.InterNetworkV6;
        }

        /// <summary>
        /// Derives the display scaling from the ratio of physical to logical vertical resolution of
        /// the desktop device context. For example, 2160 physical lines over 1440 logical ones
        /// gives 1.5, or 150 when percentage is true. The result is rounded to two decimals.
        /// </summary>
        public static double GetWindowsScreenScalingFactor(bool percentage = true)
        {
            Graphics g = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr desktop = g.GetHdc();
            try
            {
                int LogicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.VERTRES);
                int PhysicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPVERTRES);

                // The division is done in double; with integers, 2160 / 1440 would give 1.
                var ScreenScalingFactor = Math.Round(PhysicalScreenHeight / (double)LogicalScreenHeight, 2);
                if (percentage)
                    ScreenScalingFactor *= 100.0;
                return ScreenScalingFactor;
            }
            finally
            {
                // The HDC must be released before the Graphics is disposed, also when GetDeviceCaps fails.
                g.ReleaseHdc(desktop);
                g.Dispose();
            }
        }

        /// <summary>
        /// Converts the primary screen's bounds to physical pixels. For example, 2560x1440 logical
        /// bounds at factor 1.5 give 3840x2160, with fractions truncated by the int casts.
        /// </summary>
        public static Size GetDisplayResolution()
        {
            var scalingFactor = GetWindowsScreenScalingFactor(false);
            var width = Screen.PrimaryScreen.Bounds.Width * scalingFactor;
            var height = Screen.PrimaryScreen.Bounds.Height * scalingFactor;

            return new Size((int)width, (int)height);
        }

        /// <summary>
        /// Any failure reading the OS caption gives an empty string, so building a session record
        /// never fails because of it.
        /// </summary>
        private string GetSistemaOperativo()
        {
            try
            {
                return OSInfo.Caption;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Turns ping and speed into a 0–4 score: ping points 1–4, speed points 1–4, averaged with
        /// integer division. For example, ping 120 and speed 300000 give (3+3)/2 = 3, and ping 600
        /// with speed 600000 gives (1+4)/2 = 2.
        /// </summary>
        private int GetValoreTotaleConnessione(long ping, double velocita)
        {
            int puntiPing = 0;
            int puntiVelocita = 0;

            if (ping > 499)
            {
                puntiPing = 1;
            }
            if (ping < 500 && ping > 249)
            {
                puntiPing = 1;
            }
            if (ping < 250 && ping > 99)
            {
                puntiPing = 3;
            }
            // A ping of 0 first matches this branch and then the next one, so it ends at 2 points.
            // A failed ping reports 0.
            if (ping < 100)
            {
                puntiPing = 4;
            }
            if (ping == 0)
            {
                puntiPing = 2;
            }

            // Values exactly at 500000, 200000 or 100000 match none of these branches and keep 0
            // speed points; for example, ping 50 with speed 200000 gives (4+0)/2 = 2.
            if (velocita > 500000)
            {
                puntiVelocita = 4;
            }
            else if (velocita < 500000 && velocita > 200000)
            {
                puntiVelocita = 3;
            }
            else if (velocita < 200000 && velocita > 100000)
            {
                puntiVelocita = 2;
            }
            else if (velocita < 100000)
            {
                puntiVelocita = 1;
            }

            int risultato = (puntiPing + puntiVelocita) / 2;

            // Speed below 100000 forces 1 whatever the ping, and an unavailable connection then
            // forces 0, so the order of these two overrides matters.
            if (velocita < 100000)
            {
                risultato = 1;
            }

            if (!_connessioneOK)
                risultato = 0;

            return risultato;
        }

        /// <summary>
        /// A right-click on the quality label offers to open the connection log with its associated
        /// program, and only when that log exists.
        /// </summary>
        private void lblQualitaConnessione_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    string logPath = @"C:\gbcloud\prog\ErrorConnection.log";

                    if (File.Exists(logPath))
                    {
                        DialogResult dr =
                            MessageBox.Show(@"Visualizzare il log della connessione?",
                                            @"Conferma",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);

                        if (dr == DialogResult.Yes)
                        {
                            // The existence check is repeated because the file may be removed
                            // while the dialog is open.
                            if (File.Exists(logPath))
                                Process.Start(logPath);
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        private bool IsInstalledGbCloudPrint()
        {
            if (File.Exists(_gbCloudPrintExe))
                return true;
            return false;
        }

        /// <summary>
        /// Tells whether the user's remote session counts as connected. It reads the launcher's
        /// connection state directly or asks the server over REST or SOAP, depending on
        /// usaWebService and the cloud type. Any exception returns valorePredefinito.
        /// </summary>
        private bool IsUserCollegato(bool valorePredefinito, bool usaWebService = true)
        {
            var retVar = valorePredefinito;
            try
            {
                // Without the web service, the default is not used for a normal answer: retVar
                // starts at false and becomes true only when Connected prints as "1".
                if (!usaWebService)
                {
                    retVar = false;
                    if (_user.TipoCloud.Trim().ToLower().Equals("azure") || _user.TipoCloud.Trim().ToLower().Equals("galmetor"))
                    {
                        // For azure and galmetor, _launcher must be a frmLauncherAzure. Otherwise
                        // the cast throws and valorePredefinito is returned.
                        if (((frmLauncherAzure)_launcher).Rc.Connected.ToString() == "1")
                            retVar = true;
                    }
                    else
                    {
                        if (_launcher.Rc.Connected.ToString() == "1")
                            retVar = true;
                    }

                    return retVar;
                }

                // Cloud types are compared trimmed and lower-cased here, so "Azure " also matches,
                // unlike the exact check in ApriPortaFirewallV3.
                if (_user.TipoCloud.Trim().ToLower().Equals("azure") || _user.TipoCloud.Trim().ToLower().Equals("galmetor"))
                {
                    HttpWebRequest hr =
                        (HttpWebRequest)
                        WebRequest.Create(ControlloDomainController.GetProtocollo(_user.TipoCloud.Trim().ToLower()) + ControlloDomainController.GetIpDcGiusto(_user) +
                                          "/CloudServices/api/cloud/servicemethod2");

                    // The REST call encrypts the user name as entered, while both SOAP calls below
                    // upper-case it first.
                    string command = "\"Param\": \"" + (Crypto.EncryptStringAES(_user.Username, _sharedSecret)) + "\"";
                    command = "{" + command + "}";
                    byte[] buffer = Encoding.ASCII.GetBytes(command);
                    hr.Method = "POST";
                    hr.ContentType = "application/json";
                    hr.ContentLength = buffer.Length;
                    using (Stream PostData = hr.GetRequestStream())
                        PostData.Write(buffer, 0, buffer.Length);
                    using (HttpWebResponse resp = (HttpWebResponse)hr.GetResponse())
                    {
                        using (Stream stream = resp.GetResponseStream())
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                if (resp.StatusCode == HttpStatusCode.OK)
                                {
                                    // Only a 200 body reading "true" in any case gives true; any
                                    // other 200 body gives false, and other statuses keep
                                    // valorePredefinito.
                                    retVar = reader.ReadToEnd().ToLower() == "true";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The debug build calls the domain server over https with the plain
                    // upper-cased name; other builds call the cloud IP over http with the
                    // encrypted name.
                    if (Pragma.IsDebug)
                    {
                        PelmeVikServiceSoapClient wsDataCenter =
                            new PelmeVikServiceSoapClient(Utils.Utils.GetStandardBindings(),
                                new EndpointAddress("https://" + _user.DominioServer + "/CloudServices/PelmeVikService.asmx"));

                        ServiceMethod2Request request = new ServiceMethod2Request { Param1 = _user.Username.ToUpper() };

                        retVar = wsDataCenter.ServiceMethod2(request).ReturnStatus;
                    }
                    else
                    {
                        PelmeVikServiceSoapClient wsDataCenter =
                            new PelmeVikServiceSoapClient(Utils.Utils.GetStandardBindings(),
                                new EndpointAddress("http://" + _user.CloudIpAddress + "/CloudServices/PelmeVikService.asmx"));

                        ServiceMethod2Request request = new ServiceMethod2Request { Param1 = Crypto.EncryptStringAES(_user.Username.ToUpper(), _sharedSecret) };

                        retVar = wsDataCenter.ServiceMethod2(request).ReturnStatus;
                    }

                }
            }
            catch (Exception)
            {
                // Network, cast or service errors all return the caller's default, so callers
                // choose what an unknown state means.
                retVar = valorePredefinito;
            }
            return retVar;
        }

        /// <summary>
        /// Asks whether to change the recovery password now. Yes opens the change dialog; No
        /// records 0 as the expired-password value for pUte. The Yes path does not touch that value
        /// here.
        /// </summary>
        private void MessaggioPasswordScaduta(UtenteCloud pUte)
        {
            string msg =
                "Per motivi di sicurezza è consigliato modificare la password di recupero. Modificarla ora?";
            string caption = "Importante";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            if (MessageBox.Show(this, msg, caption,
                                buttons, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                frmCambiaPassword dlg = new frmCambiaPassword(txtUtente.Text);
                dlg.ShowDialog();
            }
            else
            {
                DalWrapper dal = new DalWrapper();
                dal.AggiornaValorePasswordScaduta(pUte, 0);
            }
        }

        /// <summary>
        /// Returns whether the first ping succeeded. The extra pings only decide whether a failure
        /// is logged, and a ping exception, such as an unresolvable host, gives false. The marker
        /// file skips the check and reports true.
        /// </summary>
        private bool IsInternetAvailable()
        {
            bool internetAvailable = true;
            bool gbInternetAvailable = true;
            if (File.Exists(@"C:\GBCloud\Prog\NoCTRLInternet.gb"))
            {
                return true;
            }

            try
            {
                using (Ping ping = new Ping())
                    internetAvailable = ping.Send("www.google.com").Status == IPStatus.Success;
                if (!internetAvailable)
                {
                    // The second and third hosts are tried only when the first fails, and the log
                    // line is written only when both of them fail too; otherwise
                    // gbInternetAvailable stays true.
                    using (Ping pingGB = new Ping())
                        if (pingGB.Send("www.remotedesk.example").Status != IPStatus.Success)
                        {
                            using (Ping pingGG = new Ping())
                                gbInternetAvailable = pingGG.Send("google.com").Status == IPStatus.Success;
                        }
                    if (!gbInternetAvailable)
                    {

                        string logPath = @"C:\gbcloud\prog\ErrorConnection.log";
                        string Message = "Impossibile stabilire una connessione a Internet";
                        
                        try
                        {
                            string logMessage = $"{DateTime.Now}: {Message}";
                            File.AppendAllText(logPath, logMessage + Environment.NewLine);
                        }
                        catch (Exception) { }

                    }
                }
            }
            catch (Exception)
            {
                internetAvailable = false;
            }
            return internetAvailable;
        }

        /// <summary>
        /// Draws a soft shadow around the path into dest by stroking it with pens from radius
        /// pixels wide down to 1. The pens get darker as they narrow, so the edge fades from
        /// transparent to the darkest stroke at the path itself.
        /// </summary>
        private void DrawShadowSmooth(GraphicsPath gp, int intensity, int radius, Bitmap dest)
        {
            using (var g = Graphics.FromImage(dest))
            {
                g.Clear(Color.Transparent);
                // SourceCopy makes each narrower stroke replace the pixels of the wider ones
                // rather than blend with them, so the alpha ramp is kept exactly.
                g.CompositingMode = CompositingMode.SourceCopy;

                double current = 0;
                double increase = 0;
                // With intensity 35 and radius 25, alpha is 35/25/12.5 = 0.112. The step grows by
                // that much each pass, so the last 1-pixel stroke has about 0.112*24*23/2 ≈ 30.9,
                // drawn as 30. The final alpha stays below intensity, so any intensity up to 255
                // is a valid color.
                double alpha = intensity / (double)radius / ((double)radius / 2);
                for (int i = radius; i > 0; i--)
                {
                    using (var pen = new Pen(Color.FromArgb((int)current, 0, 0, 0), i))
                    {
                        pen.LineJoin = LineJoin.Round;
                        g.DrawPath(pen, gp);
                    }
                    current += increase;
                    increase += alpha;
                }
            }
        }

        /// <summary>
        /// Paints a shadow behind each control in ShadowControls, reusing one form-sized bitmap
        /// that is rebuilt only when the form size changes. Painting errors are swallowed so a
        /// failed shadow never breaks the form's paint.
        /// </summary>
        private void ShadowControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (_shadowBmp == null || _shadowBmp.Size != Size)
                {
                    _shadowBmp?.Dispose();
                    _shadowBmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
                }
                foreach (Control c in ShadowControls)
                {
                    using (GraphicsPath gp = new GraphicsPath())
                    {
                        gp.AddRectangle(new Rectangle(c.Location.X, c.Location.Y, c.Size.Width, c.Size.Height));
                        // DrawShadowSmooth clears the bitmap every time, so each control's shadow
                        // must be drawn onto the form right after it is built, inside this loop.
                        DrawShadowSmooth(gp, 35, 25, _shadowBmp);
                    }
                    e.Graphics.DrawImage(_shadowBmp, new Point(0, 0));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Checking the box clears the password and opens the support-credentials dialog. Its
        /// result, read from the static ModalitaAvvio state, decides whether to log in at once or
        /// to uncheck the box again.
        /// </summary>
        private void chkAssistenzaGB_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAssistenzaGB.Checked)
            {
                txtPassword.Text = "";
                cmdLogin.Enabled = true;
                frmCredenzialiAssistenza f = new frmCredenzialiAssistenza();
                f.ShowDialog();
                // Login starts automatically only when assistance mode is on, both support
                // credentials are non-empty and a user name is typed; with no user name the box
                // stays checked and nothing else happens.
                if (ModalitaAvvio.Assistenza)
                {
                    if (ModalitaAvvio.UtenteAssistenza.Length > 0 && ModalitaAvvio.PwdAssistenza.Length > 0)
                    {
                        if (txtUtente.Text.Length > 0)
                        {
                            cmdLogin_Click(sender, e);
                        }
                    }
                    else
                    {
                        // Setting Checked to false raises this handler again, where the else
                        // branch resets assistance mode and the support password.
                        chkAssistenzaGB.Checked = false;
                        return;
                    }
                }
                else
                {
                    chkAssistenzaGB.Checked = false;
                    return;
                }
            }
            else
            {
                // Only the mode and the password are reset; UtenteAssistenza keeps its last value.
                ModalitaAvvio.Assistenza = false;
                ModalitaAvvio.PwdAssistenza = string.Empty;
            }
        }

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
