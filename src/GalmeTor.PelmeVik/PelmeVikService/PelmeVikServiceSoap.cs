namespace GalmeTor.PelmeVik.PelmeVikService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PelmeVikService.PelmeVikServiceSoap")]
    public interface PelmeVikServiceSoap
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ServiceMethod2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GalmeTor.PelmeVik.PelmeVikService.ServiceMethod2Response ServiceMethod2(GalmeTor.PelmeVik.PelmeVikService.ServiceMethod2Request req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ServiceMethod3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] ServiceMethod3();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ServiceMethod1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GalmeTor.PelmeVik.PelmeVikService.ServiceMethod1Response ServiceMethod1(GalmeTor.PelmeVik.PelmeVikService.ServiceMethod1Request req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeUserPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ChangeUserPassword(string username, string oldPassword, string newPassword, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateOu", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CreateOu(string ouName, string serverName, string serverdesc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateOuPerna", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CreateOuPerna(string ouName, string serverName, string serverdesc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMyIp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetMyIp();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Test", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Test();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckMyIp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CheckMyIp();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateOrUpdateUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CreateOrUpdateUser(string sOU, string sUserName, string sPassword, string sGivenName, string sSurname, string licence, int maxIdleTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateOrUpdateUserPerna", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CreateOrUpdateUserPerna(string sOU, string sUserName, string sPassword, string sGivenName, string sSurname, string licence, int maxIdleTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsOuExisting", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsOuExisting(string OuName);
    }
}
