/*
 * Holds process-wide settings in static fields and offers three lookups. They find the owner of a
 * process through WMI, the highest Internet Explorer major version recorded under
 * HKEY_LOCAL_MACHINE, and the executable path of the command registered for http.
 */
using System;
using System.Linq;
using System.Management;
using Microsoft.Win32;

namespace MiveRix
{
    public static class Utility
    {
        public static string Licenza;
        public static string PathGb;
        public static string Parametro;
        /// <summary>
        /// RegEditConfig reads IpServerElea, so it must be set before the registry checks or writes
        /// run.
        /// </summary>
        public static string IpServerElea;
        public static string PortaIp;

        /// <summary>
        /// Queries Win32_Process for the id and calls GetOwner. InvokeMethod copies the output
        /// parameters back into the array, so owner[0] holds the user name when the return code is
        /// 0. Returns "NO OWNER" when no process matches or GetOwner fails, and an empty string
        /// after logging any exception.
        /// </summary>
        public static string GetProcessOwner(int processId)
        {
            try
            {
                var query = "Select * From Win32_Process Where ProcessID = " + processId;
                using (var objSearcher = new ManagementObjectSearcher(query))
                using (var objCollection = objSearcher.Get()) 
                {
                    foreach (ManagementObject obj in objCollection)
                    {
                        string[] owner = { string.Empty };
                        if (Convert.ToInt32(obj.InvokeMethod("GetOwner", owner)) == 0)
                        {
                            return owner[0];
                        }
                    }
                }
                return "NO OWNER";
            }
            catch (Exception ex)
            {
                Utils.LogService.INSTANCE.Error(ex.Message);
                Utils.LogService.INSTANCE.Error(ex.StackTrace);

                return string.Empty;
            }
        }

        /**
         * leggo dal registro la versione di Internet Explorer installata
         * */
        public static int GetBrowserVersion()
        {
            string keyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer";
            string[] valueNames = { "svcVersion", "svcUpdateVersion", "Version", "W2kVersion" };
            int maxVer = 0;
            // Keeps the part before the first dot of each value and returns the largest integer.
            // For example, "11.0.9600.16428" gives 11 and "9.11.9600" gives 9, so the result is
            // 11. A missing value yields the default "0". A missing key yields null, which
            // Convert.ToString turns into an empty string that fails to parse and is skipped, so
            // the result is 0 when nothing parses.
            for (int i = 0; i < valueNames.Length; ++i)
            {
                string objVal = Convert.ToString(Registry.GetValue(keyPath, valueNames[i], "0"));
                if (objVal != null)
                {
                    int pos = objVal.IndexOf('.');
                    // pos > 0 leaves a string that starts with a dot whole, and such a string then
                    // fails TryParse.
                    if (pos > 0)
                    {
                        objVal = objVal.Substring(0, pos);
                    }

                    int ver = 0;
                    if (int.TryParse(objVal, out ver))
                    {
                        maxVer = Math.Max(maxVer, ver);
                    }
                }
            }
            return maxVer;
        }

        /*
         * leggo dalle chiavi di registro il default Browser
         * */
        public static string GetSystemDefaultBrowser()
        {
            string name = string.Empty;
            RegistryKey regKey = null;

            try
            {
                // Reads the default value of the http open command, lowercases it and removes the
                // quotes. When arguments follow the path, it cuts right after the last ".exe". For
                // example, "C:\App\b.exe" -- "%1" becomes c:\app\b.exe. A missing key or value
                // throws before name is assigned, so the empty string is returned.
                regKey = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);
                name = regKey.GetValue(null).ToString().ToLower().Replace("\"", "");

                if (!name.EndsWith("exe"))
                {
                    name = name.Substring(0, name.LastIndexOf(".exe") + 4);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closes the key whether or not the read succeeded.
                if (regKey != null)
                {
                    regKey.Close();
                }   
            }

            return name;
        }
    }
}
