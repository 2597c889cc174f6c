/*
 * Each remote operation here can be called three ways, and all of them reach the same channel. The
 * plain method blocks on base.Channel. The Begin/End pair hands out the channel's IAsyncResult
 * calls. The ...Async overloads give ClientBase.InvokeAsync an argument array and three cached
 * delegates: OnBegin... unpacks the array into a Begin call, OnEnd... wraps the End result in a
 * one-element object[], and On...Completed raises the public event. Warning 1591, about public
 * members without XML comments, is switched off here and restored after the namespace closes.
 */
#pragma warning disable 1591

namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        /// <summary>
        /// ClientBase runs this through the SendOrPostCallback given to InvokeAsync, so it runs on
        /// the synchronization context that was current when the call started. If no handler is
        /// attached when the call completes, the result, and any error with it, is dropped without
        /// a trace.
        /// </summary>
        private void OnGetKPISumCountClientCompleted(object state) {
            if ((this.GetKPISumCountClientCompleted != null)) {
                // The state object is the completion record that ClientBase builds after the End
                // delegate has run or failed. Casting to any other type would throw here.
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                // The raw object[] results go across as they are, together with the error, the
                // cancelled flag and the caller's userState. A failed call is therefore reported
                // through Error, not thrown to the code that started it.
                this.GetKPISumCountClientCompleted(this, new GetKPISumCountClientCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetKPISumCountClientAsync(System.Nullable<long> accountId, System.Guid UserID, string searchKeyWord) {
            // The short overload passes a null userState, so handlers can't tell apart two calls
            // started this way at once.
            this.GetKPISumCountClientAsync(accountId, UserID, searchKeyWord, null);
        }
        
        /// <remarks/>
        public void GetKPISumCountClientAsync(System.Nullable<long> accountId, System.Guid UserID, string searchKeyWord, object userState) {
            // The three delegates are built on first use and then reused for every later call on
            // this client instance. Building them lazily saves allocating a delegate per call; the
            // null checks only decide whether they already exist.
            if ((this.onBeginGetKPISumCountClientDelegate == null)) {
                this.onBeginGetKPISumCountClientDelegate = new BeginOperationDelegate(this.OnBeginGetKPISumCountClient);
            }
            if ((this.onEndGetKPISumCountClientDelegate == null)) {
                this.onEndGetKPISumCountClientDelegate = new EndOperationDelegate(this.OnEndGetKPISumCountClient);
            }
            if ((this.onGetKPISumCountClientCompletedDelegate == null)) {
                this.onGetKPISumCountClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPISumCountClientCompleted);
            }
            // The array order (accountId, UserID, searchKeyWord) is the contract with
            // OnBeginGetKPISumCountClient, which reads the values back by position.
            base.InvokeAsync(this.onBeginGetKPISumCountClientDelegate, new object[] {
                        accountId,
                        UserID,
                        searchKeyWord}, this.onEndGetKPISumCountClientDelegate, this.onGetKPISumCountClientCompletedDelegate, userState);
        }

        /// <remarks/>
        public int GetWarnLenghtByKpi(System.Nullable<long> accountId, KPI kpiQuery, string searchKeyWord) {
            // This blocks the calling thread until the service replies. Faults or transport
            // failures come back as exceptions, not as a return value.
            return base.Channel.GetWarnLenghtByKpi(accountId, kpiQuery, searchKeyWord);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWarnLenghtByKpi(System.Nullable<long> accountId, KPI kpiQuery, string searchKeyWord, System.AsyncCallback callback, object asyncState) {
            // This passes straight to the channel's asynchronous Begin. The callback and
            // asyncState are returned unchanged on the IAsyncResult.
            return base.Channel.BeginGetWarnLenghtByKpi(accountId, kpiQuery, searchKeyWord, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetWarnLenghtByKpi(System.IAsyncResult result) {
            // It must receive the IAsyncResult from the matching BeginGetWarnLenghtByKpi. If the
            // call hasn't finished yet it waits, and any service fault is rethrown here.
            return base.Channel.EndGetWarnLenghtByKpi(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this with the array built in GetWarnLenghtByKpiAsync; index 0 is
        /// accountId, 1 is kpiQuery and 2 is searchKeyWord.
        /// </summary>
        private System.IAsyncResult OnBeginGetWarnLenghtByKpi(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing to Nullable<long> accepts a null element, so a null accountId survives the
            // trip through object[] as null.
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            KPI kpiQuery = ((KPI)(inValues[1]));
            string searchKeyWord = ((string)(inValues[2]));
            // The callback and asyncState come from ClientBase, not from the user. Through them,
            // completion goes back into InvokeAsync, which calls OnEndGetWarnLenghtByKpi.
            return this.BeginGetWarnLenghtByKpi(accountId, kpiQuery, searchKeyWord, callback, asyncState);
        }
        
        private object[] OnEndGetWarnLenghtByKpi(System.IAsyncResult result) {
            // If End throws, this method never returns an array; ClientBase then reports the
            // exception through the completion record's Error.
            int retVal = this.EndGetWarnLenghtByKpi(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same shape as the other completion relays; only the event and its argument type differ.
        /// </summary>
        private void OnGetWarnLenghtByKpiCompleted(object state) {
            if ((this.GetWarnLenghtByKpiCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWarnLenghtByKpiCompleted(this, new GetWarnLenghtByKpiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetWarnLenghtByKpiAsync(System.Nullable<long> accountId, KPI kpiQuery, string searchKeyWord) {
            // This delegates to the four-argument overload with a null userState.
            this.GetWarnLenghtByKpiAsync(accountId, kpiQuery, searchKeyWord, null);
        }
        
        /// <remarks/>
        public void GetWarnLenghtByKpiAsync(System.Nullable<long> accountId, KPI kpiQuery, string searchKeyWord, object userState) {
            // These fields belong to this operation alone. Pointing one at another operation's
            // OnBegin or OnEnd would send the wrong argument array to the wrong cast sequence.
            if ((this.onBeginGetWarnLenghtByKpiDelegate == null)) {
                this.onBeginGetWarnLenghtByKpiDelegate = new BeginOperationDelegate(this.OnBeginGetWarnLenghtByKpi);
            }
            if ((this.onEndGetWarnLenghtByKpiDelegate == null)) {
                this.onEndGetWarnLenghtByKpiDelegate = new EndOperationDelegate(this.OnEndGetWarnLenghtByKpi);
            }
            if ((this.onGetWarnLenghtByKpiCompletedDelegate == null)) {
                this.onGetWarnLenghtByKpiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWarnLenghtByKpiCompleted);
            }
            // The element order here has to match the index reads in OnBeginGetWarnLenghtByKpi.
            base.InvokeAsync(this.onBeginGetWarnLenghtByKpiDelegate, new object[] {
                        accountId,
                        kpiQuery,
                        searchKeyWord}, this.onEndGetWarnLenghtByKpiDelegate, this.onGetWarnLenghtByKpiCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<KPIWarningDataClient> GetPageSizeWarnDataByKPI(KPI kpiQuery, int pageCount, int selectPageSize, System.Nullable<long> accountID, string searchKeyWord) {
            // pageCount and selectPageSize go to the service exactly as given. This client checks
            // neither, so zero or negative values reach the service unchanged.
            return base.Channel.GetPageSizeWarnDataByKPI(kpiQuery, pageCount, selectPageSize, accountID, searchKeyWord);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPageSizeWarnDataByKPI(KPI kpiQuery, int pageCount, int selectPageSize, System.Nullable<long> accountID, string searchKeyWord, System.AsyncCallback callback, object asyncState) {
            // This passes straight through to the channel. The five operation arguments keep the
            // same order as in the synchronous call.
            return base.Channel.BeginGetPageSizeWarnDataByKPI(kpiQuery, pageCount, selectPageSize, accountID, searchKeyWord, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPIWarningDataClient> EndGetPageSizeWarnDataByKPI(System.IAsyncResult result) {
            // It returns whatever list the channel deserialized from the reply. This method adds
            // no null check of its own.
            return base.Channel.EndGetPageSizeWarnDataByKPI(result);
        }
        
        /// <summary>
        /// The two int positions are the risky spot. If GetPageSizeWarnDataByKPIAsync swapped
        /// pageCount and selectPageSize in its array, for example giving 20 and 1 where 1 and 20
        /// were meant, both casts would still succeed and the service would get the values swapped,
        /// with no exception.
        /// </summary>
        private System.IAsyncResult OnBeginGetPageSizeWarnDataByKPI(object[] inValues, System.AsyncCallback callback, object asyncState) {
            KPI kpiQuery = ((KPI)(inValues[0]));
            // Unboxing needs the exact boxed type. The int parameter puts a boxed int here, so
            // this cast works; a boxed long would throw InvalidCastException.
            int pageCount = ((int)(inValues[1]));
            int selectPageSize = ((int)(inValues[2]));
            // accountID is the fourth element here, while most other operations in this file put
            // the account id first; the OnBegin reads must follow each operation's own order.
            System.Nullable<long> accountID = ((System.Nullable<long>)(inValues[3]));
            string searchKeyWord = ((string)(inValues[4]));
            return this.BeginGetPageSizeWarnDataByKPI(kpiQuery, pageCount, selectPageSize, accountID, searchKeyWord, callback, asyncState);
        }
        
        private object[] OnEndGetPageSizeWarnDataByKPI(System.IAsyncResult result) {
            // The whole deserialized list is put into the one-element results array for the
            // completion event.
            System.Collections.Generic.List<KPIWarningDataClient> retVal = this.EndGetPageSizeWarnDataByKPI(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This raises GetPageSizeWarnDataByKPICompleted if any handler is attached, or does
        /// nothing.
        /// </summary>
        private void OnGetPageSizeWarnDataByKPICompleted(object state) {
            if ((this.GetPageSizeWarnDataByKPICompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPageSizeWarnDataByKPICompleted(this, new GetPageSizeWarnDataByKPICompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetPageSizeWarnDataByKPIAsync(KPI kpiQuery, int pageCount, int selectPageSize, System.Nullable<long> accountID, string searchKeyWord) {
            // This forwards with userState null.
            this.GetPageSizeWarnDataByKPIAsync(kpiQuery, pageCount, selectPageSize, accountID, searchKeyWord, null);
        }
        
        /// <remarks/>
        public void GetPageSizeWarnDataByKPIAsync(KPI kpiQuery, int pageCount, int selectPageSize, System.Nullable<long> accountID, string searchKeyWord, object userState) {
            // Same lazy caching as the other operations: created once, then reused.
            if ((this.onBeginGetPageSizeWarnDataByKPIDelegate == null)) {
                this.onBeginGetPageSizeWarnDataByKPIDelegate = new BeginOperationDelegate(this.OnBeginGetPageSizeWarnDataByKPI);
            }
            if ((this.onEndGetPageSizeWarnDataByKPIDelegate == null)) {
                this.onEndGetPageSizeWarnDataByKPIDelegate = new EndOperationDelegate(this.OnEndGetPageSizeWarnDataByKPI);
            }
            if ((this.onGetPageSizeWarnDataByKPICompletedDelegate == null)) {
                this.onGetPageSizeWarnDataByKPICompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageSizeWarnDataByKPICompleted);
            }
            // These five values are boxed into the array in parameter order and unpacked by the
            // matching indexes 0 to 4 in OnBeginGetPageSizeWarnDataByKPI.
            base.InvokeAsync(this.onBeginGetPageSizeWarnDataByKPIDelegate, new object[] {
                        kpiQuery,
                        pageCount,
                        selectPageSize,
                        accountID,
                        searchKeyWord}, this.onEndGetPageSizeWarnDataByKPIDelegate, this.onGetPageSizeWarnDataByKPICompletedDelegate, userState);
        }
        
        /// <remarks/>
        public int GetKPISumCountByKpi(System.Nullable<long> accountId, System.Collections.Generic.List<KPI> kpiQuery, string searchKeyWord) {
            // The KPI list is handed to the channel as it stands; this wrapper doesn't copy or
            // check it, so a null or empty list goes through unchanged.
            return base.Channel.GetKPISumCountByKpi(accountId, kpiQuery, searchKeyWord);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPISumCountByKpi(System.Nullable<long> accountId, System.Collections.Generic.List<KPI> kpiQuery, string searchKeyWord, System.AsyncCallback callback, object asyncState) {
            // This is a pass-through of the channel's Begin for the list-based count.
            return base.Channel.BeginGetKPISumCountByKpi(accountId, kpiQuery, searchKeyWord, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetKPISumCountByKpi(System.IAsyncResult result) {
            // This pairs with BeginGetKPISumCountByKpi and returns the service's int once the
            // reply has arrived.
            return base.Channel.EndGetKPISumCountByKpi(result);
        }
        
        /// <summary>
        /// Index 1 holds a List&lt;KPI&gt; here, not the single KPI that GetWarnLenghtByKpi uses at
        /// the same position.
        /// </summary>
        private System.IAsyncResult OnBeginGetKPISumCountByKpi(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            // A reference cast: the same list instance the caller passed to
            // GetKPISumCountByKpiAsync comes out of the array.
            System.Collections.Generic.List<KPI> kpiQuery = ((System.Collections.Generic.List<KPI>)(inValues[1]));
            string searchKeyWord = ((string)(inValues[2]));
            return this.BeginGetKPISumCountByKpi(accountId, kpiQuery, searchKeyWord, callback, asyncState);
        }
        
        private object[] OnEndGetKPISumCountByKpi(System.IAsyncResult result) {
            // The int is boxed into the results array for the event arguments.
            int retVal = this.EndGetKPISumCountByKpi(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This is the completion relay for the KPI-list count operation.
        /// </summary>
        private void OnGetKPISumCountByKpiCompleted(object state) {
            if ((this.GetKPISumCountByKpiCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetKPISumCountByKpiCompleted(this, new GetKPISumCountByKpiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetKPISumCountByKpiAsync(System.Nullable<long> accountId, System.Collections.Generic.List<KPI> kpiQuery, string searchKeyWord) {
            // The short form uses a null userState.
            this.GetKPISumCountByKpiAsync(accountId, kpiQuery, searchKeyWord, null);
        }
        
        /// <remarks/>
        public void GetKPISumCountByKpiAsync(System.Nullable<long> accountId, System.Collections.Generic.List<KPI> kpiQuery, string searchKeyWord, object userState) {
            // The delegates are built on the first asynchronous count-by-list call and reused
            // after that.
            if ((this.onBeginGetKPISumCountByKpiDelegate == null)) {
                this.onBeginGetKPISumCountByKpiDelegate = new BeginOperationDelegate(this.OnBeginGetKPISumCountByKpi);
            }
            if ((this.onEndGetKPISumCountByKpiDelegate == null)) {
                this.onEndGetKPISumCountByKpiDelegate = new EndOperationDelegate(this.OnEndGetKPISumCountByKpi);
            }
            if ((this.onGetKPISumCountByKpiCompletedDelegate == null)) {
                this.onGetKPISumCountByKpiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPISumCountByKpiCompleted);
            }
            // The array order accountId, kpiQuery, searchKeyWord matches the reads in
            // OnBeginGetKPISumCountByKpi.
            base.InvokeAsync(this.onBeginGetKPISumCountByKpiDelegate, new object[] {
                        accountId,
                        kpiQuery,
                        searchKeyWord}, this.onEndGetKPISumCountByKpiDelegate, this.onGetKPISumCountByKpiCompletedDelegate, userState);
        }

        /// <remarks/>
        public int AddAndGetExchangeFormForActivity(string userId) {
            // The user id travels as a string here, while most other operations in this file take
            // a Guid, so callers must format it themselves.
            return base.Channel.AddAndGetExchangeFormForActivity(userId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAndGetExchangeFormForActivity(string userId, System.AsyncCallback callback, object asyncState) {
            // This is a pass-through of the channel's Begin with the string user id.
            return base.Channel.BeginAddAndGetExchangeFormForActivity(userId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAddAndGetExchangeFormForActivity(System.IAsyncResult result) {
            // This returns the int reply once the service has answered, or rethrows its fault.
            return base.Channel.EndAddAndGetExchangeFormForActivity(result);
        }
        
        private System.IAsyncResult OnBeginAddAndGetExchangeFormForActivity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The one-element array holds only the string userId; a null string unboxes as null
            // without error.
            string userId = ((string)(inValues[0]));
            return this.BeginAddAndGetExchangeFormForActivity(userId, callback, asyncState);
        }
        
        private object[] OnEndAddAndGetExchangeFormForActivity(System.IAsyncResult result) {
            // The int reply is wrapped into a one-element array for the completion record.
            int retVal = this.EndAddAndGetExchangeFormForActivity(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This raises AddAndGetExchangeFormForActivityCompleted with the boxed int, or does
        /// nothing if no handler is attached.
        /// </summary>
        private void OnAddAndGetExchangeFormForActivityCompleted(object state) {
            if ((this.AddAndGetExchangeFormForActivityCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAndGetExchangeFormForActivityCompleted(this, new AddAndGetExchangeFormForActivityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddAndGetExchangeFormForActivityAsync(string userId) {
            // This forwards with userState null.
            this.AddAndGetExchangeFormForActivityAsync(userId, null);
        }
        
        /// <remarks/>
        public void AddAndGetExchangeFormForActivityAsync(string userId, object userState) {
            // The three delegates are created once per client and shared by every later call of
            // this operation.
            if ((this.onBeginAddAndGetExchangeFormForActivityDelegate == null)) {
                this.onBeginAddAndGetExchangeFormForActivityDelegate = new BeginOperationDelegate(this.OnBeginAddAndGetExchangeFormForActivity);
            }
            if ((this.onEndAddAndGetExchangeFormForActivityDelegate == null)) {
                this.onEndAddAndGetExchangeFormForActivityDelegate = new EndOperationDelegate(this.OnEndAddAndGetExchangeFormForActivity);
            }
            if ((this.onAddAndGetExchangeFormForActivityCompletedDelegate == null)) {
                this.onAddAndGetExchangeFormForActivityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAndGetExchangeFormForActivityCompleted);
            }
            // This hands off to ClientBase. It returns at once, and the result arrives later
            // through the completion event.
            base.InvokeAsync(this.onBeginAddAndGetExchangeFormForActivityDelegate, new object[] {
                        userId}, this.onEndAddAndGetExchangeFormForActivityDelegate, this.onAddAndGetExchangeFormForActivityCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public int CheckUserPayAccountHasAmpleBalance(System.Guid userId, System.Collections.Generic.Dictionary<long, int> accountKeyForCount, byte flag) {
            // The dictionary and flag reach the service as given; this client doesn't inspect the
            // counts in accountKeyForCount or limit the flag's range.
            return base.Channel.CheckUserPayAccountHasAmpleBalance(userId, accountKeyForCount, flag);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckUserPayAccountHasAmpleBalance(System.Guid userId, System.Collections.Generic.Dictionary<long, int> accountKeyForCount, byte flag, System.AsyncCallback callback, object asyncState) {
            // This passes the dictionary and flag straight to the channel's Begin.
            return base.Channel.BeginCheckUserPayAccountHasAmpleBalance(userId, accountKeyForCount, flag, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCheckUserPayAccountHasAmpleBalance(System.IAsyncResult result) {
            // This returns the int the service computed, rethrowing any fault once the call has
            // completed.
            return base.Channel.EndCheckUserPayAccountHasAmpleBalance(result);
        }
        
        private System.IAsyncResult OnBeginCheckUserPayAccountHasAmpleBalance(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing a Guid from a null element would throw. That can't happen here, because
            // GuidAsync always boxes a non-nullable Guid into slot 0.
            System.Guid userId = ((System.Guid)(inValues[0]));
            System.Collections.Generic.Dictionary<long, int> accountKeyForCount = ((System.Collections.Generic.Dictionary<long, int>)(inValues[1]));
            // The byte parameter is boxed as a byte, so this exact-type unbox works; boxing the
            // flag as an int instead would throw InvalidCastException here.
            byte flag = ((byte)(inValues[2]));
            return this.BeginCheckUserPayAccountHasAmpleBalance(userId, accountKeyForCount, flag, callback, asyncState);
        }
        
        private object[] OnEndCheckUserPayAccountHasAmpleBalance(System.IAsyncResult result) {
            // The int result goes into position 0 of the results array.
            int retVal = this.EndCheckUserPayAccountHasAmpleBalance(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This is the completion relay for the balance check.
        /// </summary>
        private void OnCheckUserPayAccountHasAmpleBalanceCompleted(object state) {
            if ((this.CheckUserPayAccountHasAmpleBalanceCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckUserPayAccountHasAmpleBalanceCompleted(this, new CheckUserPayAccountHasAmpleBalanceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CheckUserPayAccountHasAmpleBalanceAsync(System.Guid userId, System.Collections.Generic.Dictionary<long, int> accountKeyForCount, byte flag) {
            // This forwards with userState null.
            this.CheckUserPayAccountHasAmpleBalanceAsync(userId, accountKeyForCount, flag, null);
        }
        
        /// <remarks/>
        public void CheckUserPayAccountHasAmpleBalanceAsync(System.Guid userId, System.Collections.Generic.Dictionary<long, int> accountKeyForCount, byte flag, object userState) {
            // Lazily created and then cached, like the other operations, so repeated checks don't
            // allocate new delegates.
            if ((this.onBeginCheckUserPayAccountHasAmpleBalanceDelegate == null)) {
                this.onBeginCheckUserPayAccountHasAmpleBalanceDelegate = new BeginOperationDelegate(this.OnBeginCheckUserPayAccountHasAmpleBalance);
            }
            if ((this.onEndCheckUserPayAccountHasAmpleBalanceDelegate == null)) {
                this.onEndCheckUserPayAccountHasAmpleBalanceDelegate = new EndOperationDelegate(this.OnEndCheckUserPayAccountHasAmpleBalance);
            }
            if ((this.onCheckUserPayAccountHasAmpleBalanceCompletedDelegate == null)) {
                this.onCheckUserPayAccountHasAmpleBalanceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckUserPayAccountHasAmpleBalanceCompleted);
            }
            // The order userId, accountKeyForCount, flag matches indexes 0, 1 and 2 in
            // OnBeginCheckUserPayAccountHasAmpleBalance.
            base.InvokeAsync(this.onBeginCheckUserPayAccountHasAmpleBalanceDelegate, new object[] {
                        userId,
                        accountKeyForCount,
                        flag}, this.onEndCheckUserPayAccountHasAmpleBalanceDelegate, this.onCheckUserPayAccountHasAmpleBalanceCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public double GetUserPayAccountBalance(System.Guid userId) {
            // This is a blocking call that returns the service's double as it stands; this client
            // does no rounding.
            return base.Channel.GetUserPayAccountBalance(userId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserPayAccountBalance(System.Guid userId, System.AsyncCallback callback, object asyncState) {
            // This is a pass-through of the channel's Begin for the balance query.
            return base.Channel.BeginGetUserPayAccountBalance(userId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double EndGetUserPayAccountBalance(System.IAsyncResult result) {
            // This returns the double reply, blocking if the operation hasn't finished yet.
            return base.Channel.EndGetUserPayAccountBalance(result);
        }
        
        private System.IAsyncResult OnBeginGetUserPayAccountBalance(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The single slot holds the boxed Guid from GetUserPayAccountBalanceAsync.
            System.Guid userId = ((System.Guid)(inValues[0]));
            return this.BeginGetUserPayAccountBalance(userId, callback, asyncState);
        }
        
        private object[] OnEndGetUserPayAccountBalance(System.IAsyncResult result) {
            // The double is boxed into a one-element results array.
            double retVal = this.EndGetUserPayAccountBalance(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This raises GetUserPayAccountBalanceCompleted if any handler is attached.
        /// </summary>
        private void OnGetUserPayAccountBalanceCompleted(object state) {
            if ((this.GetUserPayAccountBalanceCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserPayAccountBalanceCompleted(this, new GetUserPayAccountBalanceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetUserPayAccountBalanceAsync(System.Guid userId) {
            // This forwards with userState null.
            this.GetUserPayAccountBalanceAsync(userId, null);
        }
        
        /// <remarks/>
        public void GetUserPayAccountBalanceAsync(System.Guid userId, object userState) {
            // The delegates are built once per client instance on the first asynchronous balance
            // request.
            if ((this.onBeginGetUserPayAccountBalanceDelegate == null)) {
                this.onBeginGetUserPayAccountBalanceDelegate = new BeginOperationDelegate(this.OnBeginGetUserPayAccountBalance);
            }
            if ((this.onEndGetUserPayAccountBalanceDelegate == null)) {
                this.onEndGetUserPayAccountBalanceDelegate = new EndOperationDelegate(this.OnEndGetUserPayAccountBalance);
            }
            if ((this.onGetUserPayAccountBalanceCompletedDelegate == null)) {
                this.onGetUserPayAccountBalanceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserPayAccountBalanceCompleted);
            }
            // userId alone makes up the argument array, read back at index 0.
            base.InvokeAsync(this.onBeginGetUserPayAccountBalanceDelegate, new object[] {
                        userId}, this.onEndGetUserPayAccountBalanceDelegate, this.onGetUserPayAccountBalanceCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool UploadUserSettingFile(byte[] postArray, System.Guid userId) {
            // The whole byte array goes to the service in a single call; this method neither
            // splits it nor checks its size.
            return base.Channel.UploadUserSettingFile(postArray, userId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadUserSettingFile(byte[] postArray, System.Guid userId, System.AsyncCallback callback, object asyncState) {
            // This passes the array and user id straight to the channel's Begin.
            return base.Channel.BeginUploadUserSettingFile(postArray, userId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUploadUserSettingFile(System.IAsyncResult result) {
            // This returns the bool reply, rethrowing any service fault.
            return base.Channel.EndUploadUserSettingFile(result);
        }
        
        private System.IAsyncResult OnBeginUploadUserSettingFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A reference cast: the array that comes out is the same instance the caller passed
            // in, so changes the caller makes to it before this runs are seen here.
            byte[] postArray = ((byte[])(inValues[0]));
            // The Guid follows the array at index 1, the reverse of the order used by the other
            // user-keyed operations in this file.
            System.Guid userId = ((System.Guid)(inValues[1]));
            return this.BeginUploadUserSettingFile(postArray, userId, callback, asyncState);
        }
        
        private object[] OnEndUploadUserSettingFile(System.IAsyncResult result) {
            // The bool is boxed into the results array for the event.
            bool retVal = this.EndUploadUserSettingFile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This is the completion relay for the upload.
        /// </summary>
        private void OnUploadUserSettingFileCompleted(object state) {
            if ((this.UploadUserSettingFileCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadUserSettingFileCompleted(this, new UploadUserSettingFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UploadUserSettingFileAsync(byte[] postArray, System.Guid userId) {
            // This forwards with userState null.
            this.UploadUserSettingFileAsync(postArray, userId, null);
        }
        
        /// <remarks/>
        public void UploadUserSettingFileAsync(byte[] postArray, System.Guid userId, object userState) {
            // The delegates are created on the first asynchronous upload and reused afterwards.
            if ((this.onBeginUploadUserSettingFileDelegate == null)) {
                this.onBeginUploadUserSettingFileDelegate = new BeginOperationDelegate(this.OnBeginUploadUserSettingFile);
            }
            if ((this.onEndUploadUserSettingFileDelegate == null)) {
                this.onEndUploadUserSettingFileDelegate = new EndOperationDelegate(this.OnEndUploadUserSettingFile);
            }
            if ((this.onUploadUserSettingFileCompletedDelegate == null)) {
                this.onUploadUserSettingFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadUserSettingFileCompleted);
            }
            // The array order postArray then userId must stay matched with
            // OnBeginUploadUserSettingFile.
            base.InvokeAsync(this.onBeginUploadUserSettingFileDelegate, new object[] {
                        postArray,
                        userId}, this.onEndUploadUserSettingFileDelegate, this.onUploadUserSettingFileCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool InsertAgreementLog(System.Guid semUserId) {
            // This blocks until the service returns its bool for the given user.
            return base.Channel.InsertAgreementLog(semUserId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInsertAgreementLog(System.Guid semUserId, System.AsyncCallback callback, object asyncState) {
            // This is a pass-through of the channel's Begin with the user id.
            return base.Channel.BeginInsertAgreementLog(semUserId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndInsertAgreementLog(System.IAsyncResult result) {
            // This returns the bool reply once the call has completed.
            return base.Channel.EndInsertAgreementLog(result);
        }
        
        private System.IAsyncResult OnBeginInsertAgreementLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The Guid is read from slot 0 of the array built in InsertAgreementLogAsync.
            System.Guid semUserId = ((System.Guid)(inValues[0]));
            return this.BeginInsertAgreementLog(semUserId, callback, asyncState);
        }
        
        private object[] OnEndInsertAgreementLog(System.IAsyncResult result) {
            // The bool is boxed into a one-element results array.
            bool retVal = this.EndInsertAgreementLog(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This raises InsertAgreementLogCompleted when a handler is attached; otherwise the
        /// outcome is dropped.
        /// </summary>
        private void OnInsertAgreementLogCompleted(object state) {
            if ((this.InsertAgreementLogCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertAgreementLogCompleted(this, new InsertAgreementLogCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void InsertAgreementLogAsync(System.Guid semUserId) {
            // This forwards with userState null.
            this.InsertAgreementLogAsync(semUserId, null);
        }
        
        /// <remarks/>
        public void InsertAgreementLogAsync(System.Guid semUserId, object userState) {
            // Delegate caching as elsewhere: one allocation per client instance for each of the
            // three callbacks.
            if ((this.onBeginInsertAgreementLogDelegate == null)) {
                this.onBeginInsertAgreementLogDelegate = new BeginOperationDelegate(this.OnBeginInsertAgreementLog);
            }
            if ((this.onEndInsertAgreementLogDelegate == null)) {
                this.onEndInsertAgreementLogDelegate = new EndOperationDelegate(this.OnEndInsertAgreementLog);
            }
            if ((this.onInsertAgreementLogCompletedDelegate == null)) {
                this.onInsertAgreementLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertAgreementLogCompleted);
            }
            // The single-element array holds semUserId for OnBeginInsertAgreementLog.
            base.InvokeAsync(this.onBeginInsertAgreementLogDelegate, new object[] {
                        semUserId}, this.onEndInsertAgreementLogDelegate, this.onInsertAgreementLogCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool CheckHasAgreement(System.Guid userID, System.Collections.Generic.List<long> accountIDList) {
            // The account id list goes to the service as given; this method neither checks nor
            // copies it.
            return base.Channel.CheckHasAgreement(userID, accountIDList);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckHasAgreement(System.Guid userID, System.Collections.Generic.List<long> accountIDList, System.AsyncCallback callback, object asyncState) {
            // This passes the Guid and the list straight to the channel's Begin.
            return base.Channel.BeginCheckHasAgreement(userID, accountIDList, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckHasAgreement(System.IAsyncResult result) {
            // This returns the bool reply, blocking until the operation completes.
            return base.Channel.EndCheckHasAgreement(result);
        }
        
        /// <summary>
        /// OnBeginCheckHasAgreement reads index 0 as the Guid and index 1 as the List&lt;long&gt;;
        /// the array that CheckHasAgreementAsync builds must follow that order.
        /// </summary>
        private System.IAsyncResult OnBeginCheckHasAgreement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            // A reference cast, so the caller's own list instance reaches the channel.
            System.Collections.Generic.List<long> accountIDList = ((System.Collections.Generic.List<long>)(inValues[1]));
            return this.BeginCheckHasAgreement(userID, accountIDList, callback, asyncState);
        }
        
        private object[] OnEndCheckHasAgreement(System.IAsyncResult result) {
            // The bool result is wrapped into a one-element array for the completion record.
            bool retVal = this.EndCheckHasAgreement(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This raises CheckHasAgreementCompleted with the forwarded results, error, cancelled flag
        /// and userState.
        /// </summary>
        private void OnCheckHasAgreementCompleted(object state) {
            if ((this.CheckHasAgreementCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckHasAgreementCompleted(this, new CheckHasAgreementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CheckHasAgreementAsync(System.Guid userID, System.Collections.Generic.List<long> accountIDList) {
            // This forwards to the three-argument overload with a null userState, so concurrent
            // checks started this way can't be told apart in the handler.
            this.CheckHasAgreementAsync(userID, accountIDList, null);
        }
    }
}

#pragma warning restore 1591
