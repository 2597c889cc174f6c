// Stand-in for the product's server (not rebuilt): the server's side of the permission service (PermissionService.svc),
// holding only the operations that the built client code calls, with the names, actions and data
// contracts that the client's proxy sends.
namespace BRISAVOServer
{
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService;
    
    [System.ServiceModel.ServiceContractAttribute(Name="IPermissionService")]
    public interface IPermissionService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/PreLoadPermissions", ReplyAction="http://tempuri.org/IPermissionService/PreLoadPermissionsResponse")]
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.PreLoadPermission> PreLoadPermissions(System.Guid businessWorkerId);
    }
}
