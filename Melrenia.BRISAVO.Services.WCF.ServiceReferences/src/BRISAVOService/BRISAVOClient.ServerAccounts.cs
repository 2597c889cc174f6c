/*
 * Client-side proxy operations for the IESEMT service contract: account sync, password change,
 * per-account checks and flags, server account lookup and deletion, and mail sending. Most
 * operations come in three forms: a blocking call forwarded to base.Channel, a Begin/End pair in
 * the IAsyncResult pattern, and an event-based Async method. The Async path hands three delegates
 * to ClientBase.InvokeAsync. OnBeginX unpacks the object[] of arguments and calls BeginX, OnEndX
 * calls EndX and wraps the reply in an object[], and OnXCompleted builds typed event args and
 * raises XCompleted. Each client instance keeps these delegates in fields and builds them on the
 * first Async call of each operation.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
    
        public event System.EventHandler<GetRankKeyWordDictionaryCompletedEventArgs> GetRankKeyWordDictionaryCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UploadLockKeywordCompleted;
        public event System.EventHandler<GetLoginVCodeCompletedEventArgs> GetLoginVCodeCompleted;
        public event System.EventHandler<GetSnifferVCodeCompletedEventArgs> GetSnifferVCodeCompleted;
        public event System.EventHandler<GetRegionDetailsCompletedEventArgs> GetRegionDetailsCompleted;
        public event System.EventHandler<GetRegionSearchEnginesCompletedEventArgs> GetRegionSearchEnginesCompleted;

        /// <summary>
        /// Blocking call that sends the account to the service and returns its OperationResult. The
        /// calling thread waits for the reply. Communication or service faults are thrown to the
        /// caller rather than reported inside the result.
        /// </summary>
        public OperationResult ClientSynAccount(Account account) {
            return base.Channel.ClientSynAccount(account);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClientSynAccount(Account account, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClientSynAccount(account, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OperationResult EndClientSynAccount(System.IAsyncResult result) {
            return base.Channel.EndClientSynAccount(result);
        }

        /// <summary>
        /// Begin adapter for InvokeAsync. inValues is the array built in ClientSynAccountAsync, so
        /// index 0 holds the Account, and the index read here must match that array's order.
        /// </summary>
        private System.IAsyncResult OnBeginClientSynAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Account account = ((Account)(inValues[0]));
            return this.BeginClientSynAccount(account, callback, asyncState);
        }

        /// <summary>
        /// End adapter. The one-element array returned here reaches OnClientSynAccountCompleted as
        /// e.Results and is handed to ClientSynAccountCompletedEventArgs.
        /// </summary>
        private object[] OnEndClientSynAccount(System.IAsyncResult result) {
            OperationResult retVal = this.EndClientSynAccount(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs after the call finishes, posted by InvokeAsync through the context captured when
        /// the call started, so a UI handler runs on the starting thread. With no subscriber
        /// nothing is raised, and the result and any error are dropped.
        /// </summary>
        private void OnClientSynAccountCompleted(object state) {
            if ((this.ClientSynAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.ClientSynAccountCompleted(this, new ClientSynAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without user state. The completed event's UserState is then null.
        /// </summary>
        public void ClientSynAccountAsync(Account account) {
            this.ClientSynAccountAsync(account, null);
        }

        /// <summary>
        /// Event-based call. Each delegate is created only while its field is still null and is
        /// reused by later calls on this client. InvokeAsync runs OnBeginClientSynAccount, then
        /// OnEndClientSynAccount when the reply arrives, then posts OnClientSynAccountCompleted.
        /// userState travels through to the event args so a handler can tell overlapping calls
        /// apart.
        /// </summary>
        public void ClientSynAccountAsync(Account account, object userState) {
            if ((this.onBeginClientSynAccountDelegate == null)) {
                this.onBeginClientSynAccountDelegate = new BeginOperationDelegate(this.OnBeginClientSynAccount);
            }
            if ((this.onEndClientSynAccountDelegate == null)) {
                this.onEndClientSynAccountDelegate = new EndOperationDelegate(this.OnEndClientSynAccount);
            }
            if ((this.onClientSynAccountCompletedDelegate == null)) {
                this.onClientSynAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClientSynAccountCompleted);
            }
            // The array order here is the contract with OnBeginClientSynAccount, which reads the
            // account from index 0.
            base.InvokeAsync(this.onBeginClientSynAccountDelegate, new object[] {
                        account}, this.onEndClientSynAccountDelegate, this.onClientSynAccountCompletedDelegate, userState);
        }

        /// <summary>
        /// Same shape as ClientSynAccount: the Account goes to the password-change operation, and
        /// the service's OperationResult is returned unchanged. The account is passed through with
        /// no local check, including when it is null.
        /// </summary>
        public OperationResult ClientChangePassword(Account account) {
            return base.Channel.ClientChangePassword(account);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClientChangePassword(Account account, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClientChangePassword(account, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OperationResult EndClientChangePassword(System.IAsyncResult result) {
            return base.Channel.EndClientChangePassword(result);
        }

        /// <summary>
        /// Index 0 holds the Account that ClientChangePasswordAsync put into the array.
        /// </summary>
        private System.IAsyncResult OnBeginClientChangePassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Account account = ((Account)(inValues[0]));
            return this.BeginClientChangePassword(account, callback, asyncState);
        }

        /// <summary>
        /// The boxed OperationResult at index 0 becomes e.Results for
        /// ClientChangePasswordCompletedEventArgs.
        /// </summary>
        private object[] OnEndClientChangePassword(System.IAsyncResult result) {
            OperationResult retVal = this.EndClientChangePassword(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// If nothing is subscribed to ClientChangePasswordCompleted, the outcome, including any
        /// error, is not reported anywhere.
        /// </summary>
        private void OnClientChangePasswordCompleted(object state) {
            if ((this.ClientChangePasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.ClientChangePasswordCompleted(this, new ClientChangePasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ClientChangePasswordAsync(Account account) {
            this.ClientChangePasswordAsync(account, null);
        }

        /// <summary>
        /// Uses its own three delegate fields, separate from the sync-account ones, so each
        /// operation's completion raises its own event.
        /// </summary>
        public void ClientChangePasswordAsync(Account account, object userState) {
            if ((this.onBeginClientChangePasswordDelegate == null)) {
                this.onBeginClientChangePasswordDelegate = new BeginOperationDelegate(this.OnBeginClientChangePassword);
            }
            if ((this.onEndClientChangePasswordDelegate == null)) {
                this.onEndClientChangePasswordDelegate = new EndOperationDelegate(this.OnEndClientChangePassword);
            }
            if ((this.onClientChangePasswordCompletedDelegate == null)) {
                this.onClientChangePasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClientChangePasswordCompleted);
            }
            base.InvokeAsync(this.onBeginClientChangePasswordDelegate, new object[] {
                        account}, this.onEndClientChangePasswordDelegate, this.onClientChangePasswordCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the service's bool for the given seAccountId. The id is sent as given, with no
        /// range check on this side.
        /// </summary>
        public bool GetGoogleIsValid(long seAccountId) {
            return base.Channel.GetGoogleIsValid(seAccountId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGoogleIsValid(long seAccountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGoogleIsValid(seAccountId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGetGoogleIsValid(System.IAsyncResult result) {
            return base.Channel.EndGetGoogleIsValid(result);
        }

        private System.IAsyncResult OnBeginGetGoogleIsValid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast unboxes the long that GetGoogleIsValidAsync boxed into the array. An
            // element of any other boxed type, an int for example, would throw
            // InvalidCastException here.
            long seAccountId = ((long)(inValues[0]));
            return this.BeginGetGoogleIsValid(seAccountId, callback, asyncState);
        }

        private object[] OnEndGetGoogleIsValid(System.IAsyncResult result) {
            // The bool is boxed into the result array; handlers read it through
            // GetGoogleIsValidCompletedEventArgs.
            bool retVal = this.EndGetGoogleIsValid(result);
            return new object[] {
                    retVal};
        }

        private void OnGetGoogleIsValidCompleted(object state) {
            if ((this.GetGoogleIsValidCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGoogleIsValidCompleted(this, new GetGoogleIsValidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetGoogleIsValidAsync(long seAccountId) {
            this.GetGoogleIsValidAsync(seAccountId, null);
        }

        /// <summary>
        /// Same lazy delegate setup as the other Async methods; seAccountId is boxed as a long at
        /// index 0.
        /// </summary>
        public void GetGoogleIsValidAsync(long seAccountId, object userState) {
            if ((this.onBeginGetGoogleIsValidDelegate == null)) {
                this.onBeginGetGoogleIsValidDelegate = new BeginOperationDelegate(this.OnBeginGetGoogleIsValid);
            }
            if ((this.onEndGetGoogleIsValidDelegate == null)) {
                this.onEndGetGoogleIsValidDelegate = new EndOperationDelegate(this.OnEndGetGoogleIsValid);
            }
            if ((this.onGetGoogleIsValidCompletedDelegate == null)) {
                this.onGetGoogleIsValidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGoogleIsValidCompleted);
            }
            base.InvokeAsync(this.onBeginGetGoogleIsValidDelegate, new object[] {
                        seAccountId}, this.onEndGetGoogleIsValidDelegate, this.onGetGoogleIsValidCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the list of client Guids and returns the service's list of Account. ClientID is
        /// forwarded without a null or empty check, so handling those cases is left to the service.
        /// </summary>
        public System.Collections.Generic.List<Account> GetServerAccount(System.Collections.Generic.List<System.Guid> ClientID) {
            return base.Channel.GetServerAccount(ClientID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerAccount(System.Collections.Generic.List<System.Guid> ClientID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerAccount(ClientID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Account> EndGetServerAccount(System.IAsyncResult result) {
            return base.Channel.EndGetServerAccount(result);
        }

        private System.IAsyncResult OnBeginGetServerAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reference cast of the array element. A null list placed by GetServerAccountAsync
            // stays null instead of failing here.
            System.Collections.Generic.List<System.Guid> ClientID = ((System.Collections.Generic.List<System.Guid>)(inValues[0]));
            return this.BeginGetServerAccount(ClientID, callback, asyncState);
        }

        private object[] OnEndGetServerAccount(System.IAsyncResult result) {
            // The returned list, possibly null, is wrapped as the single Results entry.
            System.Collections.Generic.List<Account> retVal = this.EndGetServerAccount(result);
            return new object[] {
                    retVal};
        }

        private void OnGetServerAccountCompleted(object state) {
            if ((this.GetServerAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerAccountCompleted(this, new GetServerAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetServerAccountAsync(System.Collections.Generic.List<System.Guid> ClientID) {
            this.GetServerAccountAsync(ClientID, null);
        }

        /// <summary>
        /// Builds the delegates on first use and passes ClientID as the only argument at index 0.
        /// </summary>
        public void GetServerAccountAsync(System.Collections.Generic.List<System.Guid> ClientID, object userState) {
            if ((this.onBeginGetServerAccountDelegate == null)) {
                this.onBeginGetServerAccountDelegate = new BeginOperationDelegate(this.OnBeginGetServerAccount);
            }
            if ((this.onEndGetServerAccountDelegate == null)) {
                this.onEndGetServerAccountDelegate = new EndOperationDelegate(this.OnEndGetServerAccount);
            }
            if ((this.onGetServerAccountCompletedDelegate == null)) {
                this.onGetServerAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerAccountCompleted);
            }
            base.InvokeAsync(this.onBeginGetServerAccountDelegate, new object[] {
                        ClientID}, this.onEndGetServerAccountDelegate, this.onGetServerAccountCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the int the service reports for accountID.
        /// </summary>
        public int GetAccountThread(long accountID) {
            return base.Channel.GetAccountThread(accountID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountThread(long accountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountThread(accountID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetAccountThread(System.IAsyncResult result) {
            return base.Channel.EndGetAccountThread(result);
        }

        private System.IAsyncResult OnBeginGetAccountThread(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // For example, GetAccountThreadAsync(42) boxes 42L into the array, this line unboxes
            // it back to 42L, and OnEndGetAccountThread boxes the int reply at index 0 of Results.
            long accountID = ((long)(inValues[0]));
            return this.BeginGetAccountThread(accountID, callback, asyncState);
        }

        private object[] OnEndGetAccountThread(System.IAsyncResult result) {
            int retVal = this.EndGetAccountThread(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The args carry e.Results, e.Error, e.Cancelled and e.UserState unchanged; a handler
        /// should check Error before reading the result.
        /// </summary>
        private void OnGetAccountThreadCompleted(object state) {
            if ((this.GetAccountThreadCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountThreadCompleted(this, new GetAccountThreadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAccountThreadAsync(long accountID) {
            this.GetAccountThreadAsync(accountID, null);
        }

        /// <summary>
        /// Same pattern; the long accountID is boxed at index 0 and read back there by
        /// OnBeginGetAccountThread.
        /// </summary>
        public void GetAccountThreadAsync(long accountID, object userState) {
            if ((this.onBeginGetAccountThreadDelegate == null)) {
                this.onBeginGetAccountThreadDelegate = new BeginOperationDelegate(this.OnBeginGetAccountThread);
            }
            if ((this.onEndGetAccountThreadDelegate == null)) {
                this.onEndGetAccountThreadDelegate = new EndOperationDelegate(this.OnEndGetAccountThread);
            }
            if ((this.onGetAccountThreadCompletedDelegate == null)) {
                this.onGetAccountThreadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountThreadCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountThreadDelegate, new object[] {
                        accountID}, this.onEndGetAccountThreadDelegate, this.onGetAccountThreadCompletedDelegate, userState);
        }

        /// <summary>
        /// One-way in shape: nothing is returned, so success is known only because no exception is
        /// thrown. The dictionary maps long to long and is forwarded as is.
        /// </summary>
        public void DeleteServerAccount(System.Collections.Generic.Dictionary<long, long> list) {
            base.Channel.DeleteServerAccount(list);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteServerAccount(System.Collections.Generic.Dictionary<long, long> list, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteServerAccount(list, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteServerAccount(System.IAsyncResult result) {
            base.Channel.EndDeleteServerAccount(result);
        }

        private System.IAsyncResult OnBeginDeleteServerAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 holds the dictionary that DeleteServerAccountAsync put into the array.
            System.Collections.Generic.Dictionary<long, long> list = ((System.Collections.Generic.Dictionary<long, long>)(inValues[0]));
            return this.BeginDeleteServerAccount(list, callback, asyncState);
        }

        private object[] OnEndDeleteServerAccount(System.IAsyncResult result) {
            // Returns null because the operation has no result to wrap.
            this.EndDeleteServerAccount(result);
            return null;
        }

        /// <summary>
        /// Raises plain AsyncCompletedEventArgs without Results, so handlers see only Error,
        /// Cancelled and UserState; checking Error is the only way to detect a failed delete.
        /// </summary>
        private void OnDeleteServerAccountCompleted(object state) {
            if ((this.DeleteServerAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteServerAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteServerAccountAsync(System.Collections.Generic.Dictionary<long, long> list) {
            this.DeleteServerAccountAsync(list, null);
        }

        /// <summary>
        /// Same lazy delegate setup; the dictionary is the single argument.
        /// </summary>
        public void DeleteServerAccountAsync(System.Collections.Generic.Dictionary<long, long> list, object userState) {
            if ((this.onBeginDeleteServerAccountDelegate == null)) {
                this.onBeginDeleteServerAccountDelegate = new BeginOperationDelegate(this.OnBeginDeleteServerAccount);
            }
            if ((this.onEndDeleteServerAccountDelegate == null)) {
                this.onEndDeleteServerAccountDelegate = new EndOperationDelegate(this.OnEndDeleteServerAccount);
            }
            if ((this.onDeleteServerAccountCompletedDelegate == null)) {
                this.onDeleteServerAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteServerAccountCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteServerAccountDelegate, new object[] {
                        list}, this.onEndDeleteServerAccountDelegate, this.onDeleteServerAccountCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends a subject and a body to the service and returns its bool. Both strings are
        /// forwarded unchecked.
        /// </summary>
        public bool SendMailMessage(string mailSubject, string mailContent) {
            return base.Channel.SendMailMessage(mailSubject, mailContent);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendMailMessage(string mailSubject, string mailContent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMailMessage(mailSubject, mailContent, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendMailMessage(System.IAsyncResult result) {
            return base.Channel.EndSendMailMessage(result);
        }

        /// <summary>
        /// Reads the subject from index 0 and the body from index 1. Both are strings, so swapping
        /// them in SendMailMessageAsync would not fail a cast but would silently exchange subject
        /// and body.
        /// </summary>
        private System.IAsyncResult OnBeginSendMailMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string mailSubject = ((string)(inValues[0]));
            string mailContent = ((string)(inValues[1]));
            return this.BeginSendMailMessage(mailSubject, mailContent, callback, asyncState);
        }

        private object[] OnEndSendMailMessage(System.IAsyncResult result) {
            // The bool reply is boxed as the single Results entry for
            // SendMailMessageCompletedEventArgs.
            bool retVal = this.EndSendMailMessage(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// No subscriber means the send result and any error go unreported.
        /// </summary>
        private void OnSendMailMessageCompleted(object state) {
            if ((this.SendMailMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.SendMailMessageCompleted(this, new SendMailMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendMailMessageAsync(string mailSubject, string mailContent) {
            this.SendMailMessageAsync(mailSubject, mailContent, null);
        }

        /// <summary>
        /// The array below lists the subject first and then the body, matching the reads in
        /// OnBeginSendMailMessage.
        /// </summary>
        public void SendMailMessageAsync(string mailSubject, string mailContent, object userState) {
            if ((this.onBeginSendMailMessageDelegate == null)) {
                this.onBeginSendMailMessageDelegate = new BeginOperationDelegate(this.OnBeginSendMailMessage);
            }
            if ((this.onEndSendMailMessageDelegate == null)) {
                this.onEndSendMailMessageDelegate = new EndOperationDelegate(this.OnEndSendMailMessage);
            }
            if ((this.onSendMailMessageCompletedDelegate == null)) {
                this.onSendMailMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMailMessageCompleted);
            }
            base.InvokeAsync(this.onBeginSendMailMessageDelegate, new object[] {
                        mailSubject,
                        mailContent}, this.onEndSendMailMessageDelegate, this.onSendMailMessageCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the service's bool for accountID without any local caching, so each call asks
        /// the service again.
        /// </summary>
        public bool GetAccountIsMonitor(long accountID) {
            return base.Channel.GetAccountIsMonitor(accountID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountIsMonitor(long accountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountIsMonitor(accountID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGetAccountIsMonitor(System.IAsyncResult result) {
            return base.Channel.EndGetAccountIsMonitor(result);
        }

        private System.IAsyncResult OnBeginGetAccountIsMonitor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxes the long placed at index 0 by GetAccountIsMonitorAsync.
            long accountID = ((long)(inValues[0]));
            return this.BeginGetAccountIsMonitor(accountID, callback, asyncState);
        }

        private object[] OnEndGetAccountIsMonitor(System.IAsyncResult result) {
            // The bool is boxed into Results for GetAccountIsMonitorCompletedEventArgs.
            bool retVal = this.EndGetAccountIsMonitor(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raised on the context captured at the start of the call; nothing happens without a
        /// subscriber.
        /// </summary>
        private void OnGetAccountIsMonitorCompleted(object state) {
            if ((this.GetAccountIsMonitorCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountIsMonitorCompleted(this, new GetAccountIsMonitorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAccountIsMonitorAsync(long accountID) {
            this.GetAccountIsMonitorAsync(accountID, null);
        }

        /// <summary>
        /// Same lazy delegate setup; accountID is boxed at index 0.
        /// </summary>
        public void GetAccountIsMonitorAsync(long accountID, object userState) {
            if ((this.onBeginGetAccountIsMonitorDelegate == null)) {
                this.onBeginGetAccountIsMonitorDelegate = new BeginOperationDelegate(this.OnBeginGetAccountIsMonitor);
            }
            if ((this.onEndGetAccountIsMonitorDelegate == null)) {
                this.onEndGetAccountIsMonitorDelegate = new EndOperationDelegate(this.OnEndGetAccountIsMonitor);
            }
            if ((this.onGetAccountIsMonitorCompletedDelegate == null)) {
                this.onGetAccountIsMonitorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountIsMonitorCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountIsMonitorDelegate, new object[] {
                        accountID}, this.onEndGetAccountIsMonitorDelegate, this.onGetAccountIsMonitorCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the account id together with the new isMonitor flag and returns the service's
        /// OperationResult. The flag is sent as given, whether or not it differs from the value
        /// GetAccountIsMonitor returns.
        /// </summary>
        public OperationResult UpdateAccountIsMonitor(long sEAccountID, bool isMonitor) {
            return base.Channel.UpdateAccountIsMonitor(sEAccountID, isMonitor);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAccountIsMonitor(long sEAccountID, bool isMonitor, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAccountIsMonitor(sEAccountID, isMonitor, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OperationResult EndUpdateAccountIsMonitor(System.IAsyncResult result) {
            return base.Channel.EndUpdateAccountIsMonitor(result);
        }
    }
}
