/*
 * Holds the main window's state and handlers. cmdLogin_Click runs VerificaAccesso, which fills
 * _user or clears it and refuses. On success it saves or removes the credentials in the registry,
 * shows notices, opens a launcher form for the remote session and locks the login.
 * timerCheckSession_Tick notices when the session has gone and unlocks the login again. Connection
 * tests run on background threads and reach the controls through Invoke wrappers. File watcher
 * events are gathered in lstFileModificati and handled on tmrCtrlFileUpdate's tick, which answers
 * update requests to close the session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AutoUpdaterDotNET;
using GalmeTor.PelmeVik.AESUtils;
using GalmeTor.PelmeVik.DAL;
using GalmeTor.PelmeVik.ObjectModel;
using GalmeTor.PelmeVik.Properties;
using GalmeTor.PelmeVik.Utils;
using MiveRix.RegistryUtils;

namespace GalmeTor.PelmeVik.Forms
{
    public partial class frmMain : Form
    {
        #region Declaration Section

        /// <summary>
        /// Set by VerificaAccesso and cleared by Rifiuta. timerCheckSession_Tick does nothing while
        /// it is null.
        /// </summary>
        private UtenteCloud _user;
        private frmLauncher _launcher;
        private Thread _thread;
        /// <summary>
        /// Key passed to Crypto for the credentials stored in the registry. Changing it leaves
        /// values saved earlier unreadable, and CheckForStoredCredential then only traces the
        /// failure.
        /// </summary>
        private readonly string _sharedSecret = "<shared-secret>";
        private readonly string _fileIsaAperti = @"C:\GBCloud\Prog\IsaAperti.gb";
        private bool _scaricamentoInCorso;
        private bool _launcherChiuso;
        private bool _connessioneOK;
        private readonly string _pathDllSevenZipSharp = @"C:\GBCloud\Prog\SevenZipSharp.dll";
        private readonly string _pathServerDllSevenZipSharp = "https://downloads.example/ftpnet/Prog/SevenZipSharp.dll";
        private readonly string _pathSelFileDaCloudRemote = "https://downloads.example/ftpnet/Prog/SelFileDaCloud.exe";
        private readonly string _pathSelFileDaCloudLocal = @"C:\GBCloud\Prog\SelFileDaCloud.exe";
        private readonly string _cartellaDiDestinazione = @"C:\GBCloud\Prog\Strumenti";
        private readonly List<string> _listaFileDaScaricareSempre = new List<string> { "downloads.example/ftpnet/Prog/Strumenti.zip" };
        private readonly List<string> _listaFileWordpadServer = new List<string> { "downloads.example/ftpnet/Prog/Wordpad/wordpad.zip" };
        /// <summary>
        /// Shortcut to the shared OpzioniManager instance.
        /// </summary>
        private OpzioniManager Opz => OpzioniManager.Instance;
        private int _minutiInattivita;
        private readonly string _fileAccediComeAssistenzaGB = @"C:\GBCloud\Prog\AccediComeAssistenzaGB.gb";
        /// <summary>
        /// Both internal addresses are read from the settings once, when the form is built.
        /// </summary>
        private readonly string _indirizzoIPinterno = Settings.Default.IndirizzoIpInterno;
        private readonly string _indirizzoIPinterno2 = Settings.Default.IndirizzoIpInterno2;
        private readonly string _currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        private readonly string _logFilePath = @"C:\gbcloud\prog\ErrorConnection.log";
        private bool _primaVolta = true;
        /// <summary>
        /// Stops tmrCtrlFileUpdate_Tick from handling a second request while its message box is
        /// open. The box pumps messages, so fsw_Changed can restart the timer meanwhile.
        /// </summary>
        private bool _updateInCorso;
        /// <summary>
        /// Last measured speed and ping as text. An empty string means no value.
        /// </summary>
        private string _testVelocita = string.Empty;
        private string _ping = string.Empty;
        /// <summary>
        /// When this file exists, the registry names get a "-" and the Windows user name appended,
        /// so each Windows account keeps its own credentials.
        /// </summary>
        private readonly string _filePasswordSalvatePerUtente = @"C:\GBCloud\Prog\PasswordPerUtente.gb";
        private readonly string _utenteWindows = Environment.UserName;
        private readonly string _gbCloudPrintExe = @"C:\GBCloud\Prog\GBCloudPrint.exe";
        private readonly List<Control> ShadowControls = new List<Control>();
        private Bitmap _shadowBmp;
        /// <summary>
        /// Folder watchers that are all disposed in frm_FormClosing.
        /// </summary>
        private readonly ControllaCartella _controllaFile = new ControllaCartella();
        private readonly ControllaCartella _controllaTelematici = new ControllaCartella();
        private readonly ControllaCartella _controllaMessaggi = new ControllaCartella(true);
        private readonly ControllaCartella _controllaFatturaElettronica = new ControllaCartella();
        private readonly ControllaCartella _controllaDownload = new ControllaCartella();
        private readonly ControllaCartella _controllaSupporto = new ControllaCartella();
        private readonly ControllaCartella _controllaServiziMassiviAde = new ControllaCartella();

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        #endregion

        public frmMain()
        {
            InitializeComponent();
            lstFileModificati = new List<string>();
            // The list is created before the handlers are attached, so fsw_Changed never finds it
            // null. Created and Changed both go to the same handler.
            fsw.Created += fsw_Changed;
            fsw.Changed += fsw_Changed;
            ShadowControls.AddRange(new Control[] { pnlSx, pnlDx1, pnlDx2, pnlDx3, pnlDx4 });
            // shown by VisualizzaMessaggioBackupProgrammato when a backup is scheduled
            grbxMessaggio.Visible = false;
        }

        #region Method Section

        /// <summary>
        /// Removing the handler before adding it leaves exactly one subscription, however many
        /// times this runs, so the update prompt never appears twice.
        /// </summary>
        private void AgganciaEvento()
        {
            AutoUpdater.CheckForUpdateEvent -= AutoUpdater_CheckForUpdateEvent;
            AutoUpdater.CheckForUpdateEvent += AutoUpdater_CheckForUpdateEvent;
        }

        private void AutoUpdater_CheckForUpdateEvent(UpdateInfoEventArgs args)
        {
            // A failed check is only traced, and the user sees nothing.
            if (args.Error != null)
            {
                Trace.TraceInformation("ControllaAggiornamenti error: " + args.Error.Message);
                return;
            }
            if (!args.IsUpdateAvailable)
                return;
            // The application exits only when the user answers Yes and DownloadUpdate returns
            // true. Otherwise it keeps running on the installed version.
            if (MessageBox.Show(this, $"È disponibile la versione {args.CurrentVersion} di PelmeVik (installata: {args.InstalledVersion}).\n\nScaricare ora l'aggiornamento?",
                    "GB - Aggiornamento disponibile", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes
                && AutoUpdater.DownloadUpdate(args))
                Application.Exit();
        }

        /// <summary>
        /// Reads back what SaveCredential wrote, with the same key choice.
        /// </summary>
        private void CheckForStoredCredential()
        {
            try
            {
                var registryWrapper = new RegistryWrapper();
                // For example, with the file present and Windows user "utente1", the names read
                // are "GBCloudUser-utente1" and "GBCloudPassword-utente1".
                var suffisso = File.Exists(_filePasswordSalvatePerUtente) ? "-" + _utenteWindows : string.Empty;
                var utente = registryWrapper.Read("GBCloudUser" + suffisso);
                var password = registryWrapper.Read("GBCloudPassword" + suffisso);
                // If either value is missing, the fields and the checkbox are left as they are.
                if (string.IsNullOrEmpty(utente) || string.IsNullOrEmpty(password))
                    return;
                // A bad Base64 value or one saved with another key throws into the catch. If only
                // the password fails, the user name stays filled and the checkbox stays unchecked.
                txtUtente.Text = Crypto.DecryptStringAES(utente, _sharedSecret);
                txtPassword.Text = Crypto.DecryptStringAES(password, _sharedSecret);
                chkSavePassword.Checked = true;
            }
            catch (Exception ex)
            {
                Trace.TraceInformation("CheckForStoredCredential " + ex.Message);
            }
        }

        /// <summary>
        /// Removes what SaveCredential wrote, with the same key choice.
        /// </summary>
        private void DeleteCredential()
        {
            var registryWrapper = new RegistryWrapper();
            // The suffix must match SaveCredential's choice, or the values under the other names
            // are left in place.
            var suffisso = File.Exists(_filePasswordSalvatePerUtente) ? "-" + _utenteWindows : string.Empty;
            // Write stores the names in upper case
            foreach (var nome in new[] { "GBCloudUser" + suffisso, "GBCloudPassword" + suffisso })
                if (registryWrapper.Read(nome) != null)
                    registryWrapper.DeleteKey(nome.ToUpper());
        }

        /// <summary>
        /// totale is the number of bars to light, out of four. For example, 2 lights two gold bars,
        /// shows the weak-connection picture and the text "sufficiente". 3 or more turns the lit
        /// bars green, and 0 leaves all bars at the default color with the KO picture.
        /// </summary>
        private void AggiornaUiGrafico(int totale)
        {
            var colore = totale >= 3 ? Color.LimeGreen : totale == 2 ? Color.Gold : Color.Red;
            var barre = new[] { ping1, ping2, ping3, ping4 };
            for (var i = 0; i < barre.Length; i++)
                barre[i].BackColor = i < totale ? colore : DefaultBackColor;
            picConnessioneOK.Visible = totale >= 3;
            picConnessioneScarsa.Visible = totale == 2 || totale == 1;
            picConnessioneKO.Visible = totale == 0;
            lblQualità.ForeColor = colore;
            lblQualità.Text = totale >= 3 ? "buona" : totale == 2 ? "sufficiente" : totale == 1 ? "scarsa" : "assente";
            toolTip.SetToolTip(lblQualitaConnessione, "Qualità della connessione: " + lblQualità.Text);
        }

        /// <summary>
        /// Entry point for background threads. Invoke blocks the caller until the UI thread has
        /// redrawn.
        /// </summary>
        private void AggiornaUiGraficoV2(int totale)
        {
            if (InvokeRequired)
                Invoke(new Action<int>(AggiornaUiGrafico), totale);
            else
                AggiornaUiGrafico(totale);
        }

        private void AggiornaUiGraficoCtrlDisabilitato()
        {
            // Calls itself again on the UI thread when reached from a worker thread.
            if (InvokeRequired)
            {
                Invoke(new Action(AggiornaUiGraficoCtrlDisabilitato));
                return;
            }
            picControlloDisabilitato.Visible = true;
            lblControlloDisabilitato.Visible = true;
        }

        private void AggiornaUiGraficoIpV6()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(AggiornaUiGraficoIpV6));
                return;
            }
            toolTip.SetToolTip(lblQualitaConnessione, "Rilevata connessione IpV6: controllo della connessione non eseguito");
        }

        /// <summary>
        /// Disabling cmdAggiornaTest also serves as the busy flag that AvviaTestConnessione checks
        /// before starting a new test.
        /// </summary>
        private void BloccaSblocca(bool blocca)
        {
            cmdAggiornaTest.Enabled = !blocca;
            lblWait.Visible = blocca;
        }

        private void AggiornaUiPing(PingReply reply)
        {
            // Any status other than Success stores an empty string, and the label then shows "-".
            _ping = reply.Status == IPStatus.Success ? reply.RoundtripTime.ToString() : string.Empty;
            lblPing.Text = "Ping ms: " + (_ping.Length > 0 ? _ping : "-");
        }

        private void AggiornaUiDownloadBackup(string testo)
        {
            lblDownloadBackup.Text = testo;
            lblDownloadBackup.Visible = testo.Length > 0;
        }

        private void AggiornaUiVelocita(SpeedTest speed)
        {
            // The figure is multiplied by 8 and divided by 1,000,000, for example 2,500,000
            // becomes 20.00. The format uses the current culture's decimal separator. Changing the
            // label text fires lblVelocita_TextChanged.
            _testVelocita = (speed.Velocità * 8 / 1000000).ToString("0.00");
            lblVelocita.Visible = true;
            lblVelocita.Text = "Velocità Mbps: " + _testVelocita;
        }

        private void AggiornaUIIndirizzoIP(string indirizzo)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(AggiornaUIIndirizzoIP), indirizzo);
                return;
            }
            lblIndirizzoIpPubblico.Text = "Indirizzo IP: " + indirizzo;
        }

        private void AvviaTestConnessione()
        {
            // While a test is running, the button is disabled and a new request is dropped.
            if (!cmdAggiornaTest.Enabled)
                return;
            // A background thread does not keep the process alive when the window closes.
            new Thread(TestConnessione) { IsBackground = true }.Start();
        }

        /// <summary>
        /// UseShellExecute lets the path be a document or a web address, opened by the associated
        /// program. A failure is shown to the user, not thrown.
        /// </summary>
        private static void AvviaProgramma(IWin32Window owner, string percorso, string argomenti = "")
        {
            try
            {
                Process.Start(new ProcessStartInfo(percorso, argomenti) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(owner, "Impossibile avviare " + percorso + ": " + ex.Message, "PelmeVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clearing _user keeps the session timer idle. Returning false lets callers write "return
        /// Rifiuta(...)".
        /// </summary>
        private bool Rifiuta(string messaggio)
        {
            Cursor.Current = Cursors.Default;
            _user = null;
            MessageBox.Show(this, messaggio, "PelmeVik", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Reads the user's data and applies every refusal the data carries; true when the session may open.
        /// </summary>
        private bool VerificaAccesso(DalWrapper dal, string username, string password)
        {
            // In assistance mode an empty password is allowed, because the session then uses the
            // support credentials.
            if (username.Length == 0 || (password.Length == 0 && !ModalitaAvvio.Assistenza))
                return Rifiuta("Inserire il nome utente e la password.");

            _user = ModalitaAvvio.Assistenza ? dal.GetData(username, string.Empty) : dal.GetData(username, password);
            if (_user.Username == null && !ModalitaAvvio.Assistenza)
            {
                // accounts with a recovery password keep only its MD5
                var utente = dal.GetData(username, string.Empty);
                if (utente.Username != null && utente.PasswordMD5.Length > 0 && utente.PasswordMD5 == new PasswordMD5().md5(password))
                    _user = utente;
            }
            // The checks run in a fixed order and the first failing one gives the only message
            // shown. For example, an inactive account is refused before any server check.
            if (_user.Username == null)
                return Rifiuta("Nome utente o password non corretti.");
            if (_user.attivo == 0)
                return Rifiuta(_user.messaggioattivo);
            if (_user.AttivoUtenteSpecifico == 0)
                return Rifiuta("Utente temporaneamente non abilitato all'accesso.");
            if (_user.ServerAbilitato == 0)
                return Rifiuta(_user.ServerNote);
            if (_user.IsServerInManutenzione == 1)
                return Rifiuta(_user.MessaggioManutenzione);
            // The backup and already-connected checks query the server by the user's
            // CloudIpAddress.
            if (dal.ControlloBackupInCorso(_user.CloudIpAddress))
                return Rifiuta("È in corso il backup del server cloud, riprovare più tardi.");
            if (IsUserCollegato(false))
                return Rifiuta("L'utente " + username + " risulta già collegato dal PC " + dal.GetNomePcUserGiaCollegato(username, _user.CloudIpAddress) + ".");
            return true;
        }

        #endregion

        #region Event Section

        /// <summary>
        /// Order matters: checks and message boxes come first, then the splash, firewall and
        /// resolution steps, then the launcher, and finally the login is locked and the session
        /// recorded.
        /// </summary>
        private void cmdLogin_Click(object sender, EventArgs e)
        {
            var username = txtUtente.Text.Trim();
            var password = txtPassword.Text;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var dal = new DalWrapper();
                if (!VerificaAccesso(dal, username, password))
                    return;

                // An expired password only shows a message here; login still continues.
                if (_user.PasswordScaduta == 1 && !ModalitaAvvio.Assistenza)
                    MessaggioPasswordScaduta(_user);
                // an assistance login saves nothing
                if (!ModalitaAvvio.Assistenza)
                {
                    if (chkSavePassword.Checked)
                        SaveCredential();
                    else
                        DeleteCredential();
                }
                ControllaBetaWebView2(_user);
                if (dal.GetBackupProgrammato(_user.CloudIpAddress))
                    VisualizzaMessaggioBackupProgrammato(dal.GetDatiCloud(_user.CloudIpAddress));
                var messaggio = dal.GetMessaggio(username);
                if (messaggio.Length > 0)
                    MessageBox.Show(this, messaggio, "PelmeVik - Messaggio", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The topmost splash opens only after every message box, so it never covers them.
                SplashForm.OpenWithCursor(Costanti.Msg.ConnessioneInCorso);
                ApriPortaFirewallV3();
                CtrlRisoluzione();

                // An assistance login opens the remote session with the support user and password
                // instead of the typed ones.
                var utenteSessione = ModalitaAvvio.Assistenza ? ModalitaAvvio.UtenteAssistenza : username;
                var passwordSessione = ModalitaAvvio.Assistenza ? ModalitaAvvio.PwdAssistenza : password;
                // For example, " Azure " becomes "azure" and gets frmLauncherAzure, which derives
                // from frmLauncher. Any other value gets the plain frmLauncher.
                var tipoCloud = _user.TipoCloud.Trim().ToLower();
                _launcher = tipoCloud == "azure" || tipoCloud == "galmetor"
                    ? new frmLauncherAzure(_user, utenteSessione, passwordSessione)
                    : new frmLauncher(_user, utenteSessione, passwordSessione);
                _launcherChiuso = false;
                _launcher.Show();

                DisableLogin();
                // 1 records the session opening. timerCheckSession_Tick records 0 when it ends.
                MappaDatiPerSalvataggioSessione(1);
            }
            catch (Exception ex)
            {
                Trace.TraceInformation("Errore durante l'accesso " + DateTime.Now + " " + ex);
                // The splash is closed before the refusal box so it does not sit above it. The
                // later CloseWithCursor then finds nothing open.
                SplashForm.Close();
                Rifiuta("Impossibile accedere al servizio cloud: " + ex.Message);
            }
            finally
            {
                // Also runs after an early refusal return and resets the cursor to the default.
                SplashForm.CloseWithCursor();
            }
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts the login only while cmdLogin is visible. Handled stops the key from
            // being processed further.
            if (e.KeyChar != (char)Keys.Enter || !cmdLogin.Visible)
                return;
            e.Handled = true;
            cmdLogin_Click(sender, e);
        }

        private void cmdTerminaSessione_Click(object sender, EventArgs e)
        {
            DisconnettiSessione();
        }

        private void timerCheckSession_Tick(object sender, EventArgs e)
        {
            // Nothing happens while no one is logged in or the user still shows as connected.
            if (_user == null || IsUserCollegato(true, false))
                return;
            // the remote desktop is gone: the session has ended
            MappaDatiPerSalvataggioSessione(0);
            _launcher?.Close();
            _launcher = null;
            EnableLogin();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            ControllaMessaggio();
        }

        /// <summary>
        /// The dialog gets the trimmed user name. The using block disposes it after it closes.
        /// </summary>
        private void lblCambiaPassword_Click(object sender, EventArgs e)
        {
            if (txtUtente.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Inserire il nome utente.", "PelmeVik", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            using (var dlg = new frmCambiaPassword(txtUtente.Text.Trim()))
                dlg.ShowDialog(this);
        }

        private void lblPasswordDimenticata_Click(object sender, EventArgs e)
        {
            var username = txtUtente.Text.Trim();
            if (username.Length == 0)
            {
                MessageBox.Show(this, "Inserire il nome utente.", "PelmeVik", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var dal = new DalWrapper();
            var utente = dal.GetData(username, string.Empty);
            // An unknown user gets an empty list and the same message as a user with no recovery
            // address.
            var email = utente.Username == null ? new List<string>() : dal.GetEmailbyLicenza(utente.Licenza);
            if (email.Count == 0)
            {
                MessageBox.Show(this, "Nessun indirizzo e-mail di recupero è associato all'utente " + username + ": contattare l'assistenza.",
                    "PelmeVik", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Each address receives its own reset token, a new 32-hex-digit GUID.
            foreach (var indirizzo in email)
                dal.InserisciTokenReset(Guid.NewGuid().ToString("N"), username, indirizzo);
            MessageBox.Show(this, "Le istruzioni per reimpostare la password sono state inviate a:\n" + string.Join("\n", email),
                "PelmeVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void picMostraPassword_Click(object sender, EventArgs e)
        {
            // Tag "Show" means the next click reveals the text. The character '\0' makes the
            // TextBox display plain text.
            var mostra = (string)picMostraPassword.Tag == "Show";
            txtPassword.PasswordChar = mostra ? '\0' : '•';
            picMostraPassword.Image = mostra ? Resources.hide : Resources.show;
            picMostraPassword.Tag = mostra ? "Hide" : "Show";
        }

        private void tmrCapsLock_Tick(object sender, EventArgs e)
        {
            try
            {
                // The icon shows only while the password box has focus and Caps Lock is on.
                picCapsLock.Visible = txtPassword.Focused && IsKeyLocked(Keys.CapsLock);
            }
            catch (NotSupportedException)
            {
                // On this exception the timer stops for good, so the check is not retried.
                tmrCapsLock.Enabled = false;
            }
        }

        private void picCapsLock_Click(object sender, EventArgs e)
        {
            // The tooltip stays for 2000 ms.
            toolTip.Show("Il tasto BLOC MAIUSC è attivo", picCapsLock, 2000);
        }

        private void txtUtente_Enter(object sender, EventArgs e) => lineUtente.BackColor = Color.DodgerBlue;

        private void txtUtente_Leave(object sender, EventArgs e) => lineUtente.BackColor = Color.Black;

        private void txtPassword_Enter(object sender, EventArgs e) => linePassword.BackColor = Color.DodgerBlue;

        private void txtPassword_Leave(object sender, EventArgs e) => linePassword.BackColor = Color.Black;

        /// <summary>
        /// The button and the timer share the busy check in AvviaTestConnessione.
        /// </summary>
        private void cmdAggiornaTest_Click(object sender, EventArgs e) => AvviaTestConnessione();

        private void tmrConnessione_Tick(object sender, EventArgs e) => AvviaTestConnessione();

        private void lblVelocita_TextChanged(object sender, EventArgs e)
        {
            // Each new speed value is saved into the session data while a session is active.
            if (Utils.Utils.SessioneAttiva)
                MappaDatiPerSalvataggioSessione(1, true);
        }

        private void cmdOpzioni_Click(object sender, EventArgs e)
        {
            using (var dlg = new frmOpzioni())
                dlg.ShowDialog(this);
        }

        private void opzioniToolStripMenuItem_Click(object sender, EventArgs e) => cmdOpzioni_Click(sender, e);

        private void controllaAggiornamentiToolStripMenuItem_Click(object sender, EventArgs e) => ControllaAggiornamenti();

        private void esciToolStripMenuItem_Click(object sender, EventArgs e) => Close();

        private void frm_Shown(object sender, EventArgs e)
        {
            // The form loads before the update check, so the update prompt appears over a ready
            // window.
            FormLoad();
            ControllaAggiornamenti();
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while connected first tries to end the session.
            if (Utils.Utils.SessioneAttiva)
                DisconnettiSessione();
            // a session still open (the user kept it) keeps the window
            e.Cancel = Utils.Utils.SessioneAttiva;
            if (e.Cancel)
                return;
            // Cleanup runs only when the window really closes.
            _timerUpdate.Stop();
            notifyIcon.Visible = false;
            fsw.Dispose();
            foreach (var watcher in new[] { _controllaFile, _controllaTelematici, _controllaMessaggi, _controllaFatturaElettronica, _controllaDownload, _controllaSupporto, _controllaServiziMassiviAde })
                watcher.Dispose();
            try
            {
                // The marker file beside the executable is removed, and any failure is ignored so
                // closing always proceeds.
                File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\GBCloudSyncStarted.gb");
            }
            catch (Exception)
            {
            }
        }

        private void cmdAvviaPagheGB_Click(object sender, EventArgs e)
        {
            var indirizzo = new DalWrapper().GetIndirizzo(txtUtente.Text.Trim());
            // The arguments take the form "ServerElea=<ip>,PortaIp=<port>", with both values from
            // the address stored for the typed user.
            AvviaProgramma(this, Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MiveRix.exe"),
                $"ServerElea={indirizzo.IndirizzoIp},PortaIp={indirizzo.Porta}");
        }

        private void cmdControlloRemoto_Click(object sender, EventArgs e) => AvviaProgramma(this, Settings.Default.PathControlloRemoto);

        private void cmdGBSupporto_Click(object sender, EventArgs e) => AvviaProgramma(this, Settings.Default.PathGBSupporto);

        private void lbLinkSite_Click(object sender, EventArgs e) => AvviaProgramma(this, Settings.Default.LinkSito);

        private void fsw_Changed(object sender, FileSystemEventArgs e)
        {
            // Events accumulate in the list and are all handled together on the timer's next tick.
            lstFileModificati.Add(e.FullPath);
            tmrCtrlFileUpdate.Start();
        }

        /// <summary>
        /// A ChiusuraGbPerUpdate.Msg in the messages folder asks to close the session for an update:
        /// the answer is written back (ChiusuraGbPerUpdate.Ok, or AnnullatoChiusuraGbPerUpdate.gb).
        /// </summary>
        private void tmrCtrlFileUpdate_Tick(object sender, EventArgs e)
        {
            // Stopping first means each batch of events is handled in one tick.
            tmrCtrlFileUpdate.Stop();
            // The name match ignores case. File.Exists drops paths that were already deleted.
            var richiesta = lstFileModificati.FirstOrDefault(f => Path.GetFileName(f).Equals("ChiusuraGbPerUpdate.Msg", StringComparison.OrdinalIgnoreCase) && File.Exists(f));
            // The list is emptied whether or not a request was found, so old events are never
            // looked at again.
            lstFileModificati.Clear();
            if (richiesta == null || _updateInCorso)
                return;
            _updateInCorso = true;
            try
            {
                var testo = File.ReadAllText(richiesta).Trim();
                if (MessageBox.Show(this, (testo.Length > 0 ? testo + "\n\n" : string.Empty) + "È richiesta la chiusura della sessione per eseguire l'aggiornamento. Chiudere ora la sessione?",
                        "PelmeVik - Aggiornamento", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Yes is written to a fixed path, while No is written beside the request. The
                    // session is closed only if one is active.
                    File.WriteAllText(@"C:\GBCloud\Prog\ChiusuraGbPerUpdate.Ok", DateTime.Now.ToString());
                    if (Utils.Utils.SessioneAttiva)
                        DisconnettiSessione(true);
                }
                else
                {
                    File.WriteAllText(Path.Combine(Path.GetDirectoryName(richiesta), "AnnullatoChiusuraGbPerUpdate.gb"), DateTime.Now.ToString());
                }
                // The request is deleted after either answer, so it is not asked again.
                File.Delete(richiesta);
            }
            catch (Exception ex)
            {
                Trace.TraceInformation("tmrCtrlFileUpdate_Tick " + ex.Message);
            }
            finally
            {
                // Reset in finally so a failed read or write does not block later requests.
                _updateInCorso = false;
            }
        }

        private void cmdTestReg_Click(object sender, EventArgs e)
        {
            // Shows the raw GBMinutiInattivita value from the registry.
            MessageBox.Show(this, "GBMinutiInattivita: " + new RegistryWrapper().Read("GBMinutiInattivita"), "Test Reg");
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void grbxMessaggio_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void frm_Move(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
