/*
 * Handles the change-password dialog. It checks the current password against the stored MD5 when
 * one exists, and against the plain password otherwise. Then it checks that new and confirm match,
 * the CtrlPassword rules and the password history, and shows the first failing message. Only when
 * every check passes does it write the new hash and a history row through DalWrapper, then close
 * with OK.
 */
using System;
using System.Windows.Forms;
using GalmeTor.PelmeVik.AESUtils;
using GalmeTor.PelmeVik.Controller;
using GalmeTor.PelmeVik.DAL;

namespace GalmeTor.PelmeVik.Forms
{
    /// <summary>
    /// Changes the user's recovery password: the new one must pass CtrlPassword and must not have
    /// been used before; it is stored as MD5 and added to the password history.
    /// </summary>
    public partial class frmCambiaPassword : Form
    {
        private readonly string _username;

        /// <summary>
        /// The user name is fixed for the dialog's life and also shown in the title.
        /// </summary>
        public frmCambiaPassword(string username)
        {
            InitializeComponent();
            _username = username;
            Text = "Cambia password - " + username;
        }

        private void cmdConferma_Click(object sender, EventArgs e)
        {
            var dal = new DalWrapper();
            var md5 = new PasswordMD5();
            // An empty password looks the user up by name only. A null Username means no such
            // user.
            var utente = dal.GetData(_username, string.Empty);
            var attuale = txtPasswordAttuale.Text;
            // A non-empty PasswordMD5 takes priority, so an account that has one is never checked
            // against its plain Password.
            var passwordOk = utente.Username != null &&
                             (utente.PasswordMD5.Length > 0 ? utente.PasswordMD5 == md5.md5(attuale) : utente.Password == attuale);
            string errore;
            if (!passwordOk)
                errore = "La password attuale non è corretta.";
            else if (txtNuovaPassword.Text != txtConfermaPassword.Text)
                errore = "La nuova password e la conferma non coincidono.";
            else
                errore = new CtrlPassword().ValidatePassword(txtNuovaPassword.Text, _username);
            // The hash is computed even when there is already an error. It is used only if every
            // check passed.
            var nuova = md5.md5(txtNuovaPassword.Text);
            // The history lookup compares hashes and runs only when no earlier check failed.
            if (errore.Length == 0 && dal.IsPasswordUtilizzatainPrecedenza(_username, nuova))
                errore = "La password è già stata utilizzata in precedenza, sceglierne un'altra.";
            if (errore.Length > 0)
            {
                MessageBox.Show(this, errore, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The history row is inserted only after UpdatePwdMd5 returns true. Each change passes
            // a new 32-hex-digit GUID.
            if (!dal.UpdatePwdMd5(nuova, utente, Guid.NewGuid().ToString("N")) || !dal.InsertCredenzialePerStorico(utente, nuova))
            {
                MessageBox.Show(this, "Non è stato possibile modificare la password, riprovare.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "La password è stata modificata.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
