/*
 * Tests PelmeVik's login window end to end through the PelmeVikAvvio harness. The harness opens
 * the form, answers message boxes and dialogs registered ahead of time, invokes private handlers
 * by name and queries the test database. Lavori2Tests gives each remaining job one test: expired
 * password, session check, password change and its refusals, recovery, connection test, options,
 * updates, assistance login, shutdown requests, the messages folder and external programs.
 * ProcessoPrincipaleTests instead runs PelmeVik.exe as a separate mono process, drives it with
 * xdotool, and finds its MiveRix child through /proc. Marker files under C:\GBCloud\Prog are
 * removed in finally blocks so later tests start clean.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalmeTor.PelmeVik.AESUtils;
using GalmeTor.PelmeVik.Forms;
using GalmeTor.PelmeVik.Utils;
using Xunit;

namespace PelmeVik.Tests
{
    /// <summary>PelmeVik's other jobs, one test each, then the error paths of the password change.</summary>
    [Collection("Schermo")]
    public class Lavori2Tests
    {
        [Fact]
        public void PasswordScaduta_RifiutandoIlCambio_AzzeraLaScadenzaEApreLaSessione()
        {
            using (var p = new PelmeVikAvvio())
            {
                // The No answer is registered before login so that it meets the expiry question
                // when that question appears; its task yields the question's text.
                var domanda = p.Rispondi("No");
                p.Accedi("luca.scaduta", "Scaduta-2024!");
                Assert.StartsWith("Per motivi di sicurezza", PelmeVikAvvio.Risultato(domanda));
                Assert.Equal("Connesso", p.Stato);
                // Refusing the change still opens the session and sets PasswordScaduta to 0. The
                // query returns the column as a long, hence 0L.
                Assert.Equal(0L, PelmeVikAvvio.Righe("select PasswordScaduta from Utenti_Tsc_Dettaglio where Username = 'luca.scaduta'")[0][0]);
            }
        }

        [Fact]
        public void ControlloSessione_DesktopRemotoChiuso_TornaAlLogin()
        {
            using (var p = new PelmeVikAvvio())
            {
                p.Accedi("giulia.md5", "Segreta-2024");
                // Closing the remote-desktop control drops its connection. The next session-check
                // tick then finds it disconnected, returns to the login and discards the launcher.
                p.Launcher.Rc.RequestClose();
                p.Chiama("timerCheckSession_Tick", null, EventArgs.Empty);
                Assert.Equal("Disconnesso", p.Stato);
                Assert.Null(p.Launcher);
            }
        }

        /// <summary>
        /// Drives the change-password dialog for one user. The OK answer is registered first, and
        /// the dialog is filled and confirmed as soon as it opens. The helper returns the text of
        /// the message box that follows. If confirming left the dialog open, the helper closes it
        /// so the click on the label can return.
        /// </summary>
        private static string CambiaPassword(PelmeVikAvvio p, string utente, string attuale, string nuova, string conferma)
        {
            p.Controllo<TextBox>("txtUtente").Text = utente;
            var esito = p.Rispondi("OK");
            var dialogo = p.Quando<frmCambiaPassword>(f =>
            {
                PelmeVikAvvio.Campo<TextBox>(f, "txtPasswordAttuale").Text = attuale;
                PelmeVikAvvio.Campo<TextBox>(f, "txtNuovaPassword").Text = nuova;
                PelmeVikAvvio.Campo<TextBox>(f, "txtConfermaPassword").Text = conferma;
                PelmeVikAvvio.Campo<Button>(f, "cmdConferma").PerformClick();
                if (f.Visible) f.Close();
            });
            p.Chiama("lblCambiaPassword_Click", null, EventArgs.Empty);
            PelmeVikAvvio.Risultato(dialogo);
            return PelmeVikAvvio.Risultato(esito);
        }

        [Fact]
        public void CambiaPassword_SalvaLaNuovaInMD5ENelloStorico()
        {
            using (var p = new PelmeVikAvvio())
            {
                Assert.Equal("La password è stata modificata.", CambiaPassword(p, "nadia.cambio", "Nadia-2024!", "Nuova-Pass24!", "Nuova-Pass24!"));
                // The stored value must be the PasswordMD5 hash of the new password, and the same
                // hash must also appear in the user's credential history.
                var md5 = new PasswordMD5().md5("Nuova-Pass24!");
                Assert.Equal(md5, PelmeVikAvvio.Righe("select PasswordMD5 from Utenti_Tsc_Dettaglio where Username = 'nadia.cambio'")[0][0]);
                Assert.NotEmpty(PelmeVikAvvio.Righe("select * from Utenti_Tsc_CredenzialiStorico where username = 'nadia.cambio' and password = '" + md5 + "'"));
            }
        }

        /// <summary>
        /// The rows cover a wrong current password, a confirmation that differs from the new
        /// password, and a new password already in the history. Each row ends with the message
        /// expected.
        /// </summary>
        [Theory]
        [InlineData("Sbagliata-1!", "Altra-Pass24!", "Altra-Pass24!", "La password attuale non è corretta.")]
        [InlineData("Carla-2024!", "Altra-Pass24!", "Altra-Pass25!", "La nuova password e la conferma non coincidono.")]
        [InlineData("Carla-2024!", "Vecchia-Pass1!", "Vecchia-Pass1!", "La password è già stata utilizzata in precedenza, sceglierne un'altra.")]
        public void CambiaPassword_Rifiutato(string attuale, string nuova, string conferma, string atteso)
        {
            using (var p = new PelmeVikAvvio())
                Assert.Equal(atteso, CambiaPassword(p, "carla.collegata", attuale, nuova, conferma));
        }

        [Fact]
        public void PasswordDimenticata_UnTokenPerIndirizzoDiRecupero()
        {
            using (var p = new PelmeVikAvvio())
            {
                p.Controllo<TextBox>("txtUtente").Text = "mario.rossi";
                var esito = p.Rispondi("OK");
                p.Chiama("lblPasswordDimenticata_Click", null, EventArgs.Empty);
                var testo = PelmeVikAvvio.Risultato(esito);
                Assert.StartsWith("Le istruzioni per reimpostare la password sono state inviate a:\n", testo);
                Assert.Contains("\nstudio@rossi.example", testo);
                Assert.Contains("\npaghe@rossi.example", testo);
                // Recovery writes one token row per address, so a user with two addresses gets two
                // rows. They are compared sorted because row order is not fixed.
                var token = PelmeVikAvvio.Righe("select EmailRecupero from TokenResetPasswordCloud where username = 'mario.rossi'");
                Assert.Equal(new[] { "paghe@rossi.example", "studio@rossi.example" }, token.Cast<System.Data.DataRow>().Select(r => (string)r[0]).OrderBy(x => x));

                // A user without recovery addresses gets the no-address message and no
                // instructions.
                p.Controllo<TextBox>("txtUtente").Text = "giulia.md5";
                esito = p.Rispondi("OK");
                p.Chiama("lblPasswordDimenticata_Click", null, EventArgs.Empty);
                Assert.StartsWith("Nessun indirizzo e-mail di recupero", PelmeVikAvvio.Risultato(esito));
            }
        }

        [Fact]
        public void MostraPassword_AlternaTestoInChiaroENascosto()
        {
            using (var p = new PelmeVikAvvio())
            {
                var password = p.Controllo<TextBox>("txtPassword");
                p.Chiama("picMostraPassword_Click", null, EventArgs.Empty);
                // A PasswordChar of '\0' shows the text in clear; the second click restores the
                // bullet mask.
                Assert.Equal('\0', password.PasswordChar);
                p.Chiama("picMostraPassword_Click", null, EventArgs.Empty);
                Assert.Equal('•', password.PasswordChar);
            }
        }

        [Fact]
        public void TestConnessione_MostraVelocitaEQualita()
        {
            using (var p = new PelmeVikAvvio())
            {
                // The label is cleared first so that the wait below can tell when a new result has
                // been written, and Enabled tells when the button is free again.
                p.Controllo<Label>("lblVelocita").Text = "";
                p.Controllo<Button>("cmdAggiornaTest").PerformClick();
                PelmeVikAvvio.Attendi(() => p.Controllo<Label>("lblVelocita").Text.Length > 0 && p.Controllo<Button>("cmdAggiornaTest").Enabled, 60);
                Assert.StartsWith("Velocità Mbps: ", p.Controllo<Label>("lblVelocita").Text);
                Assert.Equal("buona", p.Controllo<Label>("lblQualità").Text);
                // the first pass brought GalmeTor's web browser beside the program
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "GalmeTor.Evo.WebBrowser", "GalmeTor.Evo.WebBrowser.exe")));

                // the network down, on the worker thread: the site is shown as not responding, from the UI thread
                var controllo = Control.CheckForIllegalCrossThreadCalls;
                // With cross-thread checks on, touching a control from the worker throws. That
                // would surface in prova.Exception, and the previous setting is restored in
                // finally.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    PelmeVikAvvio.SenzaRete(() =>
                    {
                        // TestConnessione runs on a pool thread while SenzaRete keeps the network
                        // away. It must still set the label without failing.
                        var prova = System.Threading.Tasks.Task.Run(() => p.Chiama("TestConnessione"));
                        PelmeVikAvvio.Attendi(() => prova.IsCompleted, 60);
                        Assert.Null(prova.Exception);
                        Assert.Equal("non risponde...", p.Controllo<Label>("lblQualità").Text);
                    });
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = controllo;
                }
            }
        }

        [Fact]
        public void Opzioni_SalvaNelFileDelleImpostazioni()
        {
            using (var p = new PelmeVikAvvio())
            {
                // The dialog is edited through the Opzioni object selected in its PropertyGrid and
                // saved before the file is read.
                var dialogo = p.Quando<frmOpzioni>(f =>
                {
                    ((Opzioni)PelmeVikAvvio.Campo<PropertyGrid>(f, "pgOpzioni").SelectedObject).PathDownload = @"D:\Scaricati";
                    PelmeVikAvvio.Campo<Button>(f, "cmdSalva").PerformClick();
                });
                p.Controllo<Button>("cmdOpzioni").PerformClick();
                PelmeVikAvvio.Risultato(dialogo);
                // The settings file holds one option per line as name ~ type ~ value.
                Assert.Contains(@"PathDownload ~ String ~ D:\Scaricati", File.ReadAllLines(OpzioniManager.PathFileOpzioni));
            }
        }

        [Fact]
        public void ControlloPeriodicoAggiornamenti_SegnalaSoloLaVersioneNuova()
        {
            // The update feed address is a private static field. The test keeps its value and
            // restores it in finally, because a static change outlasts this test.
            var feed = typeof(frmMain).GetField("xmlUrlUltimaVersione", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var originale = feed.GetValue(null);
            using (var p = new PelmeVikAvvio())
            {
                try
                {
                    // the timer's check, with the running version: the published one is not newer
                    var versione = p.Controllo<string>("_currentVersion");
                    var avviso = p.Rispondi("OK");
                    p.Chiama("CheckForUpdates", versione);
                    // Wait(1000) returning false means no message box was answered within one
                    // second, so no notice was shown.
                    Assert.False(avviso.Wait(1000));

                    // Pointing the feed at a publication with a newer version makes the same call
                    // show the update notice.
                    feed.SetValue(null, "https://updates.example/ftpnet/-update-/prova/PelmeVik.xml");
                    p.Chiama("CheckForUpdates", versione);
                    Assert.StartsWith("È disponibile una nuova versione dell'applicazione", PelmeVikAvvio.Risultato(avviso));
                }
                finally
                {
                    feed.SetValue(null, originale);
                }
            }
        }

        [Fact]
        public void AccessoAssistenza_ApreLaSessioneConLeCredenzialiDiSupporto()
        {
            // This empty marker file makes the form offer the assistance box. The static
            // ModalitaAvvio.Assistenza flag is reset in finally together with the file, so later
            // tests start in normal mode.
            File.WriteAllText(@"C:\GBCloud\Prog\AccediComeAssistenzaGB.gb", "");
            try
            {
                // the address service out of reach: PelmeVik starts all the same, without the assistance box
                PelmeVikAvvio.SenzaRete(() =>
                {
                    using (var p = new PelmeVikAvvio())
                        Assert.False(p.Controllo<CheckBox>("chkAssistenzaGB").Visible);
                });
                using (var p = new PelmeVikAvvio())
                {
                    Assert.True(p.Controllo<CheckBox>("chkAssistenzaGB").Visible);
                    p.Controllo<TextBox>("txtUtente").Text = "anna.azure";
                    var dialogo = p.Quando<frmCredenzialiAssistenza>(f =>
                    {
                        PelmeVikAvvio.Campo<TextBox>(f, "txtUtenteAssistenza").Text = "assistenza.gb";
                        PelmeVikAvvio.Campo<TextBox>(f, "txtPwdAssistenza").Text = "Supporto-1";
                        PelmeVikAvvio.Campo<Button>(f, "cmdConferma").PerformClick();
                    });
                    // Checking the box opens the credentials dialog. The session must then carry
                    // the support user and password in the remote-desktop settings instead of the
                    // user typed in txtUtente.
                    p.Controllo<CheckBox>("chkAssistenzaGB").Checked = true;
                    PelmeVikAvvio.Risultato(dialogo);
                    Assert.Equal("Connesso", p.Stato);
                    Assert.Equal("assistenza.gb", p.Launcher.Rc.UserName);
                    Assert.Equal("Supporto-1", p.Launcher.Rc.AdvancedSettings9.ClearTextPassword);
                }
            }
            finally
            {
                File.Delete(@"C:\GBCloud\Prog\AccediComeAssistenzaGB.gb");
                ModalitaAvvio.Assistenza = false;
            }
        }

        [Fact]
        public void RichiestaChiusuraPerAggiornamento_AccettataChiudeLaSessioneERisponde()
        {
            // The Ok marker of an earlier run is deleted so that its presence later can only come
            // from this test.
            File.Delete(@"C:\GBCloud\Prog\ChiusuraGbPerUpdate.Ok");
            using (var p = new PelmeVikAvvio())
            {
                p.Accedi("franco.programmato", "Franco-2024!");
                Assert.Equal("Connesso", p.Stato);
                var cartella = OpzioniManager.Instance.Opzioni.PathFileMessaggi;
                File.Delete(Path.Combine(cartella, "AnnullatoChiusuraGbPerUpdate.gb"));

                // No: the reply is written into the messages folder, and no message shows it
                var messaggio = p.Quando<Form>(f => f.Close(), f => f.Text == "PelmeVik - Messaggio");
                var domanda = p.Rispondi("No");
                // A ChiusuraGbPerUpdate.Msg file in the messages folder raises the shutdown
                // question, and its content becomes the start of that question.
                File.WriteAllText(Path.Combine(cartella, "ChiusuraGbPerUpdate.Msg"), "Aggiornamento del gestionale alle 17.");
                PelmeVikAvvio.Risultato(domanda);
                Assert.True(File.Exists(Path.Combine(cartella, "AnnullatoChiusuraGbPerUpdate.gb")));
                var fine = DateTime.Now.AddSeconds(5);
                PelmeVikAvvio.Attendi(() => DateTime.Now > fine);
                Assert.False(messaggio.Wait(1000));
                Assert.Equal("Connesso", p.Stato);

                // With Yes, the session closes and the Ok marker is written under C:\GBCloud\Prog.
                // With No, only the cancel marker is written in the messages folder.
                domanda = p.Rispondi("Yes");
                File.WriteAllText(Path.Combine(cartella, "ChiusuraGbPerUpdate.Msg"), "Aggiornamento del gestionale alle 18.");
                Assert.StartsWith("Aggiornamento del gestionale alle 18.", PelmeVikAvvio.Risultato(domanda));
                Assert.True(File.Exists(@"C:\GBCloud\Prog\ChiusuraGbPerUpdate.Ok"));
                Assert.Equal("Disconnesso", p.Stato);
            }
        }

        [Fact]
        public void CartellaMessaggi_MostraIlTestoDelFileNuovo()
        {
            using (var p = new PelmeVikAvvio())
            {
                var file = Path.Combine(OpzioniManager.Instance.Opzioni.PathFileMessaggi, "Avviso.txt");
                File.Delete(file);
                var messaggio = p.Rispondi("OK");
                // A new file in the messages folder is shown in a message box with its text.
                File.WriteAllText(file, "Il server si riavvia alle 13.");
                Assert.Equal("Il server si riavvia alle 13.", PelmeVikAvvio.Risultato(messaggio));
            }
        }

        [Fact]
        public void ClicDestroSullaQualita_OffreIlLogDellaConnessione()
        {
            // The connection log is written first because the right-click question about it is
            // asserted; the test answers No and checks only that question.
            File.WriteAllText(@"C:\gbcloud\prog\ErrorConnection.log", "Impossibile stabilire una connessione a Internet");
            try
            {
                using (var p = new PelmeVikAvvio())
                {
                    var domanda = p.Rispondi("No");
                    p.Chiama("lblQualitaConnessione_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                    Assert.Equal("Visualizzare il log della connessione?", PelmeVikAvvio.Risultato(domanda));
                }
            }
            finally
            {
                File.Delete(@"C:\gbcloud\prog\ErrorConnection.log");
            }
        }

        [Fact]
        public void ProgrammiEsterniEUscita()
        {
            // The programs started by the two buttons write their names to this log. They may
            // finish in either order, so the lines are sorted before comparing.
            var log = Path.Combine(Environment.CurrentDirectory, "programmi-stub.log");
            File.Delete(log);
            // The harness is not wrapped in using here because the exit menu item closes and
            // disposes the form itself, as IsDisposed checks.
            var p = new PelmeVikAvvio();
            p.Controllo<Button>("cmdControlloRemoto").PerformClick();
            p.Controllo<Button>("cmdGBSupporto").PerformClick();
            PelmeVikAvvio.Attendi(() => File.Exists(log) && File.ReadAllLines(log).Length == 2);
            Assert.Equal(new[] { "ControlloRemoto", "GBSupporto" }, File.ReadAllLines(log).Select(r => r.Trim()).OrderBy(r => r));

            p.Controllo<ToolStripMenuItem>("esciToolStripMenuItem").PerformClick();
            Assert.True(p.Form.IsDisposed);
        }
    }

    /// <summary>
    /// Jobs whose test runs in the runner's own AppDomain (tests/run runs this class apart): MiveRix
    /// is started by PelmeVik.exe itself, driven with xdotool.
    /// </summary>
    [Collection("Schermo")]
    public class ProcessoPrincipaleTests
    {
        /// <summary>
        /// Runs xdotool, kills it after 60 seconds, and returns only the first output line, such as
        /// the first window id a search prints. Output is read before waiting so a full pipe cannot
        /// block the child.
        /// </summary>
        private static string Xdotool(string argomenti)
        {
            using (var x = Process.Start(new ProcessStartInfo("xdotool", argomenti) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var testo = x.StandardOutput.ReadToEndAsync();
                if (!x.WaitForExit(60000)) x.Kill();
                return testo.Result.Trim().Split('\n')[0];
            }
        }

        private static string RigaDiComando(Process processo)
        {
            // /proc/pid/cmdline separates arguments with NUL bytes. Replacing them with spaces
            // leaves a trailing space, and a process that has already gone yields an empty string.
            try { return File.ReadAllText($"/proc/{processo.Id}/cmdline").Replace('\0', ' '); } catch (Exception) { return ""; }
        }

        /// <summary>Whether padre started processo (the parent pid in /proc/pid/stat).</summary>
        private static bool AvviatoDa(Process processo, Process padre)
        {
            // The stat text after the first ')' is " state ppid ...". Splitting " S 4711 ..." on
            // spaces gives "", "S", "4711", so index 2 is the parent pid.
            try { return File.ReadAllText($"/proc/{processo.Id}/stat").Split(')')[1].Split(' ')[2] == padre.Id.ToString(); } catch (Exception) { return false; }
        }

        /// <summary>PelmeVik.exe as its user starts it (MiveRix.exe sits beside it), driven with xdotool.</summary>
        [Fact]
        public void AvviaPagheGB_AvviaMiveRixConLIndirizzoPaghe()
        {
            // PelmeVik.exe is taken from the folder of the test assembly and run under mono as its
            // own process.
            var exe = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "PelmeVik.exe");
            // without the UseWebView2.gb marker of earlier logins, MiveRix waits in its configuration window
            File.Delete(@"C:\GBCloud\Prog\UseWebView2.gb");
            Process miverix = null;
            using (var pelmevik = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                try
                {
                    // "non è stato avviato dal percorso corretto ... continuare?"
                    Xdotool("mousemove --window " + Xdotool("search --sync --onlyvisible --name ^Yes$") + " 5 5 click 1");
                    // End followed by 40 BackSpaces clears the user field before the user name is
                    // typed.
                    Xdotool("windowfocus --sync " + Xdotool("search --sync --onlyvisible --name \"^GalmeTor | CloudStart$\"") + " key End key --repeat 40 BackSpace type mario.rossi");
                    Xdotool("mousemove --window " + Xdotool("search --sync --onlyvisible --name \"^Avvia Paghe GB$\"") + " 5 5 click 1");
                    // Only a child of this PelmeVik process whose command line names MiveRix.exe
                    // counts, so other MiveRix processes on the machine are ignored.
                    PelmeVikAvvio.Attendi(() => (miverix = Process.GetProcesses().FirstOrDefault(x => AvviatoDa(x, pelmevik) && RigaDiComando(x).Contains("MiveRix.exe"))) != null, 60);
                    Assert.EndsWith("MiveRix.exe ServerElea=paghe.rossi.example,PortaIp=8443 ", RigaDiComando(miverix));
                }
                finally
                {
                    // Both processes are killed in finally so that a failed assertion leaves no
                    // windows behind for later tests.
                    miverix?.Kill();
                    pelmevik.Kill();
                }
            }
        }
    }
}
