namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System;

    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {

        public void HaveUploadRightAsync(long SeAccountId, object userState) {
            if ((this.onBeginHaveUploadRightDelegate == null)) {
                this.onBeginHaveUploadRightDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginHaveUploadRight);
            }
            if ((this.onEndHaveUploadRightDelegate == null)) {
                this.onEndHaveUploadRightDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndHaveUploadRight);
            }
            if ((this.onHaveUploadRightCompletedDelegate == null)) {
                this.onHaveUploadRightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHaveUploadRightCompleted);
            }
            base.InvokeAsync(this.onBeginHaveUploadRightDelegate, new object[] {
                        SeAccountId}, this.onEndHaveUploadRightDelegate, this.onHaveUploadRightCompletedDelegate, userState);
        }

        public KeywordCalculateModel GetKeywordCalculateModel() {
            return base.Channel.GetKeywordCalculateModel();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetKeywordCalculateModel(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetKeywordCalculateModel(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public KeywordCalculateModel EndGetKeywordCalculateModel(System.IAsyncResult result) {
            return base.Channel.EndGetKeywordCalculateModel(result);
        }

        private System.IAsyncResult OnBeginGetKeywordCalculateModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetKeywordCalculateModel(callback, asyncState);
        }

        private object[] OnEndGetKeywordCalculateModel(System.IAsyncResult result) {
            KeywordCalculateModel retVal = this.EndGetKeywordCalculateModel(result);
            return new object[] {
                    retVal};
        }

        private void OnGetKeywordCalculateModelCompleted(object state) {
            if ((this.getKeywordCalculateModelCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getKeywordCalculateModelCompletedHandlers(this, new GetKeywordCalculateModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetKeywordCalculateModelAsync() {
            this.GetKeywordCalculateModelAsync(null);
        }

        public void GetKeywordCalculateModelAsync(object userState) {
            if ((this.onBeginGetKeywordCalculateModelDelegate == null)) {
                this.onBeginGetKeywordCalculateModelDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetKeywordCalculateModel);
            }
            if ((this.onEndGetKeywordCalculateModelDelegate == null)) {
                this.onEndGetKeywordCalculateModelDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetKeywordCalculateModel);
            }
            if ((this.onGetKeywordCalculateModelCompletedDelegate == null)) {
                this.onGetKeywordCalculateModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKeywordCalculateModelCompleted);
            }
            base.InvokeAsync(this.onBeginGetKeywordCalculateModelDelegate, null, this.onEndGetKeywordCalculateModelDelegate, this.onGetKeywordCalculateModelCompletedDelegate, userState);
        }

        public int GetUnReadMessageCount(System.Guid userID) {
            return base.Channel.GetUnReadMessageCount(userID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUnReadMessageCount(System.Guid userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUnReadMessageCount(userID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetUnReadMessageCount(System.IAsyncResult result) {
            return base.Channel.EndGetUnReadMessageCount(result);
        }

        private System.IAsyncResult OnBeginGetUnReadMessageCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            return this.BeginGetUnReadMessageCount(userID, callback, asyncState);
        }

        private object[] OnEndGetUnReadMessageCount(System.IAsyncResult result) {
            int retVal = this.EndGetUnReadMessageCount(result);
            return new object[] {
                    retVal};
        }

        private void OnGetUnReadMessageCountCompleted(object state) {
            if ((this.getUnReadMessageCountCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getUnReadMessageCountCompletedHandlers(this, new GetUnReadMessageCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetUnReadMessageCountAsync(System.Guid userID) {
            this.GetUnReadMessageCountAsync(userID, null);
        }

        public void GetUnReadMessageCountAsync(System.Guid userID, object userState) {
            if ((this.onBeginGetUnReadMessageCountDelegate == null)) {
                this.onBeginGetUnReadMessageCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetUnReadMessageCount);
            }
            if ((this.onEndGetUnReadMessageCountDelegate == null)) {
                this.onEndGetUnReadMessageCountDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetUnReadMessageCount);
            }
            if ((this.onGetUnReadMessageCountCompletedDelegate == null)) {
                this.onGetUnReadMessageCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUnReadMessageCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetUnReadMessageCountDelegate, new object[] {
                        userID}, this.onEndGetUnReadMessageCountDelegate, this.onGetUnReadMessageCountCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Message> GetMessageList(System.Guid userID, System.Nullable<bool> bIsRead) {
            return base.Channel.GetMessageList(userID, bIsRead);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMessageList(System.Guid userID, System.Nullable<bool> bIsRead, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMessageList(userID, bIsRead, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Message> EndGetMessageList(System.IAsyncResult result) {
            return base.Channel.EndGetMessageList(result);
        }

        private System.IAsyncResult OnBeginGetMessageList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            System.Nullable<bool> bIsRead = ((System.Nullable<bool>)(inValues[1]));
            return this.BeginGetMessageList(userID, bIsRead, callback, asyncState);
        }

        private object[] OnEndGetMessageList(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Message> retVal = this.EndGetMessageList(result);
            return new object[] {
                    retVal};
        }

        private void OnGetMessageListCompleted(object state) {
            if ((this.getMessageListCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getMessageListCompletedHandlers(this, new GetMessageListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMessageListAsync(System.Guid userID, System.Nullable<bool> bIsRead) {
            this.GetMessageListAsync(userID, bIsRead, null);
        }

        public void GetMessageListAsync(System.Guid userID, System.Nullable<bool> bIsRead, object userState) {
            if ((this.onBeginGetMessageListDelegate == null)) {
                this.onBeginGetMessageListDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetMessageList);
            }
            if ((this.onEndGetMessageListDelegate == null)) {
                this.onEndGetMessageListDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetMessageList);
            }
            if ((this.onGetMessageListCompletedDelegate == null)) {
                this.onGetMessageListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMessageListCompleted);
            }
            base.InvokeAsync(this.onBeginGetMessageListDelegate, new object[] {
                        userID,
                        bIsRead}, this.onEndGetMessageListDelegate, this.onGetMessageListCompletedDelegate, userState);
        }

        public void UpdateMessage(System.Collections.Generic.List<System.Guid> messageIdList, bool isRead) {
            base.Channel.UpdateMessage(messageIdList, isRead);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateMessage(System.Collections.Generic.List<System.Guid> messageIdList, bool isRead, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateMessage(messageIdList, isRead, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateMessage(System.IAsyncResult result) {
            base.Channel.EndUpdateMessage(result);
        }

        private System.IAsyncResult OnBeginUpdateMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<System.Guid> messageIdList = ((System.Collections.Generic.List<System.Guid>)(inValues[0]));
            bool isRead = ((bool)(inValues[1]));
            return this.BeginUpdateMessage(messageIdList, isRead, callback, asyncState);
        }

        private object[] OnEndUpdateMessage(System.IAsyncResult result) {
            this.EndUpdateMessage(result);
            return null;
        }

        private void OnUpdateMessageCompleted(object state) {
            if ((this.updateMessageCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.updateMessageCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void UpdateMessageAsync(System.Collections.Generic.List<System.Guid> messageIdList, bool isRead) {
            this.UpdateMessageAsync(messageIdList, isRead, null);
        }

        public void UpdateMessageAsync(System.Collections.Generic.List<System.Guid> messageIdList, bool isRead, object userState) {
            if ((this.onBeginUpdateMessageDelegate == null)) {
                this.onBeginUpdateMessageDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginUpdateMessage);
            }
            if ((this.onEndUpdateMessageDelegate == null)) {
                this.onEndUpdateMessageDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndUpdateMessage);
            }
            if ((this.onUpdateMessageCompletedDelegate == null)) {
                this.onUpdateMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateMessageCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateMessageDelegate, new object[] {
                        messageIdList,
                        isRead}, this.onEndUpdateMessageDelegate, this.onUpdateMessageCompletedDelegate, userState);
        }

        public void DeleteMessage(System.Collections.Generic.List<System.Guid> messageIdList) {
            base.Channel.DeleteMessage(messageIdList);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteMessage(System.Collections.Generic.List<System.Guid> messageIdList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteMessage(messageIdList, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteMessage(System.IAsyncResult result) {
            base.Channel.EndDeleteMessage(result);
        }

        private System.IAsyncResult OnBeginDeleteMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<System.Guid> messageIdList = ((System.Collections.Generic.List<System.Guid>)(inValues[0]));
            return this.BeginDeleteMessage(messageIdList, callback, asyncState);
        }

        private object[] OnEndDeleteMessage(System.IAsyncResult result) {
            this.EndDeleteMessage(result);
            return null;
        }

        private void OnDeleteMessageCompleted(object state) {
            if ((this.deleteMessageCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteMessageCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteMessageAsync(System.Collections.Generic.List<System.Guid> messageIdList) {
            this.DeleteMessageAsync(messageIdList, null);
        }

        public void DeleteMessageAsync(System.Collections.Generic.List<System.Guid> messageIdList, object userState) {
            if ((this.onBeginDeleteMessageDelegate == null)) {
                this.onBeginDeleteMessageDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginDeleteMessage);
            }
            if ((this.onEndDeleteMessageDelegate == null)) {
                this.onEndDeleteMessageDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndDeleteMessage);
            }
            if ((this.onDeleteMessageCompletedDelegate == null)) {
                this.onDeleteMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteMessageCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteMessageDelegate, new object[] {
                        messageIdList}, this.onEndDeleteMessageDelegate, this.onDeleteMessageCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckResults> GetAccountCheckResultsByAccountId(long accountId) {
            return base.Channel.GetAccountCheckResultsByAccountId(accountId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountCheckResultsByAccountId(long accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountCheckResultsByAccountId(accountId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckResults> EndGetAccountCheckResultsByAccountId(System.IAsyncResult result) {
            return base.Channel.EndGetAccountCheckResultsByAccountId(result);
        }

        private System.IAsyncResult OnBeginGetAccountCheckResultsByAccountId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            return this.BeginGetAccountCheckResultsByAccountId(accountId, callback, asyncState);
        }

        private object[] OnEndGetAccountCheckResultsByAccountId(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckResults> retVal = this.EndGetAccountCheckResultsByAccountId(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAccountCheckResultsByAccountIdCompleted(object state) {
            if ((this.getAccountCheckResultsByAccountIdCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getAccountCheckResultsByAccountIdCompletedHandlers(this, new GetAccountCheckResultsByAccountIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAccountCheckResultsByAccountIdAsync(long accountId) {
            this.GetAccountCheckResultsByAccountIdAsync(accountId, null);
        }

        public void GetAccountCheckResultsByAccountIdAsync(long accountId, object userState) {
            if ((this.onBeginGetAccountCheckResultsByAccountIdDelegate == null)) {
                this.onBeginGetAccountCheckResultsByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetAccountCheckResultsByAccountId);
            }
            if ((this.onEndGetAccountCheckResultsByAccountIdDelegate == null)) {
                this.onEndGetAccountCheckResultsByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetAccountCheckResultsByAccountId);
            }
            if ((this.onGetAccountCheckResultsByAccountIdCompletedDelegate == null)) {
                this.onGetAccountCheckResultsByAccountIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountCheckResultsByAccountIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountCheckResultsByAccountIdDelegate, new object[] {
                        accountId}, this.onEndGetAccountCheckResultsByAccountIdDelegate, this.onGetAccountCheckResultsByAccountIdCompletedDelegate, userState);
        }

        public System.Nullable<double> GetCostByAccountId(long accountId) {
            return base.Channel.GetCostByAccountId(accountId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCostByAccountId(long accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCostByAccountId(accountId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<double> EndGetCostByAccountId(System.IAsyncResult result) {
            return base.Channel.EndGetCostByAccountId(result);
        }

        private System.IAsyncResult OnBeginGetCostByAccountId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            return this.BeginGetCostByAccountId(accountId, callback, asyncState);
        }

        private object[] OnEndGetCostByAccountId(System.IAsyncResult result) {
            System.Nullable<double> retVal = this.EndGetCostByAccountId(result);
            return new object[] {
                    retVal};
        }

        private void OnGetCostByAccountIdCompleted(object state) {
            if ((this.getCostByAccountIdCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getCostByAccountIdCompletedHandlers(this, new GetCostByAccountIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCostByAccountIdAsync(long accountId) {
            this.GetCostByAccountIdAsync(accountId, null);
        }

        public void GetCostByAccountIdAsync(long accountId, object userState) {
            if ((this.onBeginGetCostByAccountIdDelegate == null)) {
                this.onBeginGetCostByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCostByAccountId);
            }
            if ((this.onEndGetCostByAccountIdDelegate == null)) {
                this.onEndGetCostByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCostByAccountId);
            }
            if ((this.onGetCostByAccountIdCompletedDelegate == null)) {
                this.onGetCostByAccountIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCostByAccountIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetCostByAccountIdDelegate, new object[] {
                        accountId}, this.onEndGetCostByAccountIdDelegate, this.onGetCostByAccountIdCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_AcountKeywordResultData> GetAllResultByAccountId(long accountId) {
            return base.Channel.GetAllResultByAccountId(accountId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllResultByAccountId(long accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllResultByAccountId(accountId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_AcountKeywordResultData> EndGetAllResultByAccountId(System.IAsyncResult result) {
            return base.Channel.EndGetAllResultByAccountId(result);
        }

        private System.IAsyncResult OnBeginGetAllResultByAccountId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            return this.BeginGetAllResultByAccountId(accountId, callback, asyncState);
        }

        private object[] OnEndGetAllResultByAccountId(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_AcountKeywordResultData> retVal = this.EndGetAllResultByAccountId(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAllResultByAccountIdCompleted(object state) {
            if ((this.getAllResultByAccountIdCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getAllResultByAccountIdCompletedHandlers(this, new GetAllResultByAccountIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAllResultByAccountIdAsync(long accountId) {
            this.GetAllResultByAccountIdAsync(accountId, null);
        }

        public void GetAllResultByAccountIdAsync(long accountId, object userState) {
            if ((this.onBeginGetAllResultByAccountIdDelegate == null)) {
                this.onBeginGetAllResultByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetAllResultByAccountId);
            }
            if ((this.onEndGetAllResultByAccountIdDelegate == null)) {
                this.onEndGetAllResultByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetAllResultByAccountId);
            }
            if ((this.onGetAllResultByAccountIdCompletedDelegate == null)) {
                this.onGetAllResultByAccountIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllResultByAccountIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllResultByAccountIdDelegate, new object[] {
                        accountId}, this.onEndGetAllResultByAccountIdDelegate, this.onGetAllResultByAccountIdCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_SEMReportDataInfo> GetAllResultByAccountSEAccountId(System.Nullable<long> accountId) {
            return base.Channel.GetAllResultByAccountSEAccountId(accountId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllResultByAccountSEAccountId(System.Nullable<long> accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllResultByAccountSEAccountId(accountId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_SEMReportDataInfo> EndGetAllResultByAccountSEAccountId(System.IAsyncResult result) {
            return base.Channel.EndGetAllResultByAccountSEAccountId(result);
        }

        private System.IAsyncResult OnBeginGetAllResultByAccountSEAccountId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            return this.BeginGetAllResultByAccountSEAccountId(accountId, callback, asyncState);
        }

        private object[] OnEndGetAllResultByAccountSEAccountId(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_SEMReportDataInfo> retVal = this.EndGetAllResultByAccountSEAccountId(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAllResultByAccountSEAccountIdCompleted(object state) {
            if ((this.getAllResultByAccountSEAccountIdCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getAllResultByAccountSEAccountIdCompletedHandlers(this, new GetAllResultByAccountSEAccountIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAllResultByAccountSEAccountIdAsync(System.Nullable<long> accountId) {
            this.GetAllResultByAccountSEAccountIdAsync(accountId, null);
        }

        public void GetAllResultByAccountSEAccountIdAsync(System.Nullable<long> accountId, object userState) {
            if ((this.onBeginGetAllResultByAccountSEAccountIdDelegate == null)) {
                this.onBeginGetAllResultByAccountSEAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetAllResultByAccountSEAccountId);
            }
            if ((this.onEndGetAllResultByAccountSEAccountIdDelegate == null)) {
                this.onEndGetAllResultByAccountSEAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetAllResultByAccountSEAccountId);
            }
            if ((this.onGetAllResultByAccountSEAccountIdCompletedDelegate == null)) {
                this.onGetAllResultByAccountSEAccountIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllResultByAccountSEAccountIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllResultByAccountSEAccountIdDelegate, new object[] {
                        accountId}, this.onEndGetAllResultByAccountSEAccountIdDelegate, this.onGetAllResultByAccountSEAccountIdCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardDetailEntity> GetCompareKeywordCostBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordCostBySEMReport(accountId, scheduleDate, queryNowDate, topNum);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordCostBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordCostBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardDetailEntity> EndGetCompareKeywordCostBySEMReport(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordCostBySEMReport(result);
        }

        private System.IAsyncResult OnBeginGetCompareKeywordCostBySEMReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<long> accountId = ((System.Nullable<long>)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.Nullable<System.DateTime> queryNowDate = ((System.Nullable<System.DateTime>)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordCostBySEMReport(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }

        private object[] OnEndGetCompareKeywordCostBySEMReport(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardDetailEntity> retVal = this.EndGetCompareKeywordCostBySEMReport(result);
            return new object[] {
                    retVal};
        }

        private void OnGetCompareKeywordCostBySEMReportCompleted(object state) {
            if ((this.getCompareKeywordCostBySEMReportCompletedHandlers != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.getCompareKeywordCostBySEMReportCompletedHandlers(this, new GetCompareKeywordCostBySEMReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCompareKeywordCostBySEMReportAsync(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum) {
            this.GetCompareKeywordCostBySEMReportAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
    }
}
