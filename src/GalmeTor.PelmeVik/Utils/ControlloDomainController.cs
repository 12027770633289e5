using GalmeTor.PelmeVik.ObjectModel;

namespace GalmeTor.PelmeVik.Utils
{
    /// <summary>
    /// Address of the domain controller that serves the cloud services of azure and galmetor users.
    /// </summary>
    public static class ControlloDomainController
    {
        public static string GetProtocollo(string tipoCloud)
        {
            return "https://";
        }

        public static string GetIpDcGiusto(UtenteCloud utente)
        {
            return string.IsNullOrEmpty(utente.DominioDC) ? utente.DominioServer : utente.DominioDC;
        }
    }
}
