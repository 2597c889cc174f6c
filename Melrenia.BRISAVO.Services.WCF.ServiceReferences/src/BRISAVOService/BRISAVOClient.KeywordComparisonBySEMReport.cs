/*
 * Exposes keyword comparison operations and a per-account integer-to-double lookup on a WCF
 * client, each offered in three calling styles that all reach the same channel. The plain methods
 * forward to base.Channel and block until the reply arrives. The Begin/End pairs forward to the
 * channel's asynchronous contract. The Async overloads go through ClientBase.InvokeAsync: an
 * OnBegin adapter unpacks an object array of arguments into typed values, an OnEnd adapter packs
 * the single typed result back into an object array, and an On...Completed callback raises the
 * operation's handler with typed event args. Each operation creates its three delegates on first
 * use and caches them in instance fields, so later calls reuse them.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        /// <summary>
        /// Event-based entry for the cost comparison. It sets up the cached delegates, then
        /// InvokeAsync starts the call without blocking. InvokeAsync later posts the completion
        /// callback through the synchronization context captured at call time, so a caller on a UI
        /// thread receives its result on that thread. userState comes back unchanged in the event
        /// args and lets a caller tell apart several calls in flight.
        /// </summary>
        public void GetCompareKeywordCostBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, object userState) {
            // The null check means each delegate is created once per client instance; later calls
            // reuse the same object instead of allocating a new one every time.
            if ((this.onBeginGetCompareKeywordCostBySEMReportDelegate == null)) {
                this.onBeginGetCompareKeywordCostBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordCostBySEMReport);
            }
            if ((this.onEndGetCompareKeywordCostBySEMReportDelegate == null)) {
                this.onEndGetCompareKeywordCostBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordCostBySEMReport);
            }
            // InvokeAsync posts the completion step instead of calling it directly, so it needs a
            // SendOrPostCallback. Posting is what puts the handler on the caller's context.
            if ((this.onGetCompareKeywordCostBySEMReportCompletedDelegate == null)) {
                this.onGetCompareKeywordCostBySEMReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordCostBySEMReportCompleted);
            }
            // The order of this array is a contract with the OnBegin adapter, which reads
            // accountId at 0, scheduleDate at 1, queryNowDate at 2 and topNum at 3. Reordering
            // either side makes the unboxing casts there throw InvalidCastException. A nullable
            // argument with no value is boxed as a null reference.
            base.InvokeAsync(this.onBeginGetCompareKeywordCostBySEMReportDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordCostBySEMReportDelegate, this.onGetCompareKeywordCostBySEMReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. base.Channel yields the client's channel, opening it on first access, and
        /// the thread waits for the reply. Service faults and communication errors surface as
        /// exceptions from this call rather than through any event. Null accountId or queryNowDate
        /// values are passed through as given.
        /// </summary>
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordClickBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordClickBySEMReport(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        /// <summary>
        /// The Advanced attribute only hides this method from default IntelliSense lists; it stays
        /// public and callable. The IAsyncResult it returns must later be passed to
        /// EndGetCompareKeywordClickBySEMReport. callback fires once the reply or an error is
        /// ready.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordClickBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordClickBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by the matching Begin method. It blocks if the reply has not
        /// arrived yet, and any error from the exchange is thrown here rather than from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordClickBySEMReport(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordClickBySEMReport(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this adapter with the array built by
        /// GetCompareKeywordClickBySEMReportAsync. callback and asyncState belong to InvokeAsync's
        /// own bookkeeping and are handed straight to the Begin method unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginGetCompareKeywordClickBySEMReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing to Nullable<long> accepts either a boxed long or null. For example, an
            // array built from accountId = 42 and queryNowDate = null gives accountId.HasValue
            // true with value 42 here, and queryNowDate.HasValue false two lines below.
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.Nullable<System.DateTime> queryNowDate = ((System.Nullable<System.DateTime>)(inValues[2]));
            // topNum is a plain int, so slot 3 must hold a boxed int. It always does when the
            // array comes from the Async method, because that method's parameter is an int.
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordClickBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync expects results as an object array, so the typed list is wrapped as its only
        /// element at index 0, which the completed callback then sees in e.Results. If the End call
        /// throws, InvokeAsync catches the exception and reports it through the error field of the
        /// completed args instead of letting it escape.
        /// </summary>
        private object[] OnEndGetCompareKeywordClickBySEMReport(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordClickBySEMReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync, with state holding the args object that
        /// InvokeAsync posted. When no handler is attached, the result, including any error, is
        /// dropped without notice.
        /// </summary>
        private void OnGetCompareKeywordClickBySEMReportCompleted(object state) {
            if ((this.getCompareKeywordClickBySEMReportCompletedHandlers != null)) {
                // The cast relies on state coming from InvokeAsync, which always posts an
                // InvokeAsyncCompletedEventArgs to the callback registered for the operation.
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                // The raw Results array, Error, Cancelled flag and UserState are handed to the
                // operation's own args type, so subscribers work with that type instead of the
                // object array. This client is passed as the sender.
                this.getCompareKeywordClickBySEMReportCompletedHandlers(this, new GetCompareKeywordClickBySEMReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Use the other overload when several
        /// calls may overlap and their completions must be told apart.
        /// </summary>
        public void GetCompareKeywordClickBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            this.GetCompareKeywordClickBySEMReportAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        /// <summary>
        /// Uses the same three-step setup as the cost overload, wired to the click comparison
        /// adapters. It returns at once, and the outcome arrives only through the completed
        /// handler.
        /// </summary>
        public void GetCompareKeywordClickBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordClickBySEMReportDelegate == null)) {
                this.onBeginGetCompareKeywordClickBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordClickBySEMReport);
            }
            if ((this.onEndGetCompareKeywordClickBySEMReportDelegate == null)) {
                this.onEndGetCompareKeywordClickBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordClickBySEMReport);
            }
            if ((this.onGetCompareKeywordClickBySEMReportCompletedDelegate == null)) {
                this.onGetCompareKeywordClickBySEMReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordClickBySEMReportCompleted);
            }
            // All three cached delegates passed here must agree on the four-slot layout built in
            // this array and on the single-slot result array.
            base.InvokeAsync(this.onBeginGetCompareKeywordClickBySEMReportDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordClickBySEMReportDelegate, this.onGetCompareKeywordClickBySEMReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking average-ranking comparison with the same argument types and nullability as the
        /// other report comparisons. This client does not replace a null accountId or queryNowDate
        /// with a default.
        /// </summary>
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordAveRankingBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordAveRankingBySEMReport(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        /// <summary>
        /// Starts the average-ranking call. Pair the returned IAsyncResult with
        /// EndGetCompareKeywordAveRankingBySEMReport; a result from a different Begin method does
        /// not belong to this operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordAveRankingBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordAveRankingBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the ranking reply is in if it has not arrived yet. Errors raised during the
        /// exchange are thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordAveRankingBySEMReport(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordAveRankingBySEMReport(result);
        }
        
        /// <summary>
        /// Reads the same four slots in the same order as the other report adapters. Changing the
        /// parameter list means changing this adapter, the array in the Async method and the Begin
        /// signature together.
        /// </summary>
        private System.IAsyncResult OnBeginGetCompareKeywordAveRankingBySEMReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.Nullable<System.DateTime> queryNowDate = ((System.Nullable<System.DateTime>)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordAveRankingBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single returned list at index 0 of the results array, where the completed
        /// callback picks it up.
        /// </summary>
        private object[] OnEndGetCompareKeywordAveRankingBySEMReport(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordAveRankingBySEMReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The handler is checked for null before it is invoked, because invoking a null delegate
        /// would throw a NullReferenceException on the thread the completion was posted to.
        /// </summary>
        private void OnGetCompareKeywordAveRankingBySEMReportCompleted(object state) {
            if ((this.getCompareKeywordAveRankingBySEMReportCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getCompareKeywordAveRankingBySEMReportCompletedHandlers(this, new GetCompareKeywordAveRankingBySEMReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState, for callers that track at most one ranking call at a
        /// time.
        /// </summary>
        public void GetCompareKeywordAveRankingBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            this.GetCompareKeywordAveRankingBySEMReportAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        /// <summary>
        /// Non-blocking ranking request. The delegate fields are filled only on the first call, and
        /// every later call reuses them.
        /// </summary>
        public void GetCompareKeywordAveRankingBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordAveRankingBySEMReportDelegate == null)) {
                this.onBeginGetCompareKeywordAveRankingBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordAveRankingBySEMReport);
            }
            if ((this.onEndGetCompareKeywordAveRankingBySEMReportDelegate == null)) {
                this.onEndGetCompareKeywordAveRankingBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordAveRankingBySEMReport);
            }
            if ((this.onGetCompareKeywordAveRankingBySEMReportCompletedDelegate == null)) {
                this.onGetCompareKeywordAveRankingBySEMReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordAveRankingBySEMReportCompleted);
            }
            // Unlike the Begin method, InvokeAsync takes its arguments only as an untyped array,
            // so a wrong value type surfaces later as a cast error inside the OnBegin adapter
            // rather than at compile time.
            base.InvokeAsync(this.onBeginGetCompareKeywordAveRankingBySEMReportDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordAveRankingBySEMReportDelegate, this.onGetCompareKeywordAveRankingBySEMReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking impression comparison that forwards to the channel with its four arguments
        /// unchanged and returns the service's list as received.
        /// </summary>
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordImpressionBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordImpressionBySEMReport(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        /// <summary>
        /// Asynchronous start of the impression comparison, hidden from default IntelliSense.
        /// Finish it with EndGetCompareKeywordImpressionBySEMReport.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordImpressionBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordImpressionBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the impression list for a call started by the matching Begin method, and throws
        /// any error from the exchange.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordImpressionBySEMReport(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordImpressionBySEMReport(result);
        }
        
        /// <summary>
        /// Restores the typed arguments from the array built in
        /// GetCompareKeywordImpressionBySEMReportAsync. The nullable casts turn a null slot into a
        /// value with HasValue false.
        /// </summary>
        private System.IAsyncResult OnBeginGetCompareKeywordImpressionBySEMReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.Nullable<System.DateTime> queryNowDate = ((System.Nullable<System.DateTime>)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordImpressionBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// A single-element array is the shape InvokeAsync hands on to the completed callback in
        /// e.Results.
        /// </summary>
        private object[] OnEndGetCompareKeywordImpressionBySEMReport(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordImpressionBySEMReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the synchronization context that was current when the Async method was called.
        /// It is skipped when nothing is subscribed.
        /// </summary>
        private void OnGetCompareKeywordImpressionBySEMReportCompleted(object state) {
            if ((this.getCompareKeywordImpressionBySEMReportCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                // Wraps the posted results, error, cancel flag and userState in the
                // impression-specific args type before invoking the handler.
                this.getCompareKeywordImpressionBySEMReportCompletedHandlers(this, new GetCompareKeywordImpressionBySEMReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that sets userState to null and otherwise behaves like the full overload.
        /// </summary>
        public void GetCompareKeywordImpressionBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            this.GetCompareKeywordImpressionBySEMReportAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        /// <summary>
        /// Starts the impression comparison without blocking, creating the cached delegates only
        /// the first time any call needs them.
        /// </summary>
        public void GetCompareKeywordImpressionBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordImpressionBySEMReportDelegate == null)) {
                this.onBeginGetCompareKeywordImpressionBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordImpressionBySEMReport);
            }
            if ((this.onEndGetCompareKeywordImpressionBySEMReportDelegate == null)) {
                this.onEndGetCompareKeywordImpressionBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordImpressionBySEMReport);
            }
            if ((this.onGetCompareKeywordImpressionBySEMReportCompletedDelegate == null)) {
                this.onGetCompareKeywordImpressionBySEMReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordImpressionBySEMReportCompleted);
            }
            // Packs the four arguments in the slot order the impression OnBegin adapter reads:
            // account, schedule date, query date, then the top count.
            base.InvokeAsync(this.onBeginGetCompareKeywordImpressionBySEMReportDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordImpressionBySEMReportDelegate, this.onGetCompareKeywordImpressionBySEMReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking CPC comparison that passes the four arguments to the channel and returns its
        /// list unchanged.
        /// </summary>
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCPCBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordCPCBySEMReport(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        /// <summary>
        /// Starts the CPC comparison on the channel's asynchronous contract. The result comes only
        /// from EndGetCompareKeywordCPCBySEMReport.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordCPCBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordCPCBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and returns the CPC list for the given IAsyncResult, and rethrows any fault
        /// from the exchange.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCPCBySEMReport(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordCPCBySEMReport(result);
        }
        
        /// <summary>
        /// Unpacks the four slots for the CPC call. A slot holding the wrong boxed type throws
        /// InvalidCastException here, on the thread InvokeAsync uses to begin the call.
        /// </summary>
        private System.IAsyncResult OnBeginGetCompareKeywordCPCBySEMReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.Nullable<System.DateTime> queryNowDate = ((System.Nullable<System.DateTime>)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordCPCBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// The list goes to index 0 so that the CPC completed args, built from e.Results, can find
        /// it.
        /// </summary>
        private object[] OnEndGetCompareKeywordCPCBySEMReport(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordCPCBySEMReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Reached through the callback posted by InvokeAsync. Without a handler attached, the CPC
        /// result is discarded.
        /// </summary>
        private void OnGetCompareKeywordCPCBySEMReportCompleted(object state) {
            if ((this.getCompareKeywordCPCBySEMReportCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getCompareKeywordCPCBySEMReportCompletedHandlers(this, new GetCompareKeywordCPCBySEMReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState to the full CPC overload.
        /// </summary>
        public void GetCompareKeywordCPCBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            this.GetCompareKeywordCPCBySEMReportAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        /// <summary>
        /// Non-blocking CPC request that follows the same lazy delegate setup as the other
        /// operations.
        /// </summary>
        public void GetCompareKeywordCPCBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordCPCBySEMReportDelegate == null)) {
                this.onBeginGetCompareKeywordCPCBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordCPCBySEMReport);
            }
            if ((this.onEndGetCompareKeywordCPCBySEMReportDelegate == null)) {
                this.onEndGetCompareKeywordCPCBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordCPCBySEMReport);
            }
            if ((this.onGetCompareKeywordCPCBySEMReportCompletedDelegate == null)) {
                this.onGetCompareKeywordCPCBySEMReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordCPCBySEMReportCompleted);
            }
            // The delegates passed here are the CPC-specific ones, so the completion reaches
            // OnGetCompareKeywordCPCBySEMReportCompleted and no other operation's handler.
            base.InvokeAsync(this.onBeginGetCompareKeywordCPCBySEMReportDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordCPCBySEMReportDelegate, this.onGetCompareKeywordCPCBySEMReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking CTR comparison that forwards its four arguments as given and returns the
        /// service's list.
        /// </summary>
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCTRBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordCTRBySEMReport(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        /// <summary>
        /// Begins the CTR comparison. Complete it with EndGetCompareKeywordCTRBySEMReport using the
        /// returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordCTRBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordCTRBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the CTR list once the reply is in, blocking until then, and throws any error
        /// from the exchange.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCTRBySEMReport(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordCTRBySEMReport(result);
        }
        
        /// <summary>
        /// Rebuilds the CTR arguments from the four-slot array. Null account or query-date slots
        /// become nullable values with no value.
        /// </summary>
        private System.IAsyncResult OnBeginGetCompareKeywordCTRBySEMReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.Nullable<System.DateTime> queryNowDate = ((System.Nullable<System.DateTime>)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordCTRBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Result packing for InvokeAsync: the single list is placed at index 0.
        /// </summary>
        private object[] OnEndGetCompareKeywordCTRBySEMReport(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordCTRBySEMReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The null check and the invocation both use the member named
        /// GetCompareKeywordCTRBySEMReportCompleted, so the handler runs only when something is
        /// attached to it.
        /// </summary>
        private void OnGetCompareKeywordCTRBySEMReportCompleted(object state) {
            if ((this.GetCompareKeywordCTRBySEMReportCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompareKeywordCTRBySEMReportCompleted(this, new GetCompareKeywordCTRBySEMReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that calls the full CTR overload with a null userState.
        /// </summary>
        public void GetCompareKeywordCTRBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            this.GetCompareKeywordCTRBySEMReportAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        /// <summary>
        /// Starts the CTR comparison without blocking. The outcome, including failure or
        /// cancellation, arrives only through the completed handler.
        /// </summary>
        public void GetCompareKeywordCTRBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordCTRBySEMReportDelegate == null)) {
                this.onBeginGetCompareKeywordCTRBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordCTRBySEMReport);
            }
            if ((this.onEndGetCompareKeywordCTRBySEMReportDelegate == null)) {
                this.onEndGetCompareKeywordCTRBySEMReportDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordCTRBySEMReport);
            }
            if ((this.onGetCompareKeywordCTRBySEMReportCompletedDelegate == null)) {
                this.onGetCompareKeywordCTRBySEMReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordCTRBySEMReportCompleted);
            }
            // The slot order here must match the CTR OnBegin adapter exactly, since the arguments
            // travel untyped through InvokeAsync.
            base.InvokeAsync(this.onBeginGetCompareKeywordCTRBySEMReportDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordCTRBySEMReportDelegate, this.onGetCompareKeywordCTRBySEMReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns an integer-keyed map of doubles for one account. accountId is a plain long here,
        /// so unlike the report comparisons a caller cannot send a null account.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, double> GetQualityByAccountId(long accountId) {
            return base.Channel.GetQualityByAccountId(accountId);
        }
        
        /// <summary>
        /// Begins the per-account lookup with a single argument. Finish it with
        /// EndGetQualityByAccountId.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQualityByAccountId(long accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQualityByAccountId(accountId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the dictionary for a call started by BeginGetQualityByAccountId, and throws any
        /// error from the exchange.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<int, double> EndGetQualityByAccountId(System.IAsyncResult result) {
            return base.Channel.EndGetQualityByAccountId(result);
        }
        
        /// <summary>
        /// Single-slot layout: the Async method puts accountId alone at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetQualityByAccountId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing to long throws if the slot is null or holds another type. That cannot
            // happen when the array comes from GetQualityByAccountIdAsync, because its parameter
            // is a long.
            long accountId = ((long)(inValues[0]));
            return this.BeginGetQualityByAccountId(accountId, callback, asyncState);
        }
        
        /// <summary>
        /// The dictionary is wrapped as the only element of the results array.
        /// </summary>
        private object[] OnEndGetQualityByAccountId(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<int, double> retVal = this.EndGetQualityByAccountId(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invoked after InvokeAsync posts the completion. Nothing happens unless a handler is
        /// attached to GetQualityByAccountIdCompleted.
        /// </summary>
        private void OnGetQualityByAccountIdCompleted(object state) {
            if ((this.GetQualityByAccountIdCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQualityByAccountIdCompleted(this, new GetQualityByAccountIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that starts the lookup with a null userState.
        /// </summary>
        public void GetQualityByAccountIdAsync(long accountId) {
            this.GetQualityByAccountIdAsync(accountId, null);
        }
        
        /// <summary>
        /// Non-blocking per-account lookup. It builds the three cached delegates on first use, then
        /// hands them to InvokeAsync.
        /// </summary>
        public void GetQualityByAccountIdAsync(long accountId, object userState) {
            if ((this.onBeginGetQualityByAccountIdDelegate == null)) {
                this.onBeginGetQualityByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetQualityByAccountId);
            }
            if ((this.onEndGetQualityByAccountIdDelegate == null)) {
                this.onEndGetQualityByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetQualityByAccountId);
            }
            if ((this.onGetQualityByAccountIdCompletedDelegate == null)) {
                this.onGetQualityByAccountIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQualityByAccountIdCompleted);
            }
            // A one-element argument array matches the single cast in
            // OnBeginGetQualityByAccountId.
            base.InvokeAsync(this.onBeginGetQualityByAccountIdDelegate, new object[] {
                        accountId}, this.onEndGetQualityByAccountIdDelegate, this.onGetQualityByAccountIdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Non-report variant: accountId and queryNowDate are non-nullable, so every call sends
        /// concrete values. A caller holding a nullable account or date must resolve it before
        /// calling, or use the BySEMReport form.
        /// </summary>
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCost(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordCost(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        /// <summary>
        /// Starts the cost comparison with non-nullable arguments. Finish it with
        /// EndGetCompareKeywordCost.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordCost(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordCost(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the cost list for the given IAsyncResult, blocking until the reply is in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCost(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordCost(result);
        }
        
        /// <summary>
        /// Unpacks the four slots using non-nullable casts for the account and both dates.
        /// </summary>
        private System.IAsyncResult OnBeginGetCompareKeywordCost(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            // Unboxing to DateTime rather than Nullable<DateTime> means a null in slot 2 would
            // throw NullReferenceException. The slot positions match the report adapters, but this
            // adapter cannot accept the null values those adapters allow.
            System.DateTime queryNowDate = ((System.DateTime)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordCost(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Places the cost list at index 0 of the array InvokeAsync hands on to the completed
        /// callback.
        /// </summary>
        private object[] OnEndGetCompareKeywordCost(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordCost(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context after the cost call finishes. It skips the handler call
        /// when nothing is subscribed.
        /// </summary>
        private void OnGetCompareKeywordCostCompleted(object state) {
            if ((this.GetCompareKeywordCostCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompareKeywordCostCompleted(this, new GetCompareKeywordCostCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState on to the full cost overload.
        /// </summary>
        public void GetCompareKeywordCostAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            this.GetCompareKeywordCostAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        /// <summary>
        /// Starts the cost comparison without blocking. Each delegate field is assigned only while
        /// it is still null.
        /// </summary>
        public void GetCompareKeywordCostAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordCostDelegate == null)) {
                this.onBeginGetCompareKeywordCostDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordCost);
            }
            if ((this.onEndGetCompareKeywordCostDelegate == null)) {
                this.onEndGetCompareKeywordCostDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordCost);
            }
            if ((this.onGetCompareKeywordCostCompletedDelegate == null)) {
                this.onGetCompareKeywordCostCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordCostCompleted);
            }
            // The boxed long, the two DateTime values and the int must stay in this order for the
            // OnBeginGetCompareKeywordCost casts to succeed.
            base.InvokeAsync(this.onBeginGetCompareKeywordCostDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordCostDelegate, this.onGetCompareKeywordCostCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking click comparison taking non-nullable account and dates, with the list returned
        /// exactly as the channel gives it.
        /// </summary>
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordClick(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordClick(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        /// <summary>
        /// Asynchronous start of the click comparison. The returned IAsyncResult is what
        /// EndGetCompareKeywordClick needs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordClick(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordClick(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the click comparison started by BeginGetCompareKeywordClick, and throws any
        /// fault from the exchange.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordClick(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordClick(result);
        }
    }
}
