/*
 * Starts the frmPagheWeb window after taking the server host and port from the first command-line
 * argument, shaped as ServerElea=host,PortaIp=port. Without that argument, the defaults set here
 * stay in Utility.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MiveRix
{
    public static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // GetCommandLineArgs puts the executable path at index 0, so the caller's argument is
            // args[1]; for example, ServerElea=h,PortaIp=8080 splits into the parts ServerElea=h
            // and PortaIp=8080.
            var args = Environment.GetCommandLineArgs();

            // impostiamo i valori di default per l'IP e la PORTA del server
            Utility.IpServerElea = "paghe.server.example";
            Utility.PortaIp = "443";

            if (args.Length > 1)
            {
                var aParametro = args[1].Split(',');
                Utility.Parametro = aParametro[0];
                if (Utility.Parametro != null && Utility.Parametro.IndexOf("ServerElea", StringComparison.InvariantCultureIgnoreCase) > -1)
                {
                    // The key is removed without regard to case, so serverelea=h also gives h. A
                    // first part lacking the key leaves the default host.
                    Utility.IpServerElea = Regex.Replace(Utility.Parametro, "ServerElea=", "", RegexOptions.IgnoreCase);
                }
                if (aParametro.Count() > 1)
                {
                    Utility.Parametro = aParametro[1];
                    // Only the second comma-separated part is read for the port; any further parts
                    // are ignored.
                    if (Utility.Parametro.IndexOf("PortaIp", StringComparison.InvariantCultureIgnoreCase) > -1)
                    {
                        Utility.PortaIp = Regex.Replace(Utility.Parametro, "PortaIp=", "", RegexOptions.IgnoreCase);
                    }
                }
            }

            Application.Run(new frmPagheWeb());
        }
    }
}
