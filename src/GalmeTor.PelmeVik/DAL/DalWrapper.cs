/*
 * Runs every database read and write for cloud users, their sessions, backup flags and password
 * history through one SOAP client. Each method builds a SQL string with string.Format and escapes
 * text values with EscapeSql or EscapeSqlValue. It then encrypts the query with
 * Crypto.EncryptStringAES under SharedSecret and sends it with Password to the web service, which
 * answers with a DataSet. Most methods catch every exception, print it and return a default, so a
 * failure looks the same as an empty result; GetData and InserisciTokenReset let service errors
 * reach the caller. The methods share no state besides the client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Text;
using GalmeTor.PelmeVik.AESUtils;
using GalmeTor.PelmeVik.ObjectModel;
using GalmeTor.PelmeVik.WsAccessDatF4;


namespace GalmeTor.PelmeVik.DAL
{
    public class DalWrapper
    {
        /// <summary>
        /// Created once in the constructor and reused by every method of the instance.
        /// </summary>
        readonly wsAccessoDatiF4SoapClient _client;
        /// <summary>
        /// Passed as the second argument of every service call.
        /// </summary>
        const string Password = "<ws-password>";
        /// <summary>
        /// Key argument to Crypto.EncryptStringAES; every query text is encrypted with it before
        /// being sent.
        /// </summary>
        const string SharedSecret = "<shared-secret>";
        /// <summary>
        /// Fallback host and port that GetIndirizzo returns when no stored non-empty value replaces
        /// them.
        /// </summary>
        const string IndirizzoIpDefault = "paghe.example";
        const string PortaDefault = "443";
        const string WsAddress = "https://dataservice.example/services4/wsAccessoDatiF4.asmx";
        public DalWrapper()
        {

            // Transport security makes the binding use HTTPS, which the https scheme of WsAddress
            // requires; a binding without it rejects such an address.
            _client = new wsAccessoDatiF4SoapClient(new BasicHttpBinding(BasicHttpSecurityMode.Transport), 
                new EndpointAddress(WsAddress));
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside the quoted literal it is placed in:
        /// O'Neil becomes O''Neil. Null stays null, and string.Format writes null as nothing,
        /// giving ''.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Any non-DateTime value goes through Convert.ToString with the current culture, and null
        /// becomes an empty string, before the quotes are doubled.
        /// </summary>
        static string EscapeSqlValue(object value)
        {
            // a date in ISO 8601, which the server reads whatever its language
            return EscapeSql(value is DateTime data ? data.ToString("s") : Convert.ToString(value));
        }
        
        /// <summary>
        /// Stores pValore as a bare number in PasswordScaduta for the row that matches both
        /// Username and IdTsc. Errors are only printed, so the caller cannot tell whether a row
        /// changed.
        /// </summary>
        public void AggiornaValorePasswordScaduta(UtenteCloud pUte, int pValore)
        {
            string ret = string.Empty;
            try
            {
                const string query = "update Utenti_Tsc_Dettaglio set PasswordScaduta = {0} where Username = '{1}' and IdTsc = '{2}' ";
                _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, pValore, EscapeSql(pUte.Username),pUte.IdTsc), SharedSecret), Password, out ret);

                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

            }
        }
        
        /// <summary>
        /// Returns true only when a row for this IP has CopiaInCorso set to 1. No row, a service
        /// error or a missing table all give false.
        /// </summary>
        public bool ControlloBackupInCorso(string ipCloud)
        {
            bool resp = false;
            string ret = string.Empty;
            try
            {
                string query = " select CopiaInCorso from IndirizziIp_Cloud where IndirizziIp_Cloud.IndirizzoIp = '{0}' and CopiainCorso = 1";

                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query,EscapeSql(ipCloud)), SharedSecret), Password, out ret);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    resp = true;

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                
            }
            return resp;
        }
        /// <summary>
        /// Same pattern as ControlloBackupInCorso, but tests the Programmato flag.
        /// </summary>
        public bool GetBackupProgrammato(string pIpCloud)
        {
            bool res = false;
            string ret = string.Empty;
            try
            {
                string query = " select Programmato from IndirizziIp_Cloud where IndirizziIp_Cloud.IndirizzoIp = '{0}' and Programmato = 1";
                
                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query,EscapeSql(pIpCloud)), SharedSecret), Password, out ret);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    res = true;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                
            }
            return res;
        }
        /// <summary>
        /// Builds a UtenteCloud from up to three lookups: the user detail row, the Utenti_Tsc row
        /// joined to its licence, then the cloud server row. None of the first two calls is inside
        /// a try, so a service error there reaches the caller.
        /// </summary>
        public UtenteCloud GetData(string username, string password)
        {
            string ret = string.Empty;

            UtenteCloud userData = new UtenteCloud { PasswordMD5 = string.Empty };

            DataSet ds;
            // A non-empty password must match exactly and case-sensitively through the COLLATE
            // clause. An empty password looks the user up by name alone. A null password throws on
            // Length.
            if (password.Length > 0)
            {
                const string query = "Select * from Utenti_Tsc_Dettaglio where Username='{0}' and Password COLLATE Latin1_General_CS_AS ='{1}'";
                ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSql(username), EscapeSql(password)),
                    SharedSecret), Password, out ret);
            }
            else
            {
                const string query = "Select * from Utenti_Tsc_Dettaglio where Username='{0}'";
                ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSql(username)),
                    SharedSecret), Password, out ret);
            }

            // With no matching user the returned object has only PasswordMD5 set, to empty, and
            // every other field keeps its default.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                if (row != null)
                {
                    userData.Username = row["Username"].ToString();
                    userData.Password = row["Password"].ToString();
                    userData.PasswordMD5 = row["PasswordMD5"] == System.DBNull.Value ? string.Empty : row["PasswordMD5"].ToString();                    
                    userData.PasswordScaduta = row["PasswordScaduta"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["PasswordScaduta"]);
                    userData.IdTsc = Convert.ToInt64(row["IdTsc"]);
                    userData.AttivoUtenteSpecifico = row["attivo"] == DBNull.Value ? 0 : Convert.ToInt32(row["attivo"]);

                    // Left outer join keeps the Utenti_Tsc row even when no TAB_UTE row has that
                    // licence; the TAB_UTE columns are then DBNull and map to empty strings below.
                    const string query2 = "Select Utenti_Tsc.*,TAB_UTE.AbilitaVersioneBETA,TAB_UTE.IdanaclickGuid,TAB_UTE.DES_DEN_UTE, TAB_UTE.DES_PWD_LIC from Utenti_Tsc left outer join TAB_UTE on Utenti_TSC.Licenza=TAB_UTE.DES_LIC where Id={0}";
                    DataRow row2 = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query2, userData.IdTsc),
                        SharedSecret), Password, out ret).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();


                    // FirstOrDefault gives null when no Utenti_Tsc row has this Id, leaving only
                    // the fields from the detail row filled.
                    if (row2 != null)
                    {
                        userData.IndirizziIpCloud_Id = Convert.ToInt32(row2["IndirizziIpCloud_Id"]);
                        userData.ExePath = row2["Path"].ToString();
                        userData.WorkDir = row2["WorkingDir"].ToString();
                        userData.Domain = row2["Dominio"].ToString();
                        userData.CloudIpAddress = row2["IPCloud"].ToString();
                        Trace.TraceInformation(string.Format("GetData: ExePath: {0} WorkDir: {1} Domain: {2} CloudIpAddress {3} - {4}", userData.ExePath, userData.WorkDir, userData.Domain, userData.CloudIpAddress, DateTime.Now));

                        userData.attivo = row2["attivo"] == DBNull.Value ? 0 : Convert.ToInt32(row2["attivo"]);
                        userData.messaggioattivo = row2["messaggioattivo"] == DBNull.Value ? "Utente temporaneamente non abilitato all'accesso." : row2["messaggioattivo"].ToString();
                        userData.Licenza = row2["Licenza"] == DBNull.Value ? string.Empty : row2["Licenza"].ToString();
                        userData.VersioniBeta = row2["AbilitaVersioneBETA"] == DBNull.Value ? string.Empty : row2["AbilitaVersioneBETA"].ToString();
                        userData.IdanaclickGuid = row2["IdanaclickGuid"] == DBNull.Value ? string.Empty : row2["IdanaclickGuid"].ToString();
                        userData.Denominazione = row2["DES_DEN_UTE"] == DBNull.Value ? string.Empty : row2["DES_DEN_UTE"].ToString();
                        // These defaults stay in place when the server lookup below finds no row
                        // or fails.
                        userData.TipoCloud = "aruba";
                        userData.ServerNote = string.Empty;
                        userData.DES_PWD_LIC = row2["DES_PWD_LIC"] == DBNull.Value ? string.Empty : row2["DES_PWD_LIC"].ToString();

                        try
                        {
                            // Looks the server up by the IndirizziIpCloud_Id read from the
                            // Utenti_Tsc row.
                            const string query3 = "Select * from IndirizziIp_Cloud where Id='{0}'";
                            DataSet ds2 = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query3, userData.IndirizziIpCloud_Id),
                                SharedSecret), Password, out ret);
                            if (ds2.Tables[0].Rows.Count > 0)
                            {
                                DataRow row4 = ds2.Tables[0].Rows[0];

                                if (row4 != null)
                                {
                                    userData.ServerAbilitato = row4["Abilitato"] == DBNull.Value ? 0 : Convert.ToInt32(row4["Abilitato"]);
                                    userData.ServerNote = row4["Note"] == DBNull.Value ? "Server temporaneamente non disponibile." : row4["Note"].ToString();
                                    // Trimmed and lower-cased so comparisons elsewhere see one
                                    // spelling; an empty value falls back to the same fixed type
                                    // set earlier.
                                    userData.TipoCloud = row4["TipoCloud"] == DBNull.Value ? string.Empty : row4["TipoCloud"].ToString().TrimEnd().ToLower();
                                    userData.DominioServer = row4["Dominio"] == DBNull.Value ? string.Empty : row4["Dominio"].ToString().TrimEnd();
                                    if (userData.TipoCloud.Equals(string.Empty))
                                    {
                                        userData.TipoCloud = "aruba";
                                    }
                                    userData.Porta = row4["Porta"] == DBNull.Value ? 0 : Convert.ToInt32(row4["Porta"]);
                                    userData.IndirizzoIpPrivato = row4["IndirizzoIpPrivato"] == DBNull.Value ? string.Empty : row4["IndirizzoIpPrivato"].ToString().TrimEnd();
                                    userData.IsServerInManutenzione = row4["IsServerInManutenzione"] == DBNull.Value ? 0 : Convert.ToInt32(row4["IsServerInManutenzione"]);
                                    userData.MessaggioManutenzione = row4["MessaggioManutenzione"] == DBNull.Value ? "Il server è temporaneamente in manutenzione, riprovare più tardi." : row4["MessaggioManutenzione"].ToString();
                                    userData.IdCloud = row4["Id"] == DBNull.Value ? 0 : Convert.ToInt32(row4["Id"]);
                                    userData.DominioDC = row4["DominioDC"] == DBNull.Value ? string.Empty : row4["DominioDC"].ToString().TrimEnd();
                                }
                            }
                            else
                            {
                                // No server row for that Id keeps ServerAbilitato at its default
                                // and sets this note.
                                userData.ServerNote = "Server non disponibile. Indirizzo IP non corretto.";
                            }
                        }
                        catch (Exception e)
                        {
                            // A failed server lookup marks the server as enabled and keeps
                            // everything gathered so far, so the user data is still returned.
                            userData.ServerAbilitato = 1;
                            Console.WriteLine(e);
                        }
                    }

                }
            }
            return userData;
        }
        /// <summary>
        /// Reads the backup schedule only for servers whose Programmato flag is 1; otherwise the
        /// returned ServerCloud keeps its defaults.
        /// </summary>
        public ServerCloud GetDatiCloud(string pIpCloud)
        {
            string ret = string.Empty;
            ServerCloud sCloud = new ServerCloud();
            try
            {

                string query = " select * from IndirizziIp_Cloud where IndirizziIp_Cloud.IndirizzoIp = '{0}' and Programmato = 1";

                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query,EscapeSql(pIpCloud)), SharedSecret), Password, out ret);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    sCloud.GiornoBackup = row["GiornoBackup"] == DBNull.Value ? 0 : Convert.ToInt32(row["GiornoBackup"]);
                    sCloud.OraBackup = row["OraBackup"] == DBNull.Value ? string.Empty : row["OraBackup"].ToString();
                    sCloud.Programmato = row["Programmato"] == DBNull.Value ? 0 : Convert.ToInt32(row["Programmato"]);
                    sCloud.SchedulazioneGiorni = row["SchedulazioneGiorni"] == DBNull.Value ? string.Empty : row["SchedulazioneGiorni"].ToString();

                }

            }
            catch (Exception ex)
            {
                // Replaces any partly filled object, so an error never returns half a schedule.
                sCloud = new ServerCloud();

                Console.WriteLine(ex.Message);
                
            }
            return sCloud;
        }
        /// <summary>
        /// Collects the e-mail addresses of a licence: the main one in Tab_Ute plus any extra ones
        /// in Tab_Ute_Eml for the same PRG_UTE.
        /// </summary>
        public List<string> GetEmailbyLicenza(string pLicenza)
        {
            string ret = string.Empty;
            List<string> emailToSend = new List<string>();
            try
            {
                StringBuilder str = new StringBuilder();
                str.Append( " select des_ind_eml from Tab_Ute where DES_LIC = '{0}' " );
                // UNION removes duplicates, so an address stored in both tables appears once.
                str.Append( " union ");
                str.Append( " select des_ind_eml from Tab_Ute_Eml where PRG_UTE in (select prg_ute from Tab_Ute where DES_LIC = '{0}') ");
                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(str.ToString(), EscapeSql(pLicenza)), SharedSecret), Password, out ret);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach ( DataTable dtable in ds.Tables)
                    {
                        foreach (DataRow row in dtable.Rows)
                        {
                            // DBNull converts to an empty string, so null and blank addresses are
                            // both skipped.
                            if (!string.IsNullOrEmpty(row["des_ind_eml"].ToString()))
                            {
                                emailToSend.Add(row["des_ind_eml"].ToString());
                            }
                        }
                    }                   

                }

            }
            catch (Exception ex)
            {
                // Discards any addresses already added, so a failure returns an empty list rather
                // than a partial one.
                emailToSend = new List<string>();

                Console.WriteLine(ex.Message);

            }
            return emailToSend;
        }
        /// <summary>
        /// Starts from the fixed default host and port and replaces each part only with a non-empty
        /// stored value. Each part is checked separately, so a stored IP with no port keeps
        /// PortaDefault.
        /// </summary>
        public IndirizzoPagheWeb GetIndirizzo(string username)
        {
            string ret = string.Empty;
            IndirizzoPagheWeb ipw = new IndirizzoPagheWeb { IndirizzoIp = IndirizzoIpDefault, Porta = PortaDefault };
            try
            {
                const string query = "Select * from Utenti_Tsc_Dettaglio where Username='{0}'";
                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSql(username)),
                    SharedSecret), Password, out ret);
                string licenza = string.Empty;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    if (row != null)
                    {
                        licenza = row["Licenza"].ToString();
                    }
                    // A user found without a licence does no further lookup and gets the defaults.
                    if (licenza.Length > 0)
                    {
                        // The left outer join yields DBNull for IpServer and PortaIp when the
                        // licence has no Tab_Ute_Licenza_Paghe row, and those become empty strings
                        // that keep the defaults.
                        const string query2 = "SELECT IpServer,PortaIp FROM Tab_Ute LEFT OUTER JOIN Tab_Ute_Licenza_Paghe on Tab_Ute.PRG_UTE = Tab_Ute_Licenza_Paghe.PRG_UTE WHERE Tab_Ute.DES_LIC = '{0}'";

                        DataSet ds2 = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query2, EscapeSql(licenza)),
                            SharedSecret), Password, out ret);
                        if (ds2.Tables[0].Rows.Count > 0)
                        {
                            DataRow row2 = ds2.Tables[0].Rows[0];
                            if (row2["IpServer"].ToString().Length > 0)
                            {
                                ipw.IndirizzoIp = row2["IpServer"].ToString();
                            }
                            if (row2["PortaIp"].ToString().Length > 0)
                            {
                                ipw.Porta = row2["PortaIp"].ToString();
                            }
                        }

                    }
                }
                else
                {
                    // Unknown users are looked up as a licence code: username abc searches for
                    // GBP-abc.
                    string query2 = "SELECT * from Tab_Ute_Licenza_Paghe WHERE DES_LIC_PAGHE = 'GBP-{0}'";
                    // Usernames containing GBDEMO in any case are used as the licence code
                    // unchanged.
                    if (username.ToUpper().Contains("GBDEMO"))
                    {
                        query2 = "SELECT * from Tab_Ute_Licenza_Paghe WHERE DES_LIC_PAGHE = '{0}'";
                    }
                    DataSet ds2 = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query2, EscapeSql(username)),
                        SharedSecret), Password, out ret);
                    if (ds2.Tables[0].Rows.Count > 0)
                    {
                        DataRow row2 = ds2.Tables[0].Rows[0];
                        if (row2["IpServer"].ToString().Length > 0)
                        {
                            ipw.IndirizzoIp = row2["IpServer"].ToString();
                        }
                        if (row2["PortaIp"].ToString().Length > 0)
                        {
                            ipw.Porta = row2["PortaIp"].ToString();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the stack trace is printed. Any part already replaced before the error is
                // kept in the result.
                Console.WriteLine(ex.StackTrace);
            }
            return ipw;
        }

        /// <summary>
        /// Returns a pending message once: it is read only while MessaggioValidoFinoAl is not
        /// earlier than now, then cleared so later calls get an empty string.
        /// </summary>
        public string GetMessaggio(string username)
        {
            string ret = string.Empty;
            string msg = string.Empty;
            try
            {
                const string query = "Select * from Utenti_Tsc_Dettaglio where Username='{0}' and Messaggio is not null and MessaggioValidoFinoAl>=convert(datetime,'{1}')";
                // The sortable format of the local time is what convert(datetime, …) parses in the
                // query.
                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSql(username),DateTime.Now.ToString("s")),
                    SharedSecret), Password, out ret);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    if (row != null)
                    {
                        msg = row["Messaggio"].ToString();
                        // The clear runs after msg is set. If it fails, the message is still
                        // returned but stays stored and will be shown again.
                        const string query2 = "Update Utenti_Tsc_Dettaglio set Messaggio=null, MessaggioValidoFinoAl=null where Username='{0}'";
                        _client.GB_Execute_NoQuery(Crypto.EncryptStringAES(string.Format(query2, EscapeSql(username)),
                            SharedSecret), Password);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return msg;
        }
        /// <summary>
        /// Returns the PC name recorded for this user's session on that cloud IP, or a fixed
        /// unknown-name text when none is found or an error occurs.
        /// </summary>
        public string GetNomePcUserGiaCollegato(string username, string ipcloud)
        {
            string ret = string.Empty;
            string  nome = "Nome PC sconosciuto";
            try
            {
                StringBuilder str = new StringBuilder();
                str.Append(" SELECT NomePc FROM Utenti_Tsc_Sessioni where username = '{0}' and ipcloud = '{1}' ");

                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(str.ToString(), EscapeSql(username),EscapeSql(ipcloud)), SharedSecret), Password, out ret);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataTable dtable in ds.Tables)
                    {
                        foreach (DataRow row in dtable.Rows)
                        {
                            if (!string.IsNullOrEmpty(row["NomePc"].ToString()))
                            {
                                // Each later non-empty row overwrites the name, so with several
                                // rows the last one read wins.
                                nome = row["NomePc"].ToString();
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                nome = "Nome PC sconosciuto";
                Console.WriteLine(ex.Message);

            }
            return nome;
        }
        /// <summary>
        /// Records a reset token as active with the local creation time. There is no try, so
        /// service errors reach the caller.
        /// </summary>
        public void InserisciTokenReset(string token, string pUsername , string pEmail )
        {
            string ret = string.Empty;
            const string query = "Insert Into TokenResetPasswordCloud (token,username,creation_date,attivo,EmailRecupero) values ('{0}','{1}','{2}','{3}','{4}')";
            _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSql(token), EscapeSql(pUsername), DateTime.Now.ToString("s"), 1 , EscapeSql(pEmail)),
                SharedSecret), Password, out ret);
        }
        /// <summary>
        /// Appends the password to the history that IsPasswordUtilizzatainPrecedenza searches.
        /// Returns false only when the call throws.
        /// </summary>
        public bool InsertCredenzialePerStorico(UtenteCloud uteCloud, string password)
        {
            string ret = string.Empty;
            bool ok = true;
            try
            {
                const string query = "Insert Into Utenti_Tsc_CredenzialiStorico (licenza,username,password, dataModifica) values ('{0}','{1}','{2}','{3}')";
                
                _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSql(uteCloud.Licenza) ,
                                                                                       EscapeSql(uteCloud.Username) ,
                                                                                       EscapeSql(password) , DateTime.Now.ToString("s")), 
                                                                                       SharedSecret), Password, out ret);


            }
            catch (Exception e)
            {
                ok = false ;

                Console.WriteLine(e.Message);
            }

            return ok;
        }
        /// <summary>
        /// Upserts the session row keyed by Username and IdTsc, then either appends a history row
        /// or updates the latest one. Errors are printed and stop the remaining steps, while
        /// earlier writes stay in place.
        /// </summary>
        public void SalvaSessioneUtente(Sessione userSessione, bool isProvenienzaDaTestVelocita)
        {
            string ret = string.Empty;
            try
            {
                string query = " select * from Utenti_Tsc_Sessioni where Username = '{0}' and idtsc = {1}";

                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSqlValue(userSessione.Username) , userSessione.IdTsc), SharedSecret), Password, out ret);

                // No existing row means an insert; otherwise the same row is updated, so each user
                // and IdTsc pair has at most one session row.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    query = "Insert into Utenti_Tsc_Sessioni (IdTsc, Username, IpCloud, DataSessione, IndirizzoIpPubblico, NomePc, SessioneAttiva,VersioneCloudStart,CheckBandaDebole,Ping,VelocitaMb, SistemaOperativo) values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}') ";

                    _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSqlValue(userSessione.IdTsc), EscapeSqlValue(userSessione.Username), EscapeSqlValue(userSessione.IpCloud), EscapeSqlValue(userSessione.DataSessione), EscapeSqlValue(userSessione.IndirizzoIpPubblico), EscapeSqlValue(userSessione.NomePc), EscapeSqlValue(userSessione.SessioneAttiva), EscapeSqlValue(userSessione.VersioneCloudStart), EscapeSqlValue(userSessione.CheckBandaDebole), EscapeSqlValue(userSessione.Ping), EscapeSqlValue(userSessione.VelocitaMb), EscapeSqlValue(userSessione.SistemaOperativo)),
                        SharedSecret), Password, out ret);
                }
                else
                {
                    // Placeholders run out of order: {4} and {5} in the WHERE clause take Username
                    // and IdTsc from the fifth and sixth arguments. SessioneAttiva and IdTsc are
                    // written unquoted.
                    query = " update Utenti_Tsc_Sessioni set dataSessione = '{0}', IndirizzoIpPubblico = '{1}', NomePc = '{2}', SessioneAttiva = {3},VersioneCloudStart = '{6}',CheckBandaDebole = '{7}',Ping='{8}',VelocitaMb = '{9}',IpCloud = '{10}', SistemaOperativo = '{11}' where username = '{4}' and idtsc = {5}  ";

                    _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSqlValue(userSessione.DataSessione), EscapeSqlValue(userSessione.IndirizzoIpPubblico), EscapeSqlValue(userSessione.NomePc), userSessione.SessioneAttiva, EscapeSqlValue(userSessione.Username), userSessione.IdTsc, EscapeSqlValue(userSessione.VersioneCloudStart), EscapeSqlValue(userSessione.CheckBandaDebole), EscapeSqlValue(userSessione.Ping), EscapeSqlValue(userSessione.VelocitaMb), EscapeSqlValue(userSessione.IpCloud), EscapeSqlValue(userSessione.SistemaOperativo)),
                     SharedSecret), Password, out ret);
                }

                // storico 
                if (userSessione.SessioneAttiva == 1 && !isProvenienzaDaTestVelocita )
                {
                    // Only an active session that did not come from the speed test adds a new
                    // history row, and only this row records IdCloud.
                    query = "Insert into Utenti_Tsc_Sessioni_storico (IdTsc, Username, IpCloud, DataSessione, IndirizzoIpPubblico, IdCloud, NomePc, VersioneCloudStart,CheckBandaDebole,Ping,VelocitaMb, SistemaOperativo) values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}') ";

                    _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSqlValue(userSessione.IdTsc), EscapeSqlValue(userSessione.Username), EscapeSqlValue(userSessione.IpCloud), EscapeSqlValue(userSessione.DataSessione), EscapeSqlValue(userSessione.IndirizzoIpPubblico), EscapeSqlValue(userSessione.IdCloud), EscapeSqlValue(userSessione.NomePc), EscapeSqlValue(userSessione.VersioneCloudStart), EscapeSqlValue(userSessione.CheckBandaDebole), EscapeSqlValue(userSessione.Ping), EscapeSqlValue(userSessione.VelocitaMb), EscapeSqlValue(userSessione.SistemaOperativo)),
                        SharedSecret), Password, out ret);
                }
                else
                {
                    // update ultima sessione chiusa
                    query = "SELECT top(1) * FROM Utenti_Tsc_Sessioni_storico where username = '{0}' and idtsc = {1} order by id desc ";
                    // Every other call acts on the most recent history row for the user, picked by
                    // the highest id.
                    ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSqlValue(userSessione.Username), userSessione.IdTsc), SharedSecret), Password, out ret);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataTable dtable in ds.Tables)
                        {
                            foreach( DataRow row in dtable.Rows)
                            {
                                if ( !string.IsNullOrEmpty(row["id"].ToString()))
                                {
                                    // A speed test only updates the speed of that row, even when
                                    // the session is active, while any other call stamps its end
                                    // time with the current local time.
                                    if ( isProvenienzaDaTestVelocita )
                                    {
                                        query = " update Utenti_Tsc_Sessioni_storico set  velocitaMb = '{0}' where id = {1} ";
                                        _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSqlValue(userSessione.VelocitaMb), row["id"]), SharedSecret), Password, out ret);
                                    }
                                    else
                                    {
                                        query = " update Utenti_Tsc_Sessioni_storico set dataFineSessione = '{0}' where id = {1} ";
                                        _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, DateTime.Now.ToString("s"), row["id"]), SharedSecret), Password, out ret);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                
            }
        }
        /// <summary>
        /// Stores the new password hash, resets PasswordScaduta to 0, clears the plain Password
        /// column and saves tokenid for the matching user row. Returns false only when the call
        /// throws, not when no row matches.
        /// </summary>
        public bool UpdatePwdMd5(string pwdMd5, UtenteCloud uteCloud, string tokenid)
        {
            string ret = string.Empty;
            bool response = true;
            try
            {
                // Placeholder order differs from argument order: {3} is tokenid and {1}, {2} are
                // Username and IdTsc.
                const string query = "update Utenti_Tsc_Dettaglio set PasswordMD5 = '{0}',PasswordScaduta = 0, password = null,tokenid = '{3}' where Username = '{1}' and IdTsc = '{2}' ";
                _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSql(pwdMd5), EscapeSql(uteCloud.Username), uteCloud.IdTsc , EscapeSql(tokenid)),
                    SharedSecret), Password, out ret);
            }
            catch (Exception ex)
            {
                response = false ;
                Console.WriteLine(ex.Message);

            }

            return response;
        }

        /// <summary>
        /// Returns true when the history written by InsertCredenzialePerStorico holds this exact
        /// username and password pair. Any error gives false, the same result as a new password.
        /// </summary>
        internal bool IsPasswordUtilizzatainPrecedenza(string username, string password)
        {
            string ret = string.Empty;
            try
            {
                // No COLLATE clause is given, so the comparison follows the column's own
                // collation, unlike the login check in GetData.
                const string query = "select * from Utenti_Tsc_CredenzialiStorico where Username='{0}' and password = '{1}'";
                DataSet ds = _client.GB_Execute_Query_DS(Crypto.EncryptStringAES(string.Format(query, EscapeSql(username), EscapeSql(password)),
                    SharedSecret), Password, out ret);
                if ( ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0] != null)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
