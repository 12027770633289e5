using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GalmeTor.PelmeVik.ObjectModel;
using GalmeTor.PelmeVik.Properties;

namespace GalmeTor.PelmeVik.Utils
{
    public class OpzioniManager
    {
        private static OpzioniManager instance;

        public static string PathFileOpzioni => @"C:\GBCloud\Prog\Settings.Gb";

        public Opzioni Opzioni { get; set; } = new Opzioni();
        public List<string> RigheFile { get; set; }

        /// <summary>
        /// Quando viene istanziato controlla se esiste il file di configurazione nella cartella C:\GBCloud\Prog\Settings.Gb
        /// Se non esiste lo crea con i parametri di default
        /// </summary>
        private OpzioniManager()
        {
            ControlloFile();
        }

        /// <summary>
        /// Ritorna l'oggetto Singleton
        /// </summary>
        public static OpzioniManager Instance => instance ?? (instance = new OpzioniManager());

        /// <summary>
        /// Salva le opzioni parametriche nel file Settings.Gb
        /// Formato: NomePrpieta ~ TipoProprietà ~ Valore
        /// </summary>
        public bool Salva()
        {
            try
            {
                List<PropertyInfo> properies = Opzioni.GetType().GetProperties().ToList();
                RigheFile = new List<string>();
                foreach (PropertyInfo prop in properies)
                {
                    // Values are written with ToString under the current culture, and Carica reads
                    // them back with Convert under the current culture. For example, a Double 1.5
                    // becomes "1,5" under an Italian culture, so saving and loading must use the
                    // same culture.
                    RigheFile.Add($"{prop.Name} ~ {prop.PropertyType.Name} ~ {prop.GetValue(Opzioni)}");
                }
                if (!File.Exists(PathFileOpzioni))
                {
                    File.Delete(PathFileOpzioni);
                }
                File.WriteAllLines(PathFileOpzioni, RigheFile);
                return true;
            }
            catch (Exception)
            {
                // Any failure in building or writing the lines is reported only as false.
                return false;
            }
        }

        /// <summary>
        /// Carica le opzioni dal file Settings.Gb
        /// </summary>
        public bool Carica()
        {
            try
            {
                LeggiFile();
                // A fresh instance means properties with no line in the file keep the defaults of
                // Opzioni.
                Opzioni = new Opzioni();
                List<PropertyInfo> properies = Opzioni.GetType().GetProperties().ToList();
                foreach (string config in RigheFile)
                {
                    List<string> parti = config.Split(new[] { " ~ " }, StringSplitOptions.None).ToList();
                    string propName = parti[0];
                    // The type field holds PropertyType.Name, which parses here only when it
                    // matches a TypeCode member name such as Int32 or Boolean. Any other name
                    // throws, so Carica returns false and Opzioni keeps only the values assigned
                    // before that line.
                    TypeCode propType = (TypeCode)Enum.Parse(typeof(TypeCode), parti[1]);
                    string val = parti[2];
                    // Lines naming a property that Opzioni lacks are skipped, so older files still
                    // load.
                    PropertyInfo p = properies.Find(x => x.Name == propName);// Solo le proprietà che esistono saranno assegnate!
                    if (p != null)
                    {
                        switch (propType)
                        {
                            case TypeCode.Boolean:
                                p.SetValue(Opzioni, Convert.ToBoolean(val));
                                break;
                            case TypeCode.Int32:
                                p.SetValue(Opzioni, Convert.ToInt32(val));
                                break;
                            case TypeCode.Int64:
                                p.SetValue(Opzioni, Convert.ToInt64(val));
                                break;
                            case TypeCode.Double:
                                p.SetValue(Opzioni, Convert.ToDouble(val));
                                break;
                            case TypeCode.Decimal:
                                p.SetValue(Opzioni, Convert.ToDecimal(val));
                                break;
                            case TypeCode.DateTime:
                                p.SetValue(Opzioni, Convert.ToDateTime(val));
                                break;
                            case TypeCode.String:
                                p.SetValue(Opzioni, Convert.ToString(val));
                                break;
                            default:
                                // A type outside this list aborts the whole load rather than
                                // skipping the line.
                                throw new ArgumentOutOfRangeException("PropType non gestito");
                        }
                    }
                }
                return true; ;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Legge le impostazioni dal file e le mette on memoria
        /// </summary>
        private void LeggiFile()
        {
            try
            {
                // When the file is missing, the list stays empty, and Carica assigns nothing and
                // still returns true.
                RigheFile = new List<string>();
                if (File.Exists(PathFileOpzioni))
                {
                    using (StreamReader sr = new StreamReader(File.OpenRead(PathFileOpzioni)))
                    {
                        while (!sr.EndOfStream)
                        {
                            RigheFile.Add(sr.ReadLine());
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        /// <summary>
        /// Controlla se ci sono delle Settings mancanti nel file di impostazioni (nuove versioni dell'applicazione ne hanno di pià)
        /// e aggiunge le impostazioni di default
        /// </summary>
        private void ControlloFile()
        {
            try
            {
                // After missing lines are appended and written, the loop reads the file again. It
                // ends when the file is created, when the line count equals the property count, or
                // when nothing is missing.
                while (true) // Serve per entrare dopo che il file viene creato / aggiornato
                {
                    List<PropertyInfo> properies = Opzioni.GetType().GetProperties().ToList();
                    List<PropertyInfo> propertiesSettings = Settings.Default.GetType().GetProperties().ToList();
                    if (!File.Exists(PathFileOpzioni))// Se il File non esiste allora lo creo con i valore di default
                    {
                        RigheFile = new List<string>();
                        foreach (PropertyInfo prop in properies)
                        {
                            // Every Opzioni property needs a Settings.Default property with the
                            // same name, ignoring case. Otherwise Find returns null, the exception
                            // is swallowed and the file is not created.
                            RigheFile.Add($"{prop.Name} ~ {prop.PropertyType.Name} ~ {propertiesSettings.Find(x => string.Equals(x.Name, prop.Name, StringComparison.CurrentCultureIgnoreCase)).GetValue(Settings.Default)}");
                        }
                        File.WriteAllLines(PathFileOpzioni, RigheFile);
                        break;
                    }
                    
                    List<string> settingsFile = File.ReadAllLines(PathFileOpzioni).ToList();
                    // This assumes one line per property. A file with extra or duplicate lines
                    // skips this shortcut and relies on the per-property check.
                    if (settingsFile.Count == properies.Count)
                    {
                        break;// Se il numero di impostazioni corrisponde con l'oggetto delle impostazioni allora esco dal ciclo
                    }

                    bool aggiunte = false;
                    foreach (PropertyInfo prop in properies) // Altrimenti controllo singolarmente le impostazioni e aggiungo quelle mancati nel file
                    {
                        if (settingsFile.Find(x => x.StartsWith(prop.Name + " ~ ")) == null)
                        {
                            settingsFile.Add($"{prop.Name} ~ {prop.PropertyType.Name} ~ {propertiesSettings.Find(x => string.Equals(x.Name, prop.Name, StringComparison.CurrentCultureIgnoreCase)).GetValue(Settings.Default)}");
                            aggiunte = true;
                        }
                    }
                    if (!aggiunte)
                    {
                        break;
                    }
                    File.WriteAllLines(PathFileOpzioni, settingsFile);
                }
            }
            catch (Exception)
            {
                // Ignore
            }
        }
    }
}
