namespace Melrenia.BRISAVO.Client.CheckUpdate.VerServer {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="VerServer.IVersionService")]
    public interface IVersionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVersionService/GetVersionInfo", ReplyAction="http://tempuri.org/IVersionService/GetVersionInfoResponse")]
        System.Collections.Generic.List<string> GetVersionInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVersionService/GetSDTServer", ReplyAction="http://tempuri.org/IVersionService/GetSDTServerResponse")]
        string GetSDTServer();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVersionService/SetSDTUpdateTime", ReplyAction="http://tempuri.org/IVersionService/SetSDTUpdateTimeResponse")]
        void SetSDTUpdateTime(System.Guid UserID, byte flag);
    }
}
