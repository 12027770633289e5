/*
 * Holds the main form's shared state and helper types: a static URL for the update-information XML
 * and a static ten-minute timer for update checks, shared by every frmMain instance. It also holds
 * a plain data class of session fields and two enums. A private observer passes connection-check
 * callbacks to the UI. It shows message boxes owned by the form, and opens the static splash form
 * at the start of a check and closes it when the check ends.
 */
using GalmeTor.PelmeVik.Controller;
using GalmeTor.PelmeVik.ObjectModel;
using GalmeTor.PelmeVik.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.Threading;
using System.IO.Compression;
using System.Timers;
using System.Net.Cache;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;

namespace GalmeTor.PelmeVik.Forms
{
    public partial class frmMain : Form
    {
        #region Declaration Section


        private static readonly string _sharedSecretV2 = "YOUR_SHARED_SECRET";


        /// <summary>
        /// Plain property bag with no behaviour; the nullable DataSessione and SessioneAttiva let a
        /// record leave those values unset.
        /// </summary>
        public class AmbienteWebSessioneErrata
        {
            public int Id { get; set; }
            public string Username { get; set; }
            public string Licenza { get; set; }
            public string Password { get; set; }
            public DateTime? DataSessione { get; set; }
            public string IpPubblico { get; set; }
            public string NomePc { get; set; }
            public int? SessioneAttiva { get; set; }

            public string CfIpCountry { get; set; }

            public string Provenienza { get; set; }
        }




        // URL del file XML che contiene informazioni sull'ultima versione dell'applicazione
        // NON IMPOSTARE UN XML CHE PUNTA ALLA CARTELLA ANTEPRIMA
        static string xmlUrlUltimaVersione = "https://updates.example/ftpnet/-update-/PelmeVik.xml";

        // Timer per il controllo degli aggiornamenti
        static System.Timers.Timer _timerUpdate = new System.Timers.Timer(600000);
        #endregion

        #region Method Section




        private class ControlloConnessioneObserver : IControlloConnessioneObserver, IDisposable
        {
            private frmMain _frmMain;

            public ControlloConnessioneObserver(frmMain frmMain)
            {
                _frmMain = frmMain;
            }

            public void ApriMessaggio(string messaggio)
            {
                // Passing the form as owner keeps the box modal over the main window.
                MessageBox.Show(_frmMain, messaggio, "GbCloud | Configurazione connessione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            public void ApriSplash(string messaggioSplashForm)
            {
                SplashForm.OpenWithCursor(messaggioSplashForm);
            }

            public void TermineControllo()
            {
                // Closes the same static splash opened in ApriSplash, so every check should end
                // here or the splash stays open.
                SplashForm.Close();
            }

            public void Dispose()
            {
                // Releasing the form reference keeps an observer that outlives the form from
                // holding it in memory.
                _frmMain = null;
            }
        }

        public enum DeviceCap
        {
            /// <summary>
            /// Values match the Win32 GetDeviceCaps indexes of the same names.
            /// </summary>
            VERTRES = 10,
            DESKTOPVERTRES = 117, // 0x00000075
        }

        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in declaration order, so reordering them
        /// changes any stored or compared number.
        /// </summary>
        public enum FonteIp
        {
            fromGB,
            fromAWS,
            fromIpify
        }

        #endregion
    }
}
