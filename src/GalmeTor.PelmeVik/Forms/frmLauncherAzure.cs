using GalmeTor.PelmeVik.ObjectModel;

namespace GalmeTor.PelmeVik.Forms
{
    /// <summary>
    /// The remote-desktop window of the azure and galmetor clouds: the session host is the server's
    /// domain name.
    /// </summary>
    public class frmLauncherAzure : frmLauncher
    {
        public frmLauncherAzure(UtenteCloud utente, string username, string password) : base(utente, username, password)
        {
            if (!string.IsNullOrEmpty(utente.DominioServer))
                Rc.Server = utente.DominioServer;
        }
    }
}
