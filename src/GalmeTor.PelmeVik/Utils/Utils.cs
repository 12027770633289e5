/*
 * Shared helpers: a log writer that appends to a fixed file, the firewall endpoint list read from
 * settings, and a WCF binding with common limits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using GalmeTor.PelmeVik.Properties;

namespace GalmeTor.PelmeVik.Utils
{
    public static class Utils
    {
        public const string PathLog = @"C:\GBCloud\Prog\PelmeVikV2.log";

        public static bool SessioneAttiva { get; set; }

        public static void ScriviLogV2(string testo)
        {
            try
            {
                // Failures are swallowed so that logging never throws into the caller.
                File.AppendAllText(PathLog, testo + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        public static List<string> GetListaIndirizziFirewall()
        {
            // "a; b" gives ["a", "b"], while a trailing ';' leaves an empty entry in the list.
            return Settings.Default.IndirizziFirewall.Split(';').Select(x => x.Trim()).ToList();
        }

        public static BasicHttpBinding GetStandardBindings()
        {
            // Both timeouts are 30 seconds, and replies up to 10 × 1024 × 1024 = 10,485,760 bytes
            // are accepted.
            return new BasicHttpBinding
            {
                SendTimeout = TimeSpan.FromSeconds(30),
                ReceiveTimeout = TimeSpan.FromSeconds(30),
                MaxReceivedMessageSize = 10 * 1024 * 1024
            };
        }
    }
}
