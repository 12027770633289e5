/*
 * Groups twenty-nine settable values in one object with no behaviour, so every field starts at
 * null or zero and nothing checks that related fields agree.
 */
namespace GalmeTor.PelmeVik.ObjectModel
{
    public class UtenteCloud
    {
        public int IndirizziIpCloud_Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string PasswordMD5 { get; set; }
        /// <summary>
        /// PasswordScaduta, attivo, AttivoUtenteSpecifico, ServerAbilitato and
        /// IsServerInManutenzione are plain ints, so nothing here restricts them to 0 or 1.
        /// </summary>
        public int PasswordScaduta { get; set; }
        public string Domain { get; set; }
        public string ExePath { get; set; }
        public string WorkDir { get; set; }
        public long IdTsc { get; set; }
        public string CloudIpAddress { get; set; }
        /// <summary>
        /// IdCloud is int here while Sessione declares it long, so copying a value from Sessione
        /// needs an explicit cast that can truncate.
        /// </summary>
        public int IdCloud { get; set; }
        public int Porta { get; set; }
        public string IndirizzoIpPrivato { get; set; }
        public string IndirizzoIpPubblico { get; set; }
        public int attivo { get; set; }
        public string messaggioattivo { get; set; }
        public int AttivoUtenteSpecifico { get; set; }
        public int ServerAbilitato { get; set; }
        public string ServerNote { get; set; }
        public int IsServerInManutenzione { get; set; }
        public string MessaggioManutenzione { get; set; }
        public string TipoCloud { get; set; }
        public string DominioServer { get; set; }
        public string Licenza { get; set; }
        public string VersioniBeta { get; set; }
        public string IdanaclickGuid { get; set; }
        public string Denominazione { get; set; }
        public string DES_PWD_LIC { get; set; }
        public string DominioDC { get; set; }
    }
}
