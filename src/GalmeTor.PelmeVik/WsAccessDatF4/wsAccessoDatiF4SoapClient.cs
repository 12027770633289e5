namespace GalmeTor.PelmeVik.WsAccessDatF4 {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class wsAccessoDatiF4SoapClient : System.ServiceModel.ClientBase<GalmeTor.PelmeVik.WsAccessDatF4.wsAccessoDatiF4Soap>, GalmeTor.PelmeVik.WsAccessDatF4.wsAccessoDatiF4Soap {
        
        public wsAccessoDatiF4SoapClient() {
        }
        
        public wsAccessoDatiF4SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public wsAccessoDatiF4SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wsAccessoDatiF4SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wsAccessoDatiF4SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string Test_PWD(string inputData, string pwd) {
            return base.Channel.Test_PWD(inputData, pwd);
        }

        public string Test1_PWD(string inputData, string pwd) {
            return base.Channel.Test1_PWD(inputData, pwd);
        }

        public string GB_Execute_Query(string query, string pwd) {
            return base.Channel.GB_Execute_Query(query, pwd);
        }

        public System.Data.DataSet GB_Execute_Query_DS(string query, string pwd, out string retError) {
            return base.Channel.GB_Execute_Query_DS(query, pwd, out retError);
        }

        public string GB_Execute_View(string viewName, string whereCondition, string pwd) {
            return base.Channel.GB_Execute_View(viewName, whereCondition, pwd);
        }

        public object GB_Execute_Scalar(string query, string pwd) {
            return base.Channel.GB_Execute_Scalar(query, pwd);
        }

        public int GB_Execute_NoQuery(string query, string pwd) {
            return base.Channel.GB_Execute_NoQuery(query, pwd);
        }
        
        public string GB_Get_FileInfo_InfoGeneraliPercorso(string percorso, string pwd) {
            return base.Channel.GB_Get_FileInfo_InfoGeneraliPercorso(percorso, pwd);
        }

        public string GB_Get_FileInfo_LastWriteTime(string nomeFile, string pwd) {
            return base.Channel.GB_Get_FileInfo_LastWriteTime(nomeFile, pwd);
        }

        public string GB_Get_FileInfo_LastAccessTime(string nomeFile, string pwd) {
            return base.Channel.GB_Get_FileInfo_LastAccessTime(nomeFile, pwd);
        }

        public string GB_Get_FileInfo_FileSize(string nomeFile, string pwd) {
            return base.Channel.GB_Get_FileInfo_FileSize(nomeFile, pwd);
        }

        public string GB_Get_FileInfo_DataUltimaModificaPercorso(string percorso, string pwd) {
            return base.Channel.GB_Get_FileInfo_DataUltimaModificaPercorso(percorso, pwd);
        }

        public string GB_Get_FileInfo_ElencoFilePercorso(string percorso, string pwd) {
            return base.Channel.GB_Get_FileInfo_ElencoFilePercorso(percorso, pwd);
        }

        public string GB_Get_FileInfo_ElencoCartellePercorso(string percorso, string pwd) {
            return base.Channel.GB_Get_FileInfo_ElencoCartellePercorso(percorso, pwd);
        }

        public string GB_Get_FileInfo_ElencoSottoCartellePercorso(string percorso, string pwd) {
            return base.Channel.GB_Get_FileInfo_ElencoSottoCartellePercorso(percorso, pwd);
        }

        public bool GB_Get_FileInfo_IsReadOnly(string nomeFile, string pwd) {
            return base.Channel.GB_Get_FileInfo_IsReadOnly(nomeFile, pwd);
        }
    }
}
