/*
 * Gives callers of the IESEMT WCF service several remote operations: monitor codes, retention IPs,
 * paged monitored-IP lists with their counts, keyword sync, interception sets, metro messages and
 * a date lookup. Most operations come in three shapes: a blocking call through base.Channel, an
 * advanced Begin/End pair over the channel's asynchronous contract, and an event-based XxxAsync
 * method. The event-based path packs the arguments into an object array and hands
 * ClientBase.InvokeAsync three delegates. OnBeginXxx unpacks the array by position and calls
 * BeginXxx. OnEndXxx calls EndXxx and wraps the result in a one-element array. OnXxxCompleted is
 * posted back through the synchronization context captured at the call and raises the matching
 * Completed event. Each delegate field is created lazily on first use and reused by every later
 * call on the same client instance.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        /// <summary>
        /// End step for the event-based GetMonitorCode path; InvokeAsync calls it once the
        /// channel's asynchronous operation finishes, and the string result travels on as element 0
        /// of the returned array, which becomes the Results of the completion arguments.
        /// </summary>
        private object[] OnEndGetMonitorCode(System.IAsyncResult result) {
            // If the call failed, EndGetMonitorCode throws here; InvokeAsync catches that and
            // reports it as the Error of the completion arguments instead of a result array.
            string retVal = this.EndGetMonitorCode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured when GetMonitorCodeAsync was called, so a UI-thread caller
        /// receives the event on its UI thread; state is always the InvokeAsyncCompletedEventArgs
        /// built by ClientBase.
        /// </summary>
        private void OnGetMonitorCodeCompleted(object state) {
            // With no subscribers the finished result is simply dropped; nothing else observes it.
            if ((this.GetMonitorCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                // The base arguments are re-wrapped in the operation-specific type, which carries
                // the same Results array, error, cancellation flag and caller token.
                this.GetMonitorCodeCompleted(this, new GetMonitorCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell concurrent
        /// GetMonitorCode calls apart by token.
        /// </summary>
        public void GetMonitorCodeAsync(long SEAccountID) {
            this.GetMonitorCodeAsync(SEAccountID, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once; the result arrives only through the
        /// GetMonitorCodeCompleted event, so subscribe before calling.
        /// </summary>
        public void GetMonitorCodeAsync(long SEAccountID, object userState) {
            // The three delegates are built on first use and kept in fields, so later calls reuse
            // the same instances instead of allocating new ones.
            if ((this.onBeginGetMonitorCodeDelegate == null)) {
                this.onBeginGetMonitorCodeDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetMonitorCode);
            }
            if ((this.onEndGetMonitorCodeDelegate == null)) {
                this.onEndGetMonitorCodeDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetMonitorCode);
            }
            if ((this.onGetMonitorCodeCompletedDelegate == null)) {
                this.onGetMonitorCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMonitorCodeCompleted);
            }
            // The single boxed long at index 0 is what OnBeginGetMonitorCode reads back, so the
            // array layout here and the unpacking there must stay in step.
            base.InvokeAsync(this.onBeginGetMonitorCodeDelegate, new object[] {
                        SEAccountID}, this.onEndGetMonitorCodeDelegate, this.onGetMonitorCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: it waits for the service reply on the calling thread and returns the
        /// deserialized MonitorResult, or throws if the channel or service reports an error.
        /// </summary>
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorResult ApplyMonitorCode(long SEAccountID, int ProvinceId, int CityId, int TypeId, int SubTypeId, string url) {
            return base.Channel.ApplyMonitorCode(SEAccountID, ProvinceId, CityId, TypeId, SubTypeId, url);
        }
        
        /// <summary>
        /// Hidden from IntelliSense by default as an advanced member; it forwards straight to the
        /// channel, and the IAsyncResult it returns must later be passed to EndApplyMonitorCode.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginApplyMonitorCode(long SEAccountID, int ProvinceId, int CityId, int TypeId, int SubTypeId, string url, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginApplyMonitorCode(SEAccountID, ProvinceId, CityId, TypeId, SubTypeId, url, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginApplyMonitorCode; it blocks if the operation has not
        /// finished yet and rethrows any failure from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorResult EndApplyMonitorCode(System.IAsyncResult result) {
            return base.Channel.EndApplyMonitorCode(result);
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate signature, needed because InvokeAsync only knows
        /// an untyped object array.
        /// </summary>
        private System.IAsyncResult OnBeginApplyMonitorCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Each cast is an unbox or reference cast by fixed index; with the six-element array
            // built in ApplyMonitorCodeAsync, index 0 is a boxed long, 1 to 4 are boxed ints and 5
            // is the url string, and a mismatched type throws InvalidCastException.
            long SEAccountID = ((long)(inValues[0]));
            int ProvinceId = ((int)(inValues[1]));
            int CityId = ((int)(inValues[2]));
            int TypeId = ((int)(inValues[3]));
            int SubTypeId = ((int)(inValues[4]));
            string url = ((string)(inValues[5]));
            // callback and asyncState come from InvokeAsync and must be passed through unchanged
            // so ClientBase can route completion back to its own bookkeeping.
            return this.BeginApplyMonitorCode(SEAccountID, ProvinceId, CityId, TypeId, SubTypeId, url, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the MonitorResult as the sole element so handlers read it at Results[0].
        /// </summary>
        private object[] OnEndApplyMonitorCode(System.IAsyncResult result) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorResult retVal = this.EndApplyMonitorCode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same completion pattern as the other operations: it converts the base event arguments
        /// and raises ApplyMonitorCodeCompleted if anyone has subscribed.
        /// </summary>
        private void OnApplyMonitorCodeCompleted(object state) {
            if ((this.ApplyMonitorCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.ApplyMonitorCodeCompleted(this, new ApplyMonitorCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a caller token; it forwards every argument unchanged with a null
        /// userState.
        /// </summary>
        public void ApplyMonitorCodeAsync(long SEAccountID, int ProvinceId, int CityId, int TypeId, int SubTypeId, string url) {
            this.ApplyMonitorCodeAsync(SEAccountID, ProvinceId, CityId, TypeId, SubTypeId, url, null);
        }
        
        /// <summary>
        /// Event-based entry point; the argument order in the array below is a contract with
        /// OnBeginApplyMonitorCode's index reads.
        /// </summary>
        public void ApplyMonitorCodeAsync(long SEAccountID, int ProvinceId, int CityId, int TypeId, int SubTypeId, string url, object userState) {
            if ((this.onBeginApplyMonitorCodeDelegate == null)) {
                this.onBeginApplyMonitorCodeDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginApplyMonitorCode);
            }
            if ((this.onEndApplyMonitorCodeDelegate == null)) {
                this.onEndApplyMonitorCodeDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndApplyMonitorCode);
            }
            if ((this.onApplyMonitorCodeCompletedDelegate == null)) {
                this.onApplyMonitorCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnApplyMonitorCodeCompleted);
            }
            // Six values in fixed order: account id, province, city, type, subtype, url;
            // reordering them here without changing the unpacking would feed ints into the wrong
            // parameters or fail the long unbox at index 0.
            base.InvokeAsync(this.onBeginApplyMonitorCodeDelegate, new object[] {
                        SEAccountID,
                        ProvinceId,
                        CityId,
                        TypeId,
                        SubTypeId,
                        url}, this.onEndApplyMonitorCodeDelegate, this.onApplyMonitorCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one RetentionIP object to the service and returns the service's boolean reply; the
        /// object is serialized by the channel, so later changes to rIP on the client do not reach
        /// the server.
        /// </summary>
        public bool AddRetentionIP(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP rIP) {
            return base.Channel.AddRetentionIP(rIP);
        }
        
        /// <summary>
        /// Advanced asynchronous start for AddRetentionIP; pair every call with EndAddRetentionIP
        /// on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddRetentionIP(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP rIP, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddRetentionIP(rIP, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the boolean reply of the matching BeginAddRetentionIP, rethrowing any failure
        /// from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddRetentionIP(System.IAsyncResult result) {
            return base.Channel.EndAddRetentionIP(result);
        }
        
        /// <summary>
        /// Unpacks the single RetentionIP reference placed at index 0 by AddRetentionIPAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddRetentionIP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A reference cast, so a null rIP passes through as null and it is left to the service
            // what to make of it.
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP rIP = ((Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP)(inValues[0]));
            return this.BeginAddRetentionIP(rIP, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the boolean reply so it can travel in the generic Results array.
        /// </summary>
        private object[] OnEndAddRetentionIP(System.IAsyncResult result) {
            bool retVal = this.EndAddRetentionIP(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddRetentionIPCompleted on the captured context when there is a subscriber; it is
        /// never raised when no handler is attached.
        /// </summary>
        private void OnAddRetentionIPCompleted(object state) {
            if ((this.AddRetentionIPCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.AddRetentionIPCompleted(this, new AddRetentionIPCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that starts AddRetentionIP without a user token.
        /// </summary>
        public void AddRetentionIPAsync(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP rIP) {
            this.AddRetentionIPAsync(rIP, null);
        }
        
        /// <summary>
        /// Starts AddRetentionIP in the background; the delegate fields are checked one by one so
        /// each is created only when still null.
        /// </summary>
        public void AddRetentionIPAsync(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP rIP, object userState) {
            if ((this.onBeginAddRetentionIPDelegate == null)) {
                this.onBeginAddRetentionIPDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginAddRetentionIP);
            }
            if ((this.onEndAddRetentionIPDelegate == null)) {
                this.onEndAddRetentionIPDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndAddRetentionIP);
            }
            if ((this.onAddRetentionIPCompletedDelegate == null)) {
                this.onAddRetentionIPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddRetentionIPCompleted);
            }
            // A one-element array holding the RetentionIP; OnBeginAddRetentionIP reads exactly
            // index 0.
            base.InvokeAsync(this.onBeginAddRetentionIPDelegate, new object[] {
                        rIP}, this.onEndAddRetentionIPDelegate, this.onAddRetentionIPCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Identifies the entry to delete by account id and IP string rather than by object, and
        /// returns the service's boolean reply.
        /// </summary>
        public bool DelRetentionIP(long SEAccountID, string ip) {
            return base.Channel.DelRetentionIP(SEAccountID, ip);
        }
        
        /// <summary>
        /// Advanced asynchronous start for DelRetentionIP with the same two keys as the blocking
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDelRetentionIP(long SEAccountID, string ip, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDelRetentionIP(SEAccountID, ip, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDelRetentionIP(System.IAsyncResult result) {
            return base.Channel.EndDelRetentionIP(result);
        }
        
        /// <summary>
        /// Reads the boxed long at index 0 and the ip string at index 1, matching the order built
        /// in DelRetentionIPAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDelRetentionIP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long SEAccountID = ((long)(inValues[0]));
            string ip = ((string)(inValues[1]));
            return this.BeginDelRetentionIP(SEAccountID, ip, callback, asyncState);
        }
        
        /// <summary>
        /// Delivers the boolean reply as Results[0] of the completion arguments.
        /// </summary>
        private object[] OnEndDelRetentionIP(System.IAsyncResult result) {
            bool retVal = this.EndDelRetentionIP(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion hook for DelRetentionIP; it does nothing when DelRetentionIPCompleted has no
        /// handlers.
        /// </summary>
        private void OnDelRetentionIPCompleted(object state) {
            if ((this.DelRetentionIPCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.DelRetentionIPCompleted(this, new DelRetentionIPCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a caller token, forwarding to the three-argument form.
        /// </summary>
        public void DelRetentionIPAsync(long SEAccountID, string ip) {
            this.DelRetentionIPAsync(SEAccountID, ip, null);
        }
        
        /// <summary>
        /// Event-based delete; completion, error or cancellation all arrive through
        /// DelRetentionIPCompleted rather than as a return value.
        /// </summary>
        public void DelRetentionIPAsync(long SEAccountID, string ip, object userState) {
            if ((this.onBeginDelRetentionIPDelegate == null)) {
                this.onBeginDelRetentionIPDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginDelRetentionIP);
            }
            if ((this.onEndDelRetentionIPDelegate == null)) {
                this.onEndDelRetentionIPDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndDelRetentionIP);
            }
            if ((this.onDelRetentionIPCompletedDelegate == null)) {
                this.onDelRetentionIPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDelRetentionIPCompleted);
            }
            // Order matters: account id first, then ip, as OnBeginDelRetentionIP unpacks them by
            // position.
            base.InvokeAsync(this.onBeginDelRetentionIPDelegate, new object[] {
                        SEAccountID,
                        ip}, this.onEndDelRetentionIPDelegate, this.onDelRetentionIPCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns one page of monitored-IP records for a date range, account and ip filter;
        /// GetMonitorIPListDateCount takes the same four filters without paging, so the two are
        /// used together, for example a count of 45 with pageSize 20 takes three page requests to
        /// cover.
        /// </summary>
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPMonitorDataForKeyWord> GetMonitorIPListDate(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, int pageIndex, int pageSize) {
            return base.Channel.GetMonitorIPListDate(startDate, endDate, SEAccountID, ip, pageIndex, pageSize);
        }
        
        /// <summary>
        /// Advanced asynchronous start for the paged listing; all six filters and paging values
        /// pass straight through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMonitorIPListDate(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, int pageIndex, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMonitorIPListDate(startDate, endDate, SEAccountID, ip, pageIndex, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list produced by the matching BeginGetMonitorIPListDate call, or rethrows
        /// its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPMonitorDataForKeyWord> EndGetMonitorIPListDate(System.IAsyncResult result) {
            return base.Channel.EndGetMonitorIPListDate(result);
        }
        
        /// <summary>
        /// Restores the six typed arguments from the array built in GetMonitorIPListDateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetMonitorIPListDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // DateTime values are boxed structs, so indexes 0 and 1 must hold DateTime exactly;
            // the unbox to DateTime fails for any other type.
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            long SEAccountID = ((long)(inValues[2]));
            string ip = ((string)(inValues[3]));
            int pageIndex = ((int)(inValues[4]));
            int pageSize = ((int)(inValues[5]));
            return this.BeginGetMonitorIPListDate(startDate, endDate, SEAccountID, ip, pageIndex, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// The whole list is carried as one element, so handlers find it at Results[0], not spread
        /// across the array.
        /// </summary>
        private object[] OnEndGetMonitorIPListDate(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPMonitorDataForKeyWord> retVal = this.EndGetMonitorIPListDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMonitorIPListDateCompleted with the list result, error or cancellation flag
        /// from the base arguments.
        /// </summary>
        private void OnGetMonitorIPListDateCompleted(object state) {
            if ((this.GetMonitorIPListDateCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMonitorIPListDateCompleted(this, new GetMonitorIPListDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the paged listing with no caller token; forwards all six values unchanged.
        /// </summary>
        public void GetMonitorIPListDateAsync(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, int pageIndex, int pageSize) {
            this.GetMonitorIPListDateAsync(startDate, endDate, SEAccountID, ip, pageIndex, pageSize, null);
        }
        
        /// <summary>
        /// Event-based paged listing; callers issuing several pages at once can pass a distinct
        /// userState per page to match each completion to its request.
        /// </summary>
        public void GetMonitorIPListDateAsync(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, int pageIndex, int pageSize, object userState) {
            if ((this.onBeginGetMonitorIPListDateDelegate == null)) {
                this.onBeginGetMonitorIPListDateDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetMonitorIPListDate);
            }
            if ((this.onEndGetMonitorIPListDateDelegate == null)) {
                this.onEndGetMonitorIPListDateDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetMonitorIPListDate);
            }
            if ((this.onGetMonitorIPListDateCompletedDelegate == null)) {
                this.onGetMonitorIPListDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMonitorIPListDateCompleted);
            }
            // Six values in the exact order OnBeginGetMonitorIPListDate expects: start, end,
            // account, ip, page index, page size.
            base.InvokeAsync(this.onBeginGetMonitorIPListDateDelegate, new object[] {
                        startDate,
                        endDate,
                        SEAccountID,
                        ip,
                        pageIndex,
                        pageSize}, this.onEndGetMonitorIPListDateDelegate, this.onGetMonitorIPListDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the total number of records matching the same filters as GetMonitorIPListDate,
        /// without pageIndex and pageSize, so it can size a pager.
        /// </summary>
        public int GetMonitorIPListDateCount(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip) {
            return base.Channel.GetMonitorIPListDateCount(startDate, endDate, SEAccountID, ip);
        }
        
        /// <summary>
        /// Advanced asynchronous start for the count query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMonitorIPListDateCount(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMonitorIPListDateCount(startDate, endDate, SEAccountID, ip, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int count from the matching Begin call, rethrowing any failure from the
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetMonitorIPListDateCount(System.IAsyncResult result) {
            return base.Channel.EndGetMonitorIPListDateCount(result);
        }
        
        /// <summary>
        /// Unpacks two DateTimes, a long and a string in the order laid down by
        /// GetMonitorIPListDateCountAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetMonitorIPListDateCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime startDate = ((System.DateTime)(inValues[0]));
            System.DateTime endDate = ((System.DateTime)(inValues[1]));
            long SEAccountID = ((long)(inValues[2]));
            string ip = ((string)(inValues[3]));
            return this.BeginGetMonitorIPListDateCount(startDate, endDate, SEAccountID, ip, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int count as the single result element.
        /// </summary>
        private object[] OnEndGetMonitorIPListDateCount(System.IAsyncResult result) {
            int retVal = this.EndGetMonitorIPListDateCount(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMonitorIPListDateCountCompleted when subscribed; the count is read from
        /// Results[0] by the event arguments.
        /// </summary>
        private void OnGetMonitorIPListDateCountCompleted(object state) {
            if ((this.GetMonitorIPListDateCountCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMonitorIPListDateCountCompleted(this, new GetMonitorIPListDateCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Count query without a caller token.
        /// </summary>
        public void GetMonitorIPListDateCountAsync(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip) {
            this.GetMonitorIPListDateCountAsync(startDate, endDate, SEAccountID, ip, null);
        }
        
        /// <summary>
        /// Event-based count query; its filters should match the ones given to the paged listing so
        /// the total agrees with the pages shown.
        /// </summary>
        public void GetMonitorIPListDateCountAsync(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, object userState) {
            if ((this.onBeginGetMonitorIPListDateCountDelegate == null)) {
                this.onBeginGetMonitorIPListDateCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetMonitorIPListDateCount);
            }
            if ((this.onEndGetMonitorIPListDateCountDelegate == null)) {
                this.onEndGetMonitorIPListDateCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetMonitorIPListDateCount);
            }
            if ((this.onGetMonitorIPListDateCountCompletedDelegate == null)) {
                this.onGetMonitorIPListDateCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMonitorIPListDateCountCompleted);
            }
            // Four values, dates first, then account id and ip, mirroring the index reads in
            // OnBeginGetMonitorIPListDateCount.
            base.InvokeAsync(this.onBeginGetMonitorIPListDateCountDelegate, new object[] {
                        startDate,
                        endDate,
                        SEAccountID,
                        ip}, this.onEndGetMonitorIPListDateCountDelegate, this.onGetMonitorIPListDateCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the full keyword list for one account in a single call and returns the service's
        /// boolean reply; the list is serialized as a whole, so its size sets the message size.
        /// </summary>
        public bool SyncLocalKeywordAndServerKeyword(long seAccountId, System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo> allKeywordsToMonitor) {
            return base.Channel.SyncLocalKeywordAndServerKeyword(seAccountId, allKeywordsToMonitor);
        }
        
        /// <summary>
        /// Advanced asynchronous start for the keyword sync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncLocalKeywordAndServerKeyword(long seAccountId, System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo> allKeywordsToMonitor, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncLocalKeywordAndServerKeyword(seAccountId, allKeywordsToMonitor, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the keyword sync and returns its boolean reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSyncLocalKeywordAndServerKeyword(System.IAsyncResult result) {
            return base.Channel.EndSyncLocalKeywordAndServerKeyword(result);
        }
        
        /// <summary>
        /// Restores the account id and keyword list from the two-element array.
        /// </summary>
        private System.IAsyncResult OnBeginSyncLocalKeywordAndServerKeyword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long seAccountId = ((long)(inValues[0]));
            // Reference cast of the list; a null list is passed on as null rather than failing
            // here.
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo> allKeywordsToMonitor = ((System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo>)(inValues[1]));
            return this.BeginSyncLocalKeywordAndServerKeyword(seAccountId, allKeywordsToMonitor, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the sync outcome for the Results array.
        /// </summary>
        private object[] OnEndSyncLocalKeywordAndServerKeyword(System.IAsyncResult result) {
            bool retVal = this.EndSyncLocalKeywordAndServerKeyword(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SyncLocalKeywordAndServerKeywordCompleted on the captured context when handlers
        /// exist.
        /// </summary>
        private void OnSyncLocalKeywordAndServerKeywordCompleted(object state) {
            if ((this.SyncLocalKeywordAndServerKeywordCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncLocalKeywordAndServerKeywordCompleted(this, new SyncLocalKeywordAndServerKeywordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Keyword sync without a caller token.
        /// </summary>
        public void SyncLocalKeywordAndServerKeywordAsync(long seAccountId, System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo> allKeywordsToMonitor) {
            this.SyncLocalKeywordAndServerKeywordAsync(seAccountId, allKeywordsToMonitor, null);
        }
        
        /// <summary>
        /// Event-based keyword sync; the list reference is held in the argument array until the
        /// begin step runs, so changing it before then can change what is sent.
        /// </summary>
        public void SyncLocalKeywordAndServerKeywordAsync(long seAccountId, System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo> allKeywordsToMonitor, object userState) {
            if ((this.onBeginSyncLocalKeywordAndServerKeywordDelegate == null)) {
                this.onBeginSyncLocalKeywordAndServerKeywordDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginSyncLocalKeywordAndServerKeyword);
            }
            if ((this.onEndSyncLocalKeywordAndServerKeywordDelegate == null)) {
                this.onEndSyncLocalKeywordAndServerKeywordDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndSyncLocalKeywordAndServerKeyword);
            }
            if ((this.onSyncLocalKeywordAndServerKeywordCompletedDelegate == null)) {
                this.onSyncLocalKeywordAndServerKeywordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncLocalKeywordAndServerKeywordCompleted);
            }
            // Account id at index 0, list at index 1, as OnBeginSyncLocalKeywordAndServerKeyword
            // expects.
            base.InvokeAsync(this.onBeginSyncLocalKeywordAndServerKeywordDelegate, new object[] {
                        seAccountId,
                        allKeywordsToMonitor}, this.onEndSyncLocalKeywordAndServerKeywordDelegate, this.onSyncLocalKeywordAndServerKeywordCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one InterceptionSet object and returns the service's boolean reply.
        /// </summary>
        public bool AddInterceptionSet(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet its) {
            return base.Channel.AddInterceptionSet(its);
        }
        
        /// <summary>
        /// Advanced asynchronous start for AddInterceptionSet.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddInterceptionSet(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet its, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddInterceptionSet(its, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddInterceptionSet(System.IAsyncResult result) {
            return base.Channel.EndAddInterceptionSet(result);
        }
        
        /// <summary>
        /// Unpacks the single InterceptionSet from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginAddInterceptionSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet its = ((Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet)(inValues[0]));
            return this.BeginAddInterceptionSet(its, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the boolean reply as the only element of the result array.
        /// </summary>
        private object[] OnEndAddInterceptionSet(System.IAsyncResult result) {
            bool retVal = this.EndAddInterceptionSet(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddInterceptionSetCompleted when subscribed; otherwise the outcome is discarded.
        /// </summary>
        private void OnAddInterceptionSetCompleted(object state) {
            if ((this.AddInterceptionSetCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.AddInterceptionSetCompleted(this, new AddInterceptionSetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand without a caller token.
        /// </summary>
        public void AddInterceptionSetAsync(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet its) {
            this.AddInterceptionSetAsync(its, null);
        }
        
        /// <summary>
        /// Event-based AddInterceptionSet; the three delegates are created once and shared by every
        /// later call on this client.
        /// </summary>
        public void AddInterceptionSetAsync(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet its, object userState) {
            if ((this.onBeginAddInterceptionSetDelegate == null)) {
                this.onBeginAddInterceptionSetDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginAddInterceptionSet);
            }
            if ((this.onEndAddInterceptionSetDelegate == null)) {
                this.onEndAddInterceptionSetDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndAddInterceptionSet);
            }
            if ((this.onAddInterceptionSetCompletedDelegate == null)) {
                this.onAddInterceptionSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddInterceptionSetCompleted);
            }
            // One-element array holding the InterceptionSet for OnBeginAddInterceptionSet.
            base.InvokeAsync(this.onBeginAddInterceptionSetDelegate, new object[] {
                        its}, this.onEndAddInterceptionSetDelegate, this.onAddInterceptionSetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches the MetrolMessage list for a user id string and an integer module selector, both
        /// passed through unchanged.
        /// </summary>
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MetrolMessage> GetMetroMessages(string UserID, int AppModule) {
            return base.Channel.GetMetroMessages(UserID, AppModule);
        }
        
        /// <summary>
        /// Advanced asynchronous start for the message fetch.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMetroMessages(string UserID, int AppModule, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMetroMessages(UserID, AppModule, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the message list from the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MetrolMessage> EndGetMetroMessages(System.IAsyncResult result) {
            return base.Channel.EndGetMetroMessages(result);
        }
        
        /// <summary>
        /// Reads the user id string at index 0 and the boxed int module at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetMetroMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string UserID = ((string)(inValues[0]));
            int AppModule = ((int)(inValues[1]));
            return this.BeginGetMetroMessages(UserID, AppModule, callback, asyncState);
        }
        
        /// <summary>
        /// The message list travels whole as Results[0].
        /// </summary>
        private object[] OnEndGetMetroMessages(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MetrolMessage> retVal = this.EndGetMetroMessages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMetroMessagesCompleted with the list, error or cancellation flag.
        /// </summary>
        private void OnGetMetroMessagesCompleted(object state) {
            if ((this.GetMetroMessagesCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMetroMessagesCompleted(this, new GetMetroMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Message fetch without a caller token.
        /// </summary>
        public void GetMetroMessagesAsync(string UserID, int AppModule) {
            this.GetMetroMessagesAsync(UserID, AppModule, null);
        }
        
        /// <summary>
        /// Event-based message fetch; its result reaches only GetMetroMessagesCompleted
        /// subscribers.
        /// </summary>
        public void GetMetroMessagesAsync(string UserID, int AppModule, object userState) {
            if ((this.onBeginGetMetroMessagesDelegate == null)) {
                this.onBeginGetMetroMessagesDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetMetroMessages);
            }
            if ((this.onEndGetMetroMessagesDelegate == null)) {
                this.onEndGetMetroMessagesDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetMetroMessages);
            }
            if ((this.onGetMetroMessagesCompletedDelegate == null)) {
                this.onGetMetroMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMetroMessagesCompleted);
            }
            // User id first, module second, matching OnBeginGetMetroMessages.
            base.InvokeAsync(this.onBeginGetMetroMessagesDelegate, new object[] {
                        UserID,
                        AppModule}, this.onEndGetMetroMessagesDelegate, this.onGetMetroMessagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Marks one message by its string id and returns the service's boolean reply; the id is a
        /// string here, unlike the numeric account ids used elsewhere.
        /// </summary>
        public bool SetMetroMessageRead(string MessageID) {
            return base.Channel.SetMetroMessageRead(MessageID);
        }
        
        /// <summary>
        /// Advanced asynchronous start for marking a message read.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMetroMessageRead(string MessageID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMetroMessageRead(MessageID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the mark-read call and returns its boolean reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetMetroMessageRead(System.IAsyncResult result) {
            return base.Channel.EndSetMetroMessageRead(result);
        }
        
        /// <summary>
        /// Unpacks the message id string from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginSetMetroMessageRead(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string MessageID = ((string)(inValues[0]));
            return this.BeginSetMetroMessageRead(MessageID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the mark-read outcome as the single result element.
        /// </summary>
        private object[] OnEndSetMetroMessageRead(System.IAsyncResult result) {
            bool retVal = this.EndSetMetroMessageRead(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetMetroMessageReadCompleted when subscribed.
        /// </summary>
        private void OnSetMetroMessageReadCompleted(object state) {
            if ((this.SetMetroMessageReadCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.SetMetroMessageReadCompleted(this, new SetMetroMessageReadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Mark-read without a caller token.
        /// </summary>
        public void SetMetroMessageReadAsync(string MessageID) {
            this.SetMetroMessageReadAsync(MessageID, null);
        }
        
        /// <summary>
        /// Event-based mark-read; a userState such as the message id lets a handler tell which of
        /// several pending calls finished.
        /// </summary>
        public void SetMetroMessageReadAsync(string MessageID, object userState) {
            if ((this.onBeginSetMetroMessageReadDelegate == null)) {
                this.onBeginSetMetroMessageReadDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginSetMetroMessageRead);
            }
            if ((this.onEndSetMetroMessageReadDelegate == null)) {
                this.onEndSetMetroMessageReadDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndSetMetroMessageRead);
            }
            if ((this.onSetMetroMessageReadCompletedDelegate == null)) {
                this.onSetMetroMessageReadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMetroMessageReadCompleted);
            }
            // One-element array holding the message id for OnBeginSetMetroMessageRead.
            base.InvokeAsync(this.onBeginSetMetroMessageReadDelegate, new object[] {
                        MessageID}, this.onEndSetMetroMessageReadDelegate, this.onSetMetroMessageReadCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the client's DateTime and returns the service's DorraliaHuangLi
        /// reply; unlike the other operations, this class offers no Begin/End or event-based
        /// variant for it.
        /// </summary>
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraliaHuangLi GetHuangLi(System.DateTime clienttime) {
            return base.Channel.GetHuangLi(clienttime);
        }
    }
}
