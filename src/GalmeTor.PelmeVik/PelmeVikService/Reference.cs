namespace GalmeTor.PelmeVik.PelmeVikService {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "6.3.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ServiceMethod2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ServiceMethod2Request {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Req", Namespace="http://schemas.datacontract.org/2004/07/PelmeVikService")]
        public GalmeTor.PelmeVik.PelmeVikService.RequestModel Req;
        
        public ServiceMethod2Request() {
        }
        
        public ServiceMethod2Request(GalmeTor.PelmeVik.PelmeVikService.RequestModel Req) {
            this.Req = Req;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "6.3.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ServiceMethod1", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ServiceMethod1Request {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Req", Namespace="http://schemas.datacontract.org/2004/07/PelmeVikService")]
        public GalmeTor.PelmeVik.PelmeVikService.RequestModel Req;
        
        public ServiceMethod1Request() {
        }
        
        public ServiceMethod1Request(GalmeTor.PelmeVik.PelmeVikService.RequestModel Req) {
            this.Req = Req;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PelmeVikServiceSoapClient : System.ServiceModel.ClientBase<GalmeTor.PelmeVik.PelmeVikService.PelmeVikServiceSoap>, GalmeTor.PelmeVik.PelmeVikService.PelmeVikServiceSoap {
        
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
        
        public GalmeTor.PelmeVik.PelmeVikService.ServiceMethod2Response ServiceMethod2(GalmeTor.PelmeVik.PelmeVikService.ServiceMethod2Request req) {
            return base.Channel.ServiceMethod2(req);
        }
        
        public string[] ServiceMethod3() {
            return base.Channel.ServiceMethod3();
        }
        
        public GalmeTor.PelmeVik.PelmeVikService.ServiceMethod1Response ServiceMethod1(GalmeTor.PelmeVik.PelmeVikService.ServiceMethod1Request req) {
            return base.Channel.ServiceMethod1(req);
        }
        
        public bool ChangeUserPassword(string username, string oldPassword, string newPassword, string serverName) {
            return base.Channel.ChangeUserPassword(username, oldPassword, newPassword, serverName);
        }
        
        public bool CreateOu(string ouName, string serverName, string serverdesc) {
            return base.Channel.CreateOu(ouName, serverName, serverdesc);
        }
        
        public bool CreateOuPerna(string ouName, string serverName, string serverdesc) {
            return base.Channel.CreateOuPerna(ouName, serverName, serverdesc);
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
        
        public bool CreateOrUpdateUserPerna(string sOU, string sUserName, string sPassword, string sGivenName, string sSurname, string licence, int maxIdleTime) {
            return base.Channel.CreateOrUpdateUserPerna(sOU, sUserName, sPassword, sGivenName, sSurname, licence, maxIdleTime);
        }
        
        public bool IsOuExisting(string OuName) {
            return base.Channel.IsOuExisting(OuName);
        }
    }
}
