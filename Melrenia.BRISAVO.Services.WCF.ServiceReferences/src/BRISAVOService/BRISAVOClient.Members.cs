// The members of the generated client that none of its pieces holds: the constructors, the
// backing fields of the completed events that keep their handlers in fields, the completed events
// of the first operations, and the operations that callers use and no piece holds.
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        
        public BRISAVOClient() {
        }
        
        public BRISAVOClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BRISAVOClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BRISAVOClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BRISAVOClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addNewCookieCompletedHandlers;
        
        private System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> getSemCostByDateRangeCompletedHandlers;
        
        private System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> getSemKeywordCostByDateRangeCompletedHandlers;
        
        private System.EventHandler<GetKPIBasesCompletedEventArgs> getKPIBasesCompletedHandlers;
        
        private System.EventHandler<GetKeywordsCompletedEventArgs> getKeywordsCompletedHandlers;
        
        private System.EventHandler<GetAdGroupsCompletedEventArgs> getAdGroupsCompletedHandlers;
        
        private System.EventHandler<GetKPIsCompletedEventArgs> getKPIsCompletedHandlers;
        
        private System.EventHandler<GetWarningKeywordCompletedEventArgs> getWarningKeywordCompletedHandlers;
        
        private System.EventHandler<GetKPIWarningDataCompletedEventArgs> getKPIWarningDataCompletedHandlers;
        
        private System.EventHandler<GetWarnCountByKpiCompletedEventArgs> getWarnCountByKpiCompletedHandlers;
        
        private System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> getWarnDataByPageSizeCompletedHandlers;
        
        private System.EventHandler<GetKPIGroupsCompletedEventArgs> getKPIGroupsCompletedHandlers;
        
        private System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> getKPIBasesBykpiGroupIDCompletedHandlers;
        
        private System.EventHandler<GetKPIsByOUIDCompletedEventArgs> getKPIsByOUIDCompletedHandlers;
        
        private System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> getKPIsByKPIIDAndOUIDCompletedHandlers;
        
        private System.EventHandler<AddKPICompletedEventArgs> addKPICompletedHandlers;
        
        private System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> updateKPIByKPIIDAndOUIDCompletedHandlers;
        
        private System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> updateKPIPriceByColumnNameCompletedHandlers;
        
        private System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> updateKPIByColumnNameCompletedHandlers;
        
        private System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> updateKPIEnableByColumnNameCompletedHandlers;
        
        private System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> updateKeywordFromKPICompletedHandlers;
        
        private System.EventHandler<OptimizationWarningDataCompletedEventArgs> optimizationWarningDataCompletedHandlers;
        
        private System.EventHandler<GetKPISumCountCompletedEventArgs> getKPISumCountCompletedHandlers;
        
        private System.EventHandler<GetInviteFriendsAddressCompletedEventArgs> getInviteFriendsAddressCompletedHandlers;
        
        private System.EventHandler<RedirectToDorraLiaCompletedEventArgs> redirectToDorraLiaCompletedHandlers;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addUserOperatDetailCompletedHandlers;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addInvestigationCompletedHandlers;
        
        private System.EventHandler<HaveUploadRightCompletedEventArgs> haveUploadRightCompletedHandlers;
        
        private System.EventHandler<GetKeywordCalculateModelCompletedEventArgs> getKeywordCalculateModelCompletedHandlers;
        
        private System.EventHandler<GetUnReadMessageCountCompletedEventArgs> getUnReadMessageCountCompletedHandlers;
        
        private System.EventHandler<GetMessageListCompletedEventArgs> getMessageListCompletedHandlers;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateMessageCompletedHandlers;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteMessageCompletedHandlers;
        
        private System.EventHandler<GetAccountCheckResultsByAccountIdCompletedEventArgs> getAccountCheckResultsByAccountIdCompletedHandlers;
        
        private System.EventHandler<GetCostByAccountIdCompletedEventArgs> getCostByAccountIdCompletedHandlers;
        
        private System.EventHandler<GetAllResultByAccountIdCompletedEventArgs> getAllResultByAccountIdCompletedHandlers;
        
        private System.EventHandler<GetAllResultByAccountSEAccountIdCompletedEventArgs> getAllResultByAccountSEAccountIdCompletedHandlers;
        
        private System.EventHandler<GetCompareKeywordCostBySEMReportCompletedEventArgs> getCompareKeywordCostBySEMReportCompletedHandlers;
        
        private System.EventHandler<GetCompareKeywordClickBySEMReportCompletedEventArgs> getCompareKeywordClickBySEMReportCompletedHandlers;
        
        private System.EventHandler<GetCompareKeywordAveRankingBySEMReportCompletedEventArgs> getCompareKeywordAveRankingBySEMReportCompletedHandlers;
        
        private System.EventHandler<GetCompareKeywordImpressionBySEMReportCompletedEventArgs> getCompareKeywordImpressionBySEMReportCompletedHandlers;
        
        private System.EventHandler<GetCompareKeywordCPCBySEMReportCompletedEventArgs> getCompareKeywordCPCBySEMReportCompletedHandlers;
        
        public event System.EventHandler<ClientSynAccountCompletedEventArgs> ClientSynAccountCompleted;
        
        public event System.EventHandler<ClientChangePasswordCompletedEventArgs> ClientChangePasswordCompleted;
        
        public event System.EventHandler<GetGoogleIsValidCompletedEventArgs> GetGoogleIsValidCompleted;
        
        public event System.EventHandler<GetServerAccountCompletedEventArgs> GetServerAccountCompleted;
        
        public event System.EventHandler<GetAccountThreadCompletedEventArgs> GetAccountThreadCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteServerAccountCompleted;
        
        public event System.EventHandler<SendMailMessageCompletedEventArgs> SendMailMessageCompleted;
        
        public event System.EventHandler<GetAccountIsMonitorCompletedEventArgs> GetAccountIsMonitorCompleted;
        
        public event System.EventHandler<UpdateAccountIsMonitorCompletedEventArgs> UpdateAccountIsMonitorCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> InsertAccountLockCountCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateAppUserInfoCompleted;
        
        public event System.EventHandler<GetAppUserInfoCompletedEventArgs> GetAppUserInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteUserAccessTokenCompleted;
        
        public event System.EventHandler<GetNotHaveAppUserListCompletedEventArgs> GetNotHaveAppUserListCompleted;
        
        public event System.EventHandler<GetAccountApiTimeCompletedEventArgs> GetAccountApiTimeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateAccountQuatoCompleted;
        
        public event System.EventHandler<GetAccountMaxQuatoCompletedEventArgs> GetAccountMaxQuatoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAccountLockingCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAccountMaxQuotaCompleted;
        
        public event System.EventHandler<GetAccountApiActiveCompletedEventArgs> GetAccountApiActiveCompleted;
        
        public event System.EventHandler<GetQuotaCompletedEventArgs> GetQuotaCompleted;
        
        public byte[] DownloadUserSettingFile(System.Guid userId) {
            return base.Channel.DownloadUserSettingFile(userId);
        }
        
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult FromSEMUpdateToSDT(System.Guid userID, short sysType) {
            return base.Channel.FromSEMUpdateToSDT(userID, sysType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFromSEMUpdateToSDT(System.Guid userID, short sysType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFromSEMUpdateToSDT(userID, sysType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult EndFromSEMUpdateToSDT(System.IAsyncResult result) {
            return base.Channel.EndFromSEMUpdateToSDT(result);
        }
        
        private System.IAsyncResult OnBeginFromSEMUpdateToSDT(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            short sysType = ((short)(inValues[1]));
            return this.BeginFromSEMUpdateToSDT(userID, sysType, callback, asyncState);
        }
        
        private object[] OnEndFromSEMUpdateToSDT(System.IAsyncResult result) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult retVal = this.EndFromSEMUpdateToSDT(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFromSEMUpdateToSDTCompleted(object state) {
            if ((this.FromSEMUpdateToSDTCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FromSEMUpdateToSDTCompleted(this, new FromSEMUpdateToSDTCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FromSEMUpdateToSDTAsync(System.Guid userID, short sysType) {
            this.FromSEMUpdateToSDTAsync(userID, sysType, null);
        }
        
        public void FromSEMUpdateToSDTAsync(System.Guid userID, short sysType, object userState) {
            if ((this.onBeginFromSEMUpdateToSDTDelegate == null)) {
                this.onBeginFromSEMUpdateToSDTDelegate = new BeginOperationDelegate(this.OnBeginFromSEMUpdateToSDT);
            }
            if ((this.onEndFromSEMUpdateToSDTDelegate == null)) {
                this.onEndFromSEMUpdateToSDTDelegate = new EndOperationDelegate(this.OnEndFromSEMUpdateToSDT);
            }
            if ((this.onFromSEMUpdateToSDTCompletedDelegate == null)) {
                this.onFromSEMUpdateToSDTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFromSEMUpdateToSDTCompleted);
            }
            base.InvokeAsync(this.onBeginFromSEMUpdateToSDTDelegate, new object[] {
                        userID, sysType}, this.onEndFromSEMUpdateToSDTDelegate, this.onFromSEMUpdateToSDTCompletedDelegate, userState);
        }
        
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult FromSEMUpdateToSDTTime(System.Guid userID, short sysType) {
            return base.Channel.FromSEMUpdateToSDTTime(userID, sysType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFromSEMUpdateToSDTTime(System.Guid userID, short sysType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFromSEMUpdateToSDTTime(userID, sysType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult EndFromSEMUpdateToSDTTime(System.IAsyncResult result) {
            return base.Channel.EndFromSEMUpdateToSDTTime(result);
        }
        
        private System.IAsyncResult OnBeginFromSEMUpdateToSDTTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userID = ((System.Guid)(inValues[0]));
            short sysType = ((short)(inValues[1]));
            return this.BeginFromSEMUpdateToSDTTime(userID, sysType, callback, asyncState);
        }
        
        private object[] OnEndFromSEMUpdateToSDTTime(System.IAsyncResult result) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult retVal = this.EndFromSEMUpdateToSDTTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFromSEMUpdateToSDTTimeCompleted(object state) {
            if ((this.FromSEMUpdateToSDTTimeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FromSEMUpdateToSDTTimeCompleted(this, new FromSEMUpdateToSDTTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FromSEMUpdateToSDTTimeAsync(System.Guid userID, short sysType) {
            this.FromSEMUpdateToSDTTimeAsync(userID, sysType, null);
        }
        
        public void FromSEMUpdateToSDTTimeAsync(System.Guid userID, short sysType, object userState) {
            if ((this.onBeginFromSEMUpdateToSDTTimeDelegate == null)) {
                this.onBeginFromSEMUpdateToSDTTimeDelegate = new BeginOperationDelegate(this.OnBeginFromSEMUpdateToSDTTime);
            }
            if ((this.onEndFromSEMUpdateToSDTTimeDelegate == null)) {
                this.onEndFromSEMUpdateToSDTTimeDelegate = new EndOperationDelegate(this.OnEndFromSEMUpdateToSDTTime);
            }
            if ((this.onFromSEMUpdateToSDTTimeCompletedDelegate == null)) {
                this.onFromSEMUpdateToSDTTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFromSEMUpdateToSDTTimeCompleted);
            }
            base.InvokeAsync(this.onBeginFromSEMUpdateToSDTTimeDelegate, new object[] {
                        userID, sysType}, this.onEndFromSEMUpdateToSDTTimeDelegate, this.onFromSEMUpdateToSDTTimeCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RankKeyWordDictionary> GetRankKeyWordDictionary() {
            return base.Channel.GetRankKeyWordDictionary();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRankKeyWordDictionary(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRankKeyWordDictionary(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RankKeyWordDictionary> EndGetRankKeyWordDictionary(System.IAsyncResult result) {
            return base.Channel.EndGetRankKeyWordDictionary(result);
        }
        
        private System.IAsyncResult OnBeginGetRankKeyWordDictionary(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRankKeyWordDictionary(callback, asyncState);
        }
        
        private object[] OnEndGetRankKeyWordDictionary(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RankKeyWordDictionary> retVal = this.EndGetRankKeyWordDictionary(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRankKeyWordDictionaryCompleted(object state) {
            if ((this.GetRankKeyWordDictionaryCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRankKeyWordDictionaryCompleted(this, new GetRankKeyWordDictionaryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRankKeyWordDictionaryAsync() {
            this.GetRankKeyWordDictionaryAsync(null);
        }
        
        public void GetRankKeyWordDictionaryAsync(object userState) {
            if ((this.onBeginGetRankKeyWordDictionaryDelegate == null)) {
                this.onBeginGetRankKeyWordDictionaryDelegate = new BeginOperationDelegate(this.OnBeginGetRankKeyWordDictionary);
            }
            if ((this.onEndGetRankKeyWordDictionaryDelegate == null)) {
                this.onEndGetRankKeyWordDictionaryDelegate = new EndOperationDelegate(this.OnEndGetRankKeyWordDictionary);
            }
            if ((this.onGetRankKeyWordDictionaryCompletedDelegate == null)) {
                this.onGetRankKeyWordDictionaryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRankKeyWordDictionaryCompleted);
            }
            base.InvokeAsync(this.onBeginGetRankKeyWordDictionaryDelegate, null, this.onEndGetRankKeyWordDictionaryDelegate, this.onGetRankKeyWordDictionaryCompletedDelegate, userState);
        }
        
        public long HelloWorld() {
            return base.Channel.HelloWorld();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHelloWorld(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndHelloWorld(System.IAsyncResult result) {
            return base.Channel.EndHelloWorld(result);
        }
        
        public long PostClientInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ClientInfo model) {
            return base.Channel.PostClientInfo(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPostClientInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ClientInfo model, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPostClientInfo(model, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndPostClientInfo(System.IAsyncResult result) {
            return base.Channel.EndPostClientInfo(result);
        }
        
        public long InsertAccountMonitor(long sEAccountID, bool isMonitor) {
            return base.Channel.InsertAccountMonitor(sEAccountID, isMonitor);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInsertAccountMonitor(long sEAccountID, bool isMonitor, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertAccountMonitor(sEAccountID, isMonitor, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndInsertAccountMonitor(System.IAsyncResult result) {
            return base.Channel.EndInsertAccountMonitor(result);
        }
        
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail> GetRegionDetails() {
            return base.Channel.GetRegionDetails();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegionDetails(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRegionDetails(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail> EndGetRegionDetails(System.IAsyncResult result) {
            return base.Channel.EndGetRegionDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetRegionDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRegionDetails(callback, asyncState);
        }
        
        private object[] OnEndGetRegionDetails(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail> retVal = this.EndGetRegionDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRegionDetailsCompleted(object state) {
            if ((this.GetRegionDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRegionDetailsCompleted(this, new GetRegionDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRegionDetailsAsync() {
            this.GetRegionDetailsAsync(null);
        }
        
        public void GetRegionDetailsAsync(object userState) {
            if ((this.onBeginGetRegionDetailsDelegate == null)) {
                this.onBeginGetRegionDetailsDelegate = new BeginOperationDelegate(this.OnBeginGetRegionDetails);
            }
            if ((this.onEndGetRegionDetailsDelegate == null)) {
                this.onEndGetRegionDetailsDelegate = new EndOperationDelegate(this.OnEndGetRegionDetails);
            }
            if ((this.onGetRegionDetailsCompletedDelegate == null)) {
                this.onGetRegionDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegionDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetRegionDetailsDelegate, null, this.onEndGetRegionDetailsDelegate, this.onGetRegionDetailsCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionSearchEngine> GetRegionSearchEngines() {
            return base.Channel.GetRegionSearchEngines();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegionSearchEngines(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRegionSearchEngines(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionSearchEngine> EndGetRegionSearchEngines(System.IAsyncResult result) {
            return base.Channel.EndGetRegionSearchEngines(result);
        }
        
        private System.IAsyncResult OnBeginGetRegionSearchEngines(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRegionSearchEngines(callback, asyncState);
        }
        
        private object[] OnEndGetRegionSearchEngines(System.IAsyncResult result) {
            System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionSearchEngine> retVal = this.EndGetRegionSearchEngines(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRegionSearchEnginesCompleted(object state) {
            if ((this.GetRegionSearchEnginesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRegionSearchEnginesCompleted(this, new GetRegionSearchEnginesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRegionSearchEnginesAsync() {
            this.GetRegionSearchEnginesAsync(null);
        }
        
        public void GetRegionSearchEnginesAsync(object userState) {
            if ((this.onBeginGetRegionSearchEnginesDelegate == null)) {
                this.onBeginGetRegionSearchEnginesDelegate = new BeginOperationDelegate(this.OnBeginGetRegionSearchEngines);
            }
            if ((this.onEndGetRegionSearchEnginesDelegate == null)) {
                this.onEndGetRegionSearchEnginesDelegate = new EndOperationDelegate(this.OnEndGetRegionSearchEngines);
            }
            if ((this.onGetRegionSearchEnginesCompletedDelegate == null)) {
                this.onGetRegionSearchEnginesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegionSearchEnginesCompleted);
            }
            base.InvokeAsync(this.onBeginGetRegionSearchEnginesDelegate, null, this.onEndGetRegionSearchEnginesDelegate, this.onGetRegionSearchEnginesCompletedDelegate, userState);
        }
        
    }
}
