namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginClientSynAccountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndClientSynAccountDelegate;
        
        private System.Threading.SendOrPostCallback onClientSynAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginClientChangePasswordDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndClientChangePasswordDelegate;
        
        private System.Threading.SendOrPostCallback onClientChangePasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetGoogleIsValidDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetGoogleIsValidDelegate;
        
        private System.Threading.SendOrPostCallback onGetGoogleIsValidCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetServerAccountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetServerAccountDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAccountThreadDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAccountThreadDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountThreadCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginDeleteServerAccountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndDeleteServerAccountDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteServerAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginSendMailMessageDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndSendMailMessageDelegate;
        
        private System.Threading.SendOrPostCallback onSendMailMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAccountIsMonitorDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAccountIsMonitorDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountIsMonitorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateAccountIsMonitorDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateAccountIsMonitorDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAccountIsMonitorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginInsertAccountLockCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndInsertAccountLockCountDelegate;
        
        private System.Threading.SendOrPostCallback onInsertAccountLockCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateAppUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateAppUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAppUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAppUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAppUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAppUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginDeleteUserAccessTokenDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndDeleteUserAccessTokenDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteUserAccessTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetNotHaveAppUserListDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetNotHaveAppUserListDelegate;
        
        private System.Threading.SendOrPostCallback onGetNotHaveAppUserListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAccountApiTimeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAccountApiTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountApiTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateAccountQuatoDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateAccountQuatoDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAccountQuatoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAccountMaxQuatoDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAccountMaxQuatoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountMaxQuatoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginSetAccountLockingDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndSetAccountLockingDelegate;
        
        private System.Threading.SendOrPostCallback onSetAccountLockingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginSetAccountMaxQuotaDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndSetAccountMaxQuotaDelegate;
        
        private System.Threading.SendOrPostCallback onSetAccountMaxQuotaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAccountApiActiveDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAccountApiActiveDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountApiActiveCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetQuotaDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetQuotaDelegate;
        
        private System.Threading.SendOrPostCallback onGetQuotaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddNewCookieDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddNewCookieDelegate;
        
        private System.Threading.SendOrPostCallback onAddNewCookieCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetSemCostByDateRangeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetSemCostByDateRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSemCostByDateRangeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetSemKeywordCostByDateRangeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetSemKeywordCostByDateRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSemKeywordCostByDateRangeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPIBasesDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPIBasesDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPIBasesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKeywordsDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKeywordsDelegate;
        
        private System.Threading.SendOrPostCallback onGetKeywordsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAdGroupsDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAdGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAdGroupsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPIsDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPIsDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPIsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetWarningKeywordDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetWarningKeywordDelegate;
        
        private System.Threading.SendOrPostCallback onGetWarningKeywordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPIWarningDataDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPIWarningDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPIWarningDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetWarnCountByKpiDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetWarnCountByKpiDelegate;
        
        private System.Threading.SendOrPostCallback onGetWarnCountByKpiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetWarnDataByPageSizeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetWarnDataByPageSizeDelegate;
        
        private System.Threading.SendOrPostCallback onGetWarnDataByPageSizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPIGroupsDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPIGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPIGroupsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPIBasesBykpiGroupIDDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPIBasesBykpiGroupIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPIBasesBykpiGroupIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPIsByOUIDDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPIsByOUIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPIsByOUIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPIsByKPIIDAndOUIDDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPIsByKPIIDAndOUIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPIsByKPIIDAndOUIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddKPIDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddKPIDelegate;
        
        private System.Threading.SendOrPostCallback onAddKPICompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateKPIByKPIIDAndOUIDDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateKPIByKPIIDAndOUIDDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateKPIByKPIIDAndOUIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateKPIPriceByColumnNameDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateKPIPriceByColumnNameDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateKPIPriceByColumnNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateKPIByColumnNameDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateKPIByColumnNameDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateKPIByColumnNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateKPIEnableByColumnNameDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateKPIEnableByColumnNameDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateKPIEnableByColumnNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateKeywordFromKPIDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateKeywordFromKPIDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateKeywordFromKPICompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginOptimizationWarningDataDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndOptimizationWarningDataDelegate;
        
        private System.Threading.SendOrPostCallback onOptimizationWarningDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPISumCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPISumCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPISumCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetInviteFriendsAddressDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetInviteFriendsAddressDelegate;
        
        private System.Threading.SendOrPostCallback onGetInviteFriendsAddressCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginRedirectToDorraLiaDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndRedirectToDorraLiaDelegate;
        
        private System.Threading.SendOrPostCallback onRedirectToDorraLiaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddUserOperatDetailDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddUserOperatDetailDelegate;
        
        private System.Threading.SendOrPostCallback onAddUserOperatDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddInvestigationDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddInvestigationDelegate;
        
        private System.Threading.SendOrPostCallback onAddInvestigationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginHaveUploadRightDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndHaveUploadRightDelegate;
        
        private System.Threading.SendOrPostCallback onHaveUploadRightCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKeywordCalculateModelDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKeywordCalculateModelDelegate;
        
        private System.Threading.SendOrPostCallback onGetKeywordCalculateModelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetUnReadMessageCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetUnReadMessageCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetUnReadMessageCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetMessageListDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetMessageListDelegate;
        
        private System.Threading.SendOrPostCallback onGetMessageListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUpdateMessageDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUpdateMessageDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginDeleteMessageDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndDeleteMessageDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAccountCheckResultsByAccountIdDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAccountCheckResultsByAccountIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountCheckResultsByAccountIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCostByAccountIdDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCostByAccountIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetCostByAccountIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAllResultByAccountIdDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAllResultByAccountIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllResultByAccountIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAllResultByAccountSEAccountIdDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAllResultByAccountSEAccountIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllResultByAccountSEAccountIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordCostBySEMReportDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordCostBySEMReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordCostBySEMReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordClickBySEMReportDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordClickBySEMReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordClickBySEMReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordAveRankingBySEMReportDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordAveRankingBySEMReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordAveRankingBySEMReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordImpressionBySEMReportDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordImpressionBySEMReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordImpressionBySEMReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordCPCBySEMReportDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordCPCBySEMReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordCPCBySEMReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordCTRBySEMReportDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordCTRBySEMReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordCTRBySEMReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetQualityByAccountIdDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetQualityByAccountIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetQualityByAccountIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordCostDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordCostDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordCostCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordClickDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordClickDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordClickCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordImpressionDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordImpressionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordImpressionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordAveRankingDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordAveRankingDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordAveRankingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordCPCDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordCPCDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordCPCCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordCTRDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordCTRDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordCTRCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetCompareKeywordScoreDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetCompareKeywordScoreDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompareKeywordScoreCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetQualityCompareByAccountIdDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetQualityCompareByAccountIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetQualityCompareByAccountIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddAccountCheckResultsDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddAccountCheckResultsDelegate;
        
        private System.Threading.SendOrPostCallback onAddAccountCheckResultsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetOrderPermissionByAccountIdDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetOrderPermissionByAccountIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetOrderPermissionByAccountIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetMonitorComputerCountByPermissionDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetMonitorComputerCountByPermissionDelegate;
        
        private System.Threading.SendOrPostCallback onGetMonitorComputerCountByPermissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetYdzOrderCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetYdzOrderCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetYdzOrderCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetYdzIndexCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetYdzIndexCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetYdzIndexCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetExchangeCertificateInfoDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetExchangeCertificateInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetExchangeCertificateInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUseCertificateDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUseCertificateDelegate;
        
        private System.Threading.SendOrPostCallback onUseCertificateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetExchangeFormPermissionDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetExchangeFormPermissionDelegate;
        
        private System.Threading.SendOrPostCallback onGetExchangeFormPermissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetAccountExchangeFormPermissionDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetAccountExchangeFormPermissionDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountExchangeFormPermissionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetPermissionByAccountIDListDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetPermissionByAccountIDListDelegate;
        
        private System.Threading.SendOrPostCallback onGetPermissionByAccountIDListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginCNZZAddAdvertiseEnableDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndCNZZAddAdvertiseEnableDelegate;
        
        private System.Threading.SendOrPostCallback onCNZZAddAdvertiseEnableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginCNZZAddAdvertiseDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndCNZZAddAdvertiseDelegate;
        
        private System.Threading.SendOrPostCallback onCNZZAddAdvertiseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetLessPopulerProxyDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetLessPopulerProxyDelegate;
        
        private System.Threading.SendOrPostCallback onGetLessPopulerProxyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginReleaseProxyDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndReleaseProxyDelegate;
        
        private System.Threading.SendOrPostCallback onReleaseProxyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginDeleteProxyDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndDeleteProxyDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteProxyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddQualithPercentForAccountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddQualithPercentForAccountDelegate;
        
        private System.Threading.SendOrPostCallback onAddQualithPercentForAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetQualithPercentForAccountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetQualithPercentForAccountDelegate;
        
        private System.Threading.SendOrPostCallback onGetQualithPercentForAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginOptimizationWarningDataClientDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndOptimizationWarningDataClientDelegate;
        
        private System.Threading.SendOrPostCallback onOptimizationWarningDataClientCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetWarnCountByKpiClientDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetWarnCountByKpiClientDelegate;
        
        private System.Threading.SendOrPostCallback onGetWarnCountByKpiClientCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPIWarningDataClientDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPIWarningDataClientDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPIWarningDataClientCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetWarnDataByPageSizeClientDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetWarnDataByPageSizeClientDelegate;
        
        private System.Threading.SendOrPostCallback onGetWarnDataByPageSizeClientCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPISumCountClientDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPISumCountClientDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPISumCountClientCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetWarnLenghtByKpiDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetWarnLenghtByKpiDelegate;
        
        private System.Threading.SendOrPostCallback onGetWarnLenghtByKpiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetPageSizeWarnDataByKPIDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetPageSizeWarnDataByKPIDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageSizeWarnDataByKPICompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetKPISumCountByKpiDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetKPISumCountByKpiDelegate;
        
        private System.Threading.SendOrPostCallback onGetKPISumCountByKpiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddAndGetExchangeFormForActivityDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddAndGetExchangeFormForActivityDelegate;
        
        private System.Threading.SendOrPostCallback onAddAndGetExchangeFormForActivityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginCheckUserPayAccountHasAmpleBalanceDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndCheckUserPayAccountHasAmpleBalanceDelegate;
        
        private System.Threading.SendOrPostCallback onCheckUserPayAccountHasAmpleBalanceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetUserPayAccountBalanceDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetUserPayAccountBalanceDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserPayAccountBalanceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUploadUserSettingFileDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUploadUserSettingFileDelegate;
        
        private System.Threading.SendOrPostCallback onUploadUserSettingFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginInsertAgreementLogDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndInsertAgreementLogDelegate;
        
        private System.Threading.SendOrPostCallback onInsertAgreementLogCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginCheckHasAgreementDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndCheckHasAgreementDelegate;
        
        private System.Threading.SendOrPostCallback onCheckHasAgreementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginCheckUserBalanceDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndCheckUserBalanceDelegate;
        
        private System.Threading.SendOrPostCallback onCheckUserBalanceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetUserBalanceAndMaxCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetUserBalanceAndMaxCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserBalanceAndMaxCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginCheckAccountFeeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndCheckAccountFeeDelegate;
        
        private System.Threading.SendOrPostCallback onCheckAccountFeeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginCheckAccountFeeOrNotDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndCheckAccountFeeOrNotDelegate;
        
        private System.Threading.SendOrPostCallback onCheckAccountFeeOrNotCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginCheckAccountTryDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndCheckAccountTryDelegate;
        
        private System.Threading.SendOrPostCallback onCheckAccountTryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetMonitorIPDataCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetMonitorIPDataCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetMonitorIPDataCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetMonitorIPDataDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetMonitorIPDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetMonitorIPDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetRetentionIPDataDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetRetentionIPDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetRetentionIPDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetRetentionIPDataCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetRetentionIPDataCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetRetentionIPDataCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetMonitorCodeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetMonitorCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetMonitorCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginApplyMonitorCodeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndApplyMonitorCodeDelegate;
        
        private System.Threading.SendOrPostCallback onApplyMonitorCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddRetentionIPDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddRetentionIPDelegate;
        
        private System.Threading.SendOrPostCallback onAddRetentionIPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginDelRetentionIPDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndDelRetentionIPDelegate;
        
        private System.Threading.SendOrPostCallback onDelRetentionIPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetMonitorIPListDateDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetMonitorIPListDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetMonitorIPListDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetMonitorIPListDateCountDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetMonitorIPListDateCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetMonitorIPListDateCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginSyncLocalKeywordAndServerKeywordDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndSyncLocalKeywordAndServerKeywordDelegate;
        
        private System.Threading.SendOrPostCallback onSyncLocalKeywordAndServerKeywordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAddInterceptionSetDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAddInterceptionSetDelegate;
        
        private System.Threading.SendOrPostCallback onAddInterceptionSetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetMetroMessagesDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetMetroMessagesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMetroMessagesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginSetMetroMessageReadDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndSetMetroMessageReadDelegate;
        
        private System.Threading.SendOrPostCallback onSetMetroMessageReadCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetHuangLiDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetHuangLiDelegate;
        
        private System.Threading.SendOrPostCallback onGetHuangLiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginFromSEMUpdateToSDTDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndFromSEMUpdateToSDTDelegate;
        
        private System.Threading.SendOrPostCallback onFromSEMUpdateToSDTCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginFromSEMUpdateToSDTTimeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndFromSEMUpdateToSDTTimeDelegate;
        
        private System.Threading.SendOrPostCallback onFromSEMUpdateToSDTTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginAppendDorraLiaUserEnterpriseInfoDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndAppendDorraLiaUserEnterpriseInfoDelegate;
        
        private System.Threading.SendOrPostCallback onAppendDorraLiaUserEnterpriseInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetRankKeyWordDictionaryDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetRankKeyWordDictionaryDelegate;
        
        private System.Threading.SendOrPostCallback onGetRankKeyWordDictionaryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginUploadLockKeywordDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndUploadLockKeywordDelegate;
        
        private System.Threading.SendOrPostCallback onUploadLockKeywordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetLoginVCodeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetLoginVCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetLoginVCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetSnifferVCodeDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetSnifferVCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSnifferVCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetRegionDetailsDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetRegionDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetRegionDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate onBeginGetRegionSearchEnginesDelegate;
        
        private System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate onEndGetRegionSearchEnginesDelegate;
        
        private System.Threading.SendOrPostCallback onGetRegionSearchEnginesCompletedDelegate;
        
        private System.EventHandler<ClientSynAccountCompletedEventArgs> clientSynAccountCompleted;
        
        private System.EventHandler<ClientChangePasswordCompletedEventArgs> clientChangePasswordCompleted;
        
        private System.EventHandler<GetGoogleIsValidCompletedEventArgs> getGoogleIsValidCompleted;
        
        private System.EventHandler<GetServerAccountCompletedEventArgs> getServerAccountCompleted;
        
        private System.EventHandler<GetAccountThreadCompletedEventArgs> getAccountThreadCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteServerAccountCompleted;
        
        private System.EventHandler<SendMailMessageCompletedEventArgs> sendMailMessageCompleted;
        
        private System.EventHandler<GetAccountIsMonitorCompletedEventArgs> getAccountIsMonitorCompleted;
        
        private System.EventHandler<UpdateAccountIsMonitorCompletedEventArgs> updateAccountIsMonitorCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> insertAccountLockCountCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateAppUserInfoCompleted;
        
        private System.EventHandler<GetAppUserInfoCompletedEventArgs> getAppUserInfoCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteUserAccessTokenCompleted;
        
        private System.EventHandler<GetNotHaveAppUserListCompletedEventArgs> getNotHaveAppUserListCompleted;
        
        private System.EventHandler<GetAccountApiTimeCompletedEventArgs> getAccountApiTimeCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateAccountQuatoCompleted;
        
        private System.EventHandler<GetAccountMaxQuatoCompletedEventArgs> getAccountMaxQuatoCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setAccountLockingCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setAccountMaxQuotaCompleted;
        
        private System.EventHandler<GetAccountApiActiveCompletedEventArgs> getAccountApiActiveCompleted;
        
        private System.EventHandler<GetQuotaCompletedEventArgs> getQuotaCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addNewCookieCompleted;
        
        private System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> getSemCostByDateRangeCompleted;
        
        private System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> getSemKeywordCostByDateRangeCompleted;
        
        private System.EventHandler<GetKPIBasesCompletedEventArgs> getKPIBasesCompleted;
        
        private System.EventHandler<GetKeywordsCompletedEventArgs> getKeywordsCompleted;
        
        private System.EventHandler<GetAdGroupsCompletedEventArgs> getAdGroupsCompleted;
        
        private System.EventHandler<GetKPIsCompletedEventArgs> getKPIsCompleted;
        
        private System.EventHandler<GetWarningKeywordCompletedEventArgs> getWarningKeywordCompleted;
        
        private System.EventHandler<GetKPIWarningDataCompletedEventArgs> getKPIWarningDataCompleted;
        
        private System.EventHandler<GetWarnCountByKpiCompletedEventArgs> getWarnCountByKpiCompleted;
        
        private System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> getWarnDataByPageSizeCompleted;
        
        private System.EventHandler<GetKPIGroupsCompletedEventArgs> getKPIGroupsCompleted;
        
        private System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> getKPIBasesBykpiGroupIDCompleted;
        
        private System.EventHandler<GetKPIsByOUIDCompletedEventArgs> getKPIsByOUIDCompleted;
        
        private System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> getKPIsByKPIIDAndOUIDCompleted;
        
        private System.EventHandler<AddKPICompletedEventArgs> addKPICompleted;
        
        private System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> updateKPIByKPIIDAndOUIDCompleted;
        
        private System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> updateKPIPriceByColumnNameCompleted;
        
        private System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> updateKPIByColumnNameCompleted;
        
        private System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> updateKPIEnableByColumnNameCompleted;
        
        private System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> updateKeywordFromKPICompleted;
        
        private System.EventHandler<OptimizationWarningDataCompletedEventArgs> optimizationWarningDataCompleted;
        
        private System.EventHandler<GetKPISumCountCompletedEventArgs> getKPISumCountCompleted;
        
        private System.EventHandler<GetInviteFriendsAddressCompletedEventArgs> getInviteFriendsAddressCompleted;
        
        private System.EventHandler<RedirectToDorraLiaCompletedEventArgs> redirectToDorraLiaCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addUserOperatDetailCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addInvestigationCompleted;
        
        private System.EventHandler<HaveUploadRightCompletedEventArgs> haveUploadRightCompleted;
        
        private System.EventHandler<GetKeywordCalculateModelCompletedEventArgs> getKeywordCalculateModelCompleted;
        
        private System.EventHandler<GetUnReadMessageCountCompletedEventArgs> getUnReadMessageCountCompleted;
        
        private System.EventHandler<GetMessageListCompletedEventArgs> getMessageListCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateMessageCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteMessageCompleted;
        
        private System.EventHandler<GetAccountCheckResultsByAccountIdCompletedEventArgs> getAccountCheckResultsByAccountIdCompleted;
        
        private System.EventHandler<GetCostByAccountIdCompletedEventArgs> getCostByAccountIdCompleted;
        
        private System.EventHandler<GetAllResultByAccountIdCompletedEventArgs> getAllResultByAccountIdCompleted;
        
        private System.EventHandler<GetAllResultByAccountSEAccountIdCompletedEventArgs> getAllResultByAccountSEAccountIdCompleted;
        
        private System.EventHandler<GetCompareKeywordCostBySEMReportCompletedEventArgs> getCompareKeywordCostBySEMReportCompleted;
        
        private System.EventHandler<GetCompareKeywordClickBySEMReportCompletedEventArgs> getCompareKeywordClickBySEMReportCompleted;
        
        private System.EventHandler<GetCompareKeywordAveRankingBySEMReportCompletedEventArgs> getCompareKeywordAveRankingBySEMReportCompleted;
        
        private System.EventHandler<GetCompareKeywordImpressionBySEMReportCompletedEventArgs> getCompareKeywordImpressionBySEMReportCompleted;
        
        private System.EventHandler<GetCompareKeywordCPCBySEMReportCompletedEventArgs> getCompareKeywordCPCBySEMReportCompleted;
        
        private System.EventHandler<GetCompareKeywordCTRBySEMReportCompletedEventArgs> getCompareKeywordCTRBySEMReportCompleted;
        
        private System.EventHandler<GetQualityByAccountIdCompletedEventArgs> getQualityByAccountIdCompleted;
        
        private System.EventHandler<GetCompareKeywordCostCompletedEventArgs> getCompareKeywordCostCompleted;
        
        private System.EventHandler<GetCompareKeywordClickCompletedEventArgs> getCompareKeywordClickCompleted;
        
        private System.EventHandler<GetCompareKeywordImpressionCompletedEventArgs> getCompareKeywordImpressionCompleted;
        
        private System.EventHandler<GetCompareKeywordAveRankingCompletedEventArgs> getCompareKeywordAveRankingCompleted;
        
        private System.EventHandler<GetCompareKeywordCPCCompletedEventArgs> getCompareKeywordCPCCompleted;
        
        private System.EventHandler<GetCompareKeywordCTRCompletedEventArgs> getCompareKeywordCTRCompleted;
        
        private System.EventHandler<GetCompareKeywordScoreCompletedEventArgs> getCompareKeywordScoreCompleted;
        
        private System.EventHandler<GetQualityCompareByAccountIdCompletedEventArgs> getQualityCompareByAccountIdCompleted;
        
        private System.EventHandler<AddAccountCheckResultsCompletedEventArgs> addAccountCheckResultsCompleted;
        
        private System.EventHandler<GetOrderPermissionByAccountIdCompletedEventArgs> getOrderPermissionByAccountIdCompleted;
        
        private System.EventHandler<GetMonitorComputerCountByPermissionCompletedEventArgs> getMonitorComputerCountByPermissionCompleted;
        
        private System.EventHandler<GetYdzOrderCountCompletedEventArgs> getYdzOrderCountCompleted;
        
        private System.EventHandler<GetYdzIndexCountCompletedEventArgs> getYdzIndexCountCompleted;
        
        private System.EventHandler<GetExchangeCertificateInfoCompletedEventArgs> getExchangeCertificateInfoCompleted;
        
        private System.EventHandler<UseCertificateCompletedEventArgs> useCertificateCompleted;
        
        private System.EventHandler<GetExchangeFormPermissionCompletedEventArgs> getExchangeFormPermissionCompleted;
        
        private System.EventHandler<GetAccountExchangeFormPermissionCompletedEventArgs> getAccountExchangeFormPermissionCompleted;
        
        private System.EventHandler<GetPermissionByAccountIDListCompletedEventArgs> getPermissionByAccountIDListCompleted;
        
        private System.EventHandler<CNZZAddAdvertiseEnableCompletedEventArgs> cnzzAddAdvertiseEnableCompleted;
        
        private System.EventHandler<CNZZAddAdvertiseCompletedEventArgs> cnzzAddAdvertiseCompleted;
        
        private System.EventHandler<GetLessPopulerProxyCompletedEventArgs> getLessPopulerProxyCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> releaseProxyCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteProxyCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addQualithPercentForAccountCompleted;
        
        private System.EventHandler<GetQualithPercentForAccountCompletedEventArgs> getQualithPercentForAccountCompleted;
        
        private System.EventHandler<OptimizationWarningDataClientCompletedEventArgs> optimizationWarningDataClientCompleted;
        
        private System.EventHandler<GetWarnCountByKpiClientCompletedEventArgs> getWarnCountByKpiClientCompleted;
        
        private System.EventHandler<GetKPIWarningDataClientCompletedEventArgs> getKPIWarningDataClientCompleted;
        
        private System.EventHandler<GetWarnDataByPageSizeClientCompletedEventArgs> getWarnDataByPageSizeClientCompleted;
        
        private System.EventHandler<GetKPISumCountClientCompletedEventArgs> getKPISumCountClientCompleted;
        
        private System.EventHandler<GetWarnLenghtByKpiCompletedEventArgs> getWarnLenghtByKpiCompleted;
        
        private System.EventHandler<GetPageSizeWarnDataByKPICompletedEventArgs> getPageSizeWarnDataByKPICompleted;
        
        private System.EventHandler<GetKPISumCountByKpiCompletedEventArgs> getKPISumCountByKpiCompleted;
        
        private System.EventHandler<AddAndGetExchangeFormForActivityCompletedEventArgs> addAndGetExchangeFormForActivityCompleted;
        
        private System.EventHandler<CheckUserPayAccountHasAmpleBalanceCompletedEventArgs> checkUserPayAccountHasAmpleBalanceCompleted;
        
        private System.EventHandler<GetUserPayAccountBalanceCompletedEventArgs> getUserPayAccountBalanceCompleted;
        
        private System.EventHandler<UploadUserSettingFileCompletedEventArgs> uploadUserSettingFileCompleted;
        
        private System.EventHandler<InsertAgreementLogCompletedEventArgs> insertAgreementLogCompleted;
        
        private System.EventHandler<CheckHasAgreementCompletedEventArgs> checkHasAgreementCompleted;
        
        private System.EventHandler<CheckUserBalanceCompletedEventArgs> checkUserBalanceCompleted;
        
        private System.EventHandler<GetUserBalanceAndMaxCountCompletedEventArgs> getUserBalanceAndMaxCountCompleted;
        
        private System.EventHandler<CheckAccountFeeCompletedEventArgs> checkAccountFeeCompleted;
        
        private System.EventHandler<CheckAccountFeeOrNotCompletedEventArgs> checkAccountFeeOrNotCompleted;
        
        private System.EventHandler<CheckAccountTryCompletedEventArgs> checkAccountTryCompleted;
        
        private System.EventHandler<GetMonitorIPDataCountCompletedEventArgs> getMonitorIPDataCountCompleted;
        
        private System.EventHandler<GetMonitorIPDataCompletedEventArgs> getMonitorIPDataCompleted;
        
        private System.EventHandler<GetRetentionIPDataCompletedEventArgs> getRetentionIPDataCompleted;
        
        private System.EventHandler<GetRetentionIPDataCountCompletedEventArgs> getRetentionIPDataCountCompleted;
        
        private System.EventHandler<GetMonitorCodeCompletedEventArgs> getMonitorCodeCompleted;
        
        private System.EventHandler<ApplyMonitorCodeCompletedEventArgs> applyMonitorCodeCompleted;
        
        private System.EventHandler<AddRetentionIPCompletedEventArgs> addRetentionIPCompleted;
        
        private System.EventHandler<DelRetentionIPCompletedEventArgs> delRetentionIPCompleted;
        
        private System.EventHandler<GetMonitorIPListDateCompletedEventArgs> getMonitorIPListDateCompleted;
        
        private System.EventHandler<GetMonitorIPListDateCountCompletedEventArgs> getMonitorIPListDateCountCompleted;
        
        private System.EventHandler<SyncLocalKeywordAndServerKeywordCompletedEventArgs> syncLocalKeywordAndServerKeywordCompleted;
        
        private System.EventHandler<AddInterceptionSetCompletedEventArgs> addInterceptionSetCompleted;
        
        private System.EventHandler<GetMetroMessagesCompletedEventArgs> getMetroMessagesCompleted;
        
        private System.EventHandler<SetMetroMessageReadCompletedEventArgs> setMetroMessageReadCompleted;
        
        private System.EventHandler<GetHuangLiCompletedEventArgs> getHuangLiCompleted;
        
        private System.EventHandler<FromSEMUpdateToSDTCompletedEventArgs> fromSEMUpdateToSDTCompleted;
        
        private System.EventHandler<FromSEMUpdateToSDTTimeCompletedEventArgs> fromSEMUpdateToSDTTimeCompleted;
        
        private System.EventHandler<AppendDorraLiaUserEnterpriseInfoCompletedEventArgs> appendDorraLiaUserEnterpriseInfoCompleted;
        
        private System.EventHandler<GetRankKeyWordDictionaryCompletedEventArgs> getRankKeyWordDictionaryCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> uploadLockKeywordCompleted;
        
        private System.EventHandler<GetLoginVCodeCompletedEventArgs> getLoginVCodeCompleted;
        
        private System.EventHandler<GetSnifferVCodeCompletedEventArgs> getSnifferVCodeCompleted;
        
        private System.EventHandler<GetRegionDetailsCompletedEventArgs> getRegionDetailsCompleted;
        
        private System.EventHandler<GetRegionSearchEnginesCompletedEventArgs> getRegionSearchEnginesCompleted;
    }
}
