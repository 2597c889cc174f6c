namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PassportClient : System.ServiceModel.ClientBase<IPassport>, IPassport {
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginGetVCodeDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndGetVCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetVCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginLoginValidateDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndLoginValidateDelegate;
        
        private System.Threading.SendOrPostCallback onLoginValidateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginSDTLoginValidateDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndSDTLoginValidateDelegate;
        
        private System.Threading.SendOrPostCallback onSDTLoginValidateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginRemoveTokenByIdDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndRemoveTokenByIdDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveTokenByIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginGetClientInfoByUserIDDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndGetClientInfoByUserIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetClientInfoByUserIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginGetUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndGetUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginUpdataUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndUpdataUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onUpdataUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginGetDorraliaUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndGetDorraliaUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetDorraliaUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginMailErrorDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndMailErrorDelegate;
        
        private System.Threading.SendOrPostCallback onMailErrorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.BeginOperationDelegate onBeginGetLinkIDByTokenIDDelegate;
        
        private System.ServiceModel.ClientBase<IPassport>.EndOperationDelegate onEndGetLinkIDByTokenIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetLinkIDByTokenIDCompletedDelegate;
        
        public PassportClient() {
        }
        
        public PassportClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PassportClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PassportClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PassportClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetVCodeCompletedEventArgs> GetVCodeCompleted;
        
        public event System.EventHandler<LoginValidateCompletedEventArgs> LoginValidateCompleted;
        
        public event System.EventHandler<SDTLoginValidateCompletedEventArgs> SDTLoginValidateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveTokenByIdCompleted;
        
        public event System.EventHandler<GetClientInfoByUserIDCompletedEventArgs> GetClientInfoByUserIDCompleted;
        
        public event System.EventHandler<GetUserInfoCompletedEventArgs> GetUserInfoCompleted;
        
        public event System.EventHandler<UpdataUserInfoCompletedEventArgs> UpdataUserInfoCompleted;
        
        public event System.EventHandler<GetDorraliaUserInfoCompletedEventArgs> GetDorraliaUserInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> MailErrorCompleted;
        
        public event System.EventHandler<GetLinkIDByTokenIDCompletedEventArgs> GetLinkIDByTokenIDCompleted;
        
        public System.IO.Stream GetVCode() {
            return base.Channel.GetVCode();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVCode(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVCode(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetVCode(System.IAsyncResult result) {
            return base.Channel.EndGetVCode(result);
        }
        
        private System.IAsyncResult OnBeginGetVCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetVCode(callback, asyncState);
        }
        
        private object[] OnEndGetVCode(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetVCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVCodeCompleted(object state) {
            if ((this.GetVCodeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetVCodeCompleted(this, new GetVCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVCodeAsync() {
            this.GetVCodeAsync(null);
        }
        
        public void GetVCodeAsync(object userState) {
            if ((this.onBeginGetVCodeDelegate == null)) {
                this.onBeginGetVCodeDelegate = new BeginOperationDelegate(this.OnBeginGetVCode);
            }
            if ((this.onEndGetVCodeDelegate == null)) {
                this.onEndGetVCodeDelegate = new EndOperationDelegate(this.OnEndGetVCode);
            }
            if ((this.onGetVCodeCompletedDelegate == null)) {
                this.onGetVCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVCodeCompleted);
            }
            base.InvokeAsync(this.onBeginGetVCodeDelegate, null, this.onEndGetVCodeDelegate, this.onGetVCodeCompletedDelegate, userState);
        }
        
        public LoginUserInfo LoginValidate(string userName, string password, System.DateTime clienttime) {
            return base.Channel.LoginValidate(userName, password, clienttime);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoginValidate(string userName, string password, System.DateTime clienttime, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginValidate(userName, password, clienttime, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoginUserInfo EndLoginValidate(System.IAsyncResult result) {
            return base.Channel.EndLoginValidate(result);
        }
        
        private System.IAsyncResult OnBeginLoginValidate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime clienttime = ((System.DateTime)(inValues[2]));
            return this.BeginLoginValidate(userName, password, clienttime, callback, asyncState);
        }
        
        private object[] OnEndLoginValidate(System.IAsyncResult result) {
            LoginUserInfo retVal = this.EndLoginValidate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginValidateCompleted(object state) {
            if ((this.LoginValidateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoginValidateCompleted(this, new LoginValidateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginValidateAsync(string userName, string password, System.DateTime clienttime) {
            this.LoginValidateAsync(userName, password, clienttime, null);
        }
        
        public void LoginValidateAsync(string userName, string password, System.DateTime clienttime, object userState) {
            if ((this.onBeginLoginValidateDelegate == null)) {
                this.onBeginLoginValidateDelegate = new BeginOperationDelegate(this.OnBeginLoginValidate);
            }
            if ((this.onEndLoginValidateDelegate == null)) {
                this.onEndLoginValidateDelegate = new EndOperationDelegate(this.OnEndLoginValidate);
            }
            if ((this.onLoginValidateCompletedDelegate == null)) {
                this.onLoginValidateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginValidateCompleted);
            }
            base.InvokeAsync(this.onBeginLoginValidateDelegate, new object[] {
                        userName,
                        password,
                        clienttime}, this.onEndLoginValidateDelegate, this.onLoginValidateCompletedDelegate, userState);
        }
        
        public LoginUserInfo SDTLoginValidate(string userName, string password, System.DateTime clienttime) {
            return base.Channel.SDTLoginValidate(userName, password, clienttime);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSDTLoginValidate(string userName, string password, System.DateTime clienttime, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSDTLoginValidate(userName, password, clienttime, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoginUserInfo EndSDTLoginValidate(System.IAsyncResult result) {
            return base.Channel.EndSDTLoginValidate(result);
        }
        
        private System.IAsyncResult OnBeginSDTLoginValidate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            System.DateTime clienttime = ((System.DateTime)(inValues[2]));
            return this.BeginSDTLoginValidate(userName, password, clienttime, callback, asyncState);
        }
        
        private object[] OnEndSDTLoginValidate(System.IAsyncResult result) {
            LoginUserInfo retVal = this.EndSDTLoginValidate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSDTLoginValidateCompleted(object state) {
            if ((this.SDTLoginValidateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SDTLoginValidateCompleted(this, new SDTLoginValidateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SDTLoginValidateAsync(string userName, string password, System.DateTime clienttime) {
            this.SDTLoginValidateAsync(userName, password, clienttime, null);
        }
        
        public void SDTLoginValidateAsync(string userName, string password, System.DateTime clienttime, object userState) {
            if ((this.onBeginSDTLoginValidateDelegate == null)) {
                this.onBeginSDTLoginValidateDelegate = new BeginOperationDelegate(this.OnBeginSDTLoginValidate);
            }
            if ((this.onEndSDTLoginValidateDelegate == null)) {
                this.onEndSDTLoginValidateDelegate = new EndOperationDelegate(this.OnEndSDTLoginValidate);
            }
            if ((this.onSDTLoginValidateCompletedDelegate == null)) {
                this.onSDTLoginValidateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSDTLoginValidateCompleted);
            }
            base.InvokeAsync(this.onBeginSDTLoginValidateDelegate, new object[] {
                        userName,
                        password,
                        clienttime}, this.onEndSDTLoginValidateDelegate, this.onSDTLoginValidateCompletedDelegate, userState);
        }
        
        public void RemoveTokenById(string tokenId) {
            base.Channel.RemoveTokenById(tokenId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveTokenById(string tokenId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveTokenById(tokenId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveTokenById(System.IAsyncResult result) {
            base.Channel.EndRemoveTokenById(result);
        }
        
        private System.IAsyncResult OnBeginRemoveTokenById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tokenId = ((string)(inValues[0]));
            return this.BeginRemoveTokenById(tokenId, callback, asyncState);
        }
        
        private object[] OnEndRemoveTokenById(System.IAsyncResult result) {
            this.EndRemoveTokenById(result);
            return null;
        }
        
        private void OnRemoveTokenByIdCompleted(object state) {
            if ((this.RemoveTokenByIdCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RemoveTokenByIdCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveTokenByIdAsync(string tokenId) {
            this.RemoveTokenByIdAsync(tokenId, null);
        }
        
        public void RemoveTokenByIdAsync(string tokenId, object userState) {
            if ((this.onBeginRemoveTokenByIdDelegate == null)) {
                this.onBeginRemoveTokenByIdDelegate = new BeginOperationDelegate(this.OnBeginRemoveTokenById);
            }
            if ((this.onEndRemoveTokenByIdDelegate == null)) {
                this.onEndRemoveTokenByIdDelegate = new EndOperationDelegate(this.OnEndRemoveTokenById);
            }
            if ((this.onRemoveTokenByIdCompletedDelegate == null)) {
                this.onRemoveTokenByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveTokenByIdCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveTokenByIdDelegate, new object[] {
                        tokenId}, this.onEndRemoveTokenByIdDelegate, this.onRemoveTokenByIdCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ArrayOfKeyValueOfguidstringKeyValueOfguidstring> GetClientInfoByUserID(string UserID) {
            return base.Channel.GetClientInfoByUserID(UserID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetClientInfoByUserID(string UserID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetClientInfoByUserID(UserID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ArrayOfKeyValueOfguidstringKeyValueOfguidstring> EndGetClientInfoByUserID(System.IAsyncResult result) {
            return base.Channel.EndGetClientInfoByUserID(result);
        }
        
        private System.IAsyncResult OnBeginGetClientInfoByUserID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string UserID = ((string)(inValues[0]));
            return this.BeginGetClientInfoByUserID(UserID, callback, asyncState);
        }
        
        private object[] OnEndGetClientInfoByUserID(System.IAsyncResult result) {
            System.Collections.Generic.List<ArrayOfKeyValueOfguidstringKeyValueOfguidstring> retVal = this.EndGetClientInfoByUserID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetClientInfoByUserIDCompleted(object state) {
            if ((this.GetClientInfoByUserIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetClientInfoByUserIDCompleted(this, new GetClientInfoByUserIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetClientInfoByUserIDAsync(string UserID) {
            this.GetClientInfoByUserIDAsync(UserID, null);
        }
        
        public void GetClientInfoByUserIDAsync(string UserID, object userState) {
            if ((this.onBeginGetClientInfoByUserIDDelegate == null)) {
                this.onBeginGetClientInfoByUserIDDelegate = new BeginOperationDelegate(this.OnBeginGetClientInfoByUserID);
            }
            if ((this.onEndGetClientInfoByUserIDDelegate == null)) {
                this.onEndGetClientInfoByUserIDDelegate = new EndOperationDelegate(this.OnEndGetClientInfoByUserID);
            }
            if ((this.onGetClientInfoByUserIDCompletedDelegate == null)) {
                this.onGetClientInfoByUserIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetClientInfoByUserIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetClientInfoByUserIDDelegate, new object[] {
                        UserID}, this.onEndGetClientInfoByUserIDDelegate, this.onGetClientInfoByUserIDCompletedDelegate, userState);
        }
        
        public LoginUserInfo GetUserInfo(string userName) {
            return base.Channel.GetUserInfo(userName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserInfo(string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserInfo(userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoginUserInfo EndGetUserInfo(System.IAsyncResult result) {
            return base.Channel.EndGetUserInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            return this.BeginGetUserInfo(userName, callback, asyncState);
        }
        
        private object[] OnEndGetUserInfo(System.IAsyncResult result) {
            LoginUserInfo retVal = this.EndGetUserInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserInfoCompleted(object state) {
            if ((this.GetUserInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserInfoCompleted(this, new GetUserInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserInfoAsync(string userName) {
            this.GetUserInfoAsync(userName, null);
        }
        
        public void GetUserInfoAsync(string userName, object userState) {
            if ((this.onBeginGetUserInfoDelegate == null)) {
                this.onBeginGetUserInfoDelegate = new BeginOperationDelegate(this.OnBeginGetUserInfo);
            }
            if ((this.onEndGetUserInfoDelegate == null)) {
                this.onEndGetUserInfoDelegate = new EndOperationDelegate(this.OnEndGetUserInfo);
            }
            if ((this.onGetUserInfoCompletedDelegate == null)) {
                this.onGetUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserInfoDelegate, new object[] {
                        userName}, this.onEndGetUserInfoDelegate, this.onGetUserInfoCompletedDelegate, userState);
        }
        
        public OperationResult UpdataUserInfo(LoginUserInfo user) {
            return base.Channel.UpdataUserInfo(user);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdataUserInfo(LoginUserInfo user, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdataUserInfo(user, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OperationResult EndUpdataUserInfo(System.IAsyncResult result) {
            return base.Channel.EndUpdataUserInfo(result);
        }
        
        private System.IAsyncResult OnBeginUpdataUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LoginUserInfo user = ((LoginUserInfo)(inValues[0]));
            return this.BeginUpdataUserInfo(user, callback, asyncState);
        }
        
        private object[] OnEndUpdataUserInfo(System.IAsyncResult result) {
            OperationResult retVal = this.EndUpdataUserInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdataUserInfoCompleted(object state) {
            if ((this.UpdataUserInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdataUserInfoCompleted(this, new UpdataUserInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdataUserInfoAsync(LoginUserInfo user) {
            this.UpdataUserInfoAsync(user, null);
        }
        
        public void UpdataUserInfoAsync(LoginUserInfo user, object userState) {
            if ((this.onBeginUpdataUserInfoDelegate == null)) {
                this.onBeginUpdataUserInfoDelegate = new BeginOperationDelegate(this.OnBeginUpdataUserInfo);
            }
            if ((this.onEndUpdataUserInfoDelegate == null)) {
                this.onEndUpdataUserInfoDelegate = new EndOperationDelegate(this.OnEndUpdataUserInfo);
            }
            if ((this.onUpdataUserInfoCompletedDelegate == null)) {
                this.onUpdataUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdataUserInfoCompleted);
            }
            base.InvokeAsync(this.onBeginUpdataUserInfoDelegate, new object[] {
                        user}, this.onEndUpdataUserInfoDelegate, this.onUpdataUserInfoCompletedDelegate, userState);
        }
        
        public DorraliaUserInfo GetDorraliaUserInfo(string dorraliaUserID) {
            return base.Channel.GetDorraliaUserInfo(dorraliaUserID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDorraliaUserInfo(string dorraliaUserID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDorraliaUserInfo(dorraliaUserID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DorraliaUserInfo EndGetDorraliaUserInfo(System.IAsyncResult result) {
            return base.Channel.EndGetDorraliaUserInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetDorraliaUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string dorraliaUserID = ((string)(inValues[0]));
            return this.BeginGetDorraliaUserInfo(dorraliaUserID, callback, asyncState);
        }
        
        private object[] OnEndGetDorraliaUserInfo(System.IAsyncResult result) {
            DorraliaUserInfo retVal = this.EndGetDorraliaUserInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDorraliaUserInfoCompleted(object state) {
            if ((this.GetDorraliaUserInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDorraliaUserInfoCompleted(this, new GetDorraliaUserInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDorraliaUserInfoAsync(string dorraliaUserID) {
            this.GetDorraliaUserInfoAsync(dorraliaUserID, null);
        }
        
        public void GetDorraliaUserInfoAsync(string dorraliaUserID, object userState) {
            if ((this.onBeginGetDorraliaUserInfoDelegate == null)) {
                this.onBeginGetDorraliaUserInfoDelegate = new BeginOperationDelegate(this.OnBeginGetDorraliaUserInfo);
            }
            if ((this.onEndGetDorraliaUserInfoDelegate == null)) {
                this.onEndGetDorraliaUserInfoDelegate = new EndOperationDelegate(this.OnEndGetDorraliaUserInfo);
            }
            if ((this.onGetDorraliaUserInfoCompletedDelegate == null)) {
                this.onGetDorraliaUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDorraliaUserInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetDorraliaUserInfoDelegate, new object[] {
                        dorraliaUserID}, this.onEndGetDorraliaUserInfoDelegate, this.onGetDorraliaUserInfoCompletedDelegate, userState);
        }
        
        public void MailError(CommonError model, System.Exception ex) {
            base.Channel.MailError(model, ex);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMailError(CommonError model, System.Exception ex, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMailError(model, ex, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMailError(System.IAsyncResult result) {
            base.Channel.EndMailError(result);
        }
        
        private System.IAsyncResult OnBeginMailError(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CommonError model = ((CommonError)(inValues[0]));
            System.Exception ex = ((System.Exception)(inValues[1]));
            return this.BeginMailError(model, ex, callback, asyncState);
        }
        
        private object[] OnEndMailError(System.IAsyncResult result) {
            this.EndMailError(result);
            return null;
        }
        
        private void OnMailErrorCompleted(object state) {
            if ((this.MailErrorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.MailErrorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MailErrorAsync(CommonError model, System.Exception ex) {
            this.MailErrorAsync(model, ex, null);
        }
        
        public void MailErrorAsync(CommonError model, System.Exception ex, object userState) {
            if ((this.onBeginMailErrorDelegate == null)) {
                this.onBeginMailErrorDelegate = new BeginOperationDelegate(this.OnBeginMailError);
            }
            if ((this.onEndMailErrorDelegate == null)) {
                this.onEndMailErrorDelegate = new EndOperationDelegate(this.OnEndMailError);
            }
            if ((this.onMailErrorCompletedDelegate == null)) {
                this.onMailErrorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMailErrorCompleted);
            }
            base.InvokeAsync(this.onBeginMailErrorDelegate, new object[] {
                        model,
                        ex}, this.onEndMailErrorDelegate, this.onMailErrorCompletedDelegate, userState);
        }
        
        public string GetLinkIDByTokenID(string tokenId) {
            return base.Channel.GetLinkIDByTokenID(tokenId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLinkIDByTokenID(string tokenId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLinkIDByTokenID(tokenId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetLinkIDByTokenID(System.IAsyncResult result) {
            return base.Channel.EndGetLinkIDByTokenID(result);
        }
        
        private System.IAsyncResult OnBeginGetLinkIDByTokenID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tokenId = ((string)(inValues[0]));
            return this.BeginGetLinkIDByTokenID(tokenId, callback, asyncState);
        }
        
        private object[] OnEndGetLinkIDByTokenID(System.IAsyncResult result) {
            string retVal = this.EndGetLinkIDByTokenID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLinkIDByTokenIDCompleted(object state) {
            if ((this.GetLinkIDByTokenIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLinkIDByTokenIDCompleted(this, new GetLinkIDByTokenIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLinkIDByTokenIDAsync(string tokenId) {
            this.GetLinkIDByTokenIDAsync(tokenId, null);
        }
        
        public void GetLinkIDByTokenIDAsync(string tokenId, object userState) {
            if ((this.onBeginGetLinkIDByTokenIDDelegate == null)) {
                this.onBeginGetLinkIDByTokenIDDelegate = new BeginOperationDelegate(this.OnBeginGetLinkIDByTokenID);
            }
            if ((this.onEndGetLinkIDByTokenIDDelegate == null)) {
                this.onEndGetLinkIDByTokenIDDelegate = new EndOperationDelegate(this.OnEndGetLinkIDByTokenID);
            }
            if ((this.onGetLinkIDByTokenIDCompletedDelegate == null)) {
                this.onGetLinkIDByTokenIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLinkIDByTokenIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetLinkIDByTokenIDDelegate, new object[] {
                        tokenId}, this.onEndGetLinkIDByTokenIDDelegate, this.onGetLinkIDByTokenIDCompletedDelegate, userState);
        }
    }
}
