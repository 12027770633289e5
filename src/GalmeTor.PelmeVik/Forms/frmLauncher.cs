using System;
using System.Windows.Forms;
using GalmeTor.PelmeVik.ObjectModel;

namespace GalmeTor.PelmeVik.Forms
{
    /// <summary>
    /// The remote-desktop window: Rc is connected to the user's cloud server with the user's credentials.
    /// </summary>
    public partial class frmLauncher : Form
    {
        public frmLauncher()
        {
            InitializeComponent();
            // the window goes with the remote-desktop session
            Rc.OnDisconnected += (sender, e) => Close();
        }

        public frmLauncher(UtenteCloud utente, string username, string password) : this()
        {
            Text = "GB Cloud - " + username;
            Rc.Server = utente.CloudIpAddress;
            Rc.AdvancedSettings9.RDPPort = utente.Porta;
            Rc.UserName = username;
            Rc.Domain = utente.Domain;
            Rc.AdvancedSettings9.ClearTextPassword = password;
            Rc.SecuredSettings.StartProgram = utente.ExePath;
            Rc.SecuredSettings.WorkDir = utente.WorkDir;
        }

        private void frmLauncher_Shown(object sender, EventArgs e)
        {
            Rc.Connect();
        }

        private void frmLauncher_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Rc.Connected == 1)
                Rc.RequestClose();
        }
    }
}
