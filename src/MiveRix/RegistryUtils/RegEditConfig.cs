/*
 * Checks and writes the per-user Internet Explorer settings under HKEY_CURRENT_USER that the
 * application relies on. These are a server address range under ZoneMap\Ranges, several numbered
 * values under the zone key 2 and the New Windows PopupMgr flag, plus two BrowserEmulation flags
 * for version 8 or later. Each setting has a Get method, which reads it through the shared
 * RegistryWrapper and compares it with one expected string, and a Set method, which writes the
 * matching integer. IsConfigurazioneOk chains the Get methods and ImpostaConfigurazioni chains the
 * Set methods, both gated by the same ieVersion threshold. Utility.IpServerElea must be assigned
 * before either is called, because the range check and the range write both use it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using MiveRix.Utils;

namespace MiveRix.RegistryUtils
{
    /*
   * classe che modifica le chiavi di registro in modo tale da ottenere la corretta visualizzazione delle pagine
   * */
    public static class RegEditConfig
    {
        /// <summary>
        /// One wrapper is shared by every method and keeps the base key and subkey of the last
        /// call. For that reason each method assigns both properties before reading or writing, and
        /// two calls must not run at the same time, or one would redirect the other's path.
        /// </summary>
        private static RegistryWrapper regWrap = new RegistryWrapper();

        /// <summary>
        /// verifico se le chiavi di registro sono state configurate
        /// </summary>
        /// <param name="ieVersion">la versione di Internet Explorer</param>
        /// <returns>true se tutto è ok</returns>
        public static bool IsConfigurazioneOk(int ieVersion)
        {
            // Starts true and turns false at the first failed check. After that, every later check
            // is skipped by its flgAllOk guard, and risultato stays false, so each following if
            // (!risultato) keeps the flag false.
            bool flgAllOk = true;

            try
            {
                //verifico se i siti di portal sono siti attendibili
                bool risultato = false;
                if (flgAllOk)
                {
                    risultato = GetSitiAttendibili();
                }
                if (!risultato)
                {
                    flgAllOk = false;
                }

                //verifico se si possono scaricare i caratteri web
                if (flgAllOk)
                {
                    risultato = GetAttivoDownloadCaratteri();
                }
                if (!risultato)
                {
                    flgAllOk = false;
                }

                //verifico se si possono scaricare file
                if (flgAllOk)
                {
                    risultato = GetAttivoDownloadDeiFile();
                }
                if (!risultato)
                {
                    flgAllOk = false;
                }

                //verifico se richiesta automatica per scaricare file
                if (flgAllOk)
                {
                    risultato = GetAttivoRichiestaAutomaticaDownloadDeiFile();
                }
                if (!risultato)
                {
                    flgAllOk = false;
                }

                //verifico se privacy blocco popup è spento
                if (flgAllOk)
                {
                    risultato = GetDisattivoUsaBloccoPopup();
                }
                if (!risultato)
                {
                    flgAllOk = false;
                }

                //verifico se siti windows apertura finestre senza indirizzo attivo
                if (flgAllOk)
                {
                    risultato = GetAttivoConsentiSitiAperturaFinestreSenzaIndirizzo();
                }
                if (!risultato)
                {
                    flgAllOk = false;
                }

                //verifico se attivo blocco popup
                if (flgAllOk)
                {
                    risultato = GetPrivacyBloccoPopup();
                }
                if (!risultato)
                {
                    flgAllOk = false;
                }

                // The two BrowserEmulation checks run only when ieVersion is 8 or more. For a
                // smaller value, including the 0 that Utility.GetBrowserVersion returns when
                // nothing parses, the result depends only on the seven checks above.
                if (ieVersion >= 8)
                {
                    //verifico se attivo modalita Compatibilità per reti intranet
                    if (flgAllOk)
                    {
                        risultato = GetAttivoIntranetCompatibilita();
                    }
                    if (!risultato)
                    {
                        flgAllOk = false;
                    }

                    //verifico se attivo modalita Compatibilità per tutti i siti
                    if (flgAllOk)
                    {
                        risultato = GetAttivoCompatibilitaPerTuttiSiti();
                    }
                    if (!risultato)
                    {
                        flgAllOk = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with its message and stack trace and turned into a false
                // result, so the caller never sees it.
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                flgAllOk = false;

                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// configuro le chiavi del registro di Windows
        /// </summary>
        /// <param name="ieVersion">la versione di Internet Explorer</param>
        /// <returns>true se ha impostato correttamente i valori</returns>
        public static bool ImpostaConfigurazioni(int ieVersion)
        {
            // Unlike the check, every setter is called even after an earlier one failed, so one
            // failed write does not stop the rest. The result is true only if all of them returned
            // true.
            bool flgAllOk = true;

            try
            {
                //inseriamo nei Siti attendibili i siti che usa Portal
                if (!SetSitiAttendibili())
                {
                    flgAllOk = false;
                }
                //abilito il download dei caratteri web
                if (!SetAttivoDownloadCaratteri())
                {
                    flgAllOk = false;
                }
                //abilito il download di eventuali file necessari anche inseriti in siti non attendibilit
                if (!SetAttivoDownloadDeiFile())
                {
                    flgAllOk = false;
                }
                //abilito richiesta automatica del download sempre attiva
                if (!SetAttivoRichiestaAutomaticaDownloadDeiFile())
                {
                    flgAllOk = false;
                }
                //imposto privacy a non usare blocco popup
                if (!SetDisattivoUsaBloccoPopup())
                {
                    flgAllOk = false;
                }
                //abilito l'apertura delle finestre senza indirizzo
                if (!SetAttivoConsentiSitiAperturaFinestreSenzaIndirizzo())
                {
                    flgAllOk = false;
                }
                //impostiamo a 0 il valore delle popup
                if (!SetPrivacyBloccoPopup())
                {
                    flgAllOk = false;
                }

                // Uses the same threshold as IsConfigurazioneOk, so for a given ieVersion the
                // values written here are exactly the ones checked there.
                if (ieVersion >= 8)
                {
                    //imposto per intranet in compatibilità
                    if (!SetAttivoIntranetCompatibilita())
                    {
                        flgAllOk = false;
                    }
                    //imposto per tutti i siti in compatibilità
                    if (!SetAttivoCompatibilitaPerTuttiSiti())
                    {
                        flgAllOk = false;
                    }
                }

            }
            catch (Exception ex)
            {
                // The setters already catch write errors and return false, so reaching this catch
                // means some other exception. It is logged and then rethrown, and the caller gets
                // an exception instead of false.
                LogService.INSTANCE.Error(ex.Message);
                LogService.INSTANCE.Error(ex.StackTrace);
                flgAllOk = false;

                throw ex;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Returns true when RangeGB or RangeGB2 holds an http value of any content together with a
        /// range value equal to Utility.IpServerElea. RangeGB is tried first, and RangeGB2 only
        /// when RangeGB did not match. A missing subkey or value reads as null and gives false, and
        /// so does a null IpServerElea, since a non-null string never equals it.
        /// </summary>
        public static bool GetSitiAttendibili()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Ranges\RangeGB";

                // Only the presence of http is tested, not its value. SetSitiAttendibili writes
                // the integer 2 there.
                string risultatoCondifigurazione = regWrap.Read(@"http");
                if (risultatoCondifigurazione != null)
                {
                    // Read uppercases the name, so this finds the value that SetSitiAttendibili
                    // writes as ":Range", because Write uppercases it too.
                    string ipConfigurato = regWrap.Read(":RANGE");
                    if (ipConfigurato != null)
                    {
                        if (ipConfigurato == Utility.IpServerElea)
                        {
                            flgAllOk = true;
                        }
                    }
                }

                //se ho già trovato il range nel RangeGb esco altrimenti cerco anche nell'altra chiave
                if (flgAllOk == false)
                {
                    // BaseRegistryKey is still CurrentUser from the first lookup, so only the
                    // subkey changes for the second one.
                    regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Ranges\RangeGB2";
                    risultatoCondifigurazione = regWrap.Read(@"http");
                    if (risultatoCondifigurazione != null)
                    {
                        string ipConfigurato = regWrap.Read(":RANGE");
                        if (ipConfigurato != null)
                        {
                            if (ipConfigurato == Utility.IpServerElea)
                            {
                                flgAllOk = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as a failure in OpenSubKey inside Read, which Read does not
                // catch, is reported as not configured.
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Chooses the range subkey from the server address, then writes http as the integer 2 and
        /// the range as the address string. CreateSubKey inside Write creates the subkey when it is
        /// absent.
        /// </summary>
        public static bool SetSitiAttendibili()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                // Only the exact literal address selects RangeGB. Every other value, null
                // included, goes to RangeGB2. GetSitiAttendibili looks in both keys, so either
                // location is found later.
                if (Utility.IpServerElea == "203.0.113.43")
                {
                    regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Ranges\RangeGB";
                }
                else
                {
                    regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Ranges\RangeGB2";
                }
                
                regWrap.Write(@"http", 2);
                // Write rethrows SetValue errors. A null address makes SetValue throw, and the
                // catch below then returns false, even though http has already been written.
                regWrap.Write(":Range", Utility.IpServerElea);

                // Reached only when both writes returned without throwing.
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Reads value 1604 from zone key 2 and returns true only when its text is exactly "0". A
        /// missing key or value reads as null and gives false. The Get methods below follow this
        /// same pattern, each with its own value name and expected string.
        /// </summary>
        public static bool GetAttivoDownloadCaratteri()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                // Read returns the value's ToString, so the DWORD 0 written by
                // SetAttivoDownloadCaratteri comes back as "0".
                var protezione = regWrap.Read(@"1604");
                if (protezione != null)
                {
                    if (protezione == "0")
                    {
                        flgAllOk = true;
                    }
                }
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Writes 0 as an Int32, which SetValue stores as a DWORD that its Get counterpart reads as
        /// "0". The wrapper rethrows a write failure, and the catch turns it into false.
        /// </summary>
        public static bool SetAttivoDownloadCaratteri()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                regWrap.Write(@"1604", 0);
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Same check as GetAttivoDownloadCaratteri, but for value 1803, which must read "0".
        /// </summary>
        public static bool GetAttivoDownloadDeiFile()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                var protezione = regWrap.Read(@"1803");
                if (protezione != null)
                {
                    if (protezione == "0")
                    {
                        flgAllOk = true;
                    }
                }
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Writes 1803 as 0, the only value GetAttivoDownloadDeiFile accepts.
        /// </summary>
        public static bool SetAttivoDownloadDeiFile()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                regWrap.Write(@"1803", 0);
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Same pattern for value 2200 in zone key 2, which must read "0".
        /// </summary>
        public static bool GetAttivoRichiestaAutomaticaDownloadDeiFile()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                var protezione = regWrap.Read(@"2200");
                if (protezione != null)
                {
                    if (protezione == "0")
                    {
                        flgAllOk = true;
                    }
                }
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Writes 2200 as 0, matching GetAttivoRichiestaAutomaticaDownloadDeiFile.
        /// </summary>
        public static bool SetAttivoRichiestaAutomaticaDownloadDeiFile()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                regWrap.Write(@"2200", 0);
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Same pattern for value 1809 in zone key 2.
        /// </summary>
        public static bool GetDisattivoUsaBloccoPopup()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                var protezione = regWrap.Read(@"1809");
                if (protezione != null)
                {
                    // Unlike the neighbouring checks, this value must be "3", not "0", so a stored
                    // 0 counts as not configured here.
                    if (protezione == "3")
                    {
                        flgAllOk = true;
                    }
                }
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Writes 3, the only value GetDisattivoUsaBloccoPopup accepts.
        /// </summary>
        public static bool SetDisattivoUsaBloccoPopup()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                regWrap.Write(@"1809", 3);
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Same pattern for value 2104 in zone key 2, which must read "0".
        /// </summary>
        public static bool GetAttivoConsentiSitiAperturaFinestreSenzaIndirizzo()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                var protezione = regWrap.Read(@"2104");
                if (protezione != null)
                {
                    if (protezione == "0")
                    {
                        flgAllOk = true;
                    }
                }
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Writes 2104 as 0, matching GetAttivoConsentiSitiAperturaFinestreSenzaIndirizzo.
        /// </summary>
        public static bool SetAttivoConsentiSitiAperturaFinestreSenzaIndirizzo()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";

                regWrap.Write(@"2104", 0);
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Reads PopupMgr from the Internet Explorer New Windows key rather than from the zone key,
        /// and is true only for "0".
        /// </summary>
        public static bool GetPrivacyBloccoPopup()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Internet Explorer\New Windows";

                var protezione = regWrap.Read(@"PopupMgr");
                if (protezione != null)
                {
                    if (protezione == "0")
                    {
                        flgAllOk = true;
                    }
                }
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Writes PopupMgr as 0, the value GetPrivacyBloccoPopup accepts.
        /// </summary>
        public static bool SetPrivacyBloccoPopup()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Internet Explorer\New Windows";

                regWrap.Write(@"PopupMgr", 0);
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Runs only when ieVersion is 8 or more, and is true only when IntranetCompatibilityMode
        /// under BrowserEmulation reads "1".
        /// </summary>
        public static bool GetAttivoIntranetCompatibilita()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Internet Explorer\BrowserEmulation";

                var protezione = regWrap.Read(@"IntranetCompatibilityMode");
                if (protezione != null)
                {
                    if (protezione == "1")
                    {
                        flgAllOk = true;
                    }
                }
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Writes 1, matching GetAttivoIntranetCompatibilita. It is called only for ieVersion 8 or
        /// more.
        /// </summary>
        public static bool SetAttivoIntranetCompatibilita()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Internet Explorer\BrowserEmulation";
                
                regWrap.Write(@"IntranetCompatibilityMode", 1);
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Same BrowserEmulation check for AllSitesCompatibilityMode, which must read "1".
        /// </summary>
        public static bool GetAttivoCompatibilitaPerTuttiSiti()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Internet Explorer\BrowserEmulation";

                var protezione = regWrap.Read(@"AllSitesCompatibilityMode");
                if (protezione != null)
                {
                    if (protezione == "1")
                    {
                        flgAllOk = true;
                    }
                }
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }

        /// <summary>
        /// Writes AllSitesCompatibilityMode as 1, matching GetAttivoCompatibilitaPerTuttiSiti.
        /// </summary>
        public static bool SetAttivoCompatibilitaPerTuttiSiti()
        {
            bool flgAllOk = false;

            try
            {
                //apro la chiave di configurazione
                regWrap.BaseRegistryKey = Registry.CurrentUser;
                regWrap.SubKey = @"Software\Microsoft\Internet Explorer\BrowserEmulation";

                regWrap.Write(@"AllSitesCompatibilityMode", 1);
                flgAllOk = true;
            }
            catch (Exception)
            {
                return flgAllOk;
            }

            return flgAllOk;
        }
    }
}
