/*
 * Collects the support user and password into the static ModalitaAvvio settings that the login
 * reads. Confirm switches assistance mode on and Cancel switches it off.
 */
using System;
using System.Windows.Forms;
using GalmeTor.PelmeVik.Utils;

namespace GalmeTor.PelmeVik.Forms
{
    /// <summary>
    /// Asks the support user and password; confirming sets ModalitaAvvio for an assistance login.
    /// </summary>
    public partial class frmCredenzialiAssistenza : Form
    {
        public frmCredenzialiAssistenza()
        {
            InitializeComponent();
            // Pre-fills the support user kept from a previous confirm.
            txtUtenteAssistenza.Text = ModalitaAvvio.UtenteAssistenza;
        }

        private void cmdConferma_Click(object sender, EventArgs e)
        {
            ModalitaAvvio.Assistenza = true;
            // The user name is trimmed, but the password is kept exactly as typed.
            ModalitaAvvio.UtenteAssistenza = txtUtenteAssistenza.Text.Trim();
            ModalitaAvvio.PwdAssistenza = txtPwdAssistenza.Text;
            Close();
        }

        private void cmdAnnulla_Click(object sender, EventArgs e)
        {
            // Cancel clears the flag, so the next login is a normal one.
            ModalitaAvvio.Assistenza = false;
            Close();
        }
    }
}
