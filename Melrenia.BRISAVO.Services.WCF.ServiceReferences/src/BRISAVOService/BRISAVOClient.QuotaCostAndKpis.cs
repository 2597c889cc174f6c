/*
 * Exposes remote operations for account quota and API status, cookie registration, cost reports by
 * date range, and lists of KPIs, keywords and ad groups, in three calling styles built on WCF
 * ClientBase. Synchronous methods forward straight to base.Channel, and Begin/End pairs forward
 * the asynchronous pattern to the same channel. The event-based Async methods pack their arguments
 * into an object array and pass it, with three cached delegates, to ClientBase.InvokeAsync.
 * InvokeAsync calls OnBeginX to unpack and start the call, then OnEndX to finish it and pack the
 * results, then posts OnXCompleted to raise the typed completion event. The array positions
 * written by each Async method must match the indexes read back in its OnBeginX.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        /// <summary>
        /// Event-based entry for the quota update. seAccountId goes into the argument array at
        /// index 0 and maxQuota at index 1, and OnBeginSetAccountMaxQuota reads them back by those
        /// indexes. The outcome arrives through OnSetAccountMaxQuotaCompleted, not as a return
        /// value.
        /// </summary>
        public void SetAccountMaxQuotaAsync(long seAccountId, int maxQuota, object userState) {
            // Each delegate field stays null until the first asynchronous call of this operation
            // on this client. It is then kept and reused, so later calls do not allocate three new
            // wrappers each time.
            if ((this.onBeginSetAccountMaxQuotaDelegate == null)) {
                this.onBeginSetAccountMaxQuotaDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginSetAccountMaxQuota);
            }
            if ((this.onEndSetAccountMaxQuotaDelegate == null)) {
                this.onEndSetAccountMaxQuotaDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndSetAccountMaxQuota);
            }
            if ((this.onSetAccountMaxQuotaCompletedDelegate == null)) {
                this.onSetAccountMaxQuotaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAccountMaxQuotaCompleted);
            }
            // InvokeAsync hands this array to the begin delegate and gives the resulting
            // IAsyncResult to the end delegate when the channel finishes. It then posts the
            // completion callback carrying userState, which handlers see as e.UserState and can
            // use to tell overlapping calls apart.
            base.InvokeAsync(this.onBeginSetAccountMaxQuotaDelegate, new object[] {
                        seAccountId,
                        maxQuota}, this.onEndSetAccountMaxQuotaDelegate, this.onSetAccountMaxQuotaCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns two values from one request: the bool result, and balance
        /// through the out parameter. The channel writes both before this method returns.
        /// </summary>
        public bool GetAccountApiActive(out double balance, System.Guid userId) {
            return base.Channel.GetAccountApiActive(out balance, userId);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountApiActive(System.Guid userId, System.AsyncCallback callback, object asyncState) {
            // Starts the operation without blocking, and callback runs when the reply arrives. The
            // values are only available by passing the returned IAsyncResult to
            // EndGetAccountApiActive.
            return base.Channel.BeginGetAccountApiActive(userId, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGetAccountApiActive(out double balance, System.IAsyncResult result) {
            // Completes a call started by BeginGetAccountApiActive. The balance comes out here
            // rather than at Begin because out values belong to the reply.
            return base.Channel.EndGetAccountApiActive(out balance, result);
        }

        /// <summary>
        /// InvokeAsync calls this through onBeginGetAccountApiActiveDelegate. The single input was
        /// boxed at index 0 by GetAccountApiActiveAsync, so the unboxing cast must name Guid
        /// exactly.
        /// </summary>
        private System.IAsyncResult OnBeginGetAccountApiActive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid @userId = ((System.Guid)(inValues[0]));
            return this.BeginGetAccountApiActive(@userId, callback, asyncState);
        }

        private object[] OnEndGetAccountApiActive(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(double), which is 0.0, so the local
            // holds a value before the out argument overwrites it.
            double @balance = this.GetDefaultValueForInitialization<double>();
            bool result0 = this.EndGetAccountApiActive(out @balance, result);
            // The out value comes first and the return value second: a reply of balance 12.5 and
            // true becomes {12.5, true}. This array reaches OnGetAccountApiActiveCompleted as
            // e.Results, so its order must stay matched with the event args built from it.
            return new object[] {
                    @balance,
                    result0};
        }

        /// <summary>
        /// Runs as the completion callback posted by InvokeAsync. Here state is the
        /// InvokeAsyncCompletedEventArgs it built, holding the array from OnEndGetAccountApiActive,
        /// any error from the call, the cancel flag and the caller's userState.
        /// </summary>
        private void OnGetAccountApiActiveCompleted(object state) {
            // With no subscriber, nothing is raised and the reply and any error are dropped.
            // Callers of the Async methods therefore need a handler attached before the call can
            // complete.
            if ((this.GetAccountApiActiveCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                // The generic args are rewrapped in the operation-specific type so handlers get
                // typed results. Results, error, cancel flag and userState pass through unchanged.
                this.GetAccountApiActiveCompleted(this, new GetAccountApiActiveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetAccountApiActiveAsync(System.Guid userId) {
            // This short overload passes a null userState, so handlers see e.UserState as null and
            // cannot use it to tell concurrent calls apart.
            this.GetAccountApiActiveAsync(userId, null);
        }

        /// <summary>
        /// Only userId travels in the argument array, at index 0, which is the index
        /// OnBeginGetAccountApiActive reads.
        /// </summary>
        public void GetAccountApiActiveAsync(System.Guid userId, object userState) {
            if ((this.onBeginGetAccountApiActiveDelegate == null)) {
                this.onBeginGetAccountApiActiveDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetAccountApiActive);
            }
            if ((this.onEndGetAccountApiActiveDelegate == null)) {
                this.onEndGetAccountApiActiveDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetAccountApiActive);
            }
            if ((this.onGetAccountApiActiveCompletedDelegate == null)) {
                this.onGetAccountApiActiveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountApiActiveCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountApiActiveDelegate, new object[] {
                        userId}, this.onEndGetAccountApiActiveDelegate, this.onGetAccountApiActiveCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking batch lookup: one request carries the whole seAccountIds list, and the reply
        /// comes back as a dictionary from long keys to int values.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, int> GetQuota(System.Collections.Generic.List<long> seAccountIds) {
            return base.Channel.GetQuota(seAccountIds);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQuota(System.Collections.Generic.List<long> seAccountIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQuota(seAccountIds, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<long, int> EndGetQuota(System.IAsyncResult result) {
            return base.Channel.EndGetQuota(result);
        }

        private System.IAsyncResult OnBeginGetQuota(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The list travels as a single reference at index 0 rather than element by element, so
            // this cast recovers the same List<long> object that GetQuotaAsync packed.
            System.Collections.Generic.List<long> @seAccountIds = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginGetQuota(@seAccountIds, callback, asyncState);
        }

        private object[] OnEndGetQuota(System.IAsyncResult result) {
            // Operations with a single return value wrap it as the only element, index 0, of the
            // results array that the completion event args receive.
            System.Collections.Generic.Dictionary<long, int> retVal = this.EndGetQuota(result);
            return new object[] {
                    retVal};
        }

        private void OnGetQuotaCompleted(object state) {
            // Raises GetQuotaCompleted only when a handler is attached; otherwise the dictionary
            // returned by the call is discarded.
            if ((this.GetQuotaCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQuotaCompleted(this, new GetQuotaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetQuotaAsync(System.Collections.Generic.List<long> seAccountIds) {
            // Passes a null userState on to the overload below, which does the delegate setup.
            this.GetQuotaAsync(seAccountIds, null);
        }

        /// <summary>
        /// The same three-delegate setup as the other Async methods, with the id list as the only
        /// array element.
        /// </summary>
        public void GetQuotaAsync(System.Collections.Generic.List<long> seAccountIds, object userState) {
            if ((this.onBeginGetQuotaDelegate == null)) {
                this.onBeginGetQuotaDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetQuota);
            }
            if ((this.onEndGetQuotaDelegate == null)) {
                this.onEndGetQuotaDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetQuota);
            }
            if ((this.onGetQuotaCompletedDelegate == null)) {
                this.onGetQuotaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQuotaCompleted);
            }
            base.InvokeAsync(this.onBeginGetQuotaDelegate, new object[] {
                        seAccountIds}, this.onEndGetQuotaDelegate, this.onGetQuotaCompletedDelegate, userState);
        }

        /// <summary>
        /// The channel method returns void, so no value comes back. The four arguments are sent in
        /// the order shown: id, account name, cookie, flag.
        /// </summary>
        public void AddNewCookie(long seAccountId, string AccountName, string cookie, int flag) {
            base.Channel.AddNewCookie(seAccountId, AccountName, cookie, flag);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddNewCookie(long seAccountId, string AccountName, string cookie, int flag, System.AsyncCallback callback, object asyncState) {
            // Begin form of AddNewCookie. Its IAsyncResult must go to EndAddNewCookie even though
            // there is no value to collect.
            return base.Channel.BeginAddNewCookie(seAccountId, AccountName, cookie, flag, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddNewCookie(System.IAsyncResult result) {
            base.Channel.EndAddNewCookie(result);
        }

        /// <summary>
        /// These casts mirror the packing order in AddNewCookieAsync: index 0 is a long, indexes 1
        /// and 2 are strings, index 3 is an int. Unboxing needs the exact type, so if flag were
        /// packed at index 0, the (long) cast would throw InvalidCastException rather than convert
        /// the int.
        /// </summary>
        private System.IAsyncResult OnBeginAddNewCookie(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long @seAccountId = ((long)(inValues[0]));
            string @AccountName = ((string)(inValues[1]));
            string @cookie = ((string)(inValues[2]));
            int @flag = ((int)(inValues[3]));
            return this.BeginAddNewCookie(@seAccountId, @AccountName, @cookie, @flag, callback, asyncState);
        }

        /// <summary>
        /// The end call yields nothing, so the results array is null. A fault thrown by
        /// EndAddNewCookie is still caught by InvokeAsync and reported to handlers as e.Error.
        /// </summary>
        private object[] OnEndAddNewCookie(System.IAsyncResult result) {
            this.EndAddNewCookie(result);
            return null;
        }

        /// <summary>
        /// Raises the base AsyncCompletedEventArgs because there are no results to expose, so
        /// handlers can inspect only Error, Cancelled and UserState.
        /// </summary>
        private void OnAddNewCookieCompleted(object state) {
            // addNewCookieCompletedHandlers is a delegate field used as the subscriber list. This
            // null test is what keeps a call with no handlers from throwing
            // NullReferenceException.
            if ((this.addNewCookieCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.addNewCookieCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }


        public void AddNewCookieAsync(long seAccountId, string AccountName, string cookie, int flag) {
            // Passes a null userState on to the five-argument overload.
            this.AddNewCookieAsync(seAccountId, AccountName, cookie, flag, null);
        }

        /// <summary>
        /// The argument array built below must keep its current order, because OnBeginAddNewCookie
        /// unboxes by position.
        /// </summary>
        public void AddNewCookieAsync(long seAccountId, string AccountName, string cookie, int flag, object userState) {
            if ((this.onBeginAddNewCookieDelegate == null)) {
                this.onBeginAddNewCookieDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginAddNewCookie);
            }
            if ((this.onEndAddNewCookieDelegate == null)) {
                this.onEndAddNewCookieDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndAddNewCookie);
            }
            if ((this.onAddNewCookieCompletedDelegate == null)) {
                this.onAddNewCookieCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewCookieCompleted);
            }
            base.InvokeAsync(this.onBeginAddNewCookieDelegate, new object[] {
                        seAccountId,
                        AccountName,
                        cookie,
                        flag}, this.onEndAddNewCookieDelegate, this.onAddNewCookieCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking cost query for the range beginTime to endTime, with the user given as a string.
        /// The DateTime values are passed on unchanged, with no conversion here.
        /// </summary>
        public System.Collections.Generic.List<SemCostModel> GetSemCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID) {
            return base.Channel.GetSemCostByDateRange(beginTime, endTime, UserID);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSemCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSemCostByDateRange(beginTime, endTime, UserID, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SemCostModel> EndGetSemCostByDateRange(System.IAsyncResult result) {
            return base.Channel.EndGetSemCostByDateRange(result);
        }

        private System.IAsyncResult OnBeginGetSemCostByDateRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // DateTime is a value type, so both dates were boxed by GetSemCostByDateRangeAsync and
            // are unboxed here at indexes 0 and 1. Swapping those positions in only one of the two
            // methods would still compile and run, but the service would get the range reversed.
            System.DateTime @beginTime = ((System.DateTime)(inValues[0]));
            System.DateTime @endTime = ((System.DateTime)(inValues[1]));
            string @UserID = ((string)(inValues[2]));
            return this.BeginGetSemCostByDateRange(@beginTime, @endTime, @UserID, callback, asyncState);
        }

        private object[] OnEndGetSemCostByDateRange(System.IAsyncResult result) {
            // The returned list becomes element 0 of the results array that
            // GetSemCostByDateRangeCompletedEventArgs receives.
            System.Collections.Generic.List<SemCostModel> retVal = this.EndGetSemCostByDateRange(result);
            return new object[] {
                    retVal};
        }

        private void OnGetSemCostByDateRangeCompleted(object state) {
            // The handlers live in the getSemCostByDateRangeCompletedHandlers field. With none
            // attached, the cost list is dropped here.
            if ((this.getSemCostByDateRangeCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getSemCostByDateRangeCompletedHandlers(this, new GetSemCostByDateRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetSemCostByDateRangeAsync(System.DateTime beginTime, System.DateTime endTime, string UserID) {
            // Passes a null userState on to the four-argument overload.
            this.GetSemCostByDateRangeAsync(beginTime, endTime, UserID, null);
        }

        public void GetSemCostByDateRangeAsync(System.DateTime beginTime, System.DateTime endTime, string UserID, object userState) {
            if ((this.onBeginGetSemCostByDateRangeDelegate == null)) {
                this.onBeginGetSemCostByDateRangeDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetSemCostByDateRange);
            }
            if ((this.onEndGetSemCostByDateRangeDelegate == null)) {
                this.onEndGetSemCostByDateRangeDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetSemCostByDateRange);
            }
            if ((this.onGetSemCostByDateRangeCompletedDelegate == null)) {
                this.onGetSemCostByDateRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSemCostByDateRangeCompleted);
            }
            // Begin time, end time and user id are packed at indexes 0, 1 and 2 for
            // OnBeginGetSemCostByDateRange.
            base.InvokeAsync(this.onBeginGetSemCostByDateRangeDelegate, new object[] {
                        beginTime,
                        endTime,
                        UserID}, this.onEndGetSemCostByDateRangeDelegate, this.onGetSemCostByDateRangeCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes the same three arguments in the same order as GetSemCostByDateRange but returns
        /// SemCostKeywordModel rows. The two operations keep separate delegate fields and handler
        /// lists.
        /// </summary>
        public System.Collections.Generic.List<SemCostKeywordModel> GetSemKeywordCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID) {
            return base.Channel.GetSemKeywordCostByDateRange(beginTime, endTime, UserID);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSemKeywordCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSemKeywordCostByDateRange(beginTime, endTime, UserID, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SemCostKeywordModel> EndGetSemKeywordCostByDateRange(System.IAsyncResult result) {
            return base.Channel.EndGetSemKeywordCostByDateRange(result);
        }

        private System.IAsyncResult OnBeginGetSemKeywordCostByDateRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // These indexes must match GetSemKeywordCostByDateRangeAsync. They are independent of
            // the cost variant, even though both currently use the same order.
            System.DateTime @beginTime = ((System.DateTime)(inValues[0]));
            System.DateTime @endTime = ((System.DateTime)(inValues[1]));
            string @UserID = ((string)(inValues[2]));
            return this.BeginGetSemKeywordCostByDateRange(@beginTime, @endTime, @UserID, callback, asyncState);
        }

        private object[] OnEndGetSemKeywordCostByDateRange(System.IAsyncResult result) {
            // The keyword cost list is the only element of the results array.
            System.Collections.Generic.List<SemCostKeywordModel> retVal = this.EndGetSemKeywordCostByDateRange(result);
            return new object[] {
                    retVal};
        }

        private void OnGetSemKeywordCostByDateRangeCompleted(object state) {
            // Completion is raised only to handlers stored in
            // getSemKeywordCostByDateRangeCompletedHandlers.
            if ((this.getSemKeywordCostByDateRangeCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getSemKeywordCostByDateRangeCompletedHandlers(this, new GetSemKeywordCostByDateRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetSemKeywordCostByDateRangeAsync(System.DateTime beginTime, System.DateTime endTime, string UserID) {
            // Passes a null userState on to the four-argument overload.
            this.GetSemKeywordCostByDateRangeAsync(beginTime, endTime, UserID, null);
        }

        public void GetSemKeywordCostByDateRangeAsync(System.DateTime beginTime, System.DateTime endTime, string UserID, object userState) {
            if ((this.onBeginGetSemKeywordCostByDateRangeDelegate == null)) {
                this.onBeginGetSemKeywordCostByDateRangeDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetSemKeywordCostByDateRange);
            }
            if ((this.onEndGetSemKeywordCostByDateRangeDelegate == null)) {
                this.onEndGetSemKeywordCostByDateRangeDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetSemKeywordCostByDateRange);
            }
            if ((this.onGetSemKeywordCostByDateRangeCompletedDelegate == null)) {
                this.onGetSemKeywordCostByDateRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSemKeywordCostByDateRangeCompleted);
            }
            base.InvokeAsync(this.onBeginGetSemKeywordCostByDateRangeDelegate, new object[] {
                        beginTime,
                        endTime,
                        UserID}, this.onEndGetSemKeywordCostByDateRangeDelegate, this.onGetSemKeywordCostByDateRangeCompletedDelegate, userState);
        }

        /// <summary>
        /// Parameterless read: the request carries no arguments, and the reply is a list of
        /// KPIBases.
        /// </summary>
        public System.Collections.Generic.List<KPIBases> GetKPIBases() {
            return base.Channel.GetKPIBases();
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPIBases(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPIBases(callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPIBases> EndGetKPIBases(System.IAsyncResult result) {
            return base.Channel.EndGetKPIBases(result);
        }

        /// <summary>
        /// inValues is ignored because GetKPIBasesAsync passes null as the argument array, so
        /// indexing it here would throw NullReferenceException.
        /// </summary>
        private System.IAsyncResult OnBeginGetKPIBases(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetKPIBases(callback, asyncState);
        }

        private object[] OnEndGetKPIBases(System.IAsyncResult result) {
            // The list is wrapped as element 0 so GetKPIBasesCompletedEventArgs can read it.
            System.Collections.Generic.List<KPIBases> retVal = this.EndGetKPIBases(result);
            return new object[] {
                    retVal};
        }

        private void OnGetKPIBasesCompleted(object state) {
            // With no handler attached, the KPIBases list is dropped after the call completes.
            if ((this.getKPIBasesCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKPIBasesCompletedHandlers(this, new GetKPIBasesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetKPIBasesAsync() {
            this.GetKPIBasesAsync(null);
        }

        public void GetKPIBasesAsync(object userState) {
            if ((this.onBeginGetKPIBasesDelegate == null)) {
                this.onBeginGetKPIBasesDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKPIBases);
            }
            if ((this.onEndGetKPIBasesDelegate == null)) {
                this.onEndGetKPIBasesDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKPIBases);
            }
            if ((this.onGetKPIBasesCompletedDelegate == null)) {
                this.onGetKPIBasesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPIBasesCompleted);
            }
            // The argument array is null because the operation has no inputs, and
            // OnBeginGetKPIBases never reads it.
            base.InvokeAsync(this.onBeginGetKPIBasesDelegate, null, this.onEndGetKPIBasesDelegate, this.onGetKPIBasesCompletedDelegate, userState);
        }

        /// <summary>
        /// Another parameterless list read, here returning Keyword items in the same three calling
        /// styles.
        /// </summary>
        public System.Collections.Generic.List<Keyword> GetKeywords() {
            return base.Channel.GetKeywords();
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKeywords(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKeywords(callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Keyword> EndGetKeywords(System.IAsyncResult result) {
            return base.Channel.EndGetKeywords(result);
        }

        private System.IAsyncResult OnBeginGetKeywords(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Ignores inValues for the same reason as the other parameterless operations: the
            // Async method sends null.
            return this.BeginGetKeywords(callback, asyncState);
        }

        private object[] OnEndGetKeywords(System.IAsyncResult result) {
            System.Collections.Generic.List<Keyword> retVal = this.EndGetKeywords(result);
            return new object[] {
                    retVal};
        }

        private void OnGetKeywordsCompleted(object state) {
            // The keywords list reaches handlers only through getKeywordsCompletedHandlers; with
            // none attached it is dropped.
            if ((this.getKeywordsCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKeywordsCompletedHandlers(this, new GetKeywordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetKeywordsAsync() {
            this.GetKeywordsAsync(null);
        }

        public void GetKeywordsAsync(object userState) {
            if ((this.onBeginGetKeywordsDelegate == null)) {
                this.onBeginGetKeywordsDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKeywords);
            }
            if ((this.onEndGetKeywordsDelegate == null)) {
                this.onEndGetKeywordsDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKeywords);
            }
            if ((this.onGetKeywordsCompletedDelegate == null)) {
                this.onGetKeywordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKeywordsCompleted);
            }
            // Null argument array, matching the parameterless begin adapter.
            base.InvokeAsync(this.onBeginGetKeywordsDelegate, null, this.onEndGetKeywordsDelegate, this.onGetKeywordsCompletedDelegate, userState);
        }

        /// <summary>
        /// Parameterless read returning AdGroup items.
        /// </summary>
        public System.Collections.Generic.List<AdGroup> GetAdGroups() {
            return base.Channel.GetAdGroups();
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAdGroups(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAdGroups(callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<AdGroup> EndGetAdGroups(System.IAsyncResult result) {
            return base.Channel.EndGetAdGroups(result);
        }

        private System.IAsyncResult OnBeginGetAdGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is null here, because GetAdGroupsAsync passes null as the argument array.
            return this.BeginGetAdGroups(callback, asyncState);
        }

        private object[] OnEndGetAdGroups(System.IAsyncResult result) {
            System.Collections.Generic.List<AdGroup> retVal = this.EndGetAdGroups(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAdGroupsCompleted(object state) {
            // Typed completion for the ad-group list, raised only when a handler is attached.
            if ((this.getAdGroupsCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getAdGroupsCompletedHandlers(this, new GetAdGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetAdGroupsAsync() {
            this.GetAdGroupsAsync(null);
        }

        public void GetAdGroupsAsync(object userState) {
            if ((this.onBeginGetAdGroupsDelegate == null)) {
                this.onBeginGetAdGroupsDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetAdGroups);
            }
            if ((this.onEndGetAdGroupsDelegate == null)) {
                this.onEndGetAdGroupsDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetAdGroups);
            }
            if ((this.onGetAdGroupsCompletedDelegate == null)) {
                this.onGetAdGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAdGroupsCompleted);
            }
            // No inputs, so the argument array is null.
            base.InvokeAsync(this.onBeginGetAdGroupsDelegate, null, this.onEndGetAdGroupsDelegate, this.onGetAdGroupsCompletedDelegate, userState);
        }

        /// <summary>
        /// Parameterless read returning KPI items, with its own delegate fields and handler list
        /// separate from GetKPIBases.
        /// </summary>
        public System.Collections.Generic.List<KPI> GetKPIs() {
            return base.Channel.GetKPIs();
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPIs(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPIs(callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPI> EndGetKPIs(System.IAsyncResult result) {
            return base.Channel.EndGetKPIs(result);
        }

        private System.IAsyncResult OnBeginGetKPIs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is null here, because GetKPIsAsync passes null as the argument array.
            return this.BeginGetKPIs(callback, asyncState);
        }

        private object[] OnEndGetKPIs(System.IAsyncResult result) {
            System.Collections.Generic.List<KPI> retVal = this.EndGetKPIs(result);
            return new object[] {
                    retVal};
        }

        private void OnGetKPIsCompleted(object state) {
            // Typed completion for the KPI list, raised only when a handler is attached.
            if ((this.getKPIsCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKPIsCompletedHandlers(this, new GetKPIsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetKPIsAsync() {
            this.GetKPIsAsync(null);
        }

        public void GetKPIsAsync(object userState) {
            if ((this.onBeginGetKPIsDelegate == null)) {
                this.onBeginGetKPIsDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKPIs);
            }
            if ((this.onEndGetKPIsDelegate == null)) {
                this.onEndGetKPIsDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKPIs);
            }
            if ((this.onGetKPIsCompletedDelegate == null)) {
                this.onGetKPIsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPIsCompleted);
            }
            // No inputs, so the argument array is null.
            base.InvokeAsync(this.onBeginGetKPIsDelegate, null, this.onEndGetKPIsDelegate, this.onGetKPIsCompletedDelegate, userState);
        }

        /// <summary>
        /// Per-user query keyed by a Guid, unlike the cost queries, which take the user as a
        /// string. It returns V_KPIKeyword items.
        /// </summary>
        public System.Collections.Generic.List<V_KPIKeyword> GetWarningKeyword(System.Guid userID) {
            return base.Channel.GetWarningKeyword(userID);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWarningKeyword(System.Guid userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWarningKeyword(userID, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<V_KPIKeyword> EndGetWarningKeyword(System.IAsyncResult result) {
            return base.Channel.EndGetWarningKeyword(result);
        }

        private System.IAsyncResult OnBeginGetWarningKeyword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // userID was boxed at index 0 by GetWarningKeywordAsync, so the cast must name Guid
            // exactly.
            System.Guid @userID = ((System.Guid)(inValues[0]));
            return this.BeginGetWarningKeyword(@userID, callback, asyncState);
        }

        private object[] OnEndGetWarningKeyword(System.IAsyncResult result) {
            System.Collections.Generic.List<V_KPIKeyword> retVal = this.EndGetWarningKeyword(result);
            return new object[] {
                    retVal};
        }

        private void OnGetWarningKeywordCompleted(object state) {
            // With no handler in getWarningKeywordCompletedHandlers, the warning keyword list is
            // dropped.
            if ((this.getWarningKeywordCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getWarningKeywordCompletedHandlers(this, new GetWarningKeywordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetWarningKeywordAsync(System.Guid userID) {
            this.GetWarningKeywordAsync(userID, null);
        }

        public void GetWarningKeywordAsync(System.Guid userID, object userState) {
            if ((this.onBeginGetWarningKeywordDelegate == null)) {
                this.onBeginGetWarningKeywordDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetWarningKeyword);
            }
            if ((this.onEndGetWarningKeywordDelegate == null)) {
                this.onEndGetWarningKeywordDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetWarningKeyword);
            }
            if ((this.onGetWarningKeywordCompletedDelegate == null)) {
                this.onGetWarningKeywordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWarningKeywordCompleted);
            }
            // The Guid travels alone in the array, at the index OnBeginGetWarningKeyword reads.
            base.InvokeAsync(this.onBeginGetWarningKeywordDelegate, new object[] {
                        userID}, this.onEndGetWarningKeywordDelegate, this.onGetWarningKeywordCompletedDelegate, userState);
        }

        /// <summary>
        /// Parameterless read returning KPIWarningData items through the same channel as the other
        /// operations.
        /// </summary>
        public System.Collections.Generic.List<KPIWarningData> GetKPIWarningData() {
            return base.Channel.GetKPIWarningData();
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPIWarningData(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPIWarningData(callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPIWarningData> EndGetKPIWarningData(System.IAsyncResult result) {
            return base.Channel.EndGetKPIWarningData(result);
        }

        private System.IAsyncResult OnBeginGetKPIWarningData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is not read, because this operation has no inputs to unpack.
            return this.BeginGetKPIWarningData(callback, asyncState);
        }

        private object[] OnEndGetKPIWarningData(System.IAsyncResult result) {
            // The list becomes element 0 of the results array that
            // GetKPIWarningDataCompletedEventArgs receives.
            System.Collections.Generic.List<KPIWarningData> retVal = this.EndGetKPIWarningData(result);
            return new object[] {
                    retVal};
        }

        private void OnGetKPIWarningDataCompleted(object state) {
            // Typed completion for the warning data, raised only when
            // getKPIWarningDataCompletedHandlers holds a handler.
            if ((this.getKPIWarningDataCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKPIWarningDataCompletedHandlers(this, new GetKPIWarningDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        /// <summary>
        /// Passes a null userState to the overload that takes one, so completion handlers see
        /// e.UserState as null.
        /// </summary>
        public void GetKPIWarningDataAsync() {
            this.GetKPIWarningDataAsync(null);
        }
    }
}
