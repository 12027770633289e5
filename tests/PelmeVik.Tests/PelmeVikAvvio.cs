using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalmeTor.PelmeVik.AESUtils;
using GalmeTor.PelmeVik.Forms;
using GalmeTor.PelmeVik.Utils;
using GalmeTor.PelmeVik.WsAccessDatF4;
using Xunit;

namespace PelmeVik.Tests
{
    /// <summary>
    /// PelmeVik's main window as Program starts it (options loaded, then frmMain shown), driven as a
    /// user drives it, against the stand-ins of stubs/run. Dialogs are answered from another thread.
    /// </summary>
    internal sealed class PelmeVikAvvio : IDisposable
    {
        public readonly frmMain Form;

        public PelmeVikAvvio()
        {
            ModalitaAvvio.Assistenza = false;
            ImpostazioniDiProva();
            OpzioniManager.Instance.Carica();
            // Mono's WCF client can wait on the WinForms synchronization context of the UI thread that waits for its
            // reply (the call then times out); PelmeVik posts nothing to that context, so the tests go without it
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Form = new frmMain();
            Form.Show();
            // the connection test that FormLoad starts ends its first pass
            Attendi(() => !Controllo<bool>("_primaVolta") && Controllo<Button>("cmdAggiornaTest").Enabled, 90);
        }

        /// <summary>
        /// PelmeVik's settings as the tests run it: the run's public address counts as internal, and the
        /// support programs are the stand-ins of stubs/programs (on the run's PATH).
        /// </summary>
        public static void ImpostazioniDiProva()
        {
            var impostazioni = (System.Configuration.SettingsBase)typeof(frmMain).Assembly.GetType("GalmeTor.PelmeVik.Properties.Settings")
                .GetProperty("Default").GetValue(null);
            impostazioni["IndirizzoIpInterno"] = "127.0.0.1";
            impostazioni["PathControlloRemoto"] = "ControlloRemoto";
            impostazioni["PathGBSupporto"] = "GBSupporto";
        }

        public T Controllo<T>(string nome) => Campo<T>(Form, nome);

        public static T Campo<T>(object oggetto, string nome) =>
            (T)oggetto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(oggetto);

        public void Chiama(string metodo, params object[] argomenti) =>
            Form.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, argomenti);

        public frmLauncher Launcher => Controllo<frmLauncher>("_launcher");

        public string Stato => Controllo<Label>("lblStatoConnessione").Text;

        /// <summary>Types the credentials and clicks "Entra".</summary>
        public void Accedi(string utente, string password, bool salvaPassword = false)
        {
            Controllo<TextBox>("txtUtente").Text = utente;
            Controllo<TextBox>("txtPassword").Text = password;
            Controllo<CheckBox>("chkSavePassword").Checked = salvaPassword;
            Controllo<Button>("cmdLogin").PerformClick();
        }

        /// <summary>
        /// Waits for the next open window of type T (a message box: its text is returned) and acts
        /// on it on the UI thread; for a message box the action clicks the button with that text.
        /// </summary>
        public Task<string> Quando<T>(Action<T> azione, Func<T, bool> filtro = null) where T : Form => Task.Run(() =>
        {
            for (var i = 0; i < 600; i++)
            {
                var testo = (string)Form.Invoke(new Func<string>(() =>
                {
                    var finestra = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (filtro == null || filtro(f)));
                    if (finestra == null) return null;
                    azione(finestra);
                    return finestra.GetType().Name == "MessageBoxForm" ? Campo<string>(finestra, "msgbox_text") : finestra.Text;
                }));
                if (testo != null) return testo;
                Thread.Sleep(100);
            }
            throw new TimeoutException("Nessuna finestra " + typeof(T).Name);
        });

        /// <summary>Answers the next message box with the button of that text ("OK", "Yes", "No").</summary>
        public Task<string> Rispondi(string pulsante) => Quando<Form>(
            f => Campo<Button[]>(f, "buttons").First(b => b != null && b.Text == pulsante).PerformClick(),
            f => f.GetType().Name == "MessageBoxForm");

        /// <summary>Runs the UI until the task ends (the test's thread is the UI thread) and returns its result.</summary>
        public static string Risultato(Task<string> compito)
        {
            Attendi(() => compito.IsCompleted, 60);
            return compito.Result;
        }

        /// <summary>Runs azione with the network down: every web request goes to a closed port.</summary>
        public static void SenzaRete(Action azione)
        {
            var proxy = System.Net.WebRequest.DefaultWebProxy;
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9");
            try { azione(); }
            finally { System.Net.WebRequest.DefaultWebProxy = proxy; }
        }

        public static void Attendi(Func<bool> condizione, int secondi = 30)
        {
            var fine = DateTime.Now.AddSeconds(secondi);
            while (!condizione())
            {
                Assert.True(DateTime.Now < fine, "Tempo scaduto");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>Rows of the data service, read as DalWrapper reads them.</summary>
        public static DataRowCollection Righe(string query)
        {
            var client = new wsAccessoDatiF4SoapClient(new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                new EndpointAddress("https://dataservice.example/services4/wsAccessoDatiF4.asmx"));
            return client.GB_Execute_Query_DS(Crypto.EncryptStringAES(query, "<shared-secret>"), "<ws-password>", out _).Tables[0].Rows;
        }

        public void Dispose()
        {
            foreach (var timer in new[] { "tmrConnessione", "timerCheckSession", "timer", "tmrCapsLock" })
                Controllo<System.Windows.Forms.Timer>(timer).Enabled = false;
            // a connection test that a tick has just started locks the refresh button from its own thread
            var fine = DateTime.Now.AddSeconds(1);
            Attendi(() => DateTime.Now > fine);
            Attendi(() => Controllo<Button>("cmdAggiornaTest").Enabled, 60);
            // as the user closes it: an open session ends and the folder watchers stop (a failed logout says so)
            Quando<Form>(f => f.Close(), f => f.GetType().Name == "MessageBoxForm");
            Form.Close();
            if (!Form.IsDisposed)
            {
                // the disconnection of this teardown failed (Mono's WCF client now and then gets no reply from the
                // cloud service stand-in): the session ends on the server, and the window goes as before it kept it
                Console.WriteLine("Chiusura: disconnessione non riuscita, sessione chiusa sul server");
                using (var web = new System.Net.WebClient())
                    web.UploadString("http://" + Controllo<GalmeTor.PelmeVik.ObjectModel.UtenteCloud>("_user").CloudIpAddress + "/CloudServices/api/cloud/servicemethod1",
                        "{\"Param1\": \"" + Crypto.EncryptStringAES(Controllo<GalmeTor.PelmeVik.ObjectModel.UtenteCloud>("_user").Username, "<shared-secret>") + "\"}");
                Utils.SessioneAttiva = false;
                Form.Close();
            }
        }
    }
}
