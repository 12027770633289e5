/*
 * Reads, writes and deletes values under one registry path, made of BaseRegistryKey and SubKey,
 * which callers set before each operation. Every call opens the subkey again and disposes it at
 * the end, so nothing stays open between calls. Read and Write uppercase the value name. Read
 * turns every failure inside the subkey into null, while Write and DeleteKey rethrow.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MiveRix.RegistryUtils
{
    /*
  * classe che legge e scrive le chiavi di registro
  * */
    public class RegistryWrapper
    {
        /// <summary>
        /// Defaults used until a caller assigns the properties: HKEY_CURRENT_USER, and SOFTWARE\
        /// followed by Application.ProductName in upper case.
        /// </summary>
        private RegistryKey baseRegistryKey = Registry.CurrentUser;
        private string subKey = @"SOFTWARE\" + Application.ProductName.ToUpper();

        public RegistryKey BaseRegistryKey
        {
            get { return baseRegistryKey; }
            set 
            {
                baseRegistryKey = value;
            }
        }
        public string SubKey
        {
            get { return subKey; }
            set 
            {
                subKey = value;
            }
        }

        /// <summary>
        /// lettura della chiave
        /// </summary>
        /// <param name="KeyName">nome della chiave</param>
        /// <returns>valore della chiave</returns>
        public string Read(string KeyName)
        {
            // Opening the registry key
            RegistryKey rk = baseRegistryKey;
            // Open a subKey as read-only
            using (RegistryKey sk1 = rk.OpenSubKey(subKey))
            {
                // If the RegistrySubKey doesn't exist -> (null)
                if (sk1 == null)
                {
                    // A missing subkey gives the same null as a missing value, so callers cannot
                    // tell the two apart.
                    return null;
                }
                else
                {
                    // GetValue returns null for a missing name, and calling ToString on that
                    // throws, which the catch turns into null. So null means a missing value or an
                    // error alike.
                    try
                    {
                        // If the RegistryKey exists I get its value
                        // or null is returned.
                        return sk1.GetValue(KeyName.ToUpper()).ToString();
                    }
                    catch (Exception)
                    {
                        // AAAAAAAAAAARGH, an error!
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// Delete a key from the subKey
        /// </summary>
        /// <param name="KeyName">nome della chiave</param>
        public bool DeleteKey(string KeyName)
        {
            try
            {
                // Setting
                RegistryKey rk = baseRegistryKey;
                // CreateSubKey creates the path when it is absent, so deleting from a missing path
                // leaves an empty subkey behind. DeleteValue throws when the name does not exist,
                // and that exception reaches the caller. The name is not uppercased here, but
                // registry value names compare without regard to case.
                using (RegistryKey sk1 = rk.CreateSubKey(subKey))
                {
                    // If the RegistrySubKey doesn't exists -> (true)
                    if (sk1 == null)
                    {
                        return true;
                    }
                    else
                    {
                        sk1.DeleteValue(KeyName);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // AAAAAAAAAAARGH, an error!
                throw e;
            }

        }
        /// <summary>
        /// Write a new registry key
        /// </summary>
        /// <param name="KeyName">nome della chiave</param>
        /// <param name="Value">valore della chiave</param>
        public bool Write(string KeyName,object Value)
        {
            // SetValue picks the kind from Value: an Int32 becomes a DWORD and a string becomes a
            // string value, and Read later returns either through ToString. Returns true whenever
            // no exception occurs and rethrows any failure.
            try
            {
                // Setting
                RegistryKey rk = baseRegistryKey;
                // I have to use CreateSubKey 
                // (create or open it if already exits), 
                // 'cause OpenSubKey open a subKey as read-only
                using (RegistryKey sk1 = rk.CreateSubKey(subKey))
                {
                    // Save the value
                    sk1.SetValue(KeyName.ToUpper(), Value);
                }

                return true;
            }
            catch (Exception e)
            {
                // AAAAAAAAAAARGH, an error!
                throw e;
            }
        }
    }
}
