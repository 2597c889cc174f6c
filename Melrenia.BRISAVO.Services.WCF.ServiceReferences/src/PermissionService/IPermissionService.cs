namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PermissionService.IPermissionService")]
    public interface IPermissionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/GetAviableBusinessObjectInfos", ReplyAction="http://tempuri.org/IPermissionService/GetAviableBusinessObjectInfosResponse")]
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.BusinessObjectInfo> GetAviableBusinessObjectInfos();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/GetAviableBusinessObjectInfos", ReplyAction="http://tempuri.org/IPermissionService/GetAviableBusinessObjectInfosResponse")]
        System.IAsyncResult BeginGetAviableBusinessObjectInfos(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.BusinessObjectInfo> EndGetAviableBusinessObjectInfos(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/GetAviableBusinessObjectInfosInSpecialModule", ReplyAction="http://tempuri.org/IPermissionService/GetAviableBusinessObjectInfosInSpecialModuleResponse")]
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.BusinessObjectInfo> GetAviableBusinessObjectInfosInSpecialModule(System.Guid ModuleId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/GetAviableBusinessObjectInfosInSpecialModule", ReplyAction="http://tempuri.org/IPermissionService/GetAviableBusinessObjectInfosInSpecialModuleResponse")]
        System.IAsyncResult BeginGetAviableBusinessObjectInfosInSpecialModule(System.Guid ModuleId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.BusinessObjectInfo> EndGetAviableBusinessObjectInfosInSpecialModule(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/GetBusinessObjectInfos", ReplyAction="http://tempuri.org/IPermissionService/GetBusinessObjectInfosResponse")]
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.BusinessObjectInfo> GetBusinessObjectInfos(System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.BusinessObjectInfo> businessObjectInfoKeys);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/GetBusinessObjectInfos", ReplyAction="http://tempuri.org/IPermissionService/GetBusinessObjectInfosResponse")]
        System.IAsyncResult BeginGetBusinessObjectInfos(System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.BusinessObjectInfo> businessObjectInfoKeys, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.BusinessObjectInfo> EndGetBusinessObjectInfos(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/AssignPermission", ReplyAction="http://tempuri.org/IPermissionService/AssignPermissionResponse")]
        void AssignPermission(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime startTime, bool IsDeny, System.Nullable<System.Guid> operationId, System.Nullable<System.DateTime> endTime, string permissionName, string remark);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/AssignPermission", ReplyAction="http://tempuri.org/IPermissionService/AssignPermissionResponse")]
        System.IAsyncResult BeginAssignPermission(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime startTime, bool IsDeny, System.Nullable<System.Guid> operationId, System.Nullable<System.DateTime> endTime, string permissionName, string remark, System.AsyncCallback callback, object asyncState);
        
        void EndAssignPermission(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/CheckPermission", ReplyAction="http://tempuri.org/IPermissionService/CheckPermissionResponse")]
        bool CheckPermission(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/CheckPermission", ReplyAction="http://tempuri.org/IPermissionService/CheckPermissionResponse")]
        System.IAsyncResult BeginCheckPermission(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckPermission(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/CheckPermissionWithOperation", ReplyAction="http://tempuri.org/IPermissionService/CheckPermissionWithOperationResponse")]
        bool CheckPermissionWithOperation(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/CheckPermissionWithOperation", ReplyAction="http://tempuri.org/IPermissionService/CheckPermissionWithOperationResponse")]
        System.IAsyncResult BeginCheckPermissionWithOperation(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckPermissionWithOperation(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/CheckPermissionInSpecialTime", ReplyAction="http://tempuri.org/IPermissionService/CheckPermissionInSpecialTimeResponse")]
        bool CheckPermissionInSpecialTime(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime checktime);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/CheckPermissionInSpecialTime", ReplyAction="http://tempuri.org/IPermissionService/CheckPermissionInSpecialTimeResponse")]
        System.IAsyncResult BeginCheckPermissionInSpecialTime(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime checktime, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckPermissionInSpecialTime(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/CheckPermissionInSpecialTimeWithOperation", ReplyAction="http://tempuri.org/IPermissionService/CheckPermissionInSpecialTimeWithOperationResponse")]
        bool CheckPermissionInSpecialTimeWithOperation(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, System.DateTime checktime);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/CheckPermissionInSpecialTimeWithOperation", ReplyAction="http://tempuri.org/IPermissionService/CheckPermissionInSpecialTimeWithOperationResponse")]
        System.IAsyncResult BeginCheckPermissionInSpecialTimeWithOperation(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, System.DateTime checktime, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckPermissionInSpecialTimeWithOperation(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPermissionService/PreLoadPermissions", ReplyAction="http://tempuri.org/IPermissionService/PreLoadPermissionsResponse")]
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.PreLoadPermission> PreLoadPermissions(System.Guid businessWorkerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPermissionService/PreLoadPermissions", ReplyAction="http://tempuri.org/IPermissionService/PreLoadPermissionsResponse")]
        System.IAsyncResult BeginPreLoadPermissions(System.Guid businessWorkerId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.PreLoadPermission> EndPreLoadPermissions(System.IAsyncResult result);
    }
}
