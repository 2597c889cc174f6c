/*
 * Exposes IESEMT service operations to callers in three styles: monitor computer counts, Ydz order
 * and index counts, exchange certificates, exchange form permissions and CNZZ advertise calls.
 * Synchronous and Begin/End methods pass straight through to the ClientBase channel. Each
 * event-based Async overload packs its arguments into an object array and hands three
 * per-operation delegates to ClientBase.InvokeAsync. InvokeAsync calls the OnBegin method to
 * unpack the array and start the call, and the OnEnd method to collect the reply into a
 * one-element array. It then calls the OnCompleted method, which raises the operation's Completed
 * event. The delegates are built on first use and cached in instance fields, so later calls reuse
 * them.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System.Collections.Generic;
    using System.ServiceModel;
    


    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        /// <summary>
        /// Starts the call without blocking and returns the IAsyncResult that
        /// EndGetMonitorComputerCountByPermission later needs. EditorBrowsable Advanced hides this
        /// pair from default IntelliSense lists, which steers most callers to the Async and event
        /// style below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMonitorComputerCountByPermission(long accountId, System.DateTime startDate, System.AsyncCallback callback, object asyncState) {
            // base.Channel is the IESEMT proxy that ClientBase creates for its endpoint. The
            // supplied callback runs when the reply is ready, and asyncState comes back unchanged
            // on the IAsyncResult.
            return base.Channel.BeginGetMonitorComputerCountByPermission(accountId, startDate, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetMonitorComputerCountByPermission. If
        /// the reply has not arrived, this waits for it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, int> EndGetMonitorComputerCountByPermission(System.IAsyncResult result) {
            // A communication error or service fault raised by the call is thrown here, not from
            // the Begin method.
            return base.Channel.EndGetMonitorComputerCountByPermission(result);
        }
        
        /// <summary>
        /// Reads the array built in GetMonitorComputerCountByPermissionAsync, so its indexes must
        /// match that array's order. For example, a call with accountId 42 and some startDate
        /// arrives as {42L, startDate}.
        /// </summary>
        private System.IAsyncResult OnBeginGetMonitorComputerCountByPermission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing needs a boxed long exactly. The Async method's long parameter guarantees
            // this; a boxed int placed at index 0 would throw InvalidCastException here.
            long accountId = ((long)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            return this.BeginGetMonitorComputerCountByPermission(accountId, startDate, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync calls this once the call finishes. The single returned Dictionary becomes
        /// element 0 of the Results array carried to
        /// OnGetMonitorComputerCountByPermissionCompleted.
        /// </summary>
        private object[] OnEndGetMonitorComputerCountByPermission(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, int> retVal = this.EndGetMonitorComputerCountByPermission(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this SendOrPostCallback through the synchronization context captured
        /// when the Async call began, so handlers run on the caller's UI thread when one exists.
        /// </summary>
        private void OnGetMonitorComputerCountByPermissionCompleted(object state) {
            // With no handler attached, the result and any Error are dropped and the caller never
            // learns the outcome.
            if ((this.GetMonitorComputerCountByPermissionCompleted != null)) {
                // The cast holds because InvokeAsync passes its own InvokeAsyncCompletedEventArgs
                // as the callback state.
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the typed event args, with
                // this client as sender.
                this.GetMonitorComputerCountByPermissionCompleted(this, new GetMonitorComputerCountByPermissionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. A handler then cannot tell two overlapping calls to this
        /// operation apart by e.UserState.
        /// </summary>
        public void GetMonitorComputerCountByPermissionAsync(long accountId, System.DateTime startDate) {
            this.GetMonitorComputerCountByPermissionAsync(accountId, startDate, null);
        }
        
        /// <summary>
        /// The userState given here comes back as e.UserState in
        /// GetMonitorComputerCountByPermissionCompleted, which lets one handler match replies to
        /// concurrent requests.
        /// </summary>
        public void GetMonitorComputerCountByPermissionAsync(long accountId, System.DateTime startDate, object userState) {
            // Each delegate is created only when its field is still null and is reused on every
            // later call, so repeated Async calls allocate no new delegates.
            if ((this.onBeginGetMonitorComputerCountByPermissionDelegate == null)) {
                this.onBeginGetMonitorComputerCountByPermissionDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetMonitorComputerCountByPermission);
            }
            if ((this.onEndGetMonitorComputerCountByPermissionDelegate == null)) {
                this.onEndGetMonitorComputerCountByPermissionDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetMonitorComputerCountByPermission);
            }
            if ((this.onGetMonitorComputerCountByPermissionCompletedDelegate == null)) {
                this.onGetMonitorComputerCountByPermissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMonitorComputerCountByPermissionCompleted);
            }
            // The array order, accountId then startDate, is the contract read by index in
            // OnBeginGetMonitorComputerCountByPermission.
            base.InvokeAsync(this.onBeginGetMonitorComputerCountByPermissionDelegate, new object[] {
                        accountId,
                        startDate}, this.onEndGetMonitorComputerCountByPermissionDelegate, this.onGetMonitorComputerCountByPermissionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. Any fault or communication error is
        /// thrown directly to the caller.
        /// </summary>
        public int GetYdzOrderCount(string qiyeId, string vanity_name, string dorraliaName, long accountId) {
            return base.Channel.GetYdzOrderCount(qiyeId, vanity_name, dorraliaName, accountId);
        }
        
        /// <summary>
        /// Begin half of the GetYdzOrderCount pair; the matching End call yields the int count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetYdzOrderCount(string qiyeId, string vanity_name, string dorraliaName, long accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetYdzOrderCount(qiyeId, vanity_name, dorraliaName, accountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetYdzOrderCount(System.IAsyncResult result) {
            // Returns the int result of the call. Errors from the call surface here rather than in
            // BeginGetYdzOrderCount.
            return base.Channel.EndGetYdzOrderCount(result);
        }
        
        /// <summary>
        /// Unpacks four values by position from the array built in GetYdzOrderCountAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetYdzOrderCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string qiyeId = ((string)(inValues[0]));
            string vanity_name = ((string)(inValues[1]));
            string dorraliaName = ((string)(inValues[2]));
            // Index 3 is unboxed as long. It is the only non-string slot, so a mismatched type
            // there would throw rather than pass silently.
            long accountId = ((long)(inValues[3]));
            return this.BeginGetYdzOrderCount(qiyeId, vanity_name, dorraliaName, accountId, callback, asyncState);
        }
        
        /// <summary>
        /// The int result is boxed into a one-element array, which the Completed handler receives
        /// as e.Results.
        /// </summary>
        private object[] OnEndGetYdzOrderCount(System.IAsyncResult result) {
            int retVal = this.EndGetYdzOrderCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetYdzOrderCountCompleted(object state) {
            // Event raising is skipped entirely when GetYdzOrderCountCompleted has no subscribers.
            if ((this.GetYdzOrderCountCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetYdzOrderCountCompleted(this, new GetYdzOrderCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState.
        /// </summary>
        public void GetYdzOrderCountAsync(string qiyeId, string vanity_name, string dorraliaName, long accountId) {
            this.GetYdzOrderCountAsync(qiyeId, vanity_name, dorraliaName, accountId, null);
        }
        
        public void GetYdzOrderCountAsync(string qiyeId, string vanity_name, string dorraliaName, long accountId, object userState) {
            // Same lazy caching as the other operations, using fields dedicated to
            // GetYdzOrderCount, so the operations never share delegates.
            if ((this.onBeginGetYdzOrderCountDelegate == null)) {
                this.onBeginGetYdzOrderCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetYdzOrderCount);
            }
            if ((this.onEndGetYdzOrderCountDelegate == null)) {
                this.onEndGetYdzOrderCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetYdzOrderCount);
            }
            if ((this.onGetYdzOrderCountCompletedDelegate == null)) {
                this.onGetYdzOrderCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetYdzOrderCountCompleted);
            }
            // Argument order must stay qiyeId, vanity_name, dorraliaName, accountId, matching
            // indexes 0 to 3 in OnBeginGetYdzOrderCount. The three strings share one type, so
            // swapping them would not fail any cast and would silently send the wrong values.
            base.InvokeAsync(this.onBeginGetYdzOrderCountDelegate, new object[] {
                        qiyeId,
                        vanity_name,
                        dorraliaName,
                        accountId}, this.onEndGetYdzOrderCountDelegate, this.onGetYdzOrderCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call returning a string-to-string Dictionary. The method only forwards the
        /// reply and does not interpret its keys or values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetYdzIndexCount(string semId, string dest) {
            return base.Channel.GetYdzIndexCount(semId, dest);
        }
        
        /// <summary>
        /// Begin half of the GetYdzIndexCount pair. The caller keeps the IAsyncResult for
        /// EndGetYdzIndexCount.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetYdzIndexCount(string semId, string dest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetYdzIndexCount(semId, dest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, string> EndGetYdzIndexCount(System.IAsyncResult result) {
            return base.Channel.EndGetYdzIndexCount(result);
        }
        
        /// <summary>
        /// semId sits at index 0 and dest at index 1. Both are strings, so swapping them in
        /// GetYdzIndexCountAsync would pass the casts unnoticed.
        /// </summary>
        private System.IAsyncResult OnBeginGetYdzIndexCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string semId = ((string)(inValues[0]));
            string dest = ((string)(inValues[1]));
            return this.BeginGetYdzIndexCount(semId, dest, callback, asyncState);
        }
        
        private object[] OnEndGetYdzIndexCount(System.IAsyncResult result) {
            // The returned Dictionary reference is placed unchanged into the result array, without
            // copying.
            System.Collections.Generic.Dictionary<string, string> retVal = this.EndGetYdzIndexCount(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the captured synchronization context, like every other Completed callback
        /// in this class.
        /// </summary>
        private void OnGetYdzIndexCountCompleted(object state) {
            if ((this.GetYdzIndexCountCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetYdzIndexCountCompleted(this, new GetYdzIndexCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetYdzIndexCountAsync(string semId, string dest) {
            this.GetYdzIndexCountAsync(semId, dest, null);
        }
        
        /// <summary>
        /// Two-argument packing: semId, then dest, matching OnBeginGetYdzIndexCount.
        /// </summary>
        public void GetYdzIndexCountAsync(string semId, string dest, object userState) {
            if ((this.onBeginGetYdzIndexCountDelegate == null)) {
                this.onBeginGetYdzIndexCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetYdzIndexCount);
            }
            if ((this.onEndGetYdzIndexCountDelegate == null)) {
                this.onEndGetYdzIndexCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetYdzIndexCount);
            }
            if ((this.onGetYdzIndexCountCompletedDelegate == null)) {
                this.onGetYdzIndexCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetYdzIndexCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetYdzIndexCountDelegate, new object[] {
                        semId,
                        dest}, this.onEndGetYdzIndexCountDelegate, this.onGetYdzIndexCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the service's ExchangeCertificate for one id. What a missing id yields is
        /// decided by the service, not here.
        /// </summary>
        public ExchangeCertificate GetExchangeCertificateInfo(string exchangeCertificateId) {
            return base.Channel.GetExchangeCertificateInfo(exchangeCertificateId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExchangeCertificateInfo(string exchangeCertificateId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExchangeCertificateInfo(exchangeCertificateId, callback, asyncState);
        }
        
        /// <summary>
        /// Any service error for this certificate lookup is thrown at this point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ExchangeCertificate EndGetExchangeCertificateInfo(System.IAsyncResult result) {
            return base.Channel.EndGetExchangeCertificateInfo(result);
        }
        
        /// <summary>
        /// Single-argument operation: the array carries only exchangeCertificateId at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetExchangeCertificateInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null id still passes the string cast as null and is sent as such.
            string exchangeCertificateId = ((string)(inValues[0]));
            return this.BeginGetExchangeCertificateInfo(exchangeCertificateId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the ExchangeCertificate reference, which may be null, in a one-element result
        /// array.
        /// </summary>
        private object[] OnEndGetExchangeCertificateInfo(System.IAsyncResult result) {
            ExchangeCertificate retVal = this.EndGetExchangeCertificateInfo(result);
            return new object[] {
                    retVal};
        }
        

        
        /// <summary>
        /// Translates the base completion args into GetExchangeCertificateInfoCompletedEventArgs
        /// for subscribers.
        /// </summary>
        private void OnGetExchangeCertificateInfoCompleted(object state) {
            if ((this.GetExchangeCertificateInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExchangeCertificateInfoCompleted(this, new GetExchangeCertificateInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetExchangeCertificateInfoAsync(string exchangeCertificateId) {
            this.GetExchangeCertificateInfoAsync(exchangeCertificateId, null);
        }
        
        /// <summary>
        /// userState is optional context returned to the handler and is never sent to the service.
        /// </summary>
        public void GetExchangeCertificateInfoAsync(string exchangeCertificateId, object userState) {
            if ((this.onBeginGetExchangeCertificateInfoDelegate == null)) {
                this.onBeginGetExchangeCertificateInfoDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetExchangeCertificateInfo);
            }
            if ((this.onEndGetExchangeCertificateInfoDelegate == null)) {
                this.onEndGetExchangeCertificateInfoDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetExchangeCertificateInfo);
            }
            if ((this.onGetExchangeCertificateInfoCompletedDelegate == null)) {
                this.onGetExchangeCertificateInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExchangeCertificateInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetExchangeCertificateInfoDelegate, new object[] {
                        exchangeCertificateId}, this.onEndGetExchangeCertificateInfoDelegate, this.onGetExchangeCertificateInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that returns the service's bool answer for this user, account and
        /// certificate id.
        /// </summary>
        public bool UseCertificate(System.Guid userID, long accountID, string exchangeCertificateId) {
            return base.Channel.UseCertificate(userID, accountID, exchangeCertificateId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUseCertificate(System.Guid userID, long accountID, string exchangeCertificateId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUseCertificate(userID, accountID, exchangeCertificateId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUseCertificate(System.IAsyncResult result) {
            return base.Channel.EndUseCertificate(result);
        }
        
        /// <summary>
        /// Unpacks a Guid, a long and a string. Each slot has a different type, so a misordered
        /// array would throw InvalidCastException instead of sending wrong data.
        /// </summary>
        private System.IAsyncResult OnBeginUseCertificate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A Guid is a value type, so this is an unboxing conversion and needs a boxed Guid at
            // index 0.
            System.Guid userID = ((System.Guid)(inValues[0]));
            long accountID = ((long)(inValues[1]));
            string exchangeCertificateId = ((string)(inValues[2]));
            return this.BeginUseCertificate(userID, accountID, exchangeCertificateId, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result is boxed so it fits the object[] shape that EndOperationDelegate
        /// requires.
        /// </summary>
        private object[] OnEndUseCertificate(System.IAsyncResult result) {
            bool retVal = this.EndUseCertificate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUseCertificateCompleted(object state) {
            if ((this.UseCertificateCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.UseCertificateCompleted(this, new UseCertificateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UseCertificateAsync(System.Guid userID, long accountID, string exchangeCertificateId) {
            this.UseCertificateAsync(userID, accountID, exchangeCertificateId, null);
        }
        
        /// <summary>
        /// Packs userID, accountID and exchangeCertificateId in the order OnBeginUseCertificate
        /// reads them.
        /// </summary>
        public void UseCertificateAsync(System.Guid userID, long accountID, string exchangeCertificateId, object userState) {
            if ((this.onBeginUseCertificateDelegate == null)) {
                this.onBeginUseCertificateDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginUseCertificate);
            }
            if ((this.onEndUseCertificateDelegate == null)) {
                this.onEndUseCertificateDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndUseCertificate);
            }
            if ((this.onUseCertificateCompletedDelegate == null)) {
                this.onUseCertificateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUseCertificateCompleted);
            }
            base.InvokeAsync(this.onBeginUseCertificateDelegate, new object[] {
                        userID,
                        accountID,
                        exchangeCertificateId}, this.onEndUseCertificateDelegate, this.onUseCertificateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous permission check returning a bool for a user, an account and a business
        /// object id.
        /// </summary>
        public bool GetExchangeFormPermission(System.Guid userID, long accountID, System.Guid businessObjectId) {
            return base.Channel.GetExchangeFormPermission(userID, accountID, businessObjectId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExchangeFormPermission(System.Guid userID, long accountID, System.Guid businessObjectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExchangeFormPermission(userID, accountID, businessObjectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGetExchangeFormPermission(System.IAsyncResult result) {
            return base.Channel.EndGetExchangeFormPermission(result);
        }
        
        /// <summary>
        /// userID and businessObjectId are both Guids, so swapping indexes 0 and 2 in
        /// GetExchangeFormPermissionAsync would not fail a cast and would query the wrong pair.
        /// </summary>
        private System.IAsyncResult OnBeginGetExchangeFormPermission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            long accountID = ((long)(inValues[1]));
            System.Guid businessObjectId = ((System.Guid)(inValues[2]));
            return this.BeginGetExchangeFormPermission(userID, accountID, businessObjectId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool permission result into the single-element result array.
        /// </summary>
        private object[] OnEndGetExchangeFormPermission(System.IAsyncResult result) {
            bool retVal = this.EndGetExchangeFormPermission(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetExchangeFormPermissionCompleted only when it has subscribers; otherwise the
        /// result is lost.
        /// </summary>
        private void OnGetExchangeFormPermissionCompleted(object state) {
            if ((this.GetExchangeFormPermissionCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExchangeFormPermissionCompleted(this, new GetExchangeFormPermissionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetExchangeFormPermissionAsync(System.Guid userID, long accountID, System.Guid businessObjectId) {
            this.GetExchangeFormPermissionAsync(userID, accountID, businessObjectId, null);
        }
        
        /// <summary>
        /// The three-element array must keep userID, accountID, businessObjectId order for
        /// OnBeginGetExchangeFormPermission.
        /// </summary>
        public void GetExchangeFormPermissionAsync(System.Guid userID, long accountID, System.Guid businessObjectId, object userState) {
            if ((this.onBeginGetExchangeFormPermissionDelegate == null)) {
                this.onBeginGetExchangeFormPermissionDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetExchangeFormPermission);
            }
            if ((this.onEndGetExchangeFormPermissionDelegate == null)) {
                this.onEndGetExchangeFormPermissionDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetExchangeFormPermission);
            }
            if ((this.onGetExchangeFormPermissionCompletedDelegate == null)) {
                this.onGetExchangeFormPermissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExchangeFormPermissionCompleted);
            }
            base.InvokeAsync(this.onBeginGetExchangeFormPermissionDelegate, new object[] {
                        userID,
                        accountID,
                        businessObjectId}, this.onEndGetExchangeFormPermissionDelegate, this.onGetExchangeFormPermissionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the List of Guids the service sends for this user and account.
        /// </summary>
        public System.Collections.Generic.List<System.Guid> GetAccountExchangeFormPermission(System.Guid userID, long accountID) {
            return base.Channel.GetAccountExchangeFormPermission(userID, accountID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountExchangeFormPermission(System.Guid userID, long accountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountExchangeFormPermission(userID, accountID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Guid> EndGetAccountExchangeFormPermission(System.IAsyncResult result) {
            return base.Channel.EndGetAccountExchangeFormPermission(result);
        }
        
        /// <summary>
        /// Two slots: a Guid at index 0 and a long at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetAccountExchangeFormPermission(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            long accountID = ((long)(inValues[1]));
            return this.BeginGetAccountExchangeFormPermission(userID, accountID, callback, asyncState);
        }
        
        /// <summary>
        /// The List reference goes into the result array as is, so handlers receive the same list
        /// instance.
        /// </summary>
        private object[] OnEndGetAccountExchangeFormPermission(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Guid> retVal = this.EndGetAccountExchangeFormPermission(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAccountExchangeFormPermissionCompleted(object state) {
            if ((this.GetAccountExchangeFormPermissionCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountExchangeFormPermissionCompleted(this, new GetAccountExchangeFormPermissionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAccountExchangeFormPermissionAsync(System.Guid userID, long accountID) {
            this.GetAccountExchangeFormPermissionAsync(userID, accountID, null);
        }
        
        /// <summary>
        /// Builds this operation's three delegates lazily, then starts the call with the
        /// two-element argument array.
        /// </summary>
        public void GetAccountExchangeFormPermissionAsync(System.Guid userID, long accountID, object userState) {
            if ((this.onBeginGetAccountExchangeFormPermissionDelegate == null)) {
                this.onBeginGetAccountExchangeFormPermissionDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetAccountExchangeFormPermission);
            }
            if ((this.onEndGetAccountExchangeFormPermissionDelegate == null)) {
                this.onEndGetAccountExchangeFormPermissionDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetAccountExchangeFormPermission);
            }
            if ((this.onGetAccountExchangeFormPermissionCompletedDelegate == null)) {
                this.onGetAccountExchangeFormPermissionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountExchangeFormPermissionCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountExchangeFormPermissionDelegate, new object[] {
                        userID,
                        accountID}, this.onEndGetAccountExchangeFormPermissionDelegate, this.onGetAccountExchangeFormPermissionCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends one user id with a list of account ids and gets back a Dictionary keyed by long,
        /// each value a List of Guids.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<System.Guid>> GetPermissionByAccountIDList(System.Guid userID, System.Collections.Generic.List<long> accountIDList) {
            return base.Channel.GetPermissionByAccountIDList(userID, accountIDList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPermissionByAccountIDList(System.Guid userID, System.Collections.Generic.List<long> accountIDList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPermissionByAccountIDList(userID, accountIDList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<System.Guid>> EndGetPermissionByAccountIDList(System.IAsyncResult result) {
            return base.Channel.EndGetPermissionByAccountIDList(result);
        }
        
        /// <summary>
        /// The object array holds the caller's own List&lt;long&gt; instance, not a copy, so the
        /// list passed to GetPermissionByAccountIDListAsync is the one handed to the channel.
        /// </summary>
        private System.IAsyncResult OnBeginGetPermissionByAccountIDList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            // A null accountIDList passes this reference cast as null; how the service treats it
            // is not decided here.
            System.Collections.Generic.List<long> accountIDList = ((System.Collections.Generic.List<long>)(inValues[1]));
            return this.BeginGetPermissionByAccountIDList(userID, accountIDList, callback, asyncState);
        }
        
        /// <summary>
        /// The nested Dictionary is returned by reference inside the one-element result array.
        /// </summary>
        private object[] OnEndGetPermissionByAccountIDList(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<System.Guid>> retVal = this.EndGetPermissionByAccountIDList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the base completion args as GetPermissionByAccountIDListCompletedEventArgs.
        /// </summary>
        private void OnGetPermissionByAccountIDListCompleted(object state) {
            if ((this.GetPermissionByAccountIDListCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPermissionByAccountIDListCompleted(this, new GetPermissionByAccountIDListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPermissionByAccountIDListAsync(System.Guid userID, System.Collections.Generic.List<long> accountIDList) {
            this.GetPermissionByAccountIDListAsync(userID, accountIDList, null);
        }
        
        /// <summary>
        /// For example, a call with some userID and the list [5, 7] packs {userID, that list}, and
        /// the handler later finds the reply Dictionary at e.Results[0].
        /// </summary>
        public void GetPermissionByAccountIDListAsync(System.Guid userID, System.Collections.Generic.List<long> accountIDList, object userState) {
            if ((this.onBeginGetPermissionByAccountIDListDelegate == null)) {
                this.onBeginGetPermissionByAccountIDListDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetPermissionByAccountIDList);
            }
            if ((this.onEndGetPermissionByAccountIDListDelegate == null)) {
                this.onEndGetPermissionByAccountIDListDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetPermissionByAccountIDList);
            }
            if ((this.onGetPermissionByAccountIDListCompletedDelegate == null)) {
                this.onGetPermissionByAccountIDListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPermissionByAccountIDListCompleted);
            }
            base.InvokeAsync(this.onBeginGetPermissionByAccountIDListDelegate, new object[] {
                        userID,
                        accountIDList}, this.onEndGetPermissionByAccountIDListDelegate, this.onGetPermissionByAccountIDListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call for one seAccountId that returns the service's OperationResult
        /// unchanged.
        /// </summary>
        public OperationResult CNZZAddAdvertiseEnable(long seAccountId) {
            return base.Channel.CNZZAddAdvertiseEnable(seAccountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCNZZAddAdvertiseEnable(long seAccountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCNZZAddAdvertiseEnable(seAccountId, callback, asyncState);
        }

        /// <summary>
        /// Any failure of the call is thrown here when the asynchronous pattern is used.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OperationResult EndCNZZAddAdvertiseEnable(System.IAsyncResult result) {
            return base.Channel.EndCNZZAddAdvertiseEnable(result);
        }
        
        /// <summary>
        /// Single long argument at index 0, unboxed exactly as a long.
        /// </summary>
        private System.IAsyncResult OnBeginCNZZAddAdvertiseEnable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long seAccountId = ((long)(inValues[0]));
            return this.BeginCNZZAddAdvertiseEnable(seAccountId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the OperationResult reference in the result array handed to the Completed handler.
        /// </summary>
        private object[] OnEndCNZZAddAdvertiseEnable(System.IAsyncResult result) {
            OperationResult retVal = this.EndCNZZAddAdvertiseEnable(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted through the captured synchronization context, so CNZZAddAdvertiseEnableCompleted
        /// handlers can update UI state directly.
        /// </summary>
        private void OnCNZZAddAdvertiseEnableCompleted(object state) {
            if ((this.CNZZAddAdvertiseEnableCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.CNZZAddAdvertiseEnableCompleted(this, new CNZZAddAdvertiseEnableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CNZZAddAdvertiseEnableAsync(long seAccountId) {
            this.CNZZAddAdvertiseEnableAsync(seAccountId, null);
        }
        
        /// <summary>
        /// Lazily builds and caches the three delegates for this operation before starting the call
        /// with a one-element argument array.
        /// </summary>
        public void CNZZAddAdvertiseEnableAsync(long seAccountId, object userState) {
            if ((this.onBeginCNZZAddAdvertiseEnableDelegate == null)) {
                this.onBeginCNZZAddAdvertiseEnableDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginCNZZAddAdvertiseEnable);
            }
            if ((this.onEndCNZZAddAdvertiseEnableDelegate == null)) {
                this.onEndCNZZAddAdvertiseEnableDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndCNZZAddAdvertiseEnable);
            }
            if ((this.onCNZZAddAdvertiseEnableCompletedDelegate == null)) {
                this.onCNZZAddAdvertiseEnableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCNZZAddAdvertiseEnableCompleted);
            }
            base.InvokeAsync(this.onBeginCNZZAddAdvertiseEnableDelegate, new object[] {
                        seAccountId}, this.onEndCNZZAddAdvertiseEnableDelegate, this.onCNZZAddAdvertiseEnableCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a seAccountId with a List of CnzzKeyword items and returns the service's
        /// CnzzKeywordResult.
        /// </summary>
        public CnzzKeywordResult CNZZAddAdvertise(long seAccountId, System.Collections.Generic.List<CnzzKeyword> cnzzKeywordList) {
            return base.Channel.CNZZAddAdvertise(seAccountId, cnzzKeywordList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCNZZAddAdvertise(long seAccountId, System.Collections.Generic.List<CnzzKeyword> cnzzKeywordList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCNZZAddAdvertise(seAccountId, cnzzKeywordList, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the pair; it must get the IAsyncResult returned by BeginCNZZAddAdvertise.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CnzzKeywordResult EndCNZZAddAdvertise(System.IAsyncResult result) {
            return base.Channel.EndCNZZAddAdvertise(result);
        }
        
        /// <summary>
        /// Index 0 holds the account id and index 1 the keyword list, the same order as the
        /// synchronous parameters.
        /// </summary>
        private System.IAsyncResult OnBeginCNZZAddAdvertise(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long seAccountId = ((long)(inValues[0]));
            // The keyword list arrives as the caller's own instance; a null list casts to null
            // without error.
            System.Collections.Generic.List<CnzzKeyword> cnzzKeywordList = ((System.Collections.Generic.List<CnzzKeyword>)(inValues[1]));
            return this.BeginCNZZAddAdvertise(seAccountId, cnzzKeywordList, callback, asyncState);
        }

        /// <summary>
        /// Returns the CnzzKeywordResult as element 0, where the Completed handler will find it.
        /// </summary>
        private object[] OnEndCNZZAddAdvertise(System.IAsyncResult result) {
            CnzzKeywordResult retVal = this.EndCNZZAddAdvertise(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// No subscribers means the CnzzKeywordResult and any error are discarded silently.
        /// </summary>
        private void OnCNZZAddAdvertiseCompleted(object state) {
            if ((this.CNZZAddAdvertiseCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.CNZZAddAdvertiseCompleted(this, new CNZZAddAdvertiseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that takes one, so handlers see
        /// e.UserState as null for calls made this way.
        /// </summary>
        public void CNZZAddAdvertiseAsync(long seAccountId, System.Collections.Generic.List<CnzzKeyword> cnzzKeywordList) {
            this.CNZZAddAdvertiseAsync(seAccountId, cnzzKeywordList, null);
        }
    }
}
