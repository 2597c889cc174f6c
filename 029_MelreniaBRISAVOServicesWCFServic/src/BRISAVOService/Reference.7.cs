namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BRISAVOService.IESEMT")]
    public interface IESEMT {
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HelloWorld", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HelloWorldResponse")]
        long HelloWorld();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HelloWorld", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HelloWorldResponse")]
        System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState);
        
        long EndHelloWorld(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/PostClientInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/PostClientInfoResponse")]
        long PostClientInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ClientInfo model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/PostClientInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/PostClientInfoResponse")]
        System.IAsyncResult BeginPostClientInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ClientInfo model, System.AsyncCallback callback, object asyncState);
        
        long EndPostClientInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountMonitorResponse")]
        long InsertAccountMonitor(long sEAccountID, bool isMonitor);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountMonitorResponse")]
        System.IAsyncResult BeginInsertAccountMonitor(long sEAccountID, bool isMonitor, System.AsyncCallback callback, object asyncState);
        
        long EndInsertAccountMonitor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitorResponse")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult UpdateAccountIsMonitor(long sEAccountID, bool isMonitor);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitorResponse")]
        System.IAsyncResult BeginUpdateAccountIsMonitor(long sEAccountID, bool isMonitor, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult EndUpdateAccountIsMonitor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCountResponse")]
        void InsertAccountLockCount(long sEAccountID, int LockCount);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCountResponse")]
        System.IAsyncResult BeginInsertAccountLockCount(long sEAccountID, int LockCount, System.AsyncCallback callback, object asyncState);
        
        void EndInsertAccountLockCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfoResponse")]
        void UpdateAppUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfoResponse")]
        System.IAsyncResult BeginUpdateAppUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateAppUserInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfoResponse")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser GetAppUserInfo(long sEAccountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfoResponse")]
        System.IAsyncResult BeginGetAppUserInfo(long sEAccountID, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser EndGetAppUserInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessToken", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessTokenResponse")]
        void DeleteUserAccessToken(string SeAccountName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessToken", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessTokenResponse")]
        System.IAsyncResult BeginDeleteUserAccessToken(string SeAccountName, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteUserAccessToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserListResponse")]
        System.Collections.Generic.List<long> GetNotHaveAppUserList(System.Collections.Generic.List<long> seAccountIDs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserListResponse")]
        System.IAsyncResult BeginGetNotHaveAppUserList(System.Collections.Generic.List<long> seAccountIDs, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<long> EndGetNotHaveAppUserList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTime", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTimeResponse")]
        System.Collections.Generic.Dictionary<long, int> GetAccountApiTime(System.Collections.Generic.List<long> seAccountIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTime", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTimeResponse")]
        System.IAsyncResult BeginGetAccountApiTime(System.Collections.Generic.List<long> seAccountIds, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<long, int> EndGetAccountApiTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuato", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuatoResponse")]
        void UpdateAccountQuato(System.Collections.Generic.Dictionary<long, int> dic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuato", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuatoResponse")]
        System.IAsyncResult BeginUpdateAccountQuato(System.Collections.Generic.Dictionary<long, int> dic, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateAccountQuato(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuato", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuatoResponse")]
        int GetAccountMaxQuato(long seAccountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuato", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuatoResponse")]
        System.IAsyncResult BeginGetAccountMaxQuato(long seAccountId, System.AsyncCallback callback, object asyncState);
        
        int EndGetAccountMaxQuato(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLocking", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLockingResponse")]
        void SetAccountLocking(System.Collections.Generic.List<long> seAccountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLocking", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLockingResponse")]
        System.IAsyncResult BeginSetAccountLocking(System.Collections.Generic.List<long> seAccountId, System.AsyncCallback callback, object asyncState);
        
        void EndSetAccountLocking(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuota", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuotaResponse")]
        void SetAccountMaxQuota(long seAccountId, int maxQuota);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuota", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuotaResponse")]
        System.IAsyncResult BeginSetAccountMaxQuota(long seAccountId, int maxQuota, System.AsyncCallback callback, object asyncState);
        
        void EndSetAccountMaxQuota(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IESEMTChannel : Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT, System.ServiceModel.IClientChannel {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>, Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT {
        
        private System.IAsyncResult OnBeginUpdateAccountIsMonitor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long sEAccountID = ((long)(inValues[0]));
            bool isMonitor = ((bool)(inValues[1]));
            return this.BeginUpdateAccountIsMonitor(sEAccountID, isMonitor, callback, asyncState);
        }
        
        private object[] OnEndUpdateAccountIsMonitor(System.IAsyncResult result) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult retVal = this.EndUpdateAccountIsMonitor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateAccountIsMonitorCompleted(object state) {
            if ((this.UpdateAccountIsMonitorCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAccountIsMonitorCompleted(this, new UpdateAccountIsMonitorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAccountIsMonitorAsync(long sEAccountID, bool isMonitor) {
            this.UpdateAccountIsMonitorAsync(sEAccountID, isMonitor, null);
        }
        
        public void UpdateAccountIsMonitorAsync(long sEAccountID, bool isMonitor, object userState) {
            if ((this.onBeginUpdateAccountIsMonitorDelegate == null)) {
                this.onBeginUpdateAccountIsMonitorDelegate = new BeginOperationDelegate(this.OnBeginUpdateAccountIsMonitor);
            }
            if ((this.onEndUpdateAccountIsMonitorDelegate == null)) {
                this.onEndUpdateAccountIsMonitorDelegate = new EndOperationDelegate(this.OnEndUpdateAccountIsMonitor);
            }
            if ((this.onUpdateAccountIsMonitorCompletedDelegate == null)) {
                this.onUpdateAccountIsMonitorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAccountIsMonitorCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAccountIsMonitorDelegate, new object[] {
                        sEAccountID,
                        isMonitor}, this.onEndUpdateAccountIsMonitorDelegate, this.onUpdateAccountIsMonitorCompletedDelegate, userState);
        }
        
        public void InsertAccountLockCount(long sEAccountID, int LockCount) {
            base.Channel.InsertAccountLockCount(sEAccountID, LockCount);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInsertAccountLockCount(long sEAccountID, int LockCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertAccountLockCount(sEAccountID, LockCount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndInsertAccountLockCount(System.IAsyncResult result) {
            base.Channel.EndInsertAccountLockCount(result);
        }
        
        private System.IAsyncResult OnBeginInsertAccountLockCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long sEAccountID = ((long)(inValues[0]));
            int LockCount = ((int)(inValues[1]));
            return this.BeginInsertAccountLockCount(sEAccountID, LockCount, callback, asyncState);
        }
        
        private object[] OnEndInsertAccountLockCount(System.IAsyncResult result) {
            this.EndInsertAccountLockCount(result);
            return null;
        }
        
        private void OnInsertAccountLockCountCompleted(object state) {
            if ((this.InsertAccountLockCountCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertAccountLockCountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InsertAccountLockCountAsync(long sEAccountID, int LockCount) {
            this.InsertAccountLockCountAsync(sEAccountID, LockCount, null);
        }
        
        public void InsertAccountLockCountAsync(long sEAccountID, int LockCount, object userState) {
            if ((this.onBeginInsertAccountLockCountDelegate == null)) {
                this.onBeginInsertAccountLockCountDelegate = new BeginOperationDelegate(this.OnBeginInsertAccountLockCount);
            }
            if ((this.onEndInsertAccountLockCountDelegate == null)) {
                this.onEndInsertAccountLockCountDelegate = new EndOperationDelegate(this.OnEndInsertAccountLockCount);
            }
            if ((this.onInsertAccountLockCountCompletedDelegate == null)) {
                this.onInsertAccountLockCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertAccountLockCountCompleted);
            }
            base.InvokeAsync(this.onBeginInsertAccountLockCountDelegate, new object[] {
                        sEAccountID,
                        LockCount}, this.onEndInsertAccountLockCountDelegate, this.onInsertAccountLockCountCompletedDelegate, userState);
        }
        
        public void UpdateAppUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user) {
            base.Channel.UpdateAppUserInfo(user);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAppUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAppUserInfo(user, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateAppUserInfo(System.IAsyncResult result) {
            base.Channel.EndUpdateAppUserInfo(result);
        }
        
        private System.IAsyncResult OnBeginUpdateAppUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user = ((Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser)(inValues[0]));
            return this.BeginUpdateAppUserInfo(user, callback, asyncState);
        }
        
        private object[] OnEndUpdateAppUserInfo(System.IAsyncResult result) {
            this.EndUpdateAppUserInfo(result);
            return null;
        }
        
        private void OnUpdateAppUserInfoCompleted(object state) {
            if ((this.UpdateAppUserInfoCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAppUserInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAppUserInfoAsync(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user) {
            this.UpdateAppUserInfoAsync(user, null);
        }
        
        public void UpdateAppUserInfoAsync(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user, object userState) {
            if ((this.onBeginUpdateAppUserInfoDelegate == null)) {
                this.onBeginUpdateAppUserInfoDelegate = new BeginOperationDelegate(this.OnBeginUpdateAppUserInfo);
            }
            if ((this.onEndUpdateAppUserInfoDelegate == null)) {
                this.onEndUpdateAppUserInfoDelegate = new EndOperationDelegate(this.OnEndUpdateAppUserInfo);
            }
            if ((this.onUpdateAppUserInfoCompletedDelegate == null)) {
                this.onUpdateAppUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAppUserInfoCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAppUserInfoDelegate, new object[] {
                        user}, this.onEndUpdateAppUserInfoDelegate, this.onUpdateAppUserInfoCompletedDelegate, userState);
        }
        
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser GetAppUserInfo(long sEAccountID) {
            return base.Channel.GetAppUserInfo(sEAccountID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAppUserInfo(long sEAccountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAppUserInfo(sEAccountID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser EndGetAppUserInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAppUserInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetAppUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long sEAccountID = ((long)(inValues[0]));
            return this.BeginGetAppUserInfo(sEAccountID, callback, asyncState);
        }
        
        private object[] OnEndGetAppUserInfo(System.IAsyncResult result) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser retVal = this.EndGetAppUserInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAppUserInfoCompleted(object state) {
            if ((this.GetAppUserInfoCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAppUserInfoCompleted(this, new GetAppUserInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAppUserInfoAsync(long sEAccountID) {
            this.GetAppUserInfoAsync(sEAccountID, null);
        }
        
        public void GetAppUserInfoAsync(long sEAccountID, object userState) {
            if ((this.onBeginGetAppUserInfoDelegate == null)) {
                this.onBeginGetAppUserInfoDelegate = new BeginOperationDelegate(this.OnBeginGetAppUserInfo);
            }
            if ((this.onEndGetAppUserInfoDelegate == null)) {
                this.onEndGetAppUserInfoDelegate = new EndOperationDelegate(this.OnEndGetAppUserInfo);
            }
            if ((this.onGetAppUserInfoCompletedDelegate == null)) {
                this.onGetAppUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAppUserInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAppUserInfoDelegate, new object[] {
                        sEAccountID}, this.onEndGetAppUserInfoDelegate, this.onGetAppUserInfoCompletedDelegate, userState);
        }
        
        public void DeleteUserAccessToken(string SeAccountName) {
            base.Channel.DeleteUserAccessToken(SeAccountName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteUserAccessToken(string SeAccountName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteUserAccessToken(SeAccountName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteUserAccessToken(System.IAsyncResult result) {
            base.Channel.EndDeleteUserAccessToken(result);
        }
        
        private System.IAsyncResult OnBeginDeleteUserAccessToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string SeAccountName = ((string)(inValues[0]));
            return this.BeginDeleteUserAccessToken(SeAccountName, callback, asyncState);
        }
        
        private object[] OnEndDeleteUserAccessToken(System.IAsyncResult result) {
            this.EndDeleteUserAccessToken(result);
            return null;
        }
        
        private void OnDeleteUserAccessTokenCompleted(object state) {
            if ((this.DeleteUserAccessTokenCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteUserAccessTokenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteUserAccessTokenAsync(string SeAccountName) {
            this.DeleteUserAccessTokenAsync(SeAccountName, null);
        }
        
        public void DeleteUserAccessTokenAsync(string SeAccountName, object userState) {
            if ((this.onBeginDeleteUserAccessTokenDelegate == null)) {
                this.onBeginDeleteUserAccessTokenDelegate = new BeginOperationDelegate(this.OnBeginDeleteUserAccessToken);
            }
            if ((this.onEndDeleteUserAccessTokenDelegate == null)) {
                this.onEndDeleteUserAccessTokenDelegate = new EndOperationDelegate(this.OnEndDeleteUserAccessToken);
            }
            if ((this.onDeleteUserAccessTokenCompletedDelegate == null)) {
                this.onDeleteUserAccessTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUserAccessTokenCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteUserAccessTokenDelegate, new object[] {
                        SeAccountName}, this.onEndDeleteUserAccessTokenDelegate, this.onDeleteUserAccessTokenCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<long> GetNotHaveAppUserList(System.Collections.Generic.List<long> seAccountIDs) {
            return base.Channel.GetNotHaveAppUserList(seAccountIDs);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNotHaveAppUserList(System.Collections.Generic.List<long> seAccountIDs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNotHaveAppUserList(seAccountIDs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<long> EndGetNotHaveAppUserList(System.IAsyncResult result) {
            return base.Channel.EndGetNotHaveAppUserList(result);
        }
        
        private System.IAsyncResult OnBeginGetNotHaveAppUserList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> seAccountIDs = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginGetNotHaveAppUserList(seAccountIDs, callback, asyncState);
        }
        
        private object[] OnEndGetNotHaveAppUserList(System.IAsyncResult result) {
            System.Collections.Generic.List<long> retVal = this.EndGetNotHaveAppUserList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNotHaveAppUserListCompleted(object state) {
            if ((this.GetNotHaveAppUserListCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNotHaveAppUserListCompleted(this, new GetNotHaveAppUserListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNotHaveAppUserListAsync(System.Collections.Generic.List<long> seAccountIDs) {
            this.GetNotHaveAppUserListAsync(seAccountIDs, null);
        }
        
        public void GetNotHaveAppUserListAsync(System.Collections.Generic.List<long> seAccountIDs, object userState) {
            if ((this.onBeginGetNotHaveAppUserListDelegate == null)) {
                this.onBeginGetNotHaveAppUserListDelegate = new BeginOperationDelegate(this.OnBeginGetNotHaveAppUserList);
            }
            if ((this.onEndGetNotHaveAppUserListDelegate == null)) {
                this.onEndGetNotHaveAppUserListDelegate = new EndOperationDelegate(this.OnEndGetNotHaveAppUserList);
            }
            if ((this.onGetNotHaveAppUserListCompletedDelegate == null)) {
                this.onGetNotHaveAppUserListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNotHaveAppUserListCompleted);
            }
            base.InvokeAsync(this.onBeginGetNotHaveAppUserListDelegate, new object[] {
                        seAccountIDs}, this.onEndGetNotHaveAppUserListDelegate, this.onGetNotHaveAppUserListCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<long, int> GetAccountApiTime(System.Collections.Generic.List<long> seAccountIds) {
            return base.Channel.GetAccountApiTime(seAccountIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountApiTime(System.Collections.Generic.List<long> seAccountIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountApiTime(seAccountIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<long, int> EndGetAccountApiTime(System.IAsyncResult result) {
            return base.Channel.EndGetAccountApiTime(result);
        }
        
        private System.IAsyncResult OnBeginGetAccountApiTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> seAccountIds = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginGetAccountApiTime(seAccountIds, callback, asyncState);
        }
        
        private object[] OnEndGetAccountApiTime(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<long, int> retVal = this.EndGetAccountApiTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAccountApiTimeCompleted(object state) {
            if ((this.GetAccountApiTimeCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountApiTimeCompleted(this, new GetAccountApiTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAccountApiTimeAsync(System.Collections.Generic.List<long> seAccountIds) {
            this.GetAccountApiTimeAsync(seAccountIds, null);
        }
        
        public void GetAccountApiTimeAsync(System.Collections.Generic.List<long> seAccountIds, object userState) {
            if ((this.onBeginGetAccountApiTimeDelegate == null)) {
                this.onBeginGetAccountApiTimeDelegate = new BeginOperationDelegate(this.OnBeginGetAccountApiTime);
            }
            if ((this.onEndGetAccountApiTimeDelegate == null)) {
                this.onEndGetAccountApiTimeDelegate = new EndOperationDelegate(this.OnEndGetAccountApiTime);
            }
            if ((this.onGetAccountApiTimeCompletedDelegate == null)) {
                this.onGetAccountApiTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountApiTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountApiTimeDelegate, new object[] {
                        seAccountIds}, this.onEndGetAccountApiTimeDelegate, this.onGetAccountApiTimeCompletedDelegate, userState);
        }
        
        public void UpdateAccountQuato(System.Collections.Generic.Dictionary<long, int> dic) {
            base.Channel.UpdateAccountQuato(dic);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAccountQuato(System.Collections.Generic.Dictionary<long, int> dic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAccountQuato(dic, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateAccountQuato(System.IAsyncResult result) {
            base.Channel.EndUpdateAccountQuato(result);
        }
        
        private System.IAsyncResult OnBeginUpdateAccountQuato(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<long, int> dic = ((System.Collections.Generic.Dictionary<long, int>)(inValues[0]));
            return this.BeginUpdateAccountQuato(dic, callback, asyncState);
        }
        
        private object[] OnEndUpdateAccountQuato(System.IAsyncResult result) {
            this.EndUpdateAccountQuato(result);
            return null;
        }
        
        private void OnUpdateAccountQuatoCompleted(object state) {
            if ((this.UpdateAccountQuatoCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAccountQuatoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAccountQuatoAsync(System.Collections.Generic.Dictionary<long, int> dic) {
            this.UpdateAccountQuatoAsync(dic, null);
        }
        
        public void UpdateAccountQuatoAsync(System.Collections.Generic.Dictionary<long, int> dic, object userState) {
            if ((this.onBeginUpdateAccountQuatoDelegate == null)) {
                this.onBeginUpdateAccountQuatoDelegate = new BeginOperationDelegate(this.OnBeginUpdateAccountQuato);
            }
            if ((this.onEndUpdateAccountQuatoDelegate == null)) {
                this.onEndUpdateAccountQuatoDelegate = new EndOperationDelegate(this.OnEndUpdateAccountQuato);
            }
            if ((this.onUpdateAccountQuatoCompletedDelegate == null)) {
                this.onUpdateAccountQuatoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAccountQuatoCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAccountQuatoDelegate, new object[] {
                        dic}, this.onEndUpdateAccountQuatoDelegate, this.onUpdateAccountQuatoCompletedDelegate, userState);
        }
        
        public int GetAccountMaxQuato(long seAccountId) {
            return base.Channel.GetAccountMaxQuato(seAccountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountMaxQuato(long seAccountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountMaxQuato(seAccountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetAccountMaxQuato(System.IAsyncResult result) {
            return base.Channel.EndGetAccountMaxQuato(result);
        }
        
        private System.IAsyncResult OnBeginGetAccountMaxQuato(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long seAccountId = ((long)(inValues[0]));
            return this.BeginGetAccountMaxQuato(seAccountId, callback, asyncState);
        }
        
        private object[] OnEndGetAccountMaxQuato(System.IAsyncResult result) {
            int retVal = this.EndGetAccountMaxQuato(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAccountMaxQuatoCompleted(object state) {
            if ((this.GetAccountMaxQuatoCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountMaxQuatoCompleted(this, new GetAccountMaxQuatoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAccountMaxQuatoAsync(long seAccountId) {
            this.GetAccountMaxQuatoAsync(seAccountId, null);
        }
        
        public void GetAccountMaxQuatoAsync(long seAccountId, object userState) {
            if ((this.onBeginGetAccountMaxQuatoDelegate == null)) {
                this.onBeginGetAccountMaxQuatoDelegate = new BeginOperationDelegate(this.OnBeginGetAccountMaxQuato);
            }
            if ((this.onEndGetAccountMaxQuatoDelegate == null)) {
                this.onEndGetAccountMaxQuatoDelegate = new EndOperationDelegate(this.OnEndGetAccountMaxQuato);
            }
            if ((this.onGetAccountMaxQuatoCompletedDelegate == null)) {
                this.onGetAccountMaxQuatoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountMaxQuatoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountMaxQuatoDelegate, new object[] {
                        seAccountId}, this.onEndGetAccountMaxQuatoDelegate, this.onGetAccountMaxQuatoCompletedDelegate, userState);
        }
        
        public void SetAccountLocking(System.Collections.Generic.List<long> seAccountId) {
            base.Channel.SetAccountLocking(seAccountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAccountLocking(System.Collections.Generic.List<long> seAccountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAccountLocking(seAccountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAccountLocking(System.IAsyncResult result) {
            base.Channel.EndSetAccountLocking(result);
        }
        
        private System.IAsyncResult OnBeginSetAccountLocking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> seAccountId = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginSetAccountLocking(seAccountId, callback, asyncState);
        }
        
        private object[] OnEndSetAccountLocking(System.IAsyncResult result) {
            this.EndSetAccountLocking(result);
            return null;
        }
        
        private void OnSetAccountLockingCompleted(object state) {
            if ((this.SetAccountLockingCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAccountLockingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAccountLockingAsync(System.Collections.Generic.List<long> seAccountId) {
            this.SetAccountLockingAsync(seAccountId, null);
        }
        
        public void SetAccountLockingAsync(System.Collections.Generic.List<long> seAccountId, object userState) {
            if ((this.onBeginSetAccountLockingDelegate == null)) {
                this.onBeginSetAccountLockingDelegate = new BeginOperationDelegate(this.OnBeginSetAccountLocking);
            }
            if ((this.onEndSetAccountLockingDelegate == null)) {
                this.onEndSetAccountLockingDelegate = new EndOperationDelegate(this.OnEndSetAccountLocking);
            }
            if ((this.onSetAccountLockingCompletedDelegate == null)) {
                this.onSetAccountLockingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAccountLockingCompleted);
            }
            base.InvokeAsync(this.onBeginSetAccountLockingDelegate, new object[] {
                        seAccountId}, this.onEndSetAccountLockingDelegate, this.onSetAccountLockingCompletedDelegate, userState);
        }
        
        public void SetAccountMaxQuota(long seAccountId, int maxQuota) {
            base.Channel.SetAccountMaxQuota(seAccountId, maxQuota);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAccountMaxQuota(long seAccountId, int maxQuota, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAccountMaxQuota(seAccountId, maxQuota, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAccountMaxQuota(System.IAsyncResult result) {
            base.Channel.EndSetAccountMaxQuota(result);
        }
        
        private System.IAsyncResult OnBeginSetAccountMaxQuota(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long seAccountId = ((long)(inValues[0]));
            int maxQuota = ((int)(inValues[1]));
            return this.BeginSetAccountMaxQuota(seAccountId, maxQuota, callback, asyncState);
        }
        
        private object[] OnEndSetAccountMaxQuota(System.IAsyncResult result) {
            this.EndSetAccountMaxQuota(result);
            return null;
        }
        
        private void OnSetAccountMaxQuotaCompleted(object state) {
            if ((this.SetAccountMaxQuotaCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAccountMaxQuotaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAccountMaxQuotaAsync(long seAccountId, int maxQuota) {
            this.SetAccountMaxQuotaAsync(seAccountId, maxQuota, null);
        }
    }
}
