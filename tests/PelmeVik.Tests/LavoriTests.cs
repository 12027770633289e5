/*
 * Drives the application end to end through the PelmeVikAvvio harness: each test builds a fresh
 * start of frmMain, logs in with Accedi, answers message boxes in advance with Rispondi, then
 * checks the visible state, the remote-desktop launcher and the session rows read back with Righe.
 * The tests share the options file and the session tables, and the Schermo collection keeps them
 * from running in parallel. A reply must be armed with Rispondi before the action that shows the
 * dialog, and Risultato then yields the text that dialog showed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalmeTor.PelmeVik.DAL;
using GalmeTor.PelmeVik.Utils;
using Xunit;

namespace PelmeVik.Tests
{
    /// <summary>PelmeVik's jobs, one test each, through frmMain as Program starts it.</summary>
    [Collection("Schermo")]
    public class LavoriTests
    {
        [Fact]
        public void Avvio_ScriveLeOpzioni_MostraDisconnesso_RileggeLeCredenzialiSalvate()
        {
            // Deleting the options file means the start must write it again, which the first
            // assertion checks.
            File.Delete(OpzioniManager.PathFileOpzioni);
            // a new start: the options manager is made again
            typeof(OpzioniManager).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            using (var p = new PelmeVikAvvio())
            {
                Assert.True(File.Exists(OpzioniManager.PathFileOpzioni));
                Assert.Equal("Disconnesso", p.Stato);
                Assert.True(p.Controllo<Button>("cmdLogin").Visible);

                // Logging in with saving on stores the credentials, so the next start is expected
                // to show them already filled in.
                p.Accedi("franco.programmato", "Franco-2024!", salvaPassword: true);
                Assert.Equal("Connesso", p.Stato);
            }
            // The second start proves the values survived the dispose of the first one and were
            // read back from the options file.
            using (var p = new PelmeVikAvvio())
            {
                Assert.Equal("franco.programmato", p.Controllo<TextBox>("txtUtente").Text);
                Assert.Equal("Franco-2024!", p.Controllo<TextBox>("txtPassword").Text);
                Assert.True(p.Controllo<CheckBox>("chkSavePassword").Checked);

                // "Salva password" unchecked: what was saved goes
                p.Accedi("franco.programmato", "Franco-2024!", salvaPassword: false);
                Assert.Equal("Connesso", p.Stato);
            }
            // The third start finds empty fields and an unchecked box, which shows that logging in
            // without saving removed the stored credentials rather than just leaving them in
            // place.
            using (var p = new PelmeVikAvvio())
            {
                Assert.Equal("", p.Controllo<TextBox>("txtUtente").Text);
                Assert.Equal("", p.Controllo<TextBox>("txtPassword").Text);
                Assert.False(p.Controllo<CheckBox>("chkSavePassword").Checked);
            }
        }

        [Fact]
        public void Accesso_ApreIlDesktopRemoto_MostraIlMessaggio_RegistraLaSessione()
        {
            using (var p = new PelmeVikAvvio())
            {
                // The login shows a message taken from the data, so the OK reply is armed before
                // Accedi and its text is checked only after the login.
                var messaggio = p.Rispondi("OK");
                p.Accedi("mario.rossi", "Password1!");
                Assert.Equal("Sabato il cloud resterà spento dalle 8 alle 12.", PelmeVikAvvio.Risultato(messaggio));

                Assert.Equal("Connesso", p.Stato);
                // Connected at 1 together with the server, start program and working folder shows
                // that the remote desktop was opened with the values read from the data.
                Assert.Equal(1, p.Launcher.Rc.Connected);
                Assert.Equal("cloud-aruba.example", p.Launcher.Rc.Server);
                Assert.Equal(@"C:\GB\gb.exe", p.Launcher.Rc.SecuredSettings.StartProgram);
                Assert.Equal(@"C:\GB", p.Launcher.Rc.SecuredSettings.WorkDir);
                // Righe returns rows that can be indexed by column name or position, and
                // SessioneAttiva comes back as a long, hence 1L.
                var sessione = PelmeVikAvvio.Righe("select SessioneAttiva, NomePc from Utenti_Tsc_Sessioni where Username = 'mario.rossi'");
                Assert.Equal(1L, sessione[0]["SessioneAttiva"]);
                Assert.Equal(Environment.MachineName, sessione[0]["NomePc"]);
                // Besides the active-session row, the login must also leave at least one row in
                // the history table.
                Assert.NotEmpty(PelmeVikAvvio.Righe("select * from Utenti_Tsc_Sessioni_storico where Username = 'mario.rossi'"));
            }
        }

        /// <summary>
        /// Each row is a user whose stored data makes the login fail with its own message, and a
        /// null Launcher proves that no remote desktop was opened.
        /// </summary>
        [Theory]
        [InlineData("mario.rossi", "", "Inserire il nome utente e la password.")]
        [InlineData("mario.rossi", "password1!", "Nome utente o password non corretti.")]
        [InlineData("giulia.md5", "segreta-2024", "Nome utente o password non corretti.")]
        [InlineData("paolo.disabilitato", "Paolo-2024!", "Utente disabilitato dall'amministratore dello studio.")]
        [InlineData("teresa.sospesa", "Teresa-2024!", "Utente temporaneamente non abilitato all'accesso.")]
        [InlineData("sara.serveroff", "Sara-2024!", "Server dismesso, contattare l'assistenza.")]
        [InlineData("marco.manutenzione", "Marco-2024!", "Aggiornamento del server in corso fino alle 14.")]
        [InlineData("elena.backup", "Elena-2024!", "È in corso il backup del server cloud, riprovare più tardi.")]
        [InlineData("carla.collegata", "Carla-2024!", "L'utente carla.collegata risulta già collegato dal PC PC-UFFICIO-2.")]
        public void Accesso_RifiutatoConIlMessaggioDeiDati(string utente, string password, string atteso)
        {
            using (var p = new PelmeVikAvvio())
            {
                var messaggio = p.Rispondi("OK");
                p.Accedi(utente, password);
                Assert.Equal(atteso, PelmeVikAvvio.Risultato(messaggio));
                Assert.Equal("Disconnesso", p.Stato);
                Assert.Null(p.Launcher);
            }
        }

        /// <summary>
        /// A password stored as MD5 is accepted, and the launcher type, server and domain all come
        /// from that user's data.
        /// </summary>
        [Fact]
        public void AccessoConPasswordMD5_CloudGalmetor_ApreIlDesktopDelServerDiDominio()
        {
            using (var p = new PelmeVikAvvio())
            {
                p.Accedi("giulia.md5", "Segreta-2024");
                Assert.Equal("Connesso", p.Stato);
                Assert.IsType<GalmeTor.PelmeVik.Forms.frmLauncherAzure>(p.Launcher);
                Assert.Equal("srv-galmetor.example", p.Launcher.Rc.Server);
                Assert.Equal("BNC", p.Launcher.Rc.Domain);
            }
        }

        [Fact]
        public void TerminaSessione_ChiudeIlDesktopRemoto_TornaAlLogin()
        {
            using (var p = new PelmeVikAvvio())
            {
                p.Accedi("anna.azure", "Azure-2024!");
                var launcher = p.Launcher;
                Assert.Equal(1, launcher.Rc.Connected);

                // ISA open: closing PelmeVik asks first, and No keeps the window and the session
                File.WriteAllText(@"C:\GBCloud\Prog\IsaAperti.gb", "");
                // Answering No to the question raised by Close cancels the close, so the form
                // stays visible, the remote desktop stays connected and the session row keeps
                // SessioneAttiva at 1.
                var domanda = p.Rispondi("No");
                p.Form.Close();
                Assert.EndsWith("Terminare comunque la sessione?", PelmeVikAvvio.Risultato(domanda));
                Assert.True(p.Form.Visible);
                Assert.Equal(1, launcher.Rc.Connected);
                Assert.Equal(1L, PelmeVikAvvio.Righe("select SessioneAttiva from Utenti_Tsc_Sessioni where Username = 'anna.azure'")[0][0]);

                // This time the end comes from the button, and Yes lets it go ahead.
                domanda = p.Rispondi("Yes");
                p.Controllo<Button>("cmdTerminaSessione").PerformClick();
                // Waiting for the dialog's result first means the following assertions run only
                // after the session has been ended.
                PelmeVikAvvio.Risultato(domanda);
                // Ending the session removes the ISA marker file that triggered the question.
                Assert.False(File.Exists(@"C:\GBCloud\Prog\IsaAperti.gb"));
                Assert.Equal("Disconnesso", p.Stato);
                Assert.True(p.Controllo<Button>("cmdLogin").Visible);
                Assert.Equal(0, launcher.Rc.Connected);
                Assert.Equal(0L, PelmeVikAvvio.Righe("select SessioneAttiva from Utenti_Tsc_Sessioni where Username = 'anna.azure'")[0][0]);

                // aruba, the network down: the error is said, the session stays, and a second try ends it
                p.Accedi("franco.programmato", "Franco-2024!");
                launcher = p.Launcher;
                var errore = p.Rispondi("OK");
                // SenzaRete runs the click while the network is down, so the disconnect fails, the
                // error is shown and the state stays Connected.
                PelmeVikAvvio.SenzaRete(() => p.Controllo<Button>("cmdTerminaSessione").PerformClick());
                Assert.Equal("Si è verificato un errore durante la disconnessione!", PelmeVikAvvio.Risultato(errore));
                Assert.Equal("Connesso", p.Stato);
                // Even after the failure, no splash form may be left open.
                Assert.Empty(Application.OpenForms.OfType<GalmeTor.PelmeVik.Forms.SplashForm>());
                errore = p.Rispondi("OK");
                p.Controllo<Button>("cmdTerminaSessione").PerformClick();
                // The wait expiring after a second without a dialog means the retry ended the
                // session without any error message.
                Assert.False(errore.Wait(1000));
                Assert.Equal("Disconnesso", p.Stato);
                Assert.Equal(0, launcher.Rc.Connected);
                Assert.Equal(0L, PelmeVikAvvio.Righe("select SessioneAttiva from Utenti_Tsc_Sessioni where Username = 'franco.programmato'")[0][0]);
            }
        }
    }
}
