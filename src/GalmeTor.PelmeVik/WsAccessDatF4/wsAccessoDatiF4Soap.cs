namespace GalmeTor.PelmeVik.WsAccessDatF4
{
    using System.Data;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WsAccessDatF4.wsAccessoDatiF4Soap")]
    public interface wsAccessoDatiF4Soap
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Test_PWD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Test_PWD(string inputData, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Test1_PWD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Test1_PWD(string inputData, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Execute_Query", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Execute_Query(string query, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Execute_Query_DS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GB_Execute_Query_DS(string query, string pwd, out string retError);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Execute_View", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Execute_View(string viewName, string whereCondition, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Execute_Scalar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object GB_Execute_Scalar(string query, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Execute_NoQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GB_Execute_NoQuery(string query, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_InfoGeneraliPercorso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Get_FileInfo_InfoGeneraliPercorso(string percorso, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_LastWriteTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Get_FileInfo_LastWriteTime(string nomeFile, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_LastAccessTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Get_FileInfo_LastAccessTime(string nomeFile, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_FileSize", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Get_FileInfo_FileSize(string nomeFile, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_DataUltimaModificaPercorso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Get_FileInfo_DataUltimaModificaPercorso(string percorso, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_ElencoFilePercorso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Get_FileInfo_ElencoFilePercorso(string percorso, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_ElencoCartellePercorso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Get_FileInfo_ElencoCartellePercorso(string percorso, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_ElencoSottoCartellePercorso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GB_Get_FileInfo_ElencoSottoCartellePercorso(string percorso, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GB_Get_FileInfo_IsReadOnly", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GB_Get_FileInfo_IsReadOnly(string nomeFile, string pwd);
    }
}
