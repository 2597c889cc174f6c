// Stand-in for the product's server (not rebuilt): the server's side of the main service (BRISAVOService.svc),
// holding only the operations that the built client code calls, with the names, actions and data
// contracts that the client's proxy sends.
namespace BRISAVOServer
{
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
    
    [System.ServiceModel.ServiceContractAttribute(Name="IESEMT")]
    public interface IESEMT
    {
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAndGetExchangeFormForActivity", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAndGetExchangeFormForActivityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAndGetExchangeFormForActivityFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int AddAndGetExchangeFormForActivity(string userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInterceptionSet", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInterceptionSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInterceptionSetFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool AddInterceptionSet(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet its);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddKPI", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddKPIResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddKPIFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int AddKPI(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, int flag, System.DateTime creatDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddQualithPercentForAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddQualithPercentForAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddQualithPercentForAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void AddQualithPercentForAccount(QualityPercentForAccount model);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddRetentionIP", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddRetentionIPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddRetentionIPFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool AddRetentionIP(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP rIP);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddUserOperatDetail", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddUserOperatDetailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddUserOperatDetailFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void AddUserOperatDetail(UserOperatDetail OperatDetail);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ApplyMonitorCode", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ApplyMonitorCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ApplyMonitorCodeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorResult ApplyMonitorCode(long SEAccountID, int ProvinceId, int CityId, int TypeId, int SubTypeId, string url);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeOrNot", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeOrNotResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeOrNotFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Nullable<bool> CheckAccountFeeOrNot(System.Collections.Generic.List<System.Guid> ClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckHasAgreement", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckHasAgreementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckHasAgreementFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool CheckHasAgreement(System.Guid userID, System.Collections.Generic.List<long> accountIDList);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientSynAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientSynAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientSynAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        OperationResult ClientSynAccount(Account account);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DelRetentionIP", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DelRetentionIPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DelRetentionIPFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool DelRetentionIP(long SEAccountID, string ip);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessToken", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessTokenFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void DeleteUserAccessToken(string SeAccountName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DownloadUserSettingFile", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DownloadUserSettingFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DownloadUserSettingFileFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        byte[] DownloadUserSettingFile(System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDT", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult FromSEMUpdateToSDT(System.Guid userID, short sysType);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTTime", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTTimeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTTimeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult FromSEMUpdateToSDTTime(System.Guid userID, short sysType);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser GetAppUserInfo(long sEAccountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetInviteFriendsAddress", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetInviteFriendsAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetInviteFriendsAddressFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        string GetInviteFriendsAddress(out int haveInvitedCount, string userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBases", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIBases> GetKPIBases();
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesBykpiGroupID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesBykpiGroupIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesBykpiGroupIDFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIBases> GetKPIBasesBykpiGroupID(long kpiGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIGroups", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIGroupsFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIGroup> GetKPIGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByKPIIDAndOUID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByKPIIDAndOUIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByKPIIDAndOUIDFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPI> GetKPIsByKPIIDAndOUID(long KPIID, System.Guid OUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByOUID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByOUIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByOUIDFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPI> GetKPIsByOUID(System.Guid OUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordCalculateModel", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordCalculateModelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordCalculateModelFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        KeywordCalculateModel GetKeywordCalculateModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorCode", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorCodeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        string GetMonitorCode(long SEAccountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.VisitIPSet> GetMonitorIPData(System.DateTime startDate, System.DateTime endDate, long SEAccountID, int pageIndex, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetMonitorIPDataCount(System.DateTime startDate, System.DateTime endDate, long seAccountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDate", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPMonitorDataForKeyWord> GetMonitorIPListDate(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, int pageIndex, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetMonitorIPListDateCount(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPermissionByAccountIDList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPermissionByAccountIDListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPermissionByAccountIDListFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<System.Guid>> GetPermissionByAccountIDList(System.Guid userID, System.Collections.Generic.List<long> accountIDList);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualithPercentForAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualithPercentForAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualithPercentForAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        QualityPercentForAccount GetQualithPercentForAccount(QualityPercentForAccount model);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRankKeyWordDictionary", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRankKeyWordDictionaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRankKeyWordDictionaryFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RankKeyWordDictionary> GetRankKeyWordDictionary();
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionDetails", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionDetailsFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail> GetRegionDetails();
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionSearchEngines", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionSearchEnginesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionSearchEnginesFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionSearchEngine> GetRegionSearchEngines();
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP> GetRetentionIPData(long SEAccountID, int pageIndex, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetRetentionIPDataCount(long seAccountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemCostByDateRange", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemCostByDateRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemCostByDateRangeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<SemCostModel> GetSemCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemKeywordCostByDateRange", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemKeywordCostByDateRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemKeywordCostByDateRangeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<SemCostKeywordModel> GetSemKeywordCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetServerAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetServerAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetServerAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Account> GetServerAccount(System.Collections.Generic.List<System.Guid> ClientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserBalanceAndMaxCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserBalanceAndMaxCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserBalanceAndMaxCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> GetUserBalanceAndMaxCount(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiClientFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetWarnCountByKpiClient(System.Nullable<long> accountId, long kpiId, System.Guid UserID, string searchKeyWord);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeClientFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIWarningDataClient> GetWarnDataByPageSizeClient(System.Guid userID, int pageCount, int selectPageSize, long kpiId, System.Nullable<long> accountID, string searchKeyWord);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAgreementLog", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAgreementLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAgreementLogFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool InsertAgreementLog(System.Guid semUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataClientFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        OperationResult OptimizationWarningDataClient(long keywordId, System.DateTime initDate, bool isOptimization, string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/RedirectToDorraLia", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/RedirectToDorraLiaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/RedirectToDorraLiaFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        DorraLiaRedirectInfoResponse RedirectToDorraLia(DorraLiaRedirectInfo model);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIEnableByColumnName", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIEnableByColumnNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIEnableByColumnNameFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int UpdateKPIEnableByColumnName(long kpiid, System.Guid ouid, bool obj, string columnName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIPriceByColumnName", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIPriceByColumnNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIPriceByColumnNameFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int UpdateKPIPriceByColumnName(long kpiid, System.Guid ouid, double obj, string columnName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UploadUserSettingFile", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UploadUserSettingFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UploadUserSettingFileFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool UploadUserSettingFile(byte[] postArray, System.Guid userId);
    }
}
