namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>, Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT {
        
        public void CheckHasAgreementAsync(System.Guid userID, System.Collections.Generic.List<long> accountIDList, object userState) {
            if ((this.onBeginCheckHasAgreementDelegate == null)) {
                this.onBeginCheckHasAgreementDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginCheckHasAgreement);
            }
            if ((this.onEndCheckHasAgreementDelegate == null)) {
                this.onEndCheckHasAgreementDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndCheckHasAgreement);
            }
            if ((this.onCheckHasAgreementCompletedDelegate == null)) {
                this.onCheckHasAgreementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckHasAgreementCompleted);
            }
            base.InvokeAsync(this.onBeginCheckHasAgreementDelegate, new object[] {
                        userID,
                        accountIDList}, this.onEndCheckHasAgreementDelegate, this.onCheckHasAgreementCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> CheckUserBalance(out int result, System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, byte flag) {
            return base.Channel.CheckUserBalance(out result, list, flag);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckUserBalance(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, byte flag, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckUserBalance(list, flag, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> EndCheckUserBalance(out int result1, System.IAsyncResult result) {
            return base.Channel.EndCheckUserBalance(out result1, result);
        }
        
        private System.IAsyncResult OnBeginCheckUserBalance(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list = ((System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission>)(inValues[0]));
            byte flag = ((byte)(inValues[1]));
            return this.BeginCheckUserBalance(list, flag, callback, asyncState);
        }
        
        private object[] OnEndCheckUserBalance(System.IAsyncResult result) {
            int result1 = this.GetDefaultValueForInitialization<int>();
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> retVal = this.EndCheckUserBalance(out result1, result);
            return new object[] {
                    result1,
                    retVal};
        }
        
        private void OnCheckUserBalanceCompleted(object state) {
            if ((this.CheckUserBalanceCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckUserBalanceCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CheckUserBalanceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckUserBalanceAsync(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, byte flag) {
            this.CheckUserBalanceAsync(list, flag, null);
        }
        
        public void CheckUserBalanceAsync(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, byte flag, object userState) {
            if ((this.onBeginCheckUserBalanceDelegate == null)) {
                this.onBeginCheckUserBalanceDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginCheckUserBalance);
            }
            if ((this.onEndCheckUserBalanceDelegate == null)) {
                this.onEndCheckUserBalanceDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndCheckUserBalance);
            }
            if ((this.onCheckUserBalanceCompletedDelegate == null)) {
                this.onCheckUserBalanceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckUserBalanceCompleted);
            }
            base.InvokeAsync(this.onBeginCheckUserBalanceDelegate, new object[] {
                        list,
                        flag}, this.onEndCheckUserBalanceDelegate, this.onCheckUserBalanceCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> GetUserBalanceAndMaxCount(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list) {
            return base.Channel.GetUserBalanceAndMaxCount(list);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserBalanceAndMaxCount(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserBalanceAndMaxCount(list, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> EndGetUserBalanceAndMaxCount(System.IAsyncResult result) {
            return base.Channel.EndGetUserBalanceAndMaxCount(result);
        }
        
        private System.IAsyncResult OnBeginGetUserBalanceAndMaxCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list = ((System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission>)(inValues[0]));
            return this.BeginGetUserBalanceAndMaxCount(list, callback, asyncState);
        }
        
        private object[] OnEndGetUserBalanceAndMaxCount(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> retVal = this.EndGetUserBalanceAndMaxCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserBalanceAndMaxCountCompleted(object state) {
            if ((this.GetUserBalanceAndMaxCountCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserBalanceAndMaxCountCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.GetUserBalanceAndMaxCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserBalanceAndMaxCountAsync(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list) {
            this.GetUserBalanceAndMaxCountAsync(list, null);
        }
        
        public void GetUserBalanceAndMaxCountAsync(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, object userState) {
            if ((this.onBeginGetUserBalanceAndMaxCountDelegate == null)) {
                this.onBeginGetUserBalanceAndMaxCountDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginGetUserBalanceAndMaxCount);
            }
            if ((this.onEndGetUserBalanceAndMaxCountDelegate == null)) {
                this.onEndGetUserBalanceAndMaxCountDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndGetUserBalanceAndMaxCount);
            }
            if ((this.onGetUserBalanceAndMaxCountCompletedDelegate == null)) {
                this.onGetUserBalanceAndMaxCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserBalanceAndMaxCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserBalanceAndMaxCountDelegate, new object[] {
                        list}, this.onEndGetUserBalanceAndMaxCountDelegate, this.onGetUserBalanceAndMaxCountCompletedDelegate, userState);
        }
        
        public bool CheckAccountFee(System.Collections.Generic.List<System.Guid> ClientID) {
            return base.Channel.CheckAccountFee(ClientID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckAccountFee(System.Collections.Generic.List<System.Guid> ClientID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckAccountFee(ClientID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckAccountFee(System.IAsyncResult result) {
            return base.Channel.EndCheckAccountFee(result);
        }
        
        private System.IAsyncResult OnBeginCheckAccountFee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<System.Guid> ClientID = ((System.Collections.Generic.List<System.Guid>)(inValues[0]));
            return this.BeginCheckAccountFee(ClientID, callback, asyncState);
        }
        
        private object[] OnEndCheckAccountFee(System.IAsyncResult result) {
            bool retVal = this.EndCheckAccountFee(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckAccountFeeCompleted(object state) {
            if ((this.CheckAccountFeeCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckAccountFeeCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CheckAccountFeeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckAccountFeeAsync(System.Collections.Generic.List<System.Guid> ClientID) {
            this.CheckAccountFeeAsync(ClientID, null);
        }
        
        public void CheckAccountFeeAsync(System.Collections.Generic.List<System.Guid> ClientID, object userState) {
            if ((this.onBeginCheckAccountFeeDelegate == null)) {
                this.onBeginCheckAccountFeeDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginCheckAccountFee);
            }
            if ((this.onEndCheckAccountFeeDelegate == null)) {
                this.onEndCheckAccountFeeDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndCheckAccountFee);
            }
            if ((this.onCheckAccountFeeCompletedDelegate == null)) {
                this.onCheckAccountFeeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckAccountFeeCompleted);
            }
            base.InvokeAsync(this.onBeginCheckAccountFeeDelegate, new object[] {
                        ClientID}, this.onEndCheckAccountFeeDelegate, this.onCheckAccountFeeCompletedDelegate, userState);
        }
        
        public System.Nullable<bool> CheckAccountFeeOrNot(System.Collections.Generic.List<System.Guid> ClientID) {
            return base.Channel.CheckAccountFeeOrNot(ClientID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckAccountFeeOrNot(System.Collections.Generic.List<System.Guid> ClientID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckAccountFeeOrNot(ClientID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<bool> EndCheckAccountFeeOrNot(System.IAsyncResult result) {
            return base.Channel.EndCheckAccountFeeOrNot(result);
        }
        
        private System.IAsyncResult OnBeginCheckAccountFeeOrNot(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<System.Guid> ClientID = ((System.Collections.Generic.List<System.Guid>)(inValues[0]));
            return this.BeginCheckAccountFeeOrNot(ClientID, callback, asyncState);
        }
        
        private object[] OnEndCheckAccountFeeOrNot(System.IAsyncResult result) {
            System.Nullable<bool> retVal = this.EndCheckAccountFeeOrNot(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckAccountFeeOrNotCompleted(object state) {
            if ((this.CheckAccountFeeOrNotCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckAccountFeeOrNotCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CheckAccountFeeOrNotCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckAccountFeeOrNotAsync(System.Collections.Generic.List<System.Guid> ClientID) {
            this.CheckAccountFeeOrNotAsync(ClientID, null);
        }
        
        public void CheckAccountFeeOrNotAsync(System.Collections.Generic.List<System.Guid> ClientID, object userState) {
            if ((this.onBeginCheckAccountFeeOrNotDelegate == null)) {
                this.onBeginCheckAccountFeeOrNotDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginCheckAccountFeeOrNot);
            }
            if ((this.onEndCheckAccountFeeOrNotDelegate == null)) {
                this.onEndCheckAccountFeeOrNotDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndCheckAccountFeeOrNot);
            }
            if ((this.onCheckAccountFeeOrNotCompletedDelegate == null)) {
                this.onCheckAccountFeeOrNotCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckAccountFeeOrNotCompleted);
            }
            base.InvokeAsync(this.onBeginCheckAccountFeeOrNotDelegate, new object[] {
                        ClientID}, this.onEndCheckAccountFeeOrNotDelegate, this.onCheckAccountFeeOrNotCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<long, bool> CheckAccountTry(System.Collections.Generic.List<long> accountids) {
            return base.Channel.CheckAccountTry(accountids);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckAccountTry(System.Collections.Generic.List<long> accountids, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckAccountTry(accountids, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<long, bool> EndCheckAccountTry(System.IAsyncResult result) {
            return base.Channel.EndCheckAccountTry(result);
        }
        
        private System.IAsyncResult OnBeginCheckAccountTry(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> accountids = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginCheckAccountTry(accountids, callback, asyncState);
        }
        
        private object[] OnEndCheckAccountTry(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<long, bool> retVal = this.EndCheckAccountTry(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckAccountTryCompleted(object state) {
            if ((this.CheckAccountTryCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckAccountTryCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CheckAccountTryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckAccountTryAsync(System.Collections.Generic.List<long> accountids) {
            this.CheckAccountTryAsync(accountids, null);
        }
        
        public void CheckAccountTryAsync(System.Collections.Generic.List<long> accountids, object userState) {
            if ((this.onBeginCheckAccountTryDelegate == null)) {
                this.onBeginCheckAccountTryDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginCheckAccountTry);
            }
            if ((this.onEndCheckAccountTryDelegate == null)) {
                this.onEndCheckAccountTryDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndCheckAccountTry);
            }
            if ((this.onCheckAccountTryCompletedDelegate == null)) {
                this.onCheckAccountTryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckAccountTryCompleted);
            }
            base.InvokeAsync(this.onBeginCheckAccountTryDelegate, new object[] {
                        accountids}, this.onEndCheckAccountTryDelegate, this.onCheckAccountTryCompletedDelegate, userState);
        }
        
        public int GetMonitorIPDataCount(System.DateTime startDate, System.DateTime endDate, long seAccountID) {
            return base.Channel.GetMonitorIPDataCount(startDate, endDate, seAccountID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMonitorIPDataCount(System.DateTime startDate, System.DateTime endDate, long seAccountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMonitorIPDataCount(startDate, endDate, seAccountID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetMonitorIPDataCount(System.IAsyncResult result) {
            return base.Channel.EndGetMonitorIPDataCount(result);
        }
        
        private System.IAsyncResult OnBeginGetMonitorIPDataCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            long seAccountID = ((long)(inValues[2]));
            return this.BeginGetMonitorIPDataCount(startDate, endDate, seAccountID, callback, asyncState);
        }
        
        private object[] OnEndGetMonitorIPDataCount(System.IAsyncResult result) {
            int retVal = this.EndGetMonitorIPDataCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMonitorIPDataCountCompleted(object state) {
            if ((this.GetMonitorIPDataCountCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMonitorIPDataCountCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.GetMonitorIPDataCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMonitorIPDataCountAsync(System.DateTime startDate, System.DateTime endDate, long seAccountID) {
            this.GetMonitorIPDataCountAsync(startDate, endDate, seAccountID, null);
        }
        
        public void GetMonitorIPDataCountAsync(System.DateTime startDate, System.DateTime endDate, long seAccountID, object userState) {
            if ((this.onBeginGetMonitorIPDataCountDelegate == null)) {
                this.onBeginGetMonitorIPDataCountDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginGetMonitorIPDataCount);
            }
            if ((this.onEndGetMonitorIPDataCountDelegate == null)) {
                this.onEndGetMonitorIPDataCountDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndGetMonitorIPDataCount);
            }
            if ((this.onGetMonitorIPDataCountCompletedDelegate == null)) {
                this.onGetMonitorIPDataCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMonitorIPDataCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetMonitorIPDataCountDelegate, new object[] {
                        startDate,
                        endDate,
                        seAccountID}, this.onEndGetMonitorIPDataCountDelegate, this.onGetMonitorIPDataCountCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.VisitIPSet> GetMonitorIPData(System.DateTime startDate, System.DateTime endDate, long SEAccountID, int pageIndex, int pageSize) {
            return base.Channel.GetMonitorIPData(startDate, endDate, SEAccountID, pageIndex, pageSize);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMonitorIPData(System.DateTime startDate, System.DateTime endDate, long SEAccountID, int pageIndex, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMonitorIPData(startDate, endDate, SEAccountID, pageIndex, pageSize, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.VisitIPSet> EndGetMonitorIPData(System.IAsyncResult result) {
            return base.Channel.EndGetMonitorIPData(result);
        }
        
        private System.IAsyncResult OnBeginGetMonitorIPData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            long SEAccountID = ((long)(inValues[2]));
            int pageIndex = ((int)(inValues[3]));
            int pageSize = ((int)(inValues[4]));
            return this.BeginGetMonitorIPData(startDate, endDate, SEAccountID, pageIndex, pageSize, callback, asyncState);
        }
        
        private object[] OnEndGetMonitorIPData(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.VisitIPSet> retVal = this.EndGetMonitorIPData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMonitorIPDataCompleted(object state) {
            if ((this.GetMonitorIPDataCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMonitorIPDataCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.GetMonitorIPDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMonitorIPDataAsync(System.DateTime startDate, System.DateTime endDate, long SEAccountID, int pageIndex, int pageSize) {
            this.GetMonitorIPDataAsync(startDate, endDate, SEAccountID, pageIndex, pageSize, null);
        }
        
        public void GetMonitorIPDataAsync(System.DateTime startDate, System.DateTime endDate, long SEAccountID, int pageIndex, int pageSize, object userState) {
            if ((this.onBeginGetMonitorIPDataDelegate == null)) {
                this.onBeginGetMonitorIPDataDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginGetMonitorIPData);
            }
            if ((this.onEndGetMonitorIPDataDelegate == null)) {
                this.onEndGetMonitorIPDataDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndGetMonitorIPData);
            }
            if ((this.onGetMonitorIPDataCompletedDelegate == null)) {
                this.onGetMonitorIPDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMonitorIPDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetMonitorIPDataDelegate, new object[] {
                        startDate,
                        endDate,
                        SEAccountID,
                        pageIndex,
                        pageSize}, this.onEndGetMonitorIPDataDelegate, this.onGetMonitorIPDataCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP> GetRetentionIPData(long SEAccountID, int pageIndex, int pageSize) {
            return base.Channel.GetRetentionIPData(SEAccountID, pageIndex, pageSize);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRetentionIPData(long SEAccountID, int pageIndex, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRetentionIPData(SEAccountID, pageIndex, pageSize, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP> EndGetRetentionIPData(System.IAsyncResult result) {
            return base.Channel.EndGetRetentionIPData(result);
        }
        
        private System.IAsyncResult OnBeginGetRetentionIPData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long SEAccountID = ((long)(inValues[0]));
            int pageIndex = ((int)(inValues[1]));
            int pageSize = ((int)(inValues[2]));
            return this.BeginGetRetentionIPData(SEAccountID, pageIndex, pageSize, callback, asyncState);
        }
        
        private object[] OnEndGetRetentionIPData(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP> retVal = this.EndGetRetentionIPData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRetentionIPDataCompleted(object state) {
            if ((this.GetRetentionIPDataCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRetentionIPDataCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.GetRetentionIPDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRetentionIPDataAsync(long SEAccountID, int pageIndex, int pageSize) {
            this.GetRetentionIPDataAsync(SEAccountID, pageIndex, pageSize, null);
        }
        
        public void GetRetentionIPDataAsync(long SEAccountID, int pageIndex, int pageSize, object userState) {
            if ((this.onBeginGetRetentionIPDataDelegate == null)) {
                this.onBeginGetRetentionIPDataDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginGetRetentionIPData);
            }
            if ((this.onEndGetRetentionIPDataDelegate == null)) {
                this.onEndGetRetentionIPDataDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndGetRetentionIPData);
            }
            if ((this.onGetRetentionIPDataCompletedDelegate == null)) {
                this.onGetRetentionIPDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRetentionIPDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetRetentionIPDataDelegate, new object[] {
                        SEAccountID,
                        pageIndex,
                        pageSize}, this.onEndGetRetentionIPDataDelegate, this.onGetRetentionIPDataCompletedDelegate, userState);
        }
        
        public int GetRetentionIPDataCount(long seAccountID) {
            return base.Channel.GetRetentionIPDataCount(seAccountID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRetentionIPDataCount(long seAccountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRetentionIPDataCount(seAccountID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetRetentionIPDataCount(System.IAsyncResult result) {
            return base.Channel.EndGetRetentionIPDataCount(result);
        }
        
        private System.IAsyncResult OnBeginGetRetentionIPDataCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long seAccountID = ((long)(inValues[0]));
            return this.BeginGetRetentionIPDataCount(seAccountID, callback, asyncState);
        }
        
        private object[] OnEndGetRetentionIPDataCount(System.IAsyncResult result) {
            int retVal = this.EndGetRetentionIPDataCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRetentionIPDataCountCompleted(object state) {
            if ((this.GetRetentionIPDataCountCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRetentionIPDataCountCompleted(this, new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.GetRetentionIPDataCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRetentionIPDataCountAsync(long seAccountID) {
            this.GetRetentionIPDataCountAsync(seAccountID, null);
        }
        
        public void GetRetentionIPDataCountAsync(long seAccountID, object userState) {
            if ((this.onBeginGetRetentionIPDataCountDelegate == null)) {
                this.onBeginGetRetentionIPDataCountDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.BeginOperationDelegate(this.OnBeginGetRetentionIPDataCount);
            }
            if ((this.onEndGetRetentionIPDataCountDelegate == null)) {
                this.onEndGetRetentionIPDataCountDelegate = new System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.EndOperationDelegate(this.OnEndGetRetentionIPDataCount);
            }
            if ((this.onGetRetentionIPDataCountCompletedDelegate == null)) {
                this.onGetRetentionIPDataCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRetentionIPDataCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetRetentionIPDataCountDelegate, new object[] {
                        seAccountID}, this.onEndGetRetentionIPDataCountDelegate, this.onGetRetentionIPDataCountCompletedDelegate, userState);
        }
        
        public string GetMonitorCode(long SEAccountID) {
            return base.Channel.GetMonitorCode(SEAccountID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMonitorCode(long SEAccountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMonitorCode(SEAccountID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetMonitorCode(System.IAsyncResult result) {
            return base.Channel.EndGetMonitorCode(result);
        }
        
        private System.IAsyncResult OnBeginGetMonitorCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long SEAccountID = ((long)(inValues[0]));
            return this.BeginGetMonitorCode(SEAccountID, callback, asyncState);
        }
    }
}
