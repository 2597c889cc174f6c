// Stand-in for the product's server (not rebuilt): the server's side of the version service (VersionService.svc),
// holding only the operations that the built client code calls, with the names, actions and data
// contracts that the client's proxy sends.
namespace BRISAVOServer
{
    [System.ServiceModel.ServiceContractAttribute(Name="IVersionService")]
    public interface IVersionService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVersionService/GetSDTServer", ReplyAction="http://tempuri.org/IVersionService/GetSDTServerResponse")]
        string GetSDTServer();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVersionService/GetVersionInfo", ReplyAction="http://tempuri.org/IVersionService/GetVersionInfoResponse")]
        System.Collections.Generic.List<string> GetVersionInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVersionService/SetSDTUpdateTime", ReplyAction="http://tempuri.org/IVersionService/SetSDTUpdateTimeResponse")]
        void SetSDTUpdateTime(System.Guid UserID, byte flag);
    }
}
