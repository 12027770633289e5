/*
 * Checks the rules that need no server by reaching private members of frmMain, CtrlPassword and
 * OpzioniManager through reflection. Chiama invokes a method by name, as a static when it is
 * handed a Type; Imposta and Campo write and read private instance fields; NuovoManager builds an
 * OpzioniManager through its non-public constructor, so each call loads the options file anew. The
 * tests cover the options file format, the password rules, the connection score, IPv4 and JSON
 * parsing, and the backup message.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalmeTor.PelmeVik.Controller;
using GalmeTor.PelmeVik.Forms;
using GalmeTor.PelmeVik.ObjectModel;
using GalmeTor.PelmeVik.Utils;
using Xunit;

namespace PelmeVik.Tests
{
    /// <summary>The rules of the first commit that need no server.</summary>
    [Collection("Schermo")]
    public class RegoleTests
    {
        /// <summary>
        /// Handing a Type makes the call static with a null target; a method name that does not
        /// exist leaves GetMethod returning null, and an overloaded name makes it throw.
        /// </summary>
        private static object Chiama(object oggetto, string metodo, params object[] argomenti)
        {
            var tipo = oggetto as Type ?? oggetto.GetType();
            return tipo.GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Invoke(oggetto is Type ? null : oggetto, argomenti);
        }

        private static void Imposta(object oggetto, string campo, object valore) =>
            oggetto.GetType().GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(oggetto, valore);

        private static T Campo<T>(object oggetto, string campo) =>
            (T)oggetto.GetType().GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oggetto);

        /// <summary>
        /// The true argument allows the non-public constructor, which a plain new cannot reach.
        /// </summary>
        private static OpzioniManager NuovoManager() => (OpzioniManager)Activator.CreateInstance(typeof(OpzioniManager), true);

        [Fact]
        public void OpzioniManager_CreaIlFileConIDefault_PoiLoCompletaSenzaToccareIValori()
        {
            File.Delete(OpzioniManager.PathFileOpzioni);
            NuovoManager();
            // The file holds one line per Opzioni property, in the form name ~ type ~ value.
            var righe = File.ReadAllLines(OpzioniManager.PathFileOpzioni);
            Assert.Equal(typeof(Opzioni).GetProperties().Length, righe.Length);
            Assert.Contains(@"PathFileMessaggi ~ String ~ C:\GBCloud\Messaggi", righe);

            // With a file reduced to one line, the next manager is expected to add the missing
            // options with their defaults and keep the value already there.
            File.WriteAllLines(OpzioniManager.PathFileOpzioni, new[] { @"PathDownload ~ String ~ D:\Scaricati" });
            NuovoManager();
            righe = File.ReadAllLines(OpzioniManager.PathFileOpzioni);
            Assert.Equal(typeof(Opzioni).GetProperties().Length, righe.Length);
            Assert.Contains(@"PathDownload ~ String ~ D:\Scaricati", righe);
            Assert.Contains(@"PathFilePDF ~ String ~ C:\GBCloud\PDF", righe);
        }

        [Fact]
        public void OpzioniManager_SalvaECarica_SaltanoLeRigheSconosciute_UnTipoIgnotoFallisce()
        {
            var manager = NuovoManager();
            Assert.True(manager.Carica());
            manager.Opzioni.PathDownload = @"E:\Download";
            // An empty value must round-trip as an empty string and not fall back to its default.
            manager.Opzioni.PathFileSupporto = "";
            Assert.True(manager.Salva());
            // A line whose name matches no property is skipped and loading still succeeds.
            File.AppendAllLines(OpzioniManager.PathFileOpzioni, new[] { "VecchiaOpzione ~ String ~ x" });

            Assert.True(manager.Carica());
            Assert.Equal(@"E:\Download", manager.Opzioni.PathDownload);
            Assert.Equal("", manager.Opzioni.PathFileSupporto);

            // A type the loader does not handle makes Carica return false.
            File.AppendAllLines(OpzioniManager.PathFileOpzioni, new[] { "Colore ~ Color ~ Red" });
            Assert.False(manager.Carica());
        }

        /// <summary>
        /// Each password breaks exactly one rule; for example the first one has a capital, a digit
        /// and a listed sign, and fails only on length.
        /// </summary>
        [Theory]
        [InlineData("Corta1!", "La password deve essere lunga almeno 10 caratteri")]
        [InlineData("senzamaiuscole1!", "La password deve avere una lettera in maiuscolo")]
        [InlineData("SenzaNumeri!!", "La password deve contenere almeno un numero")]
        [InlineData("Mario.Rossi-2024", "La password non può contenere il nome utente")]
        [InlineData("Senzaspeciali2024", "La password deve contenere un carattere tra +,-,/,!,?,*")]
        [InlineData("Valida-2024?", "")]
        public void ValidatePassword_UnMessaggioPerRegola(string password, string atteso)
        {
            Assert.Equal(atteso, new CtrlPassword().ValidatePassword(password, "mario.rossi"));
        }

        /// <summary>
        /// From the rows: a 50 ms ping scores 4 at 600000 but only 2 at exactly 500000, so the
        /// speed threshold is strict; below 100000 the score is 1 whatever the ping, and without
        /// internet it is always 0.
        /// </summary>
        [Theory]
        [InlineData(50, 600000, true, 4)]
        [InlineData(0, 600000, true, 3)]      // ping fallito: 2 punti
        [InlineData(300, 300000, true, 2)]
        [InlineData(50, 500000, true, 2)]     // esattamente 500000: nessun punto velocità
        [InlineData(50, 90000, true, 1)]      // sotto 100000 sempre 1
        [InlineData(50, 600000, false, 0)]    // senza internet sempre 0
        public void GetValoreTotaleConnessione_PuntiDiPingEVelocita(long ping, double velocita, bool connessioneOk, int atteso)
        {
            using (var form = new frmMain())
            {
                // The score reads _connessioneOK, so the field is set before the call.
                Imposta(form, "_connessioneOK", connessioneOk);
                Assert.Equal(atteso, Chiama(form, "GetValoreTotaleConnessione", ping, velocita));
            }
        }

        /// <summary>
        /// A leading zero, a part above 255, three parts or an empty string are all rejected.
        /// </summary>
        [Theory]
        [InlineData("192.168.1.10", true)]
        [InlineData("256.1.1.1", false)]
        [InlineData("10.01.1.1", false)]
        [InlineData("1.2.3", false)]
        [InlineData("", false)]
        public void IsIPv4Valido(string ip, bool atteso)
        {
            Assert.Equal(atteso, Chiama(typeof(frmMain), "IsIPv4Valido", ip));
        }

        /// <summary>
        /// An address comes back only when the ip key holds a string that is a valid IPv4; a wrong
        /// key, a number or an invalid address give null.
        /// </summary>
        [Theory]
        [InlineData("{\"ip\": \"203.0.113.7\"}", "203.0.113.7")]
        [InlineData("{\"ip\": \"non-un-ip\"}", null)]
        [InlineData("{\"indirizzo\": \"203.0.113.7\"}", null)]
        [InlineData("{\"ip\": 5}", null)]
        public void EstraiIpDaJsonSemplice(string json, string atteso)
        {
            Assert.Equal(atteso, Chiama(typeof(frmMain), "EstraiIpDaJsonSemplice", json));
        }

        [Fact]
        public void BackupProgrammato_MostraGiornoEOre_SoloConOraHHmmEConnessione()
        {
            using (var form = new frmMain())
            {
                // today and tomorrow, 1 = Monday: the nearest listed day is the next backup
                var oggi = ((int)DateTime.Now.DayOfWeek + 6) % 7 + 1;
                // The schedule lists today and tomorrow, and oggi % 7 + 1 wraps 7 back to 1, so
                // Sunday's tomorrow becomes Monday.
                var server = new ServerCloud { GiornoBackup = 3, OraBackup = "22:00", SchedulazioneGiorni = "S;" + oggi + ":" + (oggi % 7 + 1) };
                Imposta(form, "_connessioneOK", true);
                Assert.Equal(DateTime.Now.ToShortDateString(), Chiama(form, "GetDataBackup", server.SchedulazioneGiorni));

                Chiama(form, "VisualizzaMessaggioBackupProgrammato", server);
                // The message shows a window running from OraBackup to one hour later, here 22:00
                // to 23:00.
                Assert.Equal("Per il giorno " + DateTime.Now.ToShortDateString() + " tra le ore 22:00 e le " + DateTime.Today.AddHours(23).ToShortTimeString() +
                             " è stato programmato il backup del server cloud, pertanto il servizio sarà inaccessibile.", Campo<Label>(form, "lblMessaggioAttenzione").Text);

                Campo<Label>(form, "lblMessaggioAttenzione").Text = "";
                // A time written without two digits for the hour is not in HH:mm form, so no
                // message is shown.
                server.OraBackup = "9:30";
                Chiama(form, "VisualizzaMessaggioBackupProgrammato", server);
                Assert.Equal("", Campo<Label>(form, "lblMessaggioAttenzione").Text);

                // Without a connection, GetDataBackup returns an empty string even though today is
                // listed.
                Imposta(form, "_connessioneOK", false);
                Assert.Equal(string.Empty, Chiama(form, "GetDataBackup", server.SchedulazioneGiorni));
            }
        }
    }
}
