namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System;
    
    
    /// <remarks/>
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        public void UpdateKPIPriceByColumnNameAsync(long kpiid, System.Guid ouid, double obj, string columnName, object userState) {
            if ((this.onBeginUpdateKPIPriceByColumnNameDelegate == null)) {
                this.onBeginUpdateKPIPriceByColumnNameDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginUpdateKPIPriceByColumnName);
            }
            if ((this.onEndUpdateKPIPriceByColumnNameDelegate == null)) {
                this.onEndUpdateKPIPriceByColumnNameDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndUpdateKPIPriceByColumnName);
            }
            if ((this.onUpdateKPIPriceByColumnNameCompletedDelegate == null)) {
                this.onUpdateKPIPriceByColumnNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateKPIPriceByColumnNameCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateKPIPriceByColumnNameDelegate, new object[] {
                        kpiid,
                        ouid,
                        obj,
                        columnName}, this.onEndUpdateKPIPriceByColumnNameDelegate, this.onUpdateKPIPriceByColumnNameCompletedDelegate, userState);
        }
        
        public int UpdateKPIByColumnName(long kpiid, System.Guid ouid, object obj, string columnName) {
            return base.Channel.UpdateKPIByColumnName(kpiid, ouid, obj, columnName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateKPIByColumnName(long kpiid, System.Guid ouid, object obj, string columnName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateKPIByColumnName(kpiid, ouid, obj, columnName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndUpdateKPIByColumnName(System.IAsyncResult result) {
            return base.Channel.EndUpdateKPIByColumnName(result);
        }
        
        private System.IAsyncResult OnBeginUpdateKPIByColumnName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long kpiid = ((long)(inValues[0]));
            System.Guid ouid = ((System.Guid)(inValues[1]));
            object obj = ((object)(inValues[2]));
            string columnName = ((string)(inValues[3]));
            return this.BeginUpdateKPIByColumnName(kpiid, ouid, obj, columnName, callback, asyncState);
        }
        
        private object[] OnEndUpdateKPIByColumnName(System.IAsyncResult result) {
            int retVal = this.EndUpdateKPIByColumnName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateKPIByColumnNameCompleted(object state) {
            if ((this.updateKPIByColumnNameCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.updateKPIByColumnNameCompletedHandlers(this, new UpdateKPIByColumnNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateKPIByColumnNameAsync(long kpiid, System.Guid ouid, object obj, string columnName) {
            this.UpdateKPIByColumnNameAsync(kpiid, ouid, obj, columnName, null);
        }
        
        public void UpdateKPIByColumnNameAsync(long kpiid, System.Guid ouid, object obj, string columnName, object userState) {
            if ((this.onBeginUpdateKPIByColumnNameDelegate == null)) {
                this.onBeginUpdateKPIByColumnNameDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginUpdateKPIByColumnName);
            }
            if ((this.onEndUpdateKPIByColumnNameDelegate == null)) {
                this.onEndUpdateKPIByColumnNameDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndUpdateKPIByColumnName);
            }
            if ((this.onUpdateKPIByColumnNameCompletedDelegate == null)) {
                this.onUpdateKPIByColumnNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateKPIByColumnNameCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateKPIByColumnNameDelegate, new object[] {
                        kpiid,
                        ouid,
                        obj,
                        columnName}, this.onEndUpdateKPIByColumnNameDelegate, this.onUpdateKPIByColumnNameCompletedDelegate, userState);
        }
        
        public int UpdateKPIEnableByColumnName(long kpiid, System.Guid ouid, bool obj, string columnName) {
            return base.Channel.UpdateKPIEnableByColumnName(kpiid, ouid, obj, columnName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateKPIEnableByColumnName(long kpiid, System.Guid ouid, bool obj, string columnName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateKPIEnableByColumnName(kpiid, ouid, obj, columnName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndUpdateKPIEnableByColumnName(System.IAsyncResult result) {
            return base.Channel.EndUpdateKPIEnableByColumnName(result);
        }
        
        private System.IAsyncResult OnBeginUpdateKPIEnableByColumnName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long kpiid = ((long)(inValues[0]));
            System.Guid ouid = ((System.Guid)(inValues[1]));
            bool obj = ((bool)(inValues[2]));
            string columnName = ((string)(inValues[3]));
            return this.BeginUpdateKPIEnableByColumnName(kpiid, ouid, obj, columnName, callback, asyncState);
        }
        
        private object[] OnEndUpdateKPIEnableByColumnName(System.IAsyncResult result) {
            int retVal = this.EndUpdateKPIEnableByColumnName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateKPIEnableByColumnNameCompleted(object state) {
            if ((this.updateKPIEnableByColumnNameCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.updateKPIEnableByColumnNameCompletedHandlers(this, new UpdateKPIEnableByColumnNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateKPIEnableByColumnNameAsync(long kpiid, System.Guid ouid, bool obj, string columnName) {
            this.UpdateKPIEnableByColumnNameAsync(kpiid, ouid, obj, columnName, null);
        }
        
        public void UpdateKPIEnableByColumnNameAsync(long kpiid, System.Guid ouid, bool obj, string columnName, object userState) {
            if ((this.onBeginUpdateKPIEnableByColumnNameDelegate == null)) {
                this.onBeginUpdateKPIEnableByColumnNameDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginUpdateKPIEnableByColumnName);
            }
            if ((this.onEndUpdateKPIEnableByColumnNameDelegate == null)) {
                this.onEndUpdateKPIEnableByColumnNameDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndUpdateKPIEnableByColumnName);
            }
            if ((this.onUpdateKPIEnableByColumnNameCompletedDelegate == null)) {
                this.onUpdateKPIEnableByColumnNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateKPIEnableByColumnNameCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateKPIEnableByColumnNameDelegate, new object[] {
                        kpiid,
                        ouid,
                        obj,
                        columnName}, this.onEndUpdateKPIEnableByColumnNameDelegate, this.onUpdateKPIEnableByColumnNameCompletedDelegate, userState);
        }
        
        public OperationResult UpdateKeywordFromKPI(long keywordID, double price, string userName) {
            return base.Channel.UpdateKeywordFromKPI(keywordID, price, userName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateKeywordFromKPI(long keywordID, double price, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateKeywordFromKPI(keywordID, price, userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OperationResult EndUpdateKeywordFromKPI(System.IAsyncResult result) {
            return base.Channel.EndUpdateKeywordFromKPI(result);
        }
        
        private System.IAsyncResult OnBeginUpdateKeywordFromKPI(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long keywordID = ((long)(inValues[0]));
            double price = ((double)(inValues[1]));
            string userName = ((string)(inValues[2]));
            return this.BeginUpdateKeywordFromKPI(keywordID, price, userName, callback, asyncState);
        }
        
        private object[] OnEndUpdateKeywordFromKPI(System.IAsyncResult result) {
            OperationResult retVal = this.EndUpdateKeywordFromKPI(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateKeywordFromKPICompleted(object state) {
            if ((this.updateKeywordFromKPICompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.updateKeywordFromKPICompletedHandlers(this, new UpdateKeywordFromKPICompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateKeywordFromKPIAsync(long keywordID, double price, string userName) {
            this.UpdateKeywordFromKPIAsync(keywordID, price, userName, null);
        }
        
        public void UpdateKeywordFromKPIAsync(long keywordID, double price, string userName, object userState) {
            if ((this.onBeginUpdateKeywordFromKPIDelegate == null)) {
                this.onBeginUpdateKeywordFromKPIDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginUpdateKeywordFromKPI);
            }
            if ((this.onEndUpdateKeywordFromKPIDelegate == null)) {
                this.onEndUpdateKeywordFromKPIDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndUpdateKeywordFromKPI);
            }
            if ((this.onUpdateKeywordFromKPICompletedDelegate == null)) {
                this.onUpdateKeywordFromKPICompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateKeywordFromKPICompleted);
            }
            base.InvokeAsync(this.onBeginUpdateKeywordFromKPIDelegate, new object[] {
                        keywordID,
                        price,
                        userName}, this.onEndUpdateKeywordFromKPIDelegate, this.onUpdateKeywordFromKPICompletedDelegate, userState);
        }
        
        public OperationResult OptimizationWarningData(long keywordId, System.DateTime initDate, bool isOptimization, string userName) {
            return base.Channel.OptimizationWarningData(keywordId, initDate, isOptimization, userName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginOptimizationWarningData(long keywordId, System.DateTime initDate, bool isOptimization, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOptimizationWarningData(keywordId, initDate, isOptimization, userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OperationResult EndOptimizationWarningData(System.IAsyncResult result) {
            return base.Channel.EndOptimizationWarningData(result);
        }
        
        private System.IAsyncResult OnBeginOptimizationWarningData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long keywordId = ((long)(inValues[0]));
            System.DateTime initDate = ((System.DateTime)(inValues[1]));
            bool isOptimization = ((bool)(inValues[2]));
            string userName = ((string)(inValues[3]));
            return this.BeginOptimizationWarningData(keywordId, initDate, isOptimization, userName, callback, asyncState);
        }
        
        private object[] OnEndOptimizationWarningData(System.IAsyncResult result) {
            OperationResult retVal = this.EndOptimizationWarningData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnOptimizationWarningDataCompleted(object state) {
            if ((this.optimizationWarningDataCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.optimizationWarningDataCompletedHandlers(this, new OptimizationWarningDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OptimizationWarningDataAsync(long keywordId, System.DateTime initDate, bool isOptimization, string userName) {
            this.OptimizationWarningDataAsync(keywordId, initDate, isOptimization, userName, null);
        }
        
        public void OptimizationWarningDataAsync(long keywordId, System.DateTime initDate, bool isOptimization, string userName, object userState) {
            if ((this.onBeginOptimizationWarningDataDelegate == null)) {
                this.onBeginOptimizationWarningDataDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginOptimizationWarningData);
            }
            if ((this.onEndOptimizationWarningDataDelegate == null)) {
                this.onEndOptimizationWarningDataDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndOptimizationWarningData);
            }
            if ((this.onOptimizationWarningDataCompletedDelegate == null)) {
                this.onOptimizationWarningDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOptimizationWarningDataCompleted);
            }
            base.InvokeAsync(this.onBeginOptimizationWarningDataDelegate, new object[] {
                        keywordId,
                        initDate,
                        isOptimization,
                        userName}, this.onEndOptimizationWarningDataDelegate, this.onOptimizationWarningDataCompletedDelegate, userState);
        }
        
        public int GetKPISumCount(long accountId, System.Guid UserID) {
            return base.Channel.GetKPISumCount(accountId, UserID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPISumCount(long accountId, System.Guid UserID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPISumCount(accountId, UserID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetKPISumCount(System.IAsyncResult result) {
            return base.Channel.EndGetKPISumCount(result);
        }
        
        private System.IAsyncResult OnBeginGetKPISumCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            System.Guid UserID = ((System.Guid)(inValues[1]));
            return this.BeginGetKPISumCount(accountId, UserID, callback, asyncState);
        }
        
        private object[] OnEndGetKPISumCount(System.IAsyncResult result) {
            int retVal = this.EndGetKPISumCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetKPISumCountCompleted(object state) {
            if ((this.getKPISumCountCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKPISumCountCompletedHandlers(this, new GetKPISumCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetKPISumCountAsync(long accountId, System.Guid UserID) {
            this.GetKPISumCountAsync(accountId, UserID, null);
        }
        
        public void GetKPISumCountAsync(long accountId, System.Guid UserID, object userState) {
            if ((this.onBeginGetKPISumCountDelegate == null)) {
                this.onBeginGetKPISumCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKPISumCount);
            }
            if ((this.onEndGetKPISumCountDelegate == null)) {
                this.onEndGetKPISumCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKPISumCount);
            }
            if ((this.onGetKPISumCountCompletedDelegate == null)) {
                this.onGetKPISumCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPISumCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetKPISumCountDelegate, new object[] {
                        accountId,
                        UserID}, this.onEndGetKPISumCountDelegate, this.onGetKPISumCountCompletedDelegate, userState);
        }
        
        public string GetInviteFriendsAddress(out int haveInvitedCount, string userId) {
            return base.Channel.GetInviteFriendsAddress(out haveInvitedCount, userId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetInviteFriendsAddress(string userId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInviteFriendsAddress(userId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetInviteFriendsAddress(out int haveInvitedCount, System.IAsyncResult result) {
            return base.Channel.EndGetInviteFriendsAddress(out haveInvitedCount, result);
        }
        
        private System.IAsyncResult OnBeginGetInviteFriendsAddress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userId = ((string)(inValues[0]));
            return this.BeginGetInviteFriendsAddress(userId, callback, asyncState);
        }
        
        private object[] OnEndGetInviteFriendsAddress(System.IAsyncResult result) {
            int haveInvitedCount = base.GetDefaultValueForInitialization<int>();
            string retVal = this.EndGetInviteFriendsAddress(out haveInvitedCount, result);
            return new object[] {
                    haveInvitedCount,
                    retVal};
        }
        
        private void OnGetInviteFriendsAddressCompleted(object state) {
            if ((this.getInviteFriendsAddressCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getInviteFriendsAddressCompletedHandlers(this, new GetInviteFriendsAddressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInviteFriendsAddressAsync(string userId) {
            this.GetInviteFriendsAddressAsync(userId, null);
        }
        
        public void GetInviteFriendsAddressAsync(string userId, object userState) {
            if ((this.onBeginGetInviteFriendsAddressDelegate == null)) {
                this.onBeginGetInviteFriendsAddressDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetInviteFriendsAddress);
            }
            if ((this.onEndGetInviteFriendsAddressDelegate == null)) {
                this.onEndGetInviteFriendsAddressDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetInviteFriendsAddress);
            }
            if ((this.onGetInviteFriendsAddressCompletedDelegate == null)) {
                this.onGetInviteFriendsAddressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInviteFriendsAddressCompleted);
            }
            base.InvokeAsync(this.onBeginGetInviteFriendsAddressDelegate, new object[] {
                        userId}, this.onEndGetInviteFriendsAddressDelegate, this.onGetInviteFriendsAddressCompletedDelegate, userState);
        }
        
        public DorraLiaRedirectInfoResponse RedirectToDorraLia(DorraLiaRedirectInfo model) {
            return base.Channel.RedirectToDorraLia(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRedirectToDorraLia(DorraLiaRedirectInfo model, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRedirectToDorraLia(model, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DorraLiaRedirectInfoResponse EndRedirectToDorraLia(System.IAsyncResult result) {
            return base.Channel.EndRedirectToDorraLia(result);
        }
        
        private System.IAsyncResult OnBeginRedirectToDorraLia(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DorraLiaRedirectInfo model = ((DorraLiaRedirectInfo)(inValues[0]));
            return this.BeginRedirectToDorraLia(model, callback, asyncState);
        }
        
        private object[] OnEndRedirectToDorraLia(System.IAsyncResult result) {
            DorraLiaRedirectInfoResponse retVal = this.EndRedirectToDorraLia(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRedirectToDorraLiaCompleted(object state) {
            if ((this.redirectToDorraLiaCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.redirectToDorraLiaCompletedHandlers(this, new RedirectToDorraLiaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RedirectToDorraLiaAsync(DorraLiaRedirectInfo model) {
            this.RedirectToDorraLiaAsync(model, null);
        }
        
        public void RedirectToDorraLiaAsync(DorraLiaRedirectInfo model, object userState) {
            if ((this.onBeginRedirectToDorraLiaDelegate == null)) {
                this.onBeginRedirectToDorraLiaDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginRedirectToDorraLia);
            }
            if ((this.onEndRedirectToDorraLiaDelegate == null)) {
                this.onEndRedirectToDorraLiaDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndRedirectToDorraLia);
            }
            if ((this.onRedirectToDorraLiaCompletedDelegate == null)) {
                this.onRedirectToDorraLiaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRedirectToDorraLiaCompleted);
            }
            base.InvokeAsync(this.onBeginRedirectToDorraLiaDelegate, new object[] {
                        model}, this.onEndRedirectToDorraLiaDelegate, this.onRedirectToDorraLiaCompletedDelegate, userState);
        }
        
        public void AddUserOperatDetail(UserOperatDetail OperatDetail) {
            base.Channel.AddUserOperatDetail(OperatDetail);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddUserOperatDetail(UserOperatDetail OperatDetail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddUserOperatDetail(OperatDetail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddUserOperatDetail(System.IAsyncResult result) {
            base.Channel.EndAddUserOperatDetail(result);
        }
        
        private System.IAsyncResult OnBeginAddUserOperatDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UserOperatDetail OperatDetail = ((UserOperatDetail)(inValues[0]));
            return this.BeginAddUserOperatDetail(OperatDetail, callback, asyncState);
        }
        
        private object[] OnEndAddUserOperatDetail(System.IAsyncResult result) {
            this.EndAddUserOperatDetail(result);
            return null;
        }
        
        private void OnAddUserOperatDetailCompleted(object state) {
            if ((this.addUserOperatDetailCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.addUserOperatDetailCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddUserOperatDetailAsync(UserOperatDetail OperatDetail) {
            this.AddUserOperatDetailAsync(OperatDetail, null);
        }
        
        public void AddUserOperatDetailAsync(UserOperatDetail OperatDetail, object userState) {
            if ((this.onBeginAddUserOperatDetailDelegate == null)) {
                this.onBeginAddUserOperatDetailDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginAddUserOperatDetail);
            }
            if ((this.onEndAddUserOperatDetailDelegate == null)) {
                this.onEndAddUserOperatDetailDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndAddUserOperatDetail);
            }
            if ((this.onAddUserOperatDetailCompletedDelegate == null)) {
                this.onAddUserOperatDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUserOperatDetailCompleted);
            }
            base.InvokeAsync(this.onBeginAddUserOperatDetailDelegate, new object[] {
                        OperatDetail}, this.onEndAddUserOperatDetailDelegate, this.onAddUserOperatDetailCompletedDelegate, userState);
        }
        
        public void AddInvestigation(UninstalInvestigation model) {
            base.Channel.AddInvestigation(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddInvestigation(UninstalInvestigation model, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddInvestigation(model, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddInvestigation(System.IAsyncResult result) {
            base.Channel.EndAddInvestigation(result);
        }
        
        private System.IAsyncResult OnBeginAddInvestigation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UninstalInvestigation model = ((UninstalInvestigation)(inValues[0]));
            return this.BeginAddInvestigation(model, callback, asyncState);
        }
        
        private object[] OnEndAddInvestigation(System.IAsyncResult result) {
            this.EndAddInvestigation(result);
            return null;
        }
        
        private void OnAddInvestigationCompleted(object state) {
            if ((this.addInvestigationCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.addInvestigationCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddInvestigationAsync(UninstalInvestigation model) {
            this.AddInvestigationAsync(model, null);
        }
        
        public void AddInvestigationAsync(UninstalInvestigation model, object userState) {
            if ((this.onBeginAddInvestigationDelegate == null)) {
                this.onBeginAddInvestigationDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginAddInvestigation);
            }
            if ((this.onEndAddInvestigationDelegate == null)) {
                this.onEndAddInvestigationDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndAddInvestigation);
            }
            if ((this.onAddInvestigationCompletedDelegate == null)) {
                this.onAddInvestigationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddInvestigationCompleted);
            }
            base.InvokeAsync(this.onBeginAddInvestigationDelegate, new object[] {
                        model}, this.onEndAddInvestigationDelegate, this.onAddInvestigationCompletedDelegate, userState);
        }
        
        public bool HaveUploadRight(long SeAccountId) {
            return base.Channel.HaveUploadRight(SeAccountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHaveUploadRight(long SeAccountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHaveUploadRight(SeAccountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndHaveUploadRight(System.IAsyncResult result) {
            return base.Channel.EndHaveUploadRight(result);
        }
        
        private System.IAsyncResult OnBeginHaveUploadRight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long SeAccountId = ((long)(inValues[0]));
            return this.BeginHaveUploadRight(SeAccountId, callback, asyncState);
        }
        
        private object[] OnEndHaveUploadRight(System.IAsyncResult result) {
            bool retVal = this.EndHaveUploadRight(result);
            return new object[] {
                    retVal};
        }
        
        private void OnHaveUploadRightCompleted(object state) {
            if ((this.haveUploadRightCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.haveUploadRightCompletedHandlers(this, new HaveUploadRightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HaveUploadRightAsync(long SeAccountId) {
            this.HaveUploadRightAsync(SeAccountId, null);
        }
    }
}
