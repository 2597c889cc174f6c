/*
 * Exposes the KPI, KPI-group and KPI-warning operations of the IESEMT service contract in three
 * calling styles: a blocking call, a Begin/End pair built on IAsyncResult, and an event-based
 * ...Async method. The blocking and Begin/End members forward straight to base.Channel. The
 * event-based path runs as a chain. The ...Async method packs its arguments into an object array
 * and hands three cached delegates to ClientBase.InvokeAsync. The OnBegin delegate unpacks that
 * array and calls Begin. The OnEnd delegate calls End and wraps the result in a one-element array.
 * The completed callback then raises the operation's handler field with typed event args. Each
 * operation owns its own three delegate fields and handler field, so operations never share state
 * beyond the ClientBase itself.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {


    public partial class BRISAVOClient : System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>, Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT {
        
        /// <summary>
        /// The operation takes no arguments, so null is passed as the inValues array and nothing is
        /// boxed; the delegates and the completion handler follow the same caching pattern as the
        /// other operations here.
        /// </summary>
        public void GetKPIWarningDataAsync(object userState) {
            // The three delegates are created on the first call and kept in fields, so later calls
            // reuse the same objects instead of allocating new ones each time.
            if ((this.onBeginGetKPIWarningDataDelegate == null)) {
                this.onBeginGetKPIWarningDataDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKPIWarningData);
            }
            if ((this.onEndGetKPIWarningDataDelegate == null)) {
                this.onEndGetKPIWarningDataDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKPIWarningData);
            }
            if ((this.onGetKPIWarningDataCompletedDelegate == null)) {
                this.onGetKPIWarningDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPIWarningDataCompleted);
            }
            // InvokeAsync returns at once. The reply, or any fault, reaches the caller only
            // through OnGetKPIWarningDataCompleted and whatever handlers are attached at that
            // moment.
            base.InvokeAsync(this.onBeginGetKPIWarningDataDelegate, null, this.onEndGetKPIWarningDataDelegate, this.onGetKPIWarningDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. A communication failure or service
        /// fault is thrown here as an exception from the channel rather than returned as a value.
        /// </summary>
        public int GetWarnCountByKpi(long accountId, long kpiId, System.Guid UserID) {
            return base.Channel.GetWarnCountByKpi(accountId, kpiId, UserID);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this from default IntelliSense listings. Each call
        /// must later be matched by EndGetWarnCountByKpi with the IAsyncResult returned here to
        /// obtain the count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWarnCountByKpi(long accountId, long kpiId, System.Guid UserID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWarnCountByKpi(accountId, kpiId, UserID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int result of the call started by BeginGetWarnCountByKpi. If the call has
        /// not finished it waits, and any fault raised by the service surfaces here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetWarnCountByKpi(System.IAsyncResult result) {
            return base.Channel.EndGetWarnCountByKpi(result);
        }
        
        /// <summary>
        /// Reads the arguments back by position, so the indices must match the order used in
        /// GetWarnCountByKpiAsync. Example: GetWarnCountByKpiAsync(5, 12, g) packs {5L, 12L, g},
        /// and here [0] gives accountId 5, [1] gives kpiId 12 and [2] gives UserID g. Unboxing
        /// needs the exact type, so a boxed int at [0] would throw InvalidCastException instead of
        /// widening to long.
        /// </summary>
        private System.IAsyncResult OnBeginGetWarnCountByKpi(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            long kpiId = ((long)(inValues[1]));
            System.Guid UserID = ((System.Guid)(inValues[2]));
            return this.BeginGetWarnCountByKpi(accountId, kpiId, UserID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single int into a one-element array, which ClientBase delivers as the Results
        /// of the completed-event args passed to OnGetWarnCountByKpiCompleted.
        /// </summary>
        private object[] OnEndGetWarnCountByKpi(System.IAsyncResult result) {
            int retVal = this.EndGetWarnCountByKpi(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase posts this callback through the SynchronizationContext captured when
        /// InvokeAsync started, such as a UI thread in a desktop application. With no handler
        /// attached, both the result and any error are dropped without notice.
        /// </summary>
        private void OnGetWarnCountByKpiCompleted(object state) {
            if ((this.getWarnCountByKpiCompletedHandlers != null)) {
                // The state is the InvokeAsyncCompletedEventArgs built by ClientBase. When Error
                // is set or Cancelled is true, Results does not hold a usable reply.
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getWarnCountByKpiCompletedHandlers(this, new GetWarnCountByKpiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell apart several
        /// outstanding calls made this way.
        /// </summary>
        public void GetWarnCountByKpiAsync(long accountId, long kpiId, System.Guid UserID) {
            this.GetWarnCountByKpiAsync(accountId, kpiId, UserID, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, then starts the call. userState travels
        /// untouched to the completed event args, so a caller can match a reply to its request.
        /// </summary>
        public void GetWarnCountByKpiAsync(long accountId, long kpiId, System.Guid UserID, object userState) {
            if ((this.onBeginGetWarnCountByKpiDelegate == null)) {
                this.onBeginGetWarnCountByKpiDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetWarnCountByKpi);
            }
            if ((this.onEndGetWarnCountByKpiDelegate == null)) {
                this.onEndGetWarnCountByKpiDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetWarnCountByKpi);
            }
            if ((this.onGetWarnCountByKpiCompletedDelegate == null)) {
                this.onGetWarnCountByKpiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWarnCountByKpiCompleted);
            }
            // The order of this array defines the indices read in OnBeginGetWarnCountByKpi;
            // reordering one without the other mixes up accountId and kpiId silently, since both
            // are long.
            base.InvokeAsync(this.onBeginGetWarnCountByKpiDelegate, new object[] {
                        accountId,
                        kpiId,
                        UserID}, this.onEndGetWarnCountByKpiDelegate, this.onGetWarnCountByKpiCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns one page of warning records. The parameter order differs from GetWarnCountByKpi:
        /// userID comes first and accountID last. Because pageCount and selectPageSize are both
        /// int, and kpiId and accountID are both long, swapped arguments still compile.
        /// </summary>
        public System.Collections.Generic.List<KPIWarningData> GetWarnDataByPageSize(System.Guid userID, int pageCount, int selectPageSize, long kpiId, long accountID) {
            return base.Channel.GetWarnDataByPageSize(userID, pageCount, selectPageSize, kpiId, accountID);
        }
        
        /// <summary>
        /// Advanced-hidden start of the paged warning query. Pair it with EndGetWarnDataByPageSize,
        /// passing the IAsyncResult returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWarnDataByPageSize(System.Guid userID, int pageCount, int selectPageSize, long kpiId, long accountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWarnDataByPageSize(userID, pageCount, selectPageSize, kpiId, accountID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPIWarningData> EndGetWarnDataByPageSize(System.IAsyncResult result) {
            return base.Channel.EndGetWarnDataByPageSize(result);
        }
        
        /// <summary>
        /// Five positional reads that must match the array built in GetWarnDataByPageSizeAsync.
        /// Indices 1 and 2 hold the two ints and indices 3 and 4 hold the two longs. For example,
        /// {g, 2, 50, 7L, 9L} yields pageCount 2, selectPageSize 50, kpiId 7 and accountID 9.
        /// </summary>
        private System.IAsyncResult OnBeginGetWarnDataByPageSize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            int pageCount = ((int)(inValues[1]));
            int selectPageSize = ((int)(inValues[2]));
            long kpiId = ((long)(inValues[3]));
            long accountID = ((long)(inValues[4]));
            return this.BeginGetWarnDataByPageSize(userID, pageCount, selectPageSize, kpiId, accountID, callback, asyncState);
        }
        
        /// <summary>
        /// The list reference, possibly null if the service returns none, becomes the sole element
        /// of Results.
        /// </summary>
        private object[] OnEndGetWarnDataByPageSize(System.IAsyncResult result) {
            System.Collections.Generic.List<KPIWarningData> retVal = this.EndGetWarnDataByPageSize(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured synchronization context; skipped entirely when no handler is
        /// attached, so the page of data is discarded.
        /// </summary>
        private void OnGetWarnDataByPageSizeCompleted(object state) {
            if ((this.getWarnDataByPageSizeCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getWarnDataByPageSizeCompletedHandlers(this, new GetWarnDataByPageSizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWarnDataByPageSizeAsync(System.Guid userID, int pageCount, int selectPageSize, long kpiId, long accountID) {
            this.GetWarnDataByPageSizeAsync(userID, pageCount, selectPageSize, kpiId, accountID, null);
        }
        
        /// <summary>
        /// Boxes the five arguments in the order OnBeginGetWarnDataByPageSize expects and starts
        /// the call; userState is handed back unchanged in the completed event args.
        /// </summary>
        public void GetWarnDataByPageSizeAsync(System.Guid userID, int pageCount, int selectPageSize, long kpiId, long accountID, object userState) {
            if ((this.onBeginGetWarnDataByPageSizeDelegate == null)) {
                this.onBeginGetWarnDataByPageSizeDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetWarnDataByPageSize);
            }
            if ((this.onEndGetWarnDataByPageSizeDelegate == null)) {
                this.onEndGetWarnDataByPageSizeDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetWarnDataByPageSize);
            }
            if ((this.onGetWarnDataByPageSizeCompletedDelegate == null)) {
                this.onGetWarnDataByPageSizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWarnDataByPageSizeCompleted);
            }
            base.InvokeAsync(this.onBeginGetWarnDataByPageSizeDelegate, new object[] {
                        userID,
                        pageCount,
                        selectPageSize,
                        kpiId,
                        accountID}, this.onEndGetWarnDataByPageSizeDelegate, this.onGetWarnDataByPageSizeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with no arguments that returns the KPI groups as a list.
        /// </summary>
        public System.Collections.Generic.List<KPIGroup> GetKPIGroups() {
            return base.Channel.GetKPIGroups();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPIGroups(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPIGroups(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPIGroup> EndGetKPIGroups(System.IAsyncResult result) {
            return base.Channel.EndGetKPIGroups(result);
        }
        
        /// <summary>
        /// The operation has no parameters, so inValues is ignored; GetKPIGroupsAsync passes null
        /// for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetKPIGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetKPIGroups(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the group list as the single element of Results.
        /// </summary>
        private object[] OnEndGetKPIGroups(System.IAsyncResult result) {
            System.Collections.Generic.List<KPIGroup> retVal = this.EndGetKPIGroups(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the outcome to the handlers, if any, wrapped as GetKPIGroupsCompletedEventArgs.
        /// </summary>
        private void OnGetKPIGroupsCompleted(object state) {
            if ((this.getKPIGroupsCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKPIGroupsCompletedHandlers(this, new GetKPIGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetKPIGroupsAsync() {
            this.GetKPIGroupsAsync(null);
        }
        
        /// <summary>
        /// No argument array is built, since the operation takes none; only userState distinguishes
        /// one call from another.
        /// </summary>
        public void GetKPIGroupsAsync(object userState) {
            if ((this.onBeginGetKPIGroupsDelegate == null)) {
                this.onBeginGetKPIGroupsDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKPIGroups);
            }
            if ((this.onEndGetKPIGroupsDelegate == null)) {
                this.onEndGetKPIGroupsDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKPIGroups);
            }
            if ((this.onGetKPIGroupsCompletedDelegate == null)) {
                this.onGetKPIGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPIGroupsCompleted);
            }
            base.InvokeAsync(this.onBeginGetKPIGroupsDelegate, null, this.onEndGetKPIGroupsDelegate, this.onGetKPIGroupsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the KPI bases that belong to the given group ID.
        /// </summary>
        public System.Collections.Generic.List<KPIBases> GetKPIBasesBykpiGroupID(long kpiGroupID) {
            return base.Channel.GetKPIBasesBykpiGroupID(kpiGroupID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPIBasesBykpiGroupID(long kpiGroupID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPIBasesBykpiGroupID(kpiGroupID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPIBases> EndGetKPIBasesBykpiGroupID(System.IAsyncResult result) {
            return base.Channel.EndGetKPIBasesBykpiGroupID(result);
        }
        
        /// <summary>
        /// Single positional read; the value must be boxed as a long, which
        /// GetKPIBasesBykpiGroupIDAsync guarantees through its parameter type.
        /// </summary>
        private System.IAsyncResult OnBeginGetKPIBasesBykpiGroupID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long kpiGroupID = ((long)(inValues[0]));
            return this.BeginGetKPIBasesBykpiGroupID(kpiGroupID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list returned by the End call for delivery as Results.
        /// </summary>
        private object[] OnEndGetKPIBasesBykpiGroupID(System.IAsyncResult result) {
            System.Collections.Generic.List<KPIBases> retVal = this.EndGetKPIBasesBykpiGroupID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Skipped when no handler is attached; otherwise wraps the results, error, cancel flag and
        /// user state into typed args.
        /// </summary>
        private void OnGetKPIBasesBykpiGroupIDCompleted(object state) {
            if ((this.getKPIBasesBykpiGroupIDCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKPIBasesBykpiGroupIDCompletedHandlers(this, new GetKPIBasesBykpiGroupIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetKPIBasesBykpiGroupIDAsync(long kpiGroupID) {
            this.GetKPIBasesBykpiGroupIDAsync(kpiGroupID, null);
        }
        
        /// <summary>
        /// Packs the group ID as the only element, matching index 0 in
        /// OnBeginGetKPIBasesBykpiGroupID.
        /// </summary>
        public void GetKPIBasesBykpiGroupIDAsync(long kpiGroupID, object userState) {
            if ((this.onBeginGetKPIBasesBykpiGroupIDDelegate == null)) {
                this.onBeginGetKPIBasesBykpiGroupIDDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKPIBasesBykpiGroupID);
            }
            if ((this.onEndGetKPIBasesBykpiGroupIDDelegate == null)) {
                this.onEndGetKPIBasesBykpiGroupIDDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKPIBasesBykpiGroupID);
            }
            if ((this.onGetKPIBasesBykpiGroupIDCompletedDelegate == null)) {
                this.onGetKPIBasesBykpiGroupIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPIBasesBykpiGroupIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetKPIBasesBykpiGroupIDDelegate, new object[] {
                        kpiGroupID}, this.onEndGetKPIBasesBykpiGroupIDDelegate, this.onGetKPIBasesBykpiGroupIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning the KPIs for the given OUID.
        /// </summary>
        public System.Collections.Generic.List<KPI> GetKPIsByOUID(System.Guid OUID) {
            return base.Channel.GetKPIsByOUID(OUID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPIsByOUID(System.Guid OUID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPIsByOUID(OUID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPI> EndGetKPIsByOUID(System.IAsyncResult result) {
            return base.Channel.EndGetKPIsByOUID(result);
        }
        
        /// <summary>
        /// Unboxes the Guid at index 0; Guid is a value type, so a null element here would throw
        /// instead of giving Guid.Empty.
        /// </summary>
        private System.IAsyncResult OnBeginGetKPIsByOUID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid OUID = ((System.Guid)(inValues[0]));
            return this.BeginGetKPIsByOUID(OUID, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array holding the KPI list.
        /// </summary>
        private object[] OnEndGetKPIsByOUID(System.IAsyncResult result) {
            System.Collections.Generic.List<KPI> retVal = this.EndGetKPIsByOUID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the KPI list, or the error, to the handlers attached at completion time.
        /// </summary>
        private void OnGetKPIsByOUIDCompleted(object state) {
            if ((this.getKPIsByOUIDCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKPIsByOUIDCompletedHandlers(this, new GetKPIsByOUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetKPIsByOUIDAsync(System.Guid OUID) {
            this.GetKPIsByOUIDAsync(OUID, null);
        }
        
        /// <summary>
        /// Packs OUID alone and starts the call through the cached delegates.
        /// </summary>
        public void GetKPIsByOUIDAsync(System.Guid OUID, object userState) {
            if ((this.onBeginGetKPIsByOUIDDelegate == null)) {
                this.onBeginGetKPIsByOUIDDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKPIsByOUID);
            }
            if ((this.onEndGetKPIsByOUIDDelegate == null)) {
                this.onEndGetKPIsByOUIDDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKPIsByOUID);
            }
            if ((this.onGetKPIsByOUIDCompletedDelegate == null)) {
                this.onGetKPIsByOUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPIsByOUIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetKPIsByOUIDDelegate, new object[] {
                        OUID}, this.onEndGetKPIsByOUIDDelegate, this.onGetKPIsByOUIDCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call filtered by both a KPI ID and an OUID; it returns a list, not a single
        /// KPI.
        /// </summary>
        public System.Collections.Generic.List<KPI> GetKPIsByKPIIDAndOUID(long KPIID, System.Guid OUID) {
            return base.Channel.GetKPIsByKPIIDAndOUID(KPIID, OUID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPIsByKPIIDAndOUID(long KPIID, System.Guid OUID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPIsByKPIIDAndOUID(KPIID, OUID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPI> EndGetKPIsByKPIIDAndOUID(System.IAsyncResult result) {
            return base.Channel.EndGetKPIsByKPIIDAndOUID(result);
        }
        
        /// <summary>
        /// Index 0 is the long KPIID and index 1 the Guid OUID, the same order as the parameters of
        /// GetKPIsByKPIIDAndOUIDAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetKPIsByKPIIDAndOUID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long KPIID = ((long)(inValues[0]));
            System.Guid OUID = ((System.Guid)(inValues[1]));
            return this.BeginGetKPIsByKPIIDAndOUID(KPIID, OUID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the filtered list as the single Results element.
        /// </summary>
        private object[] OnEndGetKPIsByKPIIDAndOUID(System.IAsyncResult result) {
            System.Collections.Generic.List<KPI> retVal = this.EndGetKPIsByKPIIDAndOUID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands the completed call to the handlers as GetKPIsByKPIIDAndOUIDCompletedEventArgs.
        /// </summary>
        private void OnGetKPIsByKPIIDAndOUIDCompleted(object state) {
            if ((this.getKPIsByKPIIDAndOUIDCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKPIsByKPIIDAndOUIDCompletedHandlers(this, new GetKPIsByKPIIDAndOUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetKPIsByKPIIDAndOUIDAsync(long KPIID, System.Guid OUID) {
            this.GetKPIsByKPIIDAndOUIDAsync(KPIID, OUID, null);
        }
        
        /// <summary>
        /// Packs KPIID then OUID; this order must match the reads in OnBeginGetKPIsByKPIIDAndOUID.
        /// </summary>
        public void GetKPIsByKPIIDAndOUIDAsync(long KPIID, System.Guid OUID, object userState) {
            if ((this.onBeginGetKPIsByKPIIDAndOUIDDelegate == null)) {
                this.onBeginGetKPIsByKPIIDAndOUIDDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKPIsByKPIIDAndOUID);
            }
            if ((this.onEndGetKPIsByKPIIDAndOUIDDelegate == null)) {
                this.onEndGetKPIsByKPIIDAndOUIDDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKPIsByKPIIDAndOUID);
            }
            if ((this.onGetKPIsByKPIIDAndOUIDCompletedDelegate == null)) {
                this.onGetKPIsByKPIIDAndOUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPIsByKPIIDAndOUIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetKPIsByKPIIDAndOUIDDelegate, new object[] {
                        KPIID,
                        OUID}, this.onEndGetKPIsByKPIIDAndOUIDDelegate, this.onGetKPIsByKPIIDAndOUIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends all eight values to the service and returns the service's int
        /// reply. The memo string is passed as given, including null.
        /// </summary>
        public int AddKPI(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, int flag, System.DateTime creatDateTime) {
            return base.Channel.AddKPI(KPIID, OUID, minValue, maxValue, isEnabled, KPIMemo, flag, creatDateTime);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddKPI(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, int flag, System.DateTime creatDateTime, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddKPI(KPIID, OUID, minValue, maxValue, isEnabled, KPIMemo, flag, creatDateTime, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAddKPI(System.IAsyncResult result) {
            return base.Channel.EndAddKPI(result);
        }
        
        /// <summary>
        /// Eight positional reads, 0 through 7, that must stay aligned with AddKPIAsync. minValue
        /// and maxValue must arrive as boxed doubles, so a boxed int or float would fail to unbox.
        /// The string cast accepts null, so a null memo passes through unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginAddKPI(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long KPIID = ((long)(inValues[0]));
            System.Guid OUID = ((System.Guid)(inValues[1]));
            double minValue = ((double)(inValues[2]));
            double maxValue = ((double)(inValues[3]));
            bool isEnabled = ((bool)(inValues[4]));
            string KPIMemo = ((string)(inValues[5]));
            int flag = ((int)(inValues[6]));
            System.DateTime creatDateTime = ((System.DateTime)(inValues[7]));
            return this.BeginAddKPI(KPIID, OUID, minValue, maxValue, isEnabled, KPIMemo, flag, creatDateTime, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the int reply from EndAddKPI as the single element of Results.
        /// </summary>
        private object[] OnEndAddKPI(System.IAsyncResult result) {
            int retVal = this.EndAddKPI(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised through the captured context; when no handler is attached the reply and any error
        /// are discarded.
        /// </summary>
        private void OnAddKPICompleted(object state) {
            if ((this.addKPICompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.addKPICompletedHandlers(this, new AddKPICompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddKPIAsync(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, int flag, System.DateTime creatDateTime) {
            this.AddKPIAsync(KPIID, OUID, minValue, maxValue, isEnabled, KPIMemo, flag, creatDateTime, null);
        }
        
        /// <summary>
        /// Boxes the eight arguments in parameter order, so flag lands at index 6 and creatDateTime
        /// at index 7, then starts the call.
        /// </summary>
        public void AddKPIAsync(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, int flag, System.DateTime creatDateTime, object userState) {
            if ((this.onBeginAddKPIDelegate == null)) {
                this.onBeginAddKPIDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginAddKPI);
            }
            if ((this.onEndAddKPIDelegate == null)) {
                this.onEndAddKPIDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndAddKPI);
            }
            if ((this.onAddKPICompletedDelegate == null)) {
                this.onAddKPICompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddKPICompleted);
            }
            base.InvokeAsync(this.onBeginAddKPIDelegate, new object[] {
                        KPIID,
                        OUID,
                        minValue,
                        maxValue,
                        isEnabled,
                        KPIMemo,
                        flag,
                        creatDateTime}, this.onEndAddKPIDelegate, this.onAddKPICompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes seven values and has no flag. Here index 6 is the DateTime UpdateTime, whereas in
        /// AddKPI index 6 is the int flag, so code copied between the two unpackers must be
        /// adjusted.
        /// </summary>
        public int UpdateKPIByKPIIDAndOUID(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, System.DateTime UpdateTime) {
            return base.Channel.UpdateKPIByKPIIDAndOUID(KPIID, OUID, minValue, maxValue, isEnabled, KPIMemo, UpdateTime);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateKPIByKPIIDAndOUID(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, System.DateTime UpdateTime, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateKPIByKPIIDAndOUID(KPIID, OUID, minValue, maxValue, isEnabled, KPIMemo, UpdateTime, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndUpdateKPIByKPIIDAndOUID(System.IAsyncResult result) {
            return base.Channel.EndUpdateKPIByKPIIDAndOUID(result);
        }
        
        /// <summary>
        /// Seven reads aligned with UpdateKPIByKPIIDAndOUIDAsync; a type mismatch at any index
        /// throws InvalidCastException before the request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateKPIByKPIIDAndOUID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long KPIID = ((long)(inValues[0]));
            System.Guid OUID = ((System.Guid)(inValues[1]));
            double minValue = ((double)(inValues[2]));
            double maxValue = ((double)(inValues[3]));
            bool isEnabled = ((bool)(inValues[4]));
            string KPIMemo = ((string)(inValues[5]));
            System.DateTime UpdateTime = ((System.DateTime)(inValues[6]));
            return this.BeginUpdateKPIByKPIIDAndOUID(KPIID, OUID, minValue, maxValue, isEnabled, KPIMemo, UpdateTime, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the int reply from the End call into Results.
        /// </summary>
        private object[] OnEndUpdateKPIByKPIIDAndOUID(System.IAsyncResult result) {
            int retVal = this.EndUpdateKPIByKPIIDAndOUID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the update outcome to the handlers, if any are attached.
        /// </summary>
        private void OnUpdateKPIByKPIIDAndOUIDCompleted(object state) {
            if ((this.updateKPIByKPIIDAndOUIDCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.updateKPIByKPIIDAndOUIDCompletedHandlers(this, new UpdateKPIByKPIIDAndOUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateKPIByKPIIDAndOUIDAsync(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, System.DateTime UpdateTime) {
            this.UpdateKPIByKPIIDAndOUIDAsync(KPIID, OUID, minValue, maxValue, isEnabled, KPIMemo, UpdateTime, null);
        }
        
        /// <summary>
        /// Boxes the seven arguments in parameter order and starts the update through the cached
        /// delegates.
        /// </summary>
        public void UpdateKPIByKPIIDAndOUIDAsync(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, System.DateTime UpdateTime, object userState) {
            if ((this.onBeginUpdateKPIByKPIIDAndOUIDDelegate == null)) {
                this.onBeginUpdateKPIByKPIIDAndOUIDDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginUpdateKPIByKPIIDAndOUID);
            }
            if ((this.onEndUpdateKPIByKPIIDAndOUIDDelegate == null)) {
                this.onEndUpdateKPIByKPIIDAndOUIDDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndUpdateKPIByKPIIDAndOUID);
            }
            if ((this.onUpdateKPIByKPIIDAndOUIDCompletedDelegate == null)) {
                this.onUpdateKPIByKPIIDAndOUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateKPIByKPIIDAndOUIDCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateKPIByKPIIDAndOUIDDelegate, new object[] {
                        KPIID,
                        OUID,
                        minValue,
                        maxValue,
                        isEnabled,
                        KPIMemo,
                        UpdateTime}, this.onEndUpdateKPIByKPIIDAndOUIDDelegate, this.onUpdateKPIByKPIIDAndOUIDCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends one double value and the column name to the service unchanged; nothing here checks
        /// columnName before the call.
        /// </summary>
        public int UpdateKPIPriceByColumnName(long kpiid, System.Guid ouid, double obj, string columnName) {
            return base.Channel.UpdateKPIPriceByColumnName(kpiid, ouid, obj, columnName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateKPIPriceByColumnName(long kpiid, System.Guid ouid, double obj, string columnName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateKPIPriceByColumnName(kpiid, ouid, obj, columnName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndUpdateKPIPriceByColumnName(System.IAsyncResult result) {
            return base.Channel.EndUpdateKPIPriceByColumnName(result);
        }
        
        /// <summary>
        /// Index 2 must be a boxed double and index 3 a string, which may be null.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateKPIPriceByColumnName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long kpiid = ((long)(inValues[0]));
            System.Guid ouid = ((System.Guid)(inValues[1]));
            double obj = ((double)(inValues[2]));
            string columnName = ((string)(inValues[3]));
            return this.BeginUpdateKPIPriceByColumnName(kpiid, ouid, obj, columnName, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the int reply as the single element of Results.
        /// </summary>
        private object[] OnEndUpdateKPIPriceByColumnName(System.IAsyncResult result) {
            int retVal = this.EndUpdateKPIPriceByColumnName(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the handlers with UpdateKPIPriceByColumnNameCompletedEventArgs built from the
        /// ClientBase completion state.
        /// </summary>
        private void OnUpdateKPIPriceByColumnNameCompleted(object state) {
            if ((this.updateKPIPriceByColumnNameCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.updateKPIPriceByColumnNameCompletedHandlers(this, new UpdateKPIPriceByColumnNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload taking a userState, passing null.
        /// </summary>
        public void UpdateKPIPriceByColumnNameAsync(long kpiid, System.Guid ouid, double obj, string columnName) {
            this.UpdateKPIPriceByColumnNameAsync(kpiid, ouid, obj, columnName, null);
        }
    }
}
