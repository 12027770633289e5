namespace GalmeTor.PelmeVik.wsGbCloudService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ServiceMethod2Response {
        
        private bool iPVedaPermessoField;
        
        private string letteraUnitaDaMontareField;
        
        private string stringaConnessioneAdGbCloudField;
        
        private string password512Field;
        
        private string indirizzoIpField;
        
        private string logHostField;
        
        private string stringaMsiExecField;
        
        private string iPAlternativoField;
        
        private string returnMessageField;
        
        private bool returnStatusField;
        
        /// <remarks/>
        public bool IPVedaPermesso {
            get {
                return this.iPVedaPermessoField;
            }
            set {
                this.iPVedaPermessoField = value;
            }
        }
        
        /// <remarks/>
        public string LetteraUnitaDaMontare {
            get {
                return this.letteraUnitaDaMontareField;
            }
            set {
                this.letteraUnitaDaMontareField = value;
            }
        }
        
        /// <remarks/>
        public string StringaConnessioneAdGbCloud {
            get {
                return this.stringaConnessioneAdGbCloudField;
            }
            set {
                this.stringaConnessioneAdGbCloudField = value;
            }
        }
        
        /// <remarks/>
        public string Password512 {
            get {
                return this.password512Field;
            }
            set {
                this.password512Field = value;
            }
        }
        
        /// <remarks/>
        public string IndirizzoIp {
            get {
                return this.indirizzoIpField;
            }
            set {
                this.indirizzoIpField = value;
            }
        }
        
        /// <remarks/>
        public string LogHost {
            get {
                return this.logHostField;
            }
            set {
                this.logHostField = value;
            }
        }
        
        /// <remarks/>
        public string StringaMsiExec {
            get {
                return this.stringaMsiExecField;
            }
            set {
                this.stringaMsiExecField = value;
            }
        }
        
        /// <remarks/>
        public string IPAlternativo {
            get {
                return this.iPAlternativoField;
            }
            set {
                this.iPAlternativoField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnMessage {
            get {
                return this.returnMessageField;
            }
            set {
                this.returnMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool ReturnStatus {
            get {
                return this.returnStatusField;
            }
            set {
                this.returnStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ServiceMethod1Response {
        
        private bool iPVedaPermessoField;
        
        private string letteraUnitaDaMontareField;
        
        private string stringaConnessioneAdGbCloudField;
        
        private string password512Field;
        
        private string indirizzoIpField;
        
        private string logHostField;
        
        private string stringaMsiExecField;
        
        private string iPAlternativoField;
        
        private string elencoParametriAggiuntiviField;
        
        private string esperienzaOrdiniField;
        
        private string modalitaArchiviazioneField;
        
        private string ponteConnessioneField;
        
        private string countDownAllegatiField;
        
        private string returnMessageField;
        
        private bool returnStatusField;
        
        /// <remarks/>
        public bool IPVedaPermesso {
            get {
                return this.iPVedaPermessoField;
            }
            set {
                this.iPVedaPermessoField = value;
            }
        }
        
        /// <remarks/>
        public string LetteraUnitaDaMontare {
            get {
                return this.letteraUnitaDaMontareField;
            }
            set {
                this.letteraUnitaDaMontareField = value;
            }
        }
        
        /// <remarks/>
        public string StringaConnessioneAdGbCloud {
            get {
                return this.stringaConnessioneAdGbCloudField;
            }
            set {
                this.stringaConnessioneAdGbCloudField = value;
            }
        }
        
        /// <remarks/>
        public string Password512 {
            get {
                return this.password512Field;
            }
            set {
                this.password512Field = value;
            }
        }
        
        /// <remarks/>
        public string IndirizzoIp {
            get {
                return this.indirizzoIpField;
            }
            set {
                this.indirizzoIpField = value;
            }
        }
        
        /// <remarks/>
        public string LogHost {
            get {
                return this.logHostField;
            }
            set {
                this.logHostField = value;
            }
        }
        
        /// <remarks/>
        public string StringaMsiExec {
            get {
                return this.stringaMsiExecField;
            }
            set {
                this.stringaMsiExecField = value;
            }
        }
        
        /// <remarks/>
        public string IPAlternativo {
            get {
                return this.iPAlternativoField;
            }
            set {
                this.iPAlternativoField = value;
            }
        }
        
        /// <remarks/>
        public string ElencoParametriAggiuntivi {
            get {
                return this.elencoParametriAggiuntiviField;
            }
            set {
                this.elencoParametriAggiuntiviField = value;
            }
        }
        
        /// <remarks/>
        public string EsperienzaOrdini {
            get {
                return this.esperienzaOrdiniField;
            }
            set {
                this.esperienzaOrdiniField = value;
            }
        }
        
        /// <remarks/>
        public string ModalitaArchiviazione {
            get {
                return this.modalitaArchiviazioneField;
            }
            set {
                this.modalitaArchiviazioneField = value;
            }
        }
        
        /// <remarks/>
        public string PonteConnessione {
            get {
                return this.ponteConnessioneField;
            }
            set {
                this.ponteConnessioneField = value;
            }
        }
        
        /// <remarks/>
        public string CountDownAllegati {
            get {
                return this.countDownAllegatiField;
            }
            set {
                this.countDownAllegatiField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnMessage {
            get {
                return this.returnMessageField;
            }
            set {
                this.returnMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool ReturnStatus {
            get {
                return this.returnStatusField;
            }
            set {
                this.returnStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PelmeVikServiceSoapClient : System.ServiceModel.ClientBase<GalmeTor.PelmeVik.wsGbCloudService.PelmeVikServiceSoap>, GalmeTor.PelmeVik.wsGbCloudService.PelmeVikServiceSoap {
        
        public PelmeVikServiceSoapClient() {
        }
        
        public PelmeVikServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PelmeVikServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PelmeVikServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PelmeVikServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GalmeTor.PelmeVik.wsGbCloudService.ServiceMethod2Response ServiceMethod2(GalmeTor.PelmeVik.wsGbCloudService.ServiceMethod2Request req) {
            return base.Channel.ServiceMethod2(req);
        }
        
        public GalmeTor.PelmeVik.wsGbCloudService.ServiceMethod1Response ServiceMethod1(GalmeTor.PelmeVik.wsGbCloudService.ServiceMethod1Request req) {
            return base.Channel.ServiceMethod1(req);
        }
        
        public bool ChangeUserPassword(string username, string oldPassword, string newPassword, string serverName) {
            return base.Channel.ChangeUserPassword(username, oldPassword, newPassword, serverName);
        }
        
        public bool CreateOu(string ouName, string serverName, string serverdesc) {
            return base.Channel.CreateOu(ouName, serverName, serverdesc);
        }
        
        public string GetMyIp() {
            return base.Channel.GetMyIp();
        }
        
        public bool Test() {
            return base.Channel.Test();
        }
        
        public bool CheckMyIp() {
            return base.Channel.CheckMyIp();
        }
        
        public bool CreateOrUpdateUser(string sOU, string sUserName, string sPassword, string sGivenName, string sSurname, string licence, int maxIdleTime) {
            return base.Channel.CreateOrUpdateUser(sOU, sUserName, sPassword, sGivenName, sSurname, licence, maxIdleTime);
        }
        
        public bool IsOuExisting(string OuName) {
            return base.Channel.IsOuExisting(OuName);
        }
    }
}
