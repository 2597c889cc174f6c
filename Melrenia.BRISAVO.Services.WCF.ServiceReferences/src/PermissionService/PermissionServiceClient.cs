namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PermissionServiceClient : System.ServiceModel.ClientBase<IPermissionService>, IPermissionService {
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginGetAviableBusinessObjectInfosDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndGetAviableBusinessObjectInfosDelegate;
        
        private System.Threading.SendOrPostCallback onGetAviableBusinessObjectInfosCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginGetAviableBusinessObjectInfosInSpecialModuleDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndGetAviableBusinessObjectInfosInSpecialModuleDelegate;
        
        private System.Threading.SendOrPostCallback onGetAviableBusinessObjectInfosInSpecialModuleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginGetBusinessObjectInfosDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndGetBusinessObjectInfosDelegate;
        
        private System.Threading.SendOrPostCallback onGetBusinessObjectInfosCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginAssignPermissionDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndAssignPermissionDelegate;
        
        private System.Threading.SendOrPostCallback onAssignPermissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginCheckPermissionDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndCheckPermissionDelegate;
        
        private System.Threading.SendOrPostCallback onCheckPermissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginCheckPermissionWithOperationDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndCheckPermissionWithOperationDelegate;
        
        private System.Threading.SendOrPostCallback onCheckPermissionWithOperationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginCheckPermissionInSpecialTimeDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndCheckPermissionInSpecialTimeDelegate;
        
        private System.Threading.SendOrPostCallback onCheckPermissionInSpecialTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginCheckPermissionInSpecialTimeWithOperationDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndCheckPermissionInSpecialTimeWithOperationDelegate;
        
        private System.Threading.SendOrPostCallback onCheckPermissionInSpecialTimeWithOperationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate onBeginPreLoadPermissionsDelegate;
        
        private System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate onEndPreLoadPermissionsDelegate;
        
        private System.Threading.SendOrPostCallback onPreLoadPermissionsCompletedDelegate;

        public PermissionServiceClient() {
        }
        
        public PermissionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PermissionServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PermissionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PermissionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public event System.EventHandler<GetAviableBusinessObjectInfosCompletedEventArgs> GetAviableBusinessObjectInfosCompleted;

        public event System.EventHandler<GetAviableBusinessObjectInfosInSpecialModuleCompletedEventArgs> GetAviableBusinessObjectInfosInSpecialModuleCompleted;

        public event System.EventHandler<GetBusinessObjectInfosCompletedEventArgs> GetBusinessObjectInfosCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AssignPermissionCompleted;

        public event System.EventHandler<CheckPermissionCompletedEventArgs> CheckPermissionCompleted;

        public event System.EventHandler<CheckPermissionWithOperationCompletedEventArgs> CheckPermissionWithOperationCompleted;

        public event System.EventHandler<CheckPermissionInSpecialTimeCompletedEventArgs> CheckPermissionInSpecialTimeCompleted;

        public event System.EventHandler<CheckPermissionInSpecialTimeWithOperationCompletedEventArgs> CheckPermissionInSpecialTimeWithOperationCompleted;

        public event System.EventHandler<PreLoadPermissionsCompletedEventArgs> PreLoadPermissionsCompleted;

        public System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> GetAviableBusinessObjectInfos() {
            return base.Channel.GetAviableBusinessObjectInfos();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAviableBusinessObjectInfos(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAviableBusinessObjectInfos(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> EndGetAviableBusinessObjectInfos(System.IAsyncResult result) {
            return base.Channel.EndGetAviableBusinessObjectInfos(result);
        }
        
        private System.IAsyncResult OnBeginGetAviableBusinessObjectInfos(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAviableBusinessObjectInfos(callback, asyncState);
        }
        
        private object[] OnEndGetAviableBusinessObjectInfos(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> retVal = this.EndGetAviableBusinessObjectInfos(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAviableBusinessObjectInfosCompleted(object state) {
            if ((this.GetAviableBusinessObjectInfosCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAviableBusinessObjectInfosCompleted(this, new GetAviableBusinessObjectInfosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAviableBusinessObjectInfosAsync() {
            this.GetAviableBusinessObjectInfosAsync(null);
        }
        
        public void GetAviableBusinessObjectInfosAsync(object userState) {
            if ((this.onBeginGetAviableBusinessObjectInfosDelegate == null)) {
                this.onBeginGetAviableBusinessObjectInfosDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginGetAviableBusinessObjectInfos);
            }
            if ((this.onEndGetAviableBusinessObjectInfosDelegate == null)) {
                this.onEndGetAviableBusinessObjectInfosDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndGetAviableBusinessObjectInfos);
            }
            if ((this.onGetAviableBusinessObjectInfosCompletedDelegate == null)) {
                this.onGetAviableBusinessObjectInfosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAviableBusinessObjectInfosCompleted);
            }
            base.InvokeAsync(this.onBeginGetAviableBusinessObjectInfosDelegate, null, this.onEndGetAviableBusinessObjectInfosDelegate, this.onGetAviableBusinessObjectInfosCompletedDelegate, userState);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> GetAviableBusinessObjectInfosInSpecialModule(System.Guid ModuleId) {
            return base.Channel.GetAviableBusinessObjectInfosInSpecialModule(ModuleId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAviableBusinessObjectInfosInSpecialModule(System.Guid ModuleId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAviableBusinessObjectInfosInSpecialModule(ModuleId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> EndGetAviableBusinessObjectInfosInSpecialModule(System.IAsyncResult result) {
            return base.Channel.EndGetAviableBusinessObjectInfosInSpecialModule(result);
        }
        
        private System.IAsyncResult OnBeginGetAviableBusinessObjectInfosInSpecialModule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid ModuleId = ((System.Guid)(inValues[0]));
            return this.BeginGetAviableBusinessObjectInfosInSpecialModule(ModuleId, callback, asyncState);
        }
        
        private object[] OnEndGetAviableBusinessObjectInfosInSpecialModule(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> retVal = this.EndGetAviableBusinessObjectInfosInSpecialModule(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAviableBusinessObjectInfosInSpecialModuleCompleted(object state) {
            if ((this.GetAviableBusinessObjectInfosInSpecialModuleCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAviableBusinessObjectInfosInSpecialModuleCompleted(this, new GetAviableBusinessObjectInfosInSpecialModuleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAviableBusinessObjectInfosInSpecialModuleAsync(System.Guid ModuleId) {
            this.GetAviableBusinessObjectInfosInSpecialModuleAsync(ModuleId, null);
        }
        
        public void GetAviableBusinessObjectInfosInSpecialModuleAsync(System.Guid ModuleId, object userState) {
            if ((this.onBeginGetAviableBusinessObjectInfosInSpecialModuleDelegate == null)) {
                this.onBeginGetAviableBusinessObjectInfosInSpecialModuleDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginGetAviableBusinessObjectInfosInSpecialModule);
            }
            if ((this.onEndGetAviableBusinessObjectInfosInSpecialModuleDelegate == null)) {
                this.onEndGetAviableBusinessObjectInfosInSpecialModuleDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndGetAviableBusinessObjectInfosInSpecialModule);
            }
            if ((this.onGetAviableBusinessObjectInfosInSpecialModuleCompletedDelegate == null)) {
                this.onGetAviableBusinessObjectInfosInSpecialModuleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAviableBusinessObjectInfosInSpecialModuleCompleted);
            }
            base.InvokeAsync(this.onBeginGetAviableBusinessObjectInfosInSpecialModuleDelegate, new object[] {
                        ModuleId}, this.onEndGetAviableBusinessObjectInfosInSpecialModuleDelegate, this.onGetAviableBusinessObjectInfosInSpecialModuleCompletedDelegate, userState);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> GetBusinessObjectInfos(System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> businessObjectInfoKeys) {
            return base.Channel.GetBusinessObjectInfos(businessObjectInfoKeys);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBusinessObjectInfos(System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> businessObjectInfoKeys, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBusinessObjectInfos(businessObjectInfoKeys, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> EndGetBusinessObjectInfos(System.IAsyncResult result) {
            return base.Channel.EndGetBusinessObjectInfos(result);
        }
        
        private System.IAsyncResult OnBeginGetBusinessObjectInfos(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> businessObjectInfoKeys = ((System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo>)(inValues[0]));
            return this.BeginGetBusinessObjectInfos(businessObjectInfoKeys, callback, asyncState);
        }
        
        private object[] OnEndGetBusinessObjectInfos(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> retVal = this.EndGetBusinessObjectInfos(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBusinessObjectInfosCompleted(object state) {
            if ((this.GetBusinessObjectInfosCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBusinessObjectInfosCompleted(this, new GetBusinessObjectInfosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBusinessObjectInfosAsync(System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> businessObjectInfoKeys) {
            this.GetBusinessObjectInfosAsync(businessObjectInfoKeys, null);
        }
        
        public void GetBusinessObjectInfosAsync(System.Collections.ObjectModel.ObservableCollection<BusinessObjectInfo> businessObjectInfoKeys, object userState) {
            if ((this.onBeginGetBusinessObjectInfosDelegate == null)) {
                this.onBeginGetBusinessObjectInfosDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginGetBusinessObjectInfos);
            }
            if ((this.onEndGetBusinessObjectInfosDelegate == null)) {
                this.onEndGetBusinessObjectInfosDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndGetBusinessObjectInfos);
            }
            if ((this.onGetBusinessObjectInfosCompletedDelegate == null)) {
                this.onGetBusinessObjectInfosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBusinessObjectInfosCompleted);
            }
            base.InvokeAsync(this.onBeginGetBusinessObjectInfosDelegate, new object[] {
                        businessObjectInfoKeys}, this.onEndGetBusinessObjectInfosDelegate, this.onGetBusinessObjectInfosCompletedDelegate, userState);
        }
        
        public void AssignPermission(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime startTime, bool IsDeny, System.Nullable<System.Guid> operationId, System.Nullable<System.DateTime> endTime, string permissionName, string remark) {
            base.Channel.AssignPermission(moduleId, businessWorkerId, businessObjectType, businessObjectId, startTime, IsDeny, operationId, endTime, permissionName, remark);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssignPermission(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime startTime, bool IsDeny, System.Nullable<System.Guid> operationId, System.Nullable<System.DateTime> endTime, string permissionName, string remark, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignPermission(moduleId, businessWorkerId, businessObjectType, businessObjectId, startTime, IsDeny, operationId, endTime, permissionName, remark, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAssignPermission(System.IAsyncResult result) {
            base.Channel.EndAssignPermission(result);
        }
        
        private System.IAsyncResult OnBeginAssignPermission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid moduleId = ((System.Guid)(inValues[0]));
            System.Guid businessWorkerId = ((System.Guid)(inValues[1]));
            int businessObjectType = ((int)(inValues[2]));
            System.Guid businessObjectId = ((System.Guid)(inValues[3]));
            System.DateTime startTime = ((System.DateTime)(inValues[4]));
            bool IsDeny = ((bool)(inValues[5]));
            System.Nullable<System.Guid> operationId = ((System.Nullable<System.Guid>)(inValues[6]));
            System.Nullable<System.DateTime> endTime = ((System.Nullable<System.DateTime>)(inValues[7]));
            string permissionName = ((string)(inValues[8]));
            string remark = ((string)(inValues[9]));
            return this.BeginAssignPermission(moduleId, businessWorkerId, businessObjectType, businessObjectId, startTime, IsDeny, operationId, endTime, permissionName, remark, callback, asyncState);
        }
        
        private object[] OnEndAssignPermission(System.IAsyncResult result) {
            this.EndAssignPermission(result);
            return null;
        }
        
        private void OnAssignPermissionCompleted(object state) {
            if ((this.AssignPermissionCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.AssignPermissionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssignPermissionAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime startTime, bool IsDeny, System.Nullable<System.Guid> operationId, System.Nullable<System.DateTime> endTime, string permissionName, string remark) {
            this.AssignPermissionAsync(moduleId, businessWorkerId, businessObjectType, businessObjectId, startTime, IsDeny, operationId, endTime, permissionName, remark, null);
        }
        
        public void AssignPermissionAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime startTime, bool IsDeny, System.Nullable<System.Guid> operationId, System.Nullable<System.DateTime> endTime, string permissionName, string remark, object userState) {
            if ((this.onBeginAssignPermissionDelegate == null)) {
                this.onBeginAssignPermissionDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginAssignPermission);
            }
            if ((this.onEndAssignPermissionDelegate == null)) {
                this.onEndAssignPermissionDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndAssignPermission);
            }
            if ((this.onAssignPermissionCompletedDelegate == null)) {
                this.onAssignPermissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignPermissionCompleted);
            }
            base.InvokeAsync(this.onBeginAssignPermissionDelegate, new object[] {
                        moduleId,
                        businessWorkerId,
                        businessObjectType,
                        businessObjectId,
                        startTime,
                        IsDeny,
                        operationId,
                        endTime,
                        permissionName,
                        remark}, this.onEndAssignPermissionDelegate, this.onAssignPermissionCompletedDelegate, userState);
        }
        
        public bool CheckPermission(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId) {
            return base.Channel.CheckPermission(moduleId, businessWorkerId, businessObjectType, businessObjectId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckPermission(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckPermission(moduleId, businessWorkerId, businessObjectType, businessObjectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckPermission(System.IAsyncResult result) {
            return base.Channel.EndCheckPermission(result);
        }
        
        private System.IAsyncResult OnBeginCheckPermission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid moduleId = ((System.Guid)(inValues[0]));
            System.Guid businessWorkerId = ((System.Guid)(inValues[1]));
            int businessObjectType = ((int)(inValues[2]));
            System.Guid businessObjectId = ((System.Guid)(inValues[3]));
            return this.BeginCheckPermission(moduleId, businessWorkerId, businessObjectType, businessObjectId, callback, asyncState);
        }
        
        private object[] OnEndCheckPermission(System.IAsyncResult result) {
            bool retVal = this.EndCheckPermission(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckPermissionCompleted(object state) {
            if ((this.CheckPermissionCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckPermissionCompleted(this, new CheckPermissionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckPermissionAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId) {
            this.CheckPermissionAsync(moduleId, businessWorkerId, businessObjectType, businessObjectId, null);
        }
        
        public void CheckPermissionAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, object userState) {
            if ((this.onBeginCheckPermissionDelegate == null)) {
                this.onBeginCheckPermissionDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginCheckPermission);
            }
            if ((this.onEndCheckPermissionDelegate == null)) {
                this.onEndCheckPermissionDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndCheckPermission);
            }
            if ((this.onCheckPermissionCompletedDelegate == null)) {
                this.onCheckPermissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckPermissionCompleted);
            }
            base.InvokeAsync(this.onBeginCheckPermissionDelegate, new object[] {
                        moduleId,
                        businessWorkerId,
                        businessObjectType,
                        businessObjectId}, this.onEndCheckPermissionDelegate, this.onCheckPermissionCompletedDelegate, userState);
        }
        
        public bool CheckPermissionWithOperation(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId) {
            return base.Channel.CheckPermissionWithOperation(moduleId, businessWorkerId, businessObjectType, businessObjectId, operationId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckPermissionWithOperation(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckPermissionWithOperation(moduleId, businessWorkerId, businessObjectType, businessObjectId, operationId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckPermissionWithOperation(System.IAsyncResult result) {
            return base.Channel.EndCheckPermissionWithOperation(result);
        }
        
        private System.IAsyncResult OnBeginCheckPermissionWithOperation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid moduleId = ((System.Guid)(inValues[0]));
            System.Guid businessWorkerId = ((System.Guid)(inValues[1]));
            int businessObjectType = ((int)(inValues[2]));
            System.Guid businessObjectId = ((System.Guid)(inValues[3]));
            System.Nullable<System.Guid> operationId = ((System.Nullable<System.Guid>)(inValues[4]));
            return this.BeginCheckPermissionWithOperation(moduleId, businessWorkerId, businessObjectType, businessObjectId, operationId, callback, asyncState);
        }
        
        private object[] OnEndCheckPermissionWithOperation(System.IAsyncResult result) {
            bool retVal = this.EndCheckPermissionWithOperation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckPermissionWithOperationCompleted(object state) {
            if ((this.CheckPermissionWithOperationCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckPermissionWithOperationCompleted(this, new CheckPermissionWithOperationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckPermissionWithOperationAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId) {
            this.CheckPermissionWithOperationAsync(moduleId, businessWorkerId, businessObjectType, businessObjectId, operationId, null);
        }
        
        public void CheckPermissionWithOperationAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, object userState) {
            if ((this.onBeginCheckPermissionWithOperationDelegate == null)) {
                this.onBeginCheckPermissionWithOperationDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginCheckPermissionWithOperation);
            }
            if ((this.onEndCheckPermissionWithOperationDelegate == null)) {
                this.onEndCheckPermissionWithOperationDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndCheckPermissionWithOperation);
            }
            if ((this.onCheckPermissionWithOperationCompletedDelegate == null)) {
                this.onCheckPermissionWithOperationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckPermissionWithOperationCompleted);
            }
            base.InvokeAsync(this.onBeginCheckPermissionWithOperationDelegate, new object[] {
                        moduleId,
                        businessWorkerId,
                        businessObjectType,
                        businessObjectId,
                        operationId}, this.onEndCheckPermissionWithOperationDelegate, this.onCheckPermissionWithOperationCompletedDelegate, userState);
        }
        
        public bool CheckPermissionInSpecialTime(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime checktime) {
            return base.Channel.CheckPermissionInSpecialTime(moduleId, businessWorkerId, businessObjectType, businessObjectId, checktime);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckPermissionInSpecialTime(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime checktime, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckPermissionInSpecialTime(moduleId, businessWorkerId, businessObjectType, businessObjectId, checktime, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckPermissionInSpecialTime(System.IAsyncResult result) {
            return base.Channel.EndCheckPermissionInSpecialTime(result);
        }
        
        private System.IAsyncResult OnBeginCheckPermissionInSpecialTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid moduleId = ((System.Guid)(inValues[0]));
            System.Guid businessWorkerId = ((System.Guid)(inValues[1]));
            int businessObjectType = ((int)(inValues[2]));
            System.Guid businessObjectId = ((System.Guid)(inValues[3]));
            System.DateTime checktime = ((System.DateTime)(inValues[4]));
            return this.BeginCheckPermissionInSpecialTime(moduleId, businessWorkerId, businessObjectType, businessObjectId, checktime, callback, asyncState);
        }
        
        private object[] OnEndCheckPermissionInSpecialTime(System.IAsyncResult result) {
            bool retVal = this.EndCheckPermissionInSpecialTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckPermissionInSpecialTimeCompleted(object state) {
            if ((this.CheckPermissionInSpecialTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckPermissionInSpecialTimeCompleted(this, new CheckPermissionInSpecialTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckPermissionInSpecialTimeAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime checktime) {
            this.CheckPermissionInSpecialTimeAsync(moduleId, businessWorkerId, businessObjectType, businessObjectId, checktime, null);
        }
        
        public void CheckPermissionInSpecialTimeAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.DateTime checktime, object userState) {
            if ((this.onBeginCheckPermissionInSpecialTimeDelegate == null)) {
                this.onBeginCheckPermissionInSpecialTimeDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginCheckPermissionInSpecialTime);
            }
            if ((this.onEndCheckPermissionInSpecialTimeDelegate == null)) {
                this.onEndCheckPermissionInSpecialTimeDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndCheckPermissionInSpecialTime);
            }
            if ((this.onCheckPermissionInSpecialTimeCompletedDelegate == null)) {
                this.onCheckPermissionInSpecialTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckPermissionInSpecialTimeCompleted);
            }
            base.InvokeAsync(this.onBeginCheckPermissionInSpecialTimeDelegate, new object[] {
                        moduleId,
                        businessWorkerId,
                        businessObjectType,
                        businessObjectId,
                        checktime}, this.onEndCheckPermissionInSpecialTimeDelegate, this.onCheckPermissionInSpecialTimeCompletedDelegate, userState);
        }
        
        public bool CheckPermissionInSpecialTimeWithOperation(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, System.DateTime checktime) {
            return base.Channel.CheckPermissionInSpecialTimeWithOperation(moduleId, businessWorkerId, businessObjectType, businessObjectId, operationId, checktime);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckPermissionInSpecialTimeWithOperation(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, System.DateTime checktime, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckPermissionInSpecialTimeWithOperation(moduleId, businessWorkerId, businessObjectType, businessObjectId, operationId, checktime, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckPermissionInSpecialTimeWithOperation(System.IAsyncResult result) {
            return base.Channel.EndCheckPermissionInSpecialTimeWithOperation(result);
        }
        
        private System.IAsyncResult OnBeginCheckPermissionInSpecialTimeWithOperation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid moduleId = ((System.Guid)(inValues[0]));
            System.Guid businessWorkerId = ((System.Guid)(inValues[1]));
            int businessObjectType = ((int)(inValues[2]));
            System.Guid businessObjectId = ((System.Guid)(inValues[3]));
            System.Nullable<System.Guid> operationId = ((System.Nullable<System.Guid>)(inValues[4]));
            System.DateTime checktime = ((System.DateTime)(inValues[5]));
            return this.BeginCheckPermissionInSpecialTimeWithOperation(moduleId, businessWorkerId, businessObjectType, businessObjectId, operationId, checktime, callback, asyncState);
        }
        
        private object[] OnEndCheckPermissionInSpecialTimeWithOperation(System.IAsyncResult result) {
            bool retVal = this.EndCheckPermissionInSpecialTimeWithOperation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckPermissionInSpecialTimeWithOperationCompleted(object state) {
            if ((this.CheckPermissionInSpecialTimeWithOperationCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckPermissionInSpecialTimeWithOperationCompleted(this, new CheckPermissionInSpecialTimeWithOperationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckPermissionInSpecialTimeWithOperationAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, System.DateTime checktime) {
            this.CheckPermissionInSpecialTimeWithOperationAsync(moduleId, businessWorkerId, businessObjectType, businessObjectId, operationId, checktime, null);
        }
        
        public void CheckPermissionInSpecialTimeWithOperationAsync(System.Guid moduleId, System.Guid businessWorkerId, int businessObjectType, System.Guid businessObjectId, System.Nullable<System.Guid> operationId, System.DateTime checktime, object userState) {
            if ((this.onBeginCheckPermissionInSpecialTimeWithOperationDelegate == null)) {
                this.onBeginCheckPermissionInSpecialTimeWithOperationDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginCheckPermissionInSpecialTimeWithOperation);
            }
            if ((this.onEndCheckPermissionInSpecialTimeWithOperationDelegate == null)) {
                this.onEndCheckPermissionInSpecialTimeWithOperationDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndCheckPermissionInSpecialTimeWithOperation);
            }
            if ((this.onCheckPermissionInSpecialTimeWithOperationCompletedDelegate == null)) {
                this.onCheckPermissionInSpecialTimeWithOperationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckPermissionInSpecialTimeWithOperationCompleted);
            }
            base.InvokeAsync(this.onBeginCheckPermissionInSpecialTimeWithOperationDelegate, new object[] {
                        moduleId,
                        businessWorkerId,
                        businessObjectType,
                        businessObjectId,
                        operationId,
                        checktime}, this.onEndCheckPermissionInSpecialTimeWithOperationDelegate, this.onCheckPermissionInSpecialTimeWithOperationCompletedDelegate, userState);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<PreLoadPermission> PreLoadPermissions(System.Guid businessWorkerId) {
            return base.Channel.PreLoadPermissions(businessWorkerId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPreLoadPermissions(System.Guid businessWorkerId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPreLoadPermissions(businessWorkerId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<PreLoadPermission> EndPreLoadPermissions(System.IAsyncResult result) {
            return base.Channel.EndPreLoadPermissions(result);
        }
        
        private System.IAsyncResult OnBeginPreLoadPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid businessWorkerId = ((System.Guid)(inValues[0]));
            return this.BeginPreLoadPermissions(businessWorkerId, callback, asyncState);
        }
        
        private object[] OnEndPreLoadPermissions(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<PreLoadPermission> retVal = this.EndPreLoadPermissions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPreLoadPermissionsCompleted(object state) {
            if ((this.PreLoadPermissionsCompleted != null)) {
                System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPermissionService>.InvokeAsyncCompletedEventArgs)(state));
                this.PreLoadPermissionsCompleted(this, new PreLoadPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PreLoadPermissionsAsync(System.Guid businessWorkerId) {
            this.PreLoadPermissionsAsync(businessWorkerId, null);
        }
        
        public void PreLoadPermissionsAsync(System.Guid businessWorkerId, object userState) {
            if ((this.onBeginPreLoadPermissionsDelegate == null)) {
                this.onBeginPreLoadPermissionsDelegate = new System.ServiceModel.ClientBase<IPermissionService>.BeginOperationDelegate(this.OnBeginPreLoadPermissions);
            }
            if ((this.onEndPreLoadPermissionsDelegate == null)) {
                this.onEndPreLoadPermissionsDelegate = new System.ServiceModel.ClientBase<IPermissionService>.EndOperationDelegate(this.OnEndPreLoadPermissions);
            }
            if ((this.onPreLoadPermissionsCompletedDelegate == null)) {
                this.onPreLoadPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPreLoadPermissionsCompleted);
            }
            base.InvokeAsync(this.onBeginPreLoadPermissionsDelegate, new object[] {
                        businessWorkerId}, this.onEndPreLoadPermissionsDelegate, this.onPreLoadPermissionsCompletedDelegate, userState);
        }
    }
}
