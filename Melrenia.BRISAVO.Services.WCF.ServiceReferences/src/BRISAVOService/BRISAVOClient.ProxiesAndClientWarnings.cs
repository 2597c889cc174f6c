/*
 * Forwards a set of remote service operations over a WCF client channel and gives each operation
 * three calling styles: a blocking call, a Begin/End pair over IAsyncResult, and an event-based
 * Async method. The event-based path runs from the Async method into ClientBase.InvokeAsync, then
 * to an OnBegin adapter that unpacks an object array and calls Begin, then to an OnEnd adapter
 * that calls End and packs any result into an object array, and finally to an OnCompleted method
 * that wraps the outcome in event args and raises the operation's Completed event. The three
 * delegates for each operation are created on first use and cached in per-operation fields. The
 * position of each argument in the packed array must agree between the Async method and its
 * OnBegin adapter.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        /// <summary>
        /// Event-based entry for the advertise operation. It returns as soon as the request is
        /// queued, and the outcome arrives later through the completed callback with userState
        /// attached.
        /// </summary>
        public void CNZZAddAdvertiseAsync(long seAccountId, System.Collections.Generic.List<CnzzKeyword> cnzzKeywordList, object userState) {
            // Each delegate is created only when its field is still null, so later calls on this
            // client reuse the same three instances instead of allocating new ones every time.
            if ((this.onBeginCNZZAddAdvertiseDelegate == null)) {
                this.onBeginCNZZAddAdvertiseDelegate = new BeginOperationDelegate(this.OnBeginCNZZAddAdvertise);
            }
            if ((this.onEndCNZZAddAdvertiseDelegate == null)) {
                this.onEndCNZZAddAdvertiseDelegate = new EndOperationDelegate(this.OnEndCNZZAddAdvertise);
            }
            if ((this.onCNZZAddAdvertiseCompletedDelegate == null)) {
                this.onCNZZAddAdvertiseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCNZZAddAdvertiseCompleted);
            }
            // Packs seAccountId at index 0 and cnzzKeywordList at index 1. The begin delegate
            // reads them back by these positions, so changing the order here without changing the
            // reader makes the cast of inValues[0] to long fail. userState is passed through
            // unchanged to the completed event, which lets a caller tell overlapping calls apart.
            base.InvokeAsync(this.onBeginCNZZAddAdvertiseDelegate, new object[] {
                        seAccountId,
                        cnzzKeywordList}, this.onEndCNZZAddAdvertiseDelegate, this.onCNZZAddAdvertiseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call on base.Channel, which ClientBase creates and opens on first use. It waits
        /// for the reply, and communication or fault exceptions reach the caller directly, whereas
        /// the Async path reports them in event args instead.
        /// </summary>
        public ProxyArrayTable GetLessPopulerProxy(string regionName) {
            return base.Channel.GetLessPopulerProxy(regionName);
        }
        
        /// <summary>
        /// Starts the request without blocking. The callback runs when the reply arrives, and the
        /// IAsyncResult returned here must later be passed to EndGetLessPopulerProxy to obtain the
        /// ProxyArrayTable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLessPopulerProxy(string regionName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLessPopulerProxy(regionName, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a request started by BeginGetLessPopulerProxy. By the usual Begin/End pattern,
        /// it waits if the reply has not arrived yet and rethrows any failure of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ProxyArrayTable EndGetLessPopulerProxy(System.IAsyncResult result) {
            return base.Channel.EndGetLessPopulerProxy(result);
        }
        
        /// <summary>
        /// Matches BeginOperationDelegate for InvokeAsync. inValues is the one-element array built
        /// by GetLessPopulerProxyAsync, so index 0 is the region name. A null region name passes
        /// through as null, because casting null to string succeeds.
        /// </summary>
        private System.IAsyncResult OnBeginGetLessPopulerProxy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string regionName = ((string)(inValues[0]));
            return this.BeginGetLessPopulerProxy(regionName, callback, asyncState);
        }
        
        /// <summary>
        /// Matches EndOperationDelegate. It wraps the single return value in a one-element array,
        /// and InvokeAsync hands that array to OnGetLessPopulerProxyCompleted as the Results of
        /// InvokeAsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetLessPopulerProxy(System.IAsyncResult result) {
            ProxyArrayTable retVal = this.EndGetLessPopulerProxy(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts to the synchronization
        /// context captured during GetLessPopulerProxyAsync. With a UI context, the handler
        /// therefore runs on the thread that started the call.
        /// </summary>
        private void OnGetLessPopulerProxyCompleted(object state) {
            // Checks for subscribers first. When there are none, the outcome, including any Error,
            // is handed to nobody and no exception is raised.
            if ((this.GetLessPopulerProxyCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. When Begin or
                // End threw, InvokeAsync catches the exception, Error holds it, and Results is not
                // filled from OnEndGetLessPopulerProxy.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLessPopulerProxyCompleted(this, new GetLessPopulerProxyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState. Overlapping calls made through it all report the
        /// same null UserState, so the completed handler cannot tell them apart.
        /// </summary>
        public void GetLessPopulerProxyAsync(string regionName) {
            this.GetLessPopulerProxyAsync(regionName, null);
        }
        
        /// <summary>
        /// Same lazy caching of the begin, end and completed delegates as the other Async methods.
        /// Each operation has its own three fields, so a completion of one operation never raises
        /// another operation's event.
        /// </summary>
        public void GetLessPopulerProxyAsync(string regionName, object userState) {
            if ((this.onBeginGetLessPopulerProxyDelegate == null)) {
                this.onBeginGetLessPopulerProxyDelegate = new BeginOperationDelegate(this.OnBeginGetLessPopulerProxy);
            }
            if ((this.onEndGetLessPopulerProxyDelegate == null)) {
                this.onEndGetLessPopulerProxyDelegate = new EndOperationDelegate(this.OnEndGetLessPopulerProxy);
            }
            if ((this.onGetLessPopulerProxyCompletedDelegate == null)) {
                this.onGetLessPopulerProxyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLessPopulerProxyCompleted);
            }
            // regionName goes in at index 0, which is the only index OnBeginGetLessPopulerProxy
            // reads.
            base.InvokeAsync(this.onBeginGetLessPopulerProxyDelegate, new object[] {
                        regionName}, this.onEndGetLessPopulerProxyDelegate, this.onGetLessPopulerProxyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns nothing. Success is shown only by the call returning without
        /// an exception.
        /// </summary>
        public void ReleaseProxy(ProxyArrayTable proxy) {
            base.Channel.ReleaseProxy(proxy);
        }
        
        /// <summary>
        /// Begin half of the release operation. The returned IAsyncResult must be passed to
        /// EndReleaseProxy so that a failure of the call is observed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReleaseProxy(ProxyArrayTable proxy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReleaseProxy(proxy, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReleaseProxy(System.IAsyncResult result) {
            base.Channel.EndReleaseProxy(result);
        }
        
        /// <summary>
        /// inValues[0] is the ProxyArrayTable packed by ReleaseProxyAsync. A null proxy casts to
        /// null without error and is forwarded as null.
        /// </summary>
        private System.IAsyncResult OnBeginReleaseProxy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ProxyArrayTable proxy = ((ProxyArrayTable)(inValues[0]));
            return this.BeginReleaseProxy(proxy, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result. OnReleaseProxyCompleted builds plain
        /// AsyncCompletedEventArgs and never reads Results, so a null array is expected here.
        /// </summary>
        private object[] OnEndReleaseProxy(System.IAsyncResult result) {
            this.EndReleaseProxy(result);
            return null;
        }
        
        private void OnReleaseProxyCompleted(object state) {
            // With no subscriber on ReleaseProxyCompleted, the completion and any error end here
            // unseen.
            if ((this.ReleaseProxyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs carries only Error, Cancelled and UserState. A
                // subscriber learns whether the release went through only by checking Error.
                this.ReleaseProxyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void ReleaseProxyAsync(ProxyArrayTable proxy) {
            this.ReleaseProxyAsync(proxy, null);
        }
        
        /// <summary>
        /// Delegate fields for the release operation are filled once and then reused on every later
        /// call.
        /// </summary>
        public void ReleaseProxyAsync(ProxyArrayTable proxy, object userState) {
            if ((this.onBeginReleaseProxyDelegate == null)) {
                this.onBeginReleaseProxyDelegate = new BeginOperationDelegate(this.OnBeginReleaseProxy);
            }
            if ((this.onEndReleaseProxyDelegate == null)) {
                this.onEndReleaseProxyDelegate = new EndOperationDelegate(this.OnEndReleaseProxy);
            }
            if ((this.onReleaseProxyCompletedDelegate == null)) {
                this.onReleaseProxyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReleaseProxyCompleted);
            }
            // Packs the proxy at index 0, which matches the single cast in OnBeginReleaseProxy.
            base.InvokeAsync(this.onBeginReleaseProxyDelegate, new object[] {
                        proxy}, this.onEndReleaseProxyDelegate, this.onReleaseProxyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the same ProxyArrayTable argument as ReleaseProxy but runs through its own channel
        /// method, delegates and event, so the two pipelines are independent of each other.
        /// </summary>
        public void DeleteProxy(ProxyArrayTable proxy) {
            base.Channel.DeleteProxy(proxy);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteProxy(ProxyArrayTable proxy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteProxy(proxy, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteProxy(System.IAsyncResult result) {
            base.Channel.EndDeleteProxy(result);
        }
        
        /// <summary>
        /// index 0 is the proxy packed by DeleteProxyAsync. A different type at that position would
        /// throw InvalidCastException inside InvokeAsync and arrive as Error in the completed
        /// event.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteProxy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ProxyArrayTable proxy = ((ProxyArrayTable)(inValues[0]));
            return this.BeginDeleteProxy(proxy, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result. OnDeleteProxyCompleted reports only
        /// Error, Cancelled and UserState.
        /// </summary>
        private object[] OnEndDeleteProxy(System.IAsyncResult result) {
            this.EndDeleteProxy(result);
            return null;
        }
        
        private void OnDeleteProxyCompleted(object state) {
            // The outcome is delivered only if DeleteProxyCompleted has at least one subscriber.
            if ((this.DeleteProxyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteProxyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void DeleteProxyAsync(ProxyArrayTable proxy) {
            this.DeleteProxyAsync(proxy, null);
        }
        
        /// <summary>
        /// Delegates are built lazily, and the model for the call is the proxy array passed at
        /// index 0 below.
        /// </summary>
        public void DeleteProxyAsync(ProxyArrayTable proxy, object userState) {
            if ((this.onBeginDeleteProxyDelegate == null)) {
                this.onBeginDeleteProxyDelegate = new BeginOperationDelegate(this.OnBeginDeleteProxy);
            }
            if ((this.onEndDeleteProxyDelegate == null)) {
                this.onEndDeleteProxyDelegate = new EndOperationDelegate(this.OnEndDeleteProxy);
            }
            if ((this.onDeleteProxyCompletedDelegate == null)) {
                this.onDeleteProxyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteProxyCompleted);
            }
            // The single-element array is unpacked by OnBeginDeleteProxy at index 0.
            base.InvokeAsync(this.onBeginDeleteProxyDelegate, new object[] {
                        proxy}, this.onEndDeleteProxyDelegate, this.onDeleteProxyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The public method name must stay exactly as written. The class implements IESEMT, and
        /// renaming it here alone would stop the class from matching the interface member.
        /// </summary>
        public void AddQualithPercentForAccount(QualityPercentForAccount model) {
            base.Channel.AddQualithPercentForAccount(model);
        }
        
        /// <summary>
        /// Begin half of the add operation. It must be paired with EndAddQualithPercentForAccount
        /// to complete the call and surface failures.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddQualithPercentForAccount(QualityPercentForAccount model, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddQualithPercentForAccount(model, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddQualithPercentForAccount(System.IAsyncResult result) {
            base.Channel.EndAddQualithPercentForAccount(result);
        }
        
        /// <summary>
        /// inValues[0] is the QualityPercentForAccount model packed by
        /// AddQualithPercentForAccountAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddQualithPercentForAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QualityPercentForAccount model = ((QualityPercentForAccount)(inValues[0]));
            return this.BeginAddQualithPercentForAccount(model, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result. OnAddQualithPercentForAccountCompleted
        /// does not read Results.
        /// </summary>
        private object[] OnEndAddQualithPercentForAccount(System.IAsyncResult result) {
            this.EndAddQualithPercentForAccount(result);
            return null;
        }
        
        /// <summary>
        /// Raises AddQualithPercentForAccountCompleted with plain AsyncCompletedEventArgs. Nothing
        /// happens when no handler is attached.
        /// </summary>
        private void OnAddQualithPercentForAccountCompleted(object state) {
            if ((this.AddQualithPercentForAccountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddQualithPercentForAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void AddQualithPercentForAccountAsync(QualityPercentForAccount model) {
            this.AddQualithPercentForAccountAsync(model, null);
        }
        
        /// <summary>
        /// The cached delegates route this call through OnBeginAddQualithPercentForAccount,
        /// OnEndAddQualithPercentForAccount and OnAddQualithPercentForAccountCompleted, in that
        /// order.
        /// </summary>
        public void AddQualithPercentForAccountAsync(QualityPercentForAccount model, object userState) {
            if ((this.onBeginAddQualithPercentForAccountDelegate == null)) {
                this.onBeginAddQualithPercentForAccountDelegate = new BeginOperationDelegate(this.OnBeginAddQualithPercentForAccount);
            }
            if ((this.onEndAddQualithPercentForAccountDelegate == null)) {
                this.onEndAddQualithPercentForAccountDelegate = new EndOperationDelegate(this.OnEndAddQualithPercentForAccount);
            }
            if ((this.onAddQualithPercentForAccountCompletedDelegate == null)) {
                this.onAddQualithPercentForAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddQualithPercentForAccountCompleted);
            }
            base.InvokeAsync(this.onBeginAddQualithPercentForAccountDelegate, new object[] {
                        model}, this.onEndAddQualithPercentForAccountDelegate, this.onAddQualithPercentForAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The same QualityPercentForAccount type serves as both the request and the reply. The
        /// returned object is whatever the service sends back, not the argument itself.
        /// </summary>
        public QualityPercentForAccount GetQualithPercentForAccount(QualityPercentForAccount model) {
            return base.Channel.GetQualithPercentForAccount(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQualithPercentForAccount(QualityPercentForAccount model, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQualithPercentForAccount(model, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public QualityPercentForAccount EndGetQualithPercentForAccount(System.IAsyncResult result) {
            return base.Channel.EndGetQualithPercentForAccount(result);
        }
        
        /// <summary>
        /// inValues[0] is the model packed by GetQualithPercentForAccountAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetQualithPercentForAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            QualityPercentForAccount model = ((QualityPercentForAccount)(inValues[0]));
            return this.BeginGetQualithPercentForAccount(model, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply in a one-element array that
        /// GetQualithPercentForAccountCompletedEventArgs receives as Results.
        /// </summary>
        private object[] OnEndGetQualithPercentForAccount(System.IAsyncResult result) {
            QualityPercentForAccount retVal = this.EndGetQualithPercentForAccount(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The typed event args get e.Results along with Error, Cancelled and UserState. On
        /// failure, Error is set and the reply in Results should not be relied on.
        /// </summary>
        private void OnGetQualithPercentForAccountCompleted(object state) {
            if ((this.GetQualithPercentForAccountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetQualithPercentForAccountCompleted(this, new GetQualithPercentForAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetQualithPercentForAccountAsync(QualityPercentForAccount model) {
            this.GetQualithPercentForAccountAsync(model, null);
        }
        
        /// <summary>
        /// Lazily caches the three delegates for this operation, just as the other Async methods do
        /// for theirs.
        /// </summary>
        public void GetQualithPercentForAccountAsync(QualityPercentForAccount model, object userState) {
            if ((this.onBeginGetQualithPercentForAccountDelegate == null)) {
                this.onBeginGetQualithPercentForAccountDelegate = new BeginOperationDelegate(this.OnBeginGetQualithPercentForAccount);
            }
            if ((this.onEndGetQualithPercentForAccountDelegate == null)) {
                this.onEndGetQualithPercentForAccountDelegate = new EndOperationDelegate(this.OnEndGetQualithPercentForAccount);
            }
            if ((this.onGetQualithPercentForAccountCompletedDelegate == null)) {
                this.onGetQualithPercentForAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQualithPercentForAccountCompleted);
            }
            base.InvokeAsync(this.onBeginGetQualithPercentForAccountDelegate, new object[] {
                        model}, this.onEndGetQualithPercentForAccountDelegate, this.onGetQualithPercentForAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with four arguments that are forwarded to the channel unchanged. The
        /// service's OperationResult is returned as is.
        /// </summary>
        public OperationResult OptimizationWarningDataClient(long keywordId, System.DateTime initDate, bool isOptimization, string userName) {
            return base.Channel.OptimizationWarningDataClient(keywordId, initDate, isOptimization, userName);
        }
        
        /// <summary>
        /// Begin half that takes the same four arguments plus callback and state. The IAsyncResult
        /// it returns goes to EndOptimizationWarningDataClient.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginOptimizationWarningDataClient(long keywordId, System.DateTime initDate, bool isOptimization, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOptimizationWarningDataClient(keywordId, initDate, isOptimization, userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OperationResult EndOptimizationWarningDataClient(System.IAsyncResult result) {
            return base.Channel.EndOptimizationWarningDataClient(result);
        }
        
        /// <summary>
        /// Unpacks by position. A call such as OptimizationWarningDataClientAsync(42, d, true, "u")
        /// packs [42L, d, true, "u"], and here index 0 unboxes to long, 1 to DateTime, 2 to bool
        /// and 3 to string. Unboxing needs the exact type, which the typed parameters of the Async
        /// overload guarantee.
        /// </summary>
        private System.IAsyncResult OnBeginOptimizationWarningDataClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long keywordId = ((long)(inValues[0]));
            System.DateTime initDate = ((System.DateTime)(inValues[1]));
            bool isOptimization = ((bool)(inValues[2]));
            string userName = ((string)(inValues[3]));
            return this.BeginOptimizationWarningDataClient(keywordId, initDate, isOptimization, userName, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the OperationResult in a one-element array that becomes e.Results.
        /// </summary>
        private object[] OnEndOptimizationWarningDataClient(System.IAsyncResult result) {
            OperationResult retVal = this.EndOptimizationWarningDataClient(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds OptimizationWarningDataClientCompletedEventArgs from the packed result and raises
        /// the event, but only when a handler is attached.
        /// </summary>
        private void OnOptimizationWarningDataClientCompleted(object state) {
            if ((this.OptimizationWarningDataClientCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OptimizationWarningDataClientCompleted(this, new OptimizationWarningDataClientCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void OptimizationWarningDataClientAsync(long keywordId, System.DateTime initDate, bool isOptimization, string userName) {
            this.OptimizationWarningDataClientAsync(keywordId, initDate, isOptimization, userName, null);
        }
        
        /// <summary>
        /// The delegate fields are shared by all calls of this operation on one client instance,
        /// and each call's userState keeps its completion distinct.
        /// </summary>
        public void OptimizationWarningDataClientAsync(long keywordId, System.DateTime initDate, bool isOptimization, string userName, object userState) {
            if ((this.onBeginOptimizationWarningDataClientDelegate == null)) {
                this.onBeginOptimizationWarningDataClientDelegate = new BeginOperationDelegate(this.OnBeginOptimizationWarningDataClient);
            }
            if ((this.onEndOptimizationWarningDataClientDelegate == null)) {
                this.onEndOptimizationWarningDataClientDelegate = new EndOperationDelegate(this.OnEndOptimizationWarningDataClient);
            }
            if ((this.onOptimizationWarningDataClientCompletedDelegate == null)) {
                this.onOptimizationWarningDataClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOptimizationWarningDataClientCompleted);
            }
            // The order keywordId, initDate, isOptimization, userName must match indexes 0 to 3 in
            // OnBeginOptimizationWarningDataClient.
            base.InvokeAsync(this.onBeginOptimizationWarningDataClientDelegate, new object[] {
                        keywordId,
                        initDate,
                        isOptimization,
                        userName}, this.onEndOptimizationWarningDataClientDelegate, this.onOptimizationWarningDataClientCompletedDelegate, userState);
        }
        
        /// <summary>
        /// accountId is nullable and is forwarded as is, so the service receives a missing value
        /// when it is null.
        /// </summary>
        public int GetWarnCountByKpiClient(System.Nullable<long> accountId, long kpiId, System.Guid UserID, string searchKeyWord) {
            return base.Channel.GetWarnCountByKpiClient(accountId, kpiId, UserID, searchKeyWord);
        }
        
        /// <summary>
        /// Begin half of the count query. Its IAsyncResult is completed by
        /// EndGetWarnCountByKpiClient, which returns the int count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWarnCountByKpiClient(System.Nullable<long> accountId, long kpiId, System.Guid UserID, string searchKeyWord, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWarnCountByKpiClient(accountId, kpiId, UserID, searchKeyWord, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetWarnCountByKpiClient(System.IAsyncResult result) {
            return base.Channel.EndGetWarnCountByKpiClient(result);
        }
        
        private System.IAsyncResult OnBeginGetWarnCountByKpiClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null accountId was boxed as a null reference, and casting it back gives a
            // Nullable<long> without a value. A value of 7 was boxed as a plain long and unboxes
            // into a Nullable<long> holding 7.
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            long kpiId = ((long)(inValues[1]));
            System.Guid UserID = ((System.Guid)(inValues[2]));
            string searchKeyWord = ((string)(inValues[3]));
            return this.BeginGetWarnCountByKpiClient(accountId, kpiId, UserID, searchKeyWord, callback, asyncState);
        }
        
        /// <summary>
        /// The int result is boxed into a one-element array and later handed to
        /// GetWarnCountByKpiClientCompletedEventArgs as Results.
        /// </summary>
        private object[] OnEndGetWarnCountByKpiClient(System.IAsyncResult result) {
            int retVal = this.EndGetWarnCountByKpiClient(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetWarnCountByKpiClientCompleted only when a handler is attached. Otherwise the
        /// count is dropped.
        /// </summary>
        private void OnGetWarnCountByKpiClientCompleted(object state) {
            if ((this.GetWarnCountByKpiClientCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetWarnCountByKpiClientCompleted(this, new GetWarnCountByKpiClientCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetWarnCountByKpiClientAsync(System.Nullable<long> accountId, long kpiId, System.Guid UserID, string searchKeyWord) {
            this.GetWarnCountByKpiClientAsync(accountId, kpiId, UserID, searchKeyWord, null);
        }
        
        /// <summary>
        /// Caches the delegates and then packs the four arguments in the order that
        /// OnBeginGetWarnCountByKpiClient reads them.
        /// </summary>
        public void GetWarnCountByKpiClientAsync(System.Nullable<long> accountId, long kpiId, System.Guid UserID, string searchKeyWord, object userState) {
            if ((this.onBeginGetWarnCountByKpiClientDelegate == null)) {
                this.onBeginGetWarnCountByKpiClientDelegate = new BeginOperationDelegate(this.OnBeginGetWarnCountByKpiClient);
            }
            if ((this.onEndGetWarnCountByKpiClientDelegate == null)) {
                this.onEndGetWarnCountByKpiClientDelegate = new EndOperationDelegate(this.OnEndGetWarnCountByKpiClient);
            }
            if ((this.onGetWarnCountByKpiClientCompletedDelegate == null)) {
                this.onGetWarnCountByKpiClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWarnCountByKpiClientCompleted);
            }
            base.InvokeAsync(this.onBeginGetWarnCountByKpiClientDelegate, new object[] {
                        accountId,
                        kpiId,
                        UserID,
                        searchKeyWord}, this.onEndGetWarnCountByKpiClientDelegate, this.onGetWarnCountByKpiClientCompletedDelegate, userState);
        }
        
        /// <summary>
        /// A parameterless blocking query that returns the service's list as received.
        /// </summary>
        public System.Collections.Generic.List<KPIWarningDataClient> GetKPIWarningDataClient() {
            return base.Channel.GetKPIWarningDataClient();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPIWarningDataClient(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPIWarningDataClient(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPIWarningDataClient> EndGetKPIWarningDataClient(System.IAsyncResult result) {
            return base.Channel.EndGetKPIWarningDataClient(result);
        }
        
        /// <summary>
        /// Ignores inValues, because GetKPIWarningDataClientAsync passes null in place of an
        /// argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetKPIWarningDataClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetKPIWarningDataClient(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list, which may be null if the service returns none, in a one-element array
        /// that becomes e.Results.
        /// </summary>
        private object[] OnEndGetKPIWarningDataClient(System.IAsyncResult result) {
            System.Collections.Generic.List<KPIWarningDataClient> retVal = this.EndGetKPIWarningDataClient(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps e.Results in GetKPIWarningDataClientCompletedEventArgs and raises the event only
        /// when a handler is attached.
        /// </summary>
        private void OnGetKPIWarningDataClientCompleted(object state) {
            if ((this.GetKPIWarningDataClientCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetKPIWarningDataClientCompleted(this, new GetKPIWarningDataClientCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetKPIWarningDataClientAsync() {
            this.GetKPIWarningDataClientAsync(null);
        }
        
        public void GetKPIWarningDataClientAsync(object userState) {
            if ((this.onBeginGetKPIWarningDataClientDelegate == null)) {
                this.onBeginGetKPIWarningDataClientDelegate = new BeginOperationDelegate(this.OnBeginGetKPIWarningDataClient);
            }
            if ((this.onEndGetKPIWarningDataClientDelegate == null)) {
                this.onEndGetKPIWarningDataClientDelegate = new EndOperationDelegate(this.OnEndGetKPIWarningDataClient);
            }
            if ((this.onGetKPIWarningDataClientCompletedDelegate == null)) {
                this.onGetKPIWarningDataClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKPIWarningDataClientCompleted);
            }
            // Passes null rather than an empty array for the arguments. This works only because
            // OnBeginGetKPIWarningDataClient never indexes inValues.
            base.InvokeAsync(this.onBeginGetKPIWarningDataClientDelegate, null, this.onEndGetKPIWarningDataClientDelegate, this.onGetKPIWarningDataClientCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Paging query. pageCount and selectPageSize are forwarded without any range check, so
        /// zero or negative values reach the service as given.
        /// </summary>
        public System.Collections.Generic.List<KPIWarningDataClient> GetWarnDataByPageSizeClient(System.Guid userID, int pageCount, int selectPageSize, long kpiId, System.Nullable<long> accountID, string searchKeyWord) {
            return base.Channel.GetWarnDataByPageSizeClient(userID, pageCount, selectPageSize, kpiId, accountID, searchKeyWord);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWarnDataByPageSizeClient(System.Guid userID, int pageCount, int selectPageSize, long kpiId, System.Nullable<long> accountID, string searchKeyWord, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWarnDataByPageSizeClient(userID, pageCount, selectPageSize, kpiId, accountID, searchKeyWord, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KPIWarningDataClient> EndGetWarnDataByPageSizeClient(System.IAsyncResult result) {
            return base.Channel.EndGetWarnDataByPageSizeClient(result);
        }
        
        /// <summary>
        /// Unpacks six values by position. For a call with (g, 2, 20, 5L, null, "x"), index 0 is
        /// the Guid g, 1 is page 2, 2 is size 20, 3 is kpi 5, 4 is a Nullable&lt;long&gt; with no
        /// value, and 5 is "x".
        /// </summary>
        private System.IAsyncResult OnBeginGetWarnDataByPageSizeClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            int pageCount = ((int)(inValues[1]));
            int selectPageSize = ((int)(inValues[2]));
            long kpiId = ((long)(inValues[3]));
            System.Nullable<long> accountID = ((System.Nullable<long>)(inValues[4]));
            string searchKeyWord = ((string)(inValues[5]));
            return this.BeginGetWarnDataByPageSizeClient(userID, pageCount, selectPageSize, kpiId, accountID, searchKeyWord, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned page in a one-element array that becomes e.Results for
        /// GetWarnDataByPageSizeClientCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetWarnDataByPageSizeClient(System.IAsyncResult result) {
            System.Collections.Generic.List<KPIWarningDataClient> retVal = this.EndGetWarnDataByPageSizeClient(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetWarnDataByPageSizeClientCompleted only when a handler is attached.
        /// </summary>
        private void OnGetWarnDataByPageSizeClientCompleted(object state) {
            if ((this.GetWarnDataByPageSizeClientCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetWarnDataByPageSizeClientCompleted(this, new GetWarnDataByPageSizeClientCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetWarnDataByPageSizeClientAsync(System.Guid userID, int pageCount, int selectPageSize, long kpiId, System.Nullable<long> accountID, string searchKeyWord) {
            this.GetWarnDataByPageSizeClientAsync(userID, pageCount, selectPageSize, kpiId, accountID, searchKeyWord, null);
        }
        
        public void GetWarnDataByPageSizeClientAsync(System.Guid userID, int pageCount, int selectPageSize, long kpiId, System.Nullable<long> accountID, string searchKeyWord, object userState) {
            if ((this.onBeginGetWarnDataByPageSizeClientDelegate == null)) {
                this.onBeginGetWarnDataByPageSizeClientDelegate = new BeginOperationDelegate(this.OnBeginGetWarnDataByPageSizeClient);
            }
            if ((this.onEndGetWarnDataByPageSizeClientDelegate == null)) {
                this.onEndGetWarnDataByPageSizeClientDelegate = new EndOperationDelegate(this.OnEndGetWarnDataByPageSizeClient);
            }
            if ((this.onGetWarnDataByPageSizeClientCompletedDelegate == null)) {
                this.onGetWarnDataByPageSizeClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWarnDataByPageSizeClientCompleted);
            }
            // The order userID, pageCount, selectPageSize, kpiId, accountID, searchKeyWord must
            // match indexes 0 to 5 in OnBeginGetWarnDataByPageSizeClient. Swapping the two int
            // values would still cast without error but would silently exchange the page and the
            // page size.
            base.InvokeAsync(this.onBeginGetWarnDataByPageSizeClientDelegate, new object[] {
                        userID,
                        pageCount,
                        selectPageSize,
                        kpiId,
                        accountID,
                        searchKeyWord}, this.onEndGetWarnDataByPageSizeClientDelegate, this.onGetWarnDataByPageSizeClientCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking count query that takes the same account, user and keyword filters as
        /// GetWarnCountByKpiClient, but without a KPI id.
        /// </summary>
        public int GetKPISumCountClient(System.Nullable<long> accountId, System.Guid UserID, string searchKeyWord) {
            return base.Channel.GetKPISumCountClient(accountId, UserID, searchKeyWord);
        }
        
        /// <summary>
        /// Begin half of the sum count query. Its IAsyncResult is completed by
        /// EndGetKPISumCountClient.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKPISumCountClient(System.Nullable<long> accountId, System.Guid UserID, string searchKeyWord, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKPISumCountClient(accountId, UserID, searchKeyWord, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetKPISumCountClient(System.IAsyncResult result) {
            return base.Channel.EndGetKPISumCountClient(result);
        }
        
        /// <summary>
        /// Indexes 0 to 2 hold accountId, UserID and searchKeyWord. A null accountId comes back as
        /// a Nullable&lt;long&gt; without a value.
        /// </summary>
        private System.IAsyncResult OnBeginGetKPISumCountClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            System.Guid UserID = ((System.Guid)(inValues[1]));
            string searchKeyWord = ((string)(inValues[2]));
            return this.BeginGetKPISumCountClient(accountId, UserID, searchKeyWord, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int count into a one-element array so that it can travel through InvokeAsync
        /// as Results.
        /// </summary>
        private object[] OnEndGetKPISumCountClient(System.IAsyncResult result) {
            int retVal = this.EndGetKPISumCountClient(result);
            return new object[] {
                    retVal};
        }
    }
}
