namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BRISAVOService.IESEMT")]
    public interface IESEMT {
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HelloWorld", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HelloWorldResponse")]
        long HelloWorld();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HelloWorld", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HelloWorldResponse")]
        System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState);
        
        long EndHelloWorld(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/PostClientInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/PostClientInfoResponse")]
        long PostClientInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ClientInfo model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/PostClientInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/PostClientInfoResponse")]
        System.IAsyncResult BeginPostClientInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ClientInfo model, System.AsyncCallback callback, object asyncState);
        
        long EndPostClientInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountMonitorResponse")]
        long InsertAccountMonitor(long sEAccountID, bool isMonitor);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountMonitorResponse")]
        System.IAsyncResult BeginInsertAccountMonitor(long sEAccountID, bool isMonitor, System.AsyncCallback callback, object asyncState);
        
        long EndInsertAccountMonitor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientSynAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientSynAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientSynAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        OperationResult ClientSynAccount(Account account);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientSynAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientSynAccountResponse")]
        System.IAsyncResult BeginClientSynAccount(Account account, System.AsyncCallback callback, object asyncState);
        
        OperationResult EndClientSynAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientChangePassword", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientChangePasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientChangePasswordFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        OperationResult ClientChangePassword(Account account);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientChangePassword", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ClientChangePasswordResponse")]
        System.IAsyncResult BeginClientChangePassword(Account account, System.AsyncCallback callback, object asyncState);
        
        OperationResult EndClientChangePassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetGoogleIsValid", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetGoogleIsValidResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetGoogleIsValidFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool GetGoogleIsValid(long seAccountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetGoogleIsValid", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetGoogleIsValidResponse")]
        System.IAsyncResult BeginGetGoogleIsValid(long seAccountId, System.AsyncCallback callback, object asyncState);
        
        bool EndGetGoogleIsValid(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetServerAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetServerAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetServerAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Account> GetServerAccount(System.Collections.Generic.List<System.Guid> ClientID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetServerAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetServerAccountResponse")]
        System.IAsyncResult BeginGetServerAccount(System.Collections.Generic.List<System.Guid> ClientID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Account> EndGetServerAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountThread", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountThreadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountThreadFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetAccountThread(long accountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountThread", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountThreadResponse")]
        System.IAsyncResult BeginGetAccountThread(long accountID, System.AsyncCallback callback, object asyncState);
        
        int EndGetAccountThread(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteServerAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteServerAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteServerAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void DeleteServerAccount(System.Collections.Generic.Dictionary<long, long> list);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteServerAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteServerAccountResponse")]
        System.IAsyncResult BeginDeleteServerAccount(System.Collections.Generic.Dictionary<long, long> list, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteServerAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SendMailMessage", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SendMailMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SendMailMessageFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool SendMailMessage(string mailSubject, string mailContent);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SendMailMessage", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SendMailMessageResponse")]
        System.IAsyncResult BeginSendMailMessage(string mailSubject, string mailContent, System.AsyncCallback callback, object asyncState);
        
        bool EndSendMailMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountIsMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountIsMonitorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountIsMonitorFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool GetAccountIsMonitor(long accountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountIsMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountIsMonitorResponse")]
        System.IAsyncResult BeginGetAccountIsMonitor(long accountID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetAccountIsMonitor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitorFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult UpdateAccountIsMonitor(long sEAccountID, bool isMonitor);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitor", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountIsMonitorResponse")]
        System.IAsyncResult BeginUpdateAccountIsMonitor(long sEAccountID, bool isMonitor, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult EndUpdateAccountIsMonitor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void InsertAccountLockCount(long sEAccountID, int LockCount);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAccountLockCountResponse")]
        System.IAsyncResult BeginInsertAccountLockCount(long sEAccountID, int LockCount, System.AsyncCallback callback, object asyncState);
        
        void EndInsertAccountLockCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void UpdateAppUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAppUserInfoResponse")]
        System.IAsyncResult BeginUpdateAppUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateAppUserInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser GetAppUserInfo(long sEAccountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAppUserInfoResponse")]
        System.IAsyncResult BeginGetAppUserInfo(long sEAccountID, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser EndGetAppUserInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessToken", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessTokenFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void DeleteUserAccessToken(string SeAccountName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessToken", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteUserAccessTokenResponse")]
        System.IAsyncResult BeginDeleteUserAccessToken(string SeAccountName, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteUserAccessToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserListFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<long> GetNotHaveAppUserList(System.Collections.Generic.List<long> seAccountIDs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetNotHaveAppUserListResponse")]
        System.IAsyncResult BeginGetNotHaveAppUserList(System.Collections.Generic.List<long> seAccountIDs, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<long> EndGetNotHaveAppUserList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTime", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTimeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTimeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.Dictionary<long, int> GetAccountApiTime(System.Collections.Generic.List<long> seAccountIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTime", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiTimeResponse")]
        System.IAsyncResult BeginGetAccountApiTime(System.Collections.Generic.List<long> seAccountIds, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<long, int> EndGetAccountApiTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuato", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuatoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuatoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void UpdateAccountQuato(System.Collections.Generic.Dictionary<long, int> dic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuato", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateAccountQuatoResponse")]
        System.IAsyncResult BeginUpdateAccountQuato(System.Collections.Generic.Dictionary<long, int> dic, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateAccountQuato(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuato", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuatoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuatoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetAccountMaxQuato(long seAccountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuato", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountMaxQuatoResponse")]
        System.IAsyncResult BeginGetAccountMaxQuato(long seAccountId, System.AsyncCallback callback, object asyncState);
        
        int EndGetAccountMaxQuato(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLocking", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLockingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLockingFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void SetAccountLocking(System.Collections.Generic.List<long> seAccountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLocking", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountLockingResponse")]
        System.IAsyncResult BeginSetAccountLocking(System.Collections.Generic.List<long> seAccountId, System.AsyncCallback callback, object asyncState);
        
        void EndSetAccountLocking(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuota", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuotaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuotaFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void SetAccountMaxQuota(long seAccountId, int maxQuota);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuota", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetAccountMaxQuotaResponse")]
        System.IAsyncResult BeginSetAccountMaxQuota(long seAccountId, int maxQuota, System.AsyncCallback callback, object asyncState);
        
        void EndSetAccountMaxQuota(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiActive", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiActiveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiActiveFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool GetAccountApiActive(out double balance, System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiActive", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountApiActiveResponse")]
        System.IAsyncResult BeginGetAccountApiActive(System.Guid userId, System.AsyncCallback callback, object asyncState);
        
        bool EndGetAccountApiActive(out double balance, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQuota", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQuotaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQuotaFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.Dictionary<long, int> GetQuota(System.Collections.Generic.List<long> seAccountIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQuota", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQuotaResponse")]
        System.IAsyncResult BeginGetQuota(System.Collections.Generic.List<long> seAccountIds, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<long, int> EndGetQuota(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddNewCookie", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddNewCookieResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddNewCookieFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void AddNewCookie(long seAccountId, string AccountName, string cookie, int flag);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddNewCookie", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddNewCookieResponse")]
        System.IAsyncResult BeginAddNewCookie(long seAccountId, string AccountName, string cookie, int flag, System.AsyncCallback callback, object asyncState);
        
        void EndAddNewCookie(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemCostByDateRange", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemCostByDateRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemCostByDateRangeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<SemCostModel> GetSemCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemCostByDateRange", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemCostByDateRangeResponse")]
        System.IAsyncResult BeginGetSemCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<SemCostModel> EndGetSemCostByDateRange(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemKeywordCostByDateRange", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemKeywordCostByDateRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemKeywordCostByDateRangeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<SemCostKeywordModel> GetSemKeywordCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemKeywordCostByDateRange", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetSemKeywordCostByDateRangeResponse")]
        System.IAsyncResult BeginGetSemKeywordCostByDateRange(System.DateTime beginTime, System.DateTime endTime, string UserID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<SemCostKeywordModel> EndGetSemKeywordCostByDateRange(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBases", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIBases> GetKPIBases();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBases", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesResponse")]
        System.IAsyncResult BeginGetKPIBases(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPIBases> EndGetKPIBases(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywords", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordsFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Keyword> GetKeywords();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywords", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordsResponse")]
        System.IAsyncResult BeginGetKeywords(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Keyword> EndGetKeywords(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAdGroups", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAdGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAdGroupsFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<AdGroup> GetAdGroups();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAdGroups", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAdGroupsResponse")]
        System.IAsyncResult BeginGetAdGroups(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<AdGroup> EndGetAdGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIs", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPI> GetKPIs();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIs", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsResponse")]
        System.IAsyncResult BeginGetKPIs(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPI> EndGetKPIs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarningKeyword", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarningKeywordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarningKeywordFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<V_KPIKeyword> GetWarningKeyword(System.Guid userID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarningKeyword", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarningKeywordResponse")]
        System.IAsyncResult BeginGetWarningKeyword(System.Guid userID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<V_KPIKeyword> EndGetWarningKeyword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningDataFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIWarningData> GetKPIWarningData();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningDataResponse")]
        System.IAsyncResult BeginGetKPIWarningData(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPIWarningData> EndGetKPIWarningData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpi", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetWarnCountByKpi(long accountId, long kpiId, System.Guid UserID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpi", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiResponse")]
        System.IAsyncResult BeginGetWarnCountByKpi(long accountId, long kpiId, System.Guid UserID, System.AsyncCallback callback, object asyncState);
        
        int EndGetWarnCountByKpi(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSize", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIWarningData> GetWarnDataByPageSize(System.Guid userID, int pageCount, int selectPageSize, long kpiId, long accountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSize", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeResponse")]
        System.IAsyncResult BeginGetWarnDataByPageSize(System.Guid userID, int pageCount, int selectPageSize, long kpiId, long accountID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPIWarningData> EndGetWarnDataByPageSize(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIGroups", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIGroupsFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIGroup> GetKPIGroups();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIGroups", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIGroupsResponse")]
        System.IAsyncResult BeginGetKPIGroups(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPIGroup> EndGetKPIGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesBykpiGroupID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesBykpiGroupIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesBykpiGroupIDFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIBases> GetKPIBasesBykpiGroupID(long kpiGroupID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesBykpiGroupID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIBasesBykpiGroupIDResponse")]
        System.IAsyncResult BeginGetKPIBasesBykpiGroupID(long kpiGroupID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPIBases> EndGetKPIBasesBykpiGroupID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByOUID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByOUIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByOUIDFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPI> GetKPIsByOUID(System.Guid OUID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByOUID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByOUIDResponse")]
        System.IAsyncResult BeginGetKPIsByOUID(System.Guid OUID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPI> EndGetKPIsByOUID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByKPIIDAndOUID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByKPIIDAndOUIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByKPIIDAndOUIDFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPI> GetKPIsByKPIIDAndOUID(long KPIID, System.Guid OUID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByKPIIDAndOUID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIsByKPIIDAndOUIDResponse")]
        System.IAsyncResult BeginGetKPIsByKPIIDAndOUID(long KPIID, System.Guid OUID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPI> EndGetKPIsByKPIIDAndOUID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddKPI", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddKPIResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddKPIFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int AddKPI(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, int flag, System.DateTime creatDateTime);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddKPI", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddKPIResponse")]
        System.IAsyncResult BeginAddKPI(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, int flag, System.DateTime creatDateTime, System.AsyncCallback callback, object asyncState);
        
        int EndAddKPI(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByKPIIDAndOUID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByKPIIDAndOUIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByKPIIDAndOUIDFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int UpdateKPIByKPIIDAndOUID(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, System.DateTime UpdateTime);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByKPIIDAndOUID", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByKPIIDAndOUIDResponse")]
        System.IAsyncResult BeginUpdateKPIByKPIIDAndOUID(long KPIID, System.Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, System.DateTime UpdateTime, System.AsyncCallback callback, object asyncState);
        
        int EndUpdateKPIByKPIIDAndOUID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIPriceByColumnName", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIPriceByColumnNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIPriceByColumnNameFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int UpdateKPIPriceByColumnName(long kpiid, System.Guid ouid, double obj, string columnName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIPriceByColumnName", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIPriceByColumnNameResponse")]
        System.IAsyncResult BeginUpdateKPIPriceByColumnName(long kpiid, System.Guid ouid, double obj, string columnName, System.AsyncCallback callback, object asyncState);
        
        int EndUpdateKPIPriceByColumnName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByColumnName", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByColumnNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByColumnNameFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int UpdateKPIByColumnName(long kpiid, System.Guid ouid, object obj, string columnName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByColumnName", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIByColumnNameResponse")]
        System.IAsyncResult BeginUpdateKPIByColumnName(long kpiid, System.Guid ouid, object obj, string columnName, System.AsyncCallback callback, object asyncState);
        
        int EndUpdateKPIByColumnName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIEnableByColumnName", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIEnableByColumnNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIEnableByColumnNameFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int UpdateKPIEnableByColumnName(long kpiid, System.Guid ouid, bool obj, string columnName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIEnableByColumnName", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKPIEnableByColumnNameResponse")]
        System.IAsyncResult BeginUpdateKPIEnableByColumnName(long kpiid, System.Guid ouid, bool obj, string columnName, System.AsyncCallback callback, object asyncState);
        
        int EndUpdateKPIEnableByColumnName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKeywordFromKPI", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKeywordFromKPIResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKeywordFromKPIFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        OperationResult UpdateKeywordFromKPI(long keywordID, double price, string userName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKeywordFromKPI", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateKeywordFromKPIResponse")]
        System.IAsyncResult BeginUpdateKeywordFromKPI(long keywordID, double price, string userName, System.AsyncCallback callback, object asyncState);
        
        OperationResult EndUpdateKeywordFromKPI(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        OperationResult OptimizationWarningData(long keywordId, System.DateTime initDate, bool isOptimization, string userName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataResponse")]
        System.IAsyncResult BeginOptimizationWarningData(long keywordId, System.DateTime initDate, bool isOptimization, string userName, System.AsyncCallback callback, object asyncState);
        
        OperationResult EndOptimizationWarningData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetKPISumCount(long accountId, System.Guid UserID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountResponse")]
        System.IAsyncResult BeginGetKPISumCount(long accountId, System.Guid UserID, System.AsyncCallback callback, object asyncState);
        
        int EndGetKPISumCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetInviteFriendsAddress", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetInviteFriendsAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetInviteFriendsAddressFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        string GetInviteFriendsAddress(out int haveInvitedCount, string userId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetInviteFriendsAddress", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetInviteFriendsAddressResponse")]
        System.IAsyncResult BeginGetInviteFriendsAddress(string userId, System.AsyncCallback callback, object asyncState);
        
        string EndGetInviteFriendsAddress(out int haveInvitedCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/RedirectToDorraLia", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/RedirectToDorraLiaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/RedirectToDorraLiaFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        DorraLiaRedirectInfoResponse RedirectToDorraLia(DorraLiaRedirectInfo model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/RedirectToDorraLia", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/RedirectToDorraLiaResponse")]
        System.IAsyncResult BeginRedirectToDorraLia(DorraLiaRedirectInfo model, System.AsyncCallback callback, object asyncState);
        
        DorraLiaRedirectInfoResponse EndRedirectToDorraLia(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddUserOperatDetail", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddUserOperatDetailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddUserOperatDetailFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void AddUserOperatDetail(UserOperatDetail OperatDetail);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddUserOperatDetail", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddUserOperatDetailResponse")]
        System.IAsyncResult BeginAddUserOperatDetail(UserOperatDetail OperatDetail, System.AsyncCallback callback, object asyncState);
        
        void EndAddUserOperatDetail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInvestigation", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInvestigationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInvestigationFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void AddInvestigation(UninstalInvestigation model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInvestigation", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInvestigationResponse")]
        System.IAsyncResult BeginAddInvestigation(UninstalInvestigation model, System.AsyncCallback callback, object asyncState);
        
        void EndAddInvestigation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HaveUploadRight", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HaveUploadRightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HaveUploadRightFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool HaveUploadRight(long SeAccountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HaveUploadRight", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/HaveUploadRightResponse")]
        System.IAsyncResult BeginHaveUploadRight(long SeAccountId, System.AsyncCallback callback, object asyncState);
        
        bool EndHaveUploadRight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordCalculateModel", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordCalculateModelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordCalculateModelFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        KeywordCalculateModel GetKeywordCalculateModel();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordCalculateModel", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKeywordCalculateModelResponse")]
        System.IAsyncResult BeginGetKeywordCalculateModel(System.AsyncCallback callback, object asyncState);
        
        KeywordCalculateModel EndGetKeywordCalculateModel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUnReadMessageCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUnReadMessageCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUnReadMessageCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetUnReadMessageCount(System.Guid userID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUnReadMessageCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUnReadMessageCountResponse")]
        System.IAsyncResult BeginGetUnReadMessageCount(System.Guid userID, System.AsyncCallback callback, object asyncState);
        
        int EndGetUnReadMessageCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMessageList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMessageListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMessageListFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Message> GetMessageList(System.Guid userID, System.Nullable<bool> bIsRead);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMessageList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMessageListResponse")]
        System.IAsyncResult BeginGetMessageList(System.Guid userID, System.Nullable<bool> bIsRead, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Message> EndGetMessageList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateMessage", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateMessageFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void UpdateMessage(System.Collections.Generic.List<System.Guid> messageIdList, bool isRead);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateMessage", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UpdateMessageResponse")]
        System.IAsyncResult BeginUpdateMessage(System.Collections.Generic.List<System.Guid> messageIdList, bool isRead, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteMessage", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteMessageFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void DeleteMessage(System.Collections.Generic.List<System.Guid> messageIdList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteMessage", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteMessageResponse")]
        System.IAsyncResult BeginDeleteMessage(System.Collections.Generic.List<System.Guid> messageIdList, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountCheckResultsByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountCheckResultsByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountCheckResultsByAccountIdFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckResults> GetAccountCheckResultsByAccountId(long accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountCheckResultsByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountCheckResultsByAccountIdResponse")]
        System.IAsyncResult BeginGetAccountCheckResultsByAccountId(long accountId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckResults> EndGetAccountCheckResultsByAccountId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCostByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCostByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCostByAccountIdFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Nullable<double> GetCostByAccountId(long accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCostByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCostByAccountIdResponse")]
        System.IAsyncResult BeginGetCostByAccountId(long accountId, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<double> EndGetCostByAccountId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountIdFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_AcountKeywordResultData> GetAllResultByAccountId(long accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountIdResponse")]
        System.IAsyncResult BeginGetAllResultByAccountId(long accountId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_AcountKeywordResultData> EndGetAllResultByAccountId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountSEAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountSEAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountSEAccountIdFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_SEMReportDataInfo> GetAllResultByAccountSEAccountId(System.Nullable<long> accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountSEAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAllResultByAccountSEAccountIdResponse")]
        System.IAsyncResult BeginGetAllResultByAccountSEAccountId(System.Nullable<long> accountId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_SEMReportDataInfo> EndGetAllResultByAccountSEAccountId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCostBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCostBySEMReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCostBySEMReportFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardDetailEntity> GetCompareKeywordCostBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCostBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCostBySEMReportResponse")]
        System.IAsyncResult BeginGetCompareKeywordCostBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardDetailEntity> EndGetCompareKeywordCostBySEMReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClickBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClickBySEMReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClickBySEMReportFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordClickBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClickBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClickBySEMReportResponse")]
        System.IAsyncResult BeginGetCompareKeywordClickBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordClickBySEMReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRankingBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRankingBySEMReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRankingBySEMReportFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordAveRankingBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRankingBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRankingBySEMReportResponse")]
        System.IAsyncResult BeginGetCompareKeywordAveRankingBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordAveRankingBySEMReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpressionBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpressionBySEMReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpressionBySEMReportFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordImpressionBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpressionBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpressionBySEMReportResponse")]
        System.IAsyncResult BeginGetCompareKeywordImpressionBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordImpressionBySEMReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPCBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPCBySEMReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPCBySEMReportFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCPCBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPCBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPCBySEMReportResponse")]
        System.IAsyncResult BeginGetCompareKeywordCPCBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCPCBySEMReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTRBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTRBySEMReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTRBySEMReportFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCTRBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTRBySEMReport", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTRBySEMReportResponse")]
        System.IAsyncResult BeginGetCompareKeywordCTRBySEMReport(System.Nullable<long> accountId, System.DateTime scheduleDate, System.Nullable<System.DateTime> queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCTRBySEMReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityByAccountIdFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.Dictionary<int, double> GetQualityByAccountId(long accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityByAccountIdResponse")]
        System.IAsyncResult BeginGetQualityByAccountId(long accountId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<int, double> EndGetQualityByAccountId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCost", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCostResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCostFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCost(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCost", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCostResponse")]
        System.IAsyncResult BeginGetCompareKeywordCost(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCost(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClick", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClickResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClickFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordClick(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClick", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordClickResponse")]
        System.IAsyncResult BeginGetCompareKeywordClick(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordClick(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpression", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpressionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpressionFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordImpression(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpression", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordImpressionResponse")]
        System.IAsyncResult BeginGetCompareKeywordImpression(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordImpression(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRanking", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRankingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRankingFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordAveRanking(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRanking", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordAveRankingResponse")]
        System.IAsyncResult BeginGetCompareKeywordAveRanking(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordAveRanking(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPC", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPCFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCPC(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPC", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCPCResponse")]
        System.IAsyncResult BeginGetCompareKeywordCPC(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCPC(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTR", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTRResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTRFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCTR(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTR", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordCTRResponse")]
        System.IAsyncResult BeginGetCompareKeywordCTR(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCTR(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordScore", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordScoreResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordScoreFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordScore(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordScore", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetCompareKeywordScoreResponse")]
        System.IAsyncResult BeginGetCompareKeywordScore(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordScore(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityCompareByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityCompareByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityCompareByAccountIdFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KeywordQualityEntity> GetQualityCompareByAccountId(long accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityCompareByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualityCompareByAccountIdResponse")]
        System.IAsyncResult BeginGetQualityCompareByAccountId(long accountId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KeywordQualityEntity> EndGetQualityCompareByAccountId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAccountCheckResults", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAccountCheckResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAccountCheckResultsFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool AddAccountCheckResults(AccountCheckResults insertModel);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAccountCheckResults", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAccountCheckResultsResponse")]
        System.IAsyncResult BeginAddAccountCheckResults(AccountCheckResults insertModel, System.AsyncCallback callback, object asyncState);
        
        bool EndAddAccountCheckResults(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetOrderPermissionByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetOrderPermissionByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetOrderPermissionByAccountIdFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<DashBoardPermissionEntity> GetOrderPermissionByAccountId(long accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetOrderPermissionByAccountId", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetOrderPermissionByAccountIdResponse")]
        System.IAsyncResult BeginGetOrderPermissionByAccountId(long accountId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DashBoardPermissionEntity> EndGetOrderPermissionByAccountId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorComputerCountByPermission", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorComputerCountByPermissionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorComputerCountByPermissionFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.Dictionary<string, int> GetMonitorComputerCountByPermission(long accountId, System.DateTime startDate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorComputerCountByPermission", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorComputerCountByPermissionResponse")]
        System.IAsyncResult BeginGetMonitorComputerCountByPermission(long accountId, System.DateTime startDate, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<string, int> EndGetMonitorComputerCountByPermission(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzOrderCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzOrderCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzOrderCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetYdzOrderCount(string qiyeId, string vanity_name, string dorraliaName, long accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzOrderCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzOrderCountResponse")]
        System.IAsyncResult BeginGetYdzOrderCount(string qiyeId, string vanity_name, string dorraliaName, long accountId, System.AsyncCallback callback, object asyncState);
        
        int EndGetYdzOrderCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzIndexCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzIndexCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzIndexCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.Dictionary<string, string> GetYdzIndexCount(string semId, string dest);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzIndexCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetYdzIndexCountResponse")]
        System.IAsyncResult BeginGetYdzIndexCount(string semId, string dest, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<string, string> EndGetYdzIndexCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeCertificateInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeCertificateInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeCertificateInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        ExchangeCertificate GetExchangeCertificateInfo(string exchangeCertificateId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeCertificateInfo", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeCertificateInfoResponse")]
        System.IAsyncResult BeginGetExchangeCertificateInfo(string exchangeCertificateId, System.AsyncCallback callback, object asyncState);
        
        ExchangeCertificate EndGetExchangeCertificateInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UseCertificate", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UseCertificateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UseCertificateFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool UseCertificate(System.Guid userID, long accountID, string exchangeCertificateId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UseCertificate", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UseCertificateResponse")]
        System.IAsyncResult BeginUseCertificate(System.Guid userID, long accountID, string exchangeCertificateId, System.AsyncCallback callback, object asyncState);
        
        bool EndUseCertificate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeFormPermission", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeFormPermissionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeFormPermissionFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool GetExchangeFormPermission(System.Guid userID, long accountID, System.Guid businessObjectId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeFormPermission", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetExchangeFormPermissionResponse")]
        System.IAsyncResult BeginGetExchangeFormPermission(System.Guid userID, long accountID, System.Guid businessObjectId, System.AsyncCallback callback, object asyncState);
        
        bool EndGetExchangeFormPermission(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountExchangeFormPermission", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountExchangeFormPermissionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountExchangeFormPermissionFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<System.Guid> GetAccountExchangeFormPermission(System.Guid userID, long accountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountExchangeFormPermission", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetAccountExchangeFormPermissionResponse")]
        System.IAsyncResult BeginGetAccountExchangeFormPermission(System.Guid userID, long accountID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<System.Guid> EndGetAccountExchangeFormPermission(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPermissionByAccountIDList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPermissionByAccountIDListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPermissionByAccountIDListFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<System.Guid>> GetPermissionByAccountIDList(System.Guid userID, System.Collections.Generic.List<long> accountIDList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPermissionByAccountIDList", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPermissionByAccountIDListResponse")]
        System.IAsyncResult BeginGetPermissionByAccountIDList(System.Guid userID, System.Collections.Generic.List<long> accountIDList, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<System.Guid>> EndGetPermissionByAccountIDList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertiseEnable", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertiseEnableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertiseEnableFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        OperationResult CNZZAddAdvertiseEnable(long seAccountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertiseEnable", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertiseEnableResponse")]
        System.IAsyncResult BeginCNZZAddAdvertiseEnable(long seAccountId, System.AsyncCallback callback, object asyncState);
        
        OperationResult EndCNZZAddAdvertiseEnable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertise", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertiseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertiseFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        CnzzKeywordResult CNZZAddAdvertise(long seAccountId, System.Collections.Generic.List<CnzzKeyword> cnzzKeywordList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertise", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CNZZAddAdvertiseResponse")]
        System.IAsyncResult BeginCNZZAddAdvertise(long seAccountId, System.Collections.Generic.List<CnzzKeyword> cnzzKeywordList, System.AsyncCallback callback, object asyncState);
        
        CnzzKeywordResult EndCNZZAddAdvertise(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetLessPopulerProxy", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetLessPopulerProxyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetLessPopulerProxyFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        ProxyArrayTable GetLessPopulerProxy(string regionName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetLessPopulerProxy", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetLessPopulerProxyResponse")]
        System.IAsyncResult BeginGetLessPopulerProxy(string regionName, System.AsyncCallback callback, object asyncState);
        
        ProxyArrayTable EndGetLessPopulerProxy(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ReleaseProxy", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ReleaseProxyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ReleaseProxyFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void ReleaseProxy(ProxyArrayTable proxy);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ReleaseProxy", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ReleaseProxyResponse")]
        System.IAsyncResult BeginReleaseProxy(ProxyArrayTable proxy, System.AsyncCallback callback, object asyncState);
        
        void EndReleaseProxy(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteProxy", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteProxyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteProxyFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void DeleteProxy(ProxyArrayTable proxy);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteProxy", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DeleteProxyResponse")]
        System.IAsyncResult BeginDeleteProxy(ProxyArrayTable proxy, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteProxy(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddQualithPercentForAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddQualithPercentForAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddQualithPercentForAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        void AddQualithPercentForAccount(QualityPercentForAccount model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddQualithPercentForAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddQualithPercentForAccountResponse")]
        System.IAsyncResult BeginAddQualithPercentForAccount(QualityPercentForAccount model, System.AsyncCallback callback, object asyncState);
        
        void EndAddQualithPercentForAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualithPercentForAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualithPercentForAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualithPercentForAccountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        QualityPercentForAccount GetQualithPercentForAccount(QualityPercentForAccount model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualithPercentForAccount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetQualithPercentForAccountResponse")]
        System.IAsyncResult BeginGetQualithPercentForAccount(QualityPercentForAccount model, System.AsyncCallback callback, object asyncState);
        
        QualityPercentForAccount EndGetQualithPercentForAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataClientFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        OperationResult OptimizationWarningDataClient(long keywordId, System.DateTime initDate, bool isOptimization, string userName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/OptimizationWarningDataClientResponse")]
        System.IAsyncResult BeginOptimizationWarningDataClient(long keywordId, System.DateTime initDate, bool isOptimization, string userName, System.AsyncCallback callback, object asyncState);
        
        OperationResult EndOptimizationWarningDataClient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiClientFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetWarnCountByKpiClient(System.Nullable<long> accountId, long kpiId, System.Guid UserID, string searchKeyWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnCountByKpiClientResponse")]
        System.IAsyncResult BeginGetWarnCountByKpiClient(System.Nullable<long> accountId, long kpiId, System.Guid UserID, string searchKeyWord, System.AsyncCallback callback, object asyncState);
        
        int EndGetWarnCountByKpiClient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningDataClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningDataClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningDataClientFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIWarningDataClient> GetKPIWarningDataClient();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningDataClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPIWarningDataClientResponse")]
        System.IAsyncResult BeginGetKPIWarningDataClient(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPIWarningDataClient> EndGetKPIWarningDataClient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeClientFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIWarningDataClient> GetWarnDataByPageSizeClient(System.Guid userID, int pageCount, int selectPageSize, long kpiId, System.Nullable<long> accountID, string searchKeyWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnDataByPageSizeClientResponse")]
        System.IAsyncResult BeginGetWarnDataByPageSizeClient(System.Guid userID, int pageCount, int selectPageSize, long kpiId, System.Nullable<long> accountID, string searchKeyWord, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPIWarningDataClient> EndGetWarnDataByPageSizeClient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountClientFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetKPISumCountClient(System.Nullable<long> accountId, System.Guid UserID, string searchKeyWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountClient", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountClientResponse")]
        System.IAsyncResult BeginGetKPISumCountClient(System.Nullable<long> accountId, System.Guid UserID, string searchKeyWord, System.AsyncCallback callback, object asyncState);
        
        int EndGetKPISumCountClient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnLenghtByKpi", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnLenghtByKpiResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnLenghtByKpiFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetWarnLenghtByKpi(System.Nullable<long> accountId, KPI kpiQuery, string searchKeyWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnLenghtByKpi", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetWarnLenghtByKpiResponse")]
        System.IAsyncResult BeginGetWarnLenghtByKpi(System.Nullable<long> accountId, KPI kpiQuery, string searchKeyWord, System.AsyncCallback callback, object asyncState);
        
        int EndGetWarnLenghtByKpi(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPageSizeWarnDataByKPI", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPageSizeWarnDataByKPIResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPageSizeWarnDataByKPIFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<KPIWarningDataClient> GetPageSizeWarnDataByKPI(KPI kpiQuery, int pageCount, int selectPageSize, System.Nullable<long> accountID, string searchKeyWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPageSizeWarnDataByKPI", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetPageSizeWarnDataByKPIResponse")]
        System.IAsyncResult BeginGetPageSizeWarnDataByKPI(KPI kpiQuery, int pageCount, int selectPageSize, System.Nullable<long> accountID, string searchKeyWord, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KPIWarningDataClient> EndGetPageSizeWarnDataByKPI(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountByKpi", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountByKpiResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountByKpiFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetKPISumCountByKpi(System.Nullable<long> accountId, System.Collections.Generic.List<KPI> kpiQuery, string searchKeyWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountByKpi", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetKPISumCountByKpiResponse")]
        System.IAsyncResult BeginGetKPISumCountByKpi(System.Nullable<long> accountId, System.Collections.Generic.List<KPI> kpiQuery, string searchKeyWord, System.AsyncCallback callback, object asyncState);
        
        int EndGetKPISumCountByKpi(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAndGetExchangeFormForActivity", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAndGetExchangeFormForActivityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAndGetExchangeFormForActivityFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int AddAndGetExchangeFormForActivity(string userId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAndGetExchangeFormForActivity", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddAndGetExchangeFormForActivityResponse")]
        System.IAsyncResult BeginAddAndGetExchangeFormForActivity(string userId, System.AsyncCallback callback, object asyncState);
        
        int EndAddAndGetExchangeFormForActivity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserPayAccountHasAmpleBalance", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserPayAccountHasAmpleBalanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserPayAccountHasAmpleBalanceFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int CheckUserPayAccountHasAmpleBalance(System.Guid userId, System.Collections.Generic.Dictionary<long, int> accountKeyForCount, byte flag);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserPayAccountHasAmpleBalance", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserPayAccountHasAmpleBalanceResponse")]
        System.IAsyncResult BeginCheckUserPayAccountHasAmpleBalance(System.Guid userId, System.Collections.Generic.Dictionary<long, int> accountKeyForCount, byte flag, System.AsyncCallback callback, object asyncState);
        
        int EndCheckUserPayAccountHasAmpleBalance(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserPayAccountBalance", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserPayAccountBalanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserPayAccountBalanceFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        double GetUserPayAccountBalance(System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserPayAccountBalance", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserPayAccountBalanceResponse")]
        System.IAsyncResult BeginGetUserPayAccountBalance(System.Guid userId, System.AsyncCallback callback, object asyncState);
        
        double EndGetUserPayAccountBalance(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UploadUserSettingFile", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UploadUserSettingFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UploadUserSettingFileFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool UploadUserSettingFile(byte[] postArray, System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UploadUserSettingFile", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/UploadUserSettingFileResponse")]
        System.IAsyncResult BeginUploadUserSettingFile(byte[] postArray, System.Guid userId, System.AsyncCallback callback, object asyncState);
        
        bool EndUploadUserSettingFile(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DownloadUserSettingFile", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DownloadUserSettingFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DownloadUserSettingFileFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        byte[] DownloadUserSettingFile(System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAgreementLog", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAgreementLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAgreementLogFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool InsertAgreementLog(System.Guid semUserId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAgreementLog", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/InsertAgreementLogResponse")]
        System.IAsyncResult BeginInsertAgreementLog(System.Guid semUserId, System.AsyncCallback callback, object asyncState);
        
        bool EndInsertAgreementLog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckHasAgreement", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckHasAgreementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckHasAgreementFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool CheckHasAgreement(System.Guid userID, System.Collections.Generic.List<long> accountIDList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckHasAgreement", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckHasAgreementResponse")]
        System.IAsyncResult BeginCheckHasAgreement(System.Guid userID, System.Collections.Generic.List<long> accountIDList, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckHasAgreement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserBalance", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserBalanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserBalanceFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> CheckUserBalance(out int result, System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, byte flag);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserBalance", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckUserBalanceResponse")]
        System.IAsyncResult BeginCheckUserBalance(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, byte flag, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> EndCheckUserBalance(out int result1, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserBalanceAndMaxCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserBalanceAndMaxCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserBalanceAndMaxCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> GetUserBalanceAndMaxCount(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserBalanceAndMaxCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetUserBalanceAndMaxCountResponse")]
        System.IAsyncResult BeginGetUserBalanceAndMaxCount(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> list, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission> EndGetUserBalanceAndMaxCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFee", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool CheckAccountFee(System.Collections.Generic.List<System.Guid> ClientID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFee", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeResponse")]
        System.IAsyncResult BeginCheckAccountFee(System.Collections.Generic.List<System.Guid> ClientID, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckAccountFee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeOrNot", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeOrNotResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeOrNotFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Nullable<bool> CheckAccountFeeOrNot(System.Collections.Generic.List<System.Guid> ClientID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeOrNot", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountFeeOrNotResponse")]
        System.IAsyncResult BeginCheckAccountFeeOrNot(System.Collections.Generic.List<System.Guid> ClientID, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<bool> EndCheckAccountFeeOrNot(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountTry", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountTryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountTryFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.Dictionary<long, bool> CheckAccountTry(System.Collections.Generic.List<long> accountids);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountTry", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/CheckAccountTryResponse")]
        System.IAsyncResult BeginCheckAccountTry(System.Collections.Generic.List<long> accountids, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<long, bool> EndCheckAccountTry(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetMonitorIPDataCount(System.DateTime startDate, System.DateTime endDate, long seAccountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataCountResponse")]
        System.IAsyncResult BeginGetMonitorIPDataCount(System.DateTime startDate, System.DateTime endDate, long seAccountID, System.AsyncCallback callback, object asyncState);
        
        int EndGetMonitorIPDataCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.VisitIPSet> GetMonitorIPData(System.DateTime startDate, System.DateTime endDate, long SEAccountID, int pageIndex, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPDataResponse")]
        System.IAsyncResult BeginGetMonitorIPData(System.DateTime startDate, System.DateTime endDate, long SEAccountID, int pageIndex, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.VisitIPSet> EndGetMonitorIPData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP> GetRetentionIPData(long SEAccountID, int pageIndex, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPData", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataResponse")]
        System.IAsyncResult BeginGetRetentionIPData(long SEAccountID, int pageIndex, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP> EndGetRetentionIPData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetRetentionIPDataCount(long seAccountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRetentionIPDataCountResponse")]
        System.IAsyncResult BeginGetRetentionIPDataCount(long seAccountID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRetentionIPDataCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorCode", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorCodeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        string GetMonitorCode(long SEAccountID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorCode", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorCodeResponse")]
        System.IAsyncResult BeginGetMonitorCode(long SEAccountID, System.AsyncCallback callback, object asyncState);
        
        string EndGetMonitorCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ApplyMonitorCode", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ApplyMonitorCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ApplyMonitorCodeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorResult ApplyMonitorCode(long SEAccountID, int ProvinceId, int CityId, int TypeId, int SubTypeId, string url);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ApplyMonitorCode", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/ApplyMonitorCodeResponse")]
        System.IAsyncResult BeginApplyMonitorCode(long SEAccountID, int ProvinceId, int CityId, int TypeId, int SubTypeId, string url, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorResult EndApplyMonitorCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddRetentionIP", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddRetentionIPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddRetentionIPFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool AddRetentionIP(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP rIP);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddRetentionIP", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddRetentionIPResponse")]
        System.IAsyncResult BeginAddRetentionIP(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP rIP, System.AsyncCallback callback, object asyncState);
        
        bool EndAddRetentionIP(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DelRetentionIP", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DelRetentionIPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DelRetentionIPFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool DelRetentionIP(long SEAccountID, string ip);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DelRetentionIP", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/DelRetentionIPResponse")]
        System.IAsyncResult BeginDelRetentionIP(long SEAccountID, string ip, System.AsyncCallback callback, object asyncState);
        
        bool EndDelRetentionIP(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDate", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPMonitorDataForKeyWord> GetMonitorIPListDate(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, int pageIndex, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDate", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateResponse")]
        System.IAsyncResult BeginGetMonitorIPListDate(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, int pageIndex, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPMonitorDataForKeyWord> EndGetMonitorIPListDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateCountFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        int GetMonitorIPListDateCount(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateCount", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMonitorIPListDateCountResponse")]
        System.IAsyncResult BeginGetMonitorIPListDateCount(System.DateTime startDate, System.DateTime endDate, long SEAccountID, string ip, System.AsyncCallback callback, object asyncState);
        
        int EndGetMonitorIPListDateCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SyncLocalKeywordAndServerKeyword", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SyncLocalKeywordAndServerKeywordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SyncLocalKeywordAndServerKeywordFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool SyncLocalKeywordAndServerKeyword(long seAccountId, System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo> allKeywordsToMonitor);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SyncLocalKeywordAndServerKeyword", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SyncLocalKeywordAndServerKeywordResponse")]
        System.IAsyncResult BeginSyncLocalKeywordAndServerKeyword(long seAccountId, System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo> allKeywordsToMonitor, System.AsyncCallback callback, object asyncState);
        
        bool EndSyncLocalKeywordAndServerKeyword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInterceptionSet", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInterceptionSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInterceptionSetFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool AddInterceptionSet(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet its);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInterceptionSet", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/AddInterceptionSetResponse")]
        System.IAsyncResult BeginAddInterceptionSet(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet its, System.AsyncCallback callback, object asyncState);
        
        bool EndAddInterceptionSet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMetroMessages", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMetroMessagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMetroMessagesFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MetrolMessage> GetMetroMessages(string UserID, int AppModule);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMetroMessages", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetMetroMessagesResponse")]
        System.IAsyncResult BeginGetMetroMessages(string UserID, int AppModule, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MetrolMessage> EndGetMetroMessages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetMetroMessageRead", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetMetroMessageReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetMetroMessageReadFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        bool SetMetroMessageRead(string MessageID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetMetroMessageRead", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/SetMetroMessageReadResponse")]
        System.IAsyncResult BeginSetMetroMessageRead(string MessageID, System.AsyncCallback callback, object asyncState);
        
        bool EndSetMetroMessageRead(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetHuangLi", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetHuangLiResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetHuangLiFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraliaHuangLi GetHuangLi(System.DateTime clienttime);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDT", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult FromSEMUpdateToSDT(System.Guid userID, short sysType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDT", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTResponse")]
        System.IAsyncResult BeginFromSEMUpdateToSDT(System.Guid userID, short sysType, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult EndFromSEMUpdateToSDT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTTime", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTTimeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTTimeFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult FromSEMUpdateToSDTTime(System.Guid userID, short sysType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTTime", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/FromSEMUpdateToSDTTimeResponse")]
        System.IAsyncResult BeginFromSEMUpdateToSDTTime(System.Guid userID, short sysType, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult EndFromSEMUpdateToSDTTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRankKeyWordDictionary", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRankKeyWordDictionaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRankKeyWordDictionaryFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RankKeyWordDictionary> GetRankKeyWordDictionary();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRankKeyWordDictionary", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRankKeyWordDictionaryResponse")]
        System.IAsyncResult BeginGetRankKeyWordDictionary(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RankKeyWordDictionary> EndGetRankKeyWordDictionary(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionDetails", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionDetailsFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail> GetRegionDetails();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionDetails", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionDetailsResponse")]
        System.IAsyncResult BeginGetRegionDetails(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail> EndGetRegionDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionSearchEngines", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionSearchEnginesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage), Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionSearchEnginesFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Contract")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionSearchEngine> GetRegionSearchEngines();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionSearchEngines", ReplyAction="Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/GetRegionSearchEnginesResponse")]
        System.IAsyncResult BeginGetRegionSearchEngines(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionSearchEngine> EndGetRegionSearchEngines(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IESEMTChannel : Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT, System.ServiceModel.IClientChannel {
    }
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>, Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT {
        
        private System.IAsyncResult OnBeginUpdateAccountIsMonitor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long sEAccountID = ((long)(inValues[0]));
            bool isMonitor = ((bool)(inValues[1]));
            return this.BeginUpdateAccountIsMonitor(sEAccountID, isMonitor, callback, asyncState);
        }
        
        private object[] OnEndUpdateAccountIsMonitor(System.IAsyncResult result) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult retVal = this.EndUpdateAccountIsMonitor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateAccountIsMonitorCompleted(object state) {
            if ((this.UpdateAccountIsMonitorCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAccountIsMonitorCompleted(this, new UpdateAccountIsMonitorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAccountIsMonitorAsync(long sEAccountID, bool isMonitor) {
            this.UpdateAccountIsMonitorAsync(sEAccountID, isMonitor, null);
        }
        
        public void UpdateAccountIsMonitorAsync(long sEAccountID, bool isMonitor, object userState) {
            if ((this.onBeginUpdateAccountIsMonitorDelegate == null)) {
                this.onBeginUpdateAccountIsMonitorDelegate = new BeginOperationDelegate(this.OnBeginUpdateAccountIsMonitor);
            }
            if ((this.onEndUpdateAccountIsMonitorDelegate == null)) {
                this.onEndUpdateAccountIsMonitorDelegate = new EndOperationDelegate(this.OnEndUpdateAccountIsMonitor);
            }
            if ((this.onUpdateAccountIsMonitorCompletedDelegate == null)) {
                this.onUpdateAccountIsMonitorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAccountIsMonitorCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAccountIsMonitorDelegate, new object[] {
                        sEAccountID,
                        isMonitor}, this.onEndUpdateAccountIsMonitorDelegate, this.onUpdateAccountIsMonitorCompletedDelegate, userState);
        }
        
        public void InsertAccountLockCount(long sEAccountID, int LockCount) {
            base.Channel.InsertAccountLockCount(sEAccountID, LockCount);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInsertAccountLockCount(long sEAccountID, int LockCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertAccountLockCount(sEAccountID, LockCount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndInsertAccountLockCount(System.IAsyncResult result) {
            base.Channel.EndInsertAccountLockCount(result);
        }
        
        private System.IAsyncResult OnBeginInsertAccountLockCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long sEAccountID = ((long)(inValues[0]));
            int LockCount = ((int)(inValues[1]));
            return this.BeginInsertAccountLockCount(sEAccountID, LockCount, callback, asyncState);
        }
        
        private object[] OnEndInsertAccountLockCount(System.IAsyncResult result) {
            this.EndInsertAccountLockCount(result);
            return null;
        }
        
        private void OnInsertAccountLockCountCompleted(object state) {
            if ((this.InsertAccountLockCountCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertAccountLockCountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InsertAccountLockCountAsync(long sEAccountID, int LockCount) {
            this.InsertAccountLockCountAsync(sEAccountID, LockCount, null);
        }
        
        public void InsertAccountLockCountAsync(long sEAccountID, int LockCount, object userState) {
            if ((this.onBeginInsertAccountLockCountDelegate == null)) {
                this.onBeginInsertAccountLockCountDelegate = new BeginOperationDelegate(this.OnBeginInsertAccountLockCount);
            }
            if ((this.onEndInsertAccountLockCountDelegate == null)) {
                this.onEndInsertAccountLockCountDelegate = new EndOperationDelegate(this.OnEndInsertAccountLockCount);
            }
            if ((this.onInsertAccountLockCountCompletedDelegate == null)) {
                this.onInsertAccountLockCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertAccountLockCountCompleted);
            }
            base.InvokeAsync(this.onBeginInsertAccountLockCountDelegate, new object[] {
                        sEAccountID,
                        LockCount}, this.onEndInsertAccountLockCountDelegate, this.onInsertAccountLockCountCompletedDelegate, userState);
        }
        
        public void UpdateAppUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user) {
            base.Channel.UpdateAppUserInfo(user);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAppUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAppUserInfo(user, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateAppUserInfo(System.IAsyncResult result) {
            base.Channel.EndUpdateAppUserInfo(result);
        }
        
        private System.IAsyncResult OnBeginUpdateAppUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user = ((Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser)(inValues[0]));
            return this.BeginUpdateAppUserInfo(user, callback, asyncState);
        }
        
        private object[] OnEndUpdateAppUserInfo(System.IAsyncResult result) {
            this.EndUpdateAppUserInfo(result);
            return null;
        }
        
        private void OnUpdateAppUserInfoCompleted(object state) {
            if ((this.UpdateAppUserInfoCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAppUserInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAppUserInfoAsync(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user) {
            this.UpdateAppUserInfoAsync(user, null);
        }
        
        public void UpdateAppUserInfoAsync(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser user, object userState) {
            if ((this.onBeginUpdateAppUserInfoDelegate == null)) {
                this.onBeginUpdateAppUserInfoDelegate = new BeginOperationDelegate(this.OnBeginUpdateAppUserInfo);
            }
            if ((this.onEndUpdateAppUserInfoDelegate == null)) {
                this.onEndUpdateAppUserInfoDelegate = new EndOperationDelegate(this.OnEndUpdateAppUserInfo);
            }
            if ((this.onUpdateAppUserInfoCompletedDelegate == null)) {
                this.onUpdateAppUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAppUserInfoCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAppUserInfoDelegate, new object[] {
                        user}, this.onEndUpdateAppUserInfoDelegate, this.onUpdateAppUserInfoCompletedDelegate, userState);
        }
        
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser GetAppUserInfo(long sEAccountID) {
            return base.Channel.GetAppUserInfo(sEAccountID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAppUserInfo(long sEAccountID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAppUserInfo(sEAccountID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser EndGetAppUserInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAppUserInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetAppUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long sEAccountID = ((long)(inValues[0]));
            return this.BeginGetAppUserInfo(sEAccountID, callback, asyncState);
        }
        
        private object[] OnEndGetAppUserInfo(System.IAsyncResult result) {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser retVal = this.EndGetAppUserInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAppUserInfoCompleted(object state) {
            if ((this.GetAppUserInfoCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAppUserInfoCompleted(this, new GetAppUserInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAppUserInfoAsync(long sEAccountID) {
            this.GetAppUserInfoAsync(sEAccountID, null);
        }
        
        public void GetAppUserInfoAsync(long sEAccountID, object userState) {
            if ((this.onBeginGetAppUserInfoDelegate == null)) {
                this.onBeginGetAppUserInfoDelegate = new BeginOperationDelegate(this.OnBeginGetAppUserInfo);
            }
            if ((this.onEndGetAppUserInfoDelegate == null)) {
                this.onEndGetAppUserInfoDelegate = new EndOperationDelegate(this.OnEndGetAppUserInfo);
            }
            if ((this.onGetAppUserInfoCompletedDelegate == null)) {
                this.onGetAppUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAppUserInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAppUserInfoDelegate, new object[] {
                        sEAccountID}, this.onEndGetAppUserInfoDelegate, this.onGetAppUserInfoCompletedDelegate, userState);
        }
        
        public void DeleteUserAccessToken(string SeAccountName) {
            base.Channel.DeleteUserAccessToken(SeAccountName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteUserAccessToken(string SeAccountName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteUserAccessToken(SeAccountName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteUserAccessToken(System.IAsyncResult result) {
            base.Channel.EndDeleteUserAccessToken(result);
        }
        
        private System.IAsyncResult OnBeginDeleteUserAccessToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string SeAccountName = ((string)(inValues[0]));
            return this.BeginDeleteUserAccessToken(SeAccountName, callback, asyncState);
        }
        
        private object[] OnEndDeleteUserAccessToken(System.IAsyncResult result) {
            this.EndDeleteUserAccessToken(result);
            return null;
        }
        
        private void OnDeleteUserAccessTokenCompleted(object state) {
            if ((this.DeleteUserAccessTokenCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteUserAccessTokenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteUserAccessTokenAsync(string SeAccountName) {
            this.DeleteUserAccessTokenAsync(SeAccountName, null);
        }
        
        public void DeleteUserAccessTokenAsync(string SeAccountName, object userState) {
            if ((this.onBeginDeleteUserAccessTokenDelegate == null)) {
                this.onBeginDeleteUserAccessTokenDelegate = new BeginOperationDelegate(this.OnBeginDeleteUserAccessToken);
            }
            if ((this.onEndDeleteUserAccessTokenDelegate == null)) {
                this.onEndDeleteUserAccessTokenDelegate = new EndOperationDelegate(this.OnEndDeleteUserAccessToken);
            }
            if ((this.onDeleteUserAccessTokenCompletedDelegate == null)) {
                this.onDeleteUserAccessTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUserAccessTokenCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteUserAccessTokenDelegate, new object[] {
                        SeAccountName}, this.onEndDeleteUserAccessTokenDelegate, this.onDeleteUserAccessTokenCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<long> GetNotHaveAppUserList(System.Collections.Generic.List<long> seAccountIDs) {
            return base.Channel.GetNotHaveAppUserList(seAccountIDs);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNotHaveAppUserList(System.Collections.Generic.List<long> seAccountIDs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNotHaveAppUserList(seAccountIDs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<long> EndGetNotHaveAppUserList(System.IAsyncResult result) {
            return base.Channel.EndGetNotHaveAppUserList(result);
        }
        
        private System.IAsyncResult OnBeginGetNotHaveAppUserList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> seAccountIDs = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginGetNotHaveAppUserList(seAccountIDs, callback, asyncState);
        }
        
        private object[] OnEndGetNotHaveAppUserList(System.IAsyncResult result) {
            System.Collections.Generic.List<long> retVal = this.EndGetNotHaveAppUserList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNotHaveAppUserListCompleted(object state) {
            if ((this.GetNotHaveAppUserListCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNotHaveAppUserListCompleted(this, new GetNotHaveAppUserListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNotHaveAppUserListAsync(System.Collections.Generic.List<long> seAccountIDs) {
            this.GetNotHaveAppUserListAsync(seAccountIDs, null);
        }
        
        public void GetNotHaveAppUserListAsync(System.Collections.Generic.List<long> seAccountIDs, object userState) {
            if ((this.onBeginGetNotHaveAppUserListDelegate == null)) {
                this.onBeginGetNotHaveAppUserListDelegate = new BeginOperationDelegate(this.OnBeginGetNotHaveAppUserList);
            }
            if ((this.onEndGetNotHaveAppUserListDelegate == null)) {
                this.onEndGetNotHaveAppUserListDelegate = new EndOperationDelegate(this.OnEndGetNotHaveAppUserList);
            }
            if ((this.onGetNotHaveAppUserListCompletedDelegate == null)) {
                this.onGetNotHaveAppUserListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNotHaveAppUserListCompleted);
            }
            base.InvokeAsync(this.onBeginGetNotHaveAppUserListDelegate, new object[] {
                        seAccountIDs}, this.onEndGetNotHaveAppUserListDelegate, this.onGetNotHaveAppUserListCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<long, int> GetAccountApiTime(System.Collections.Generic.List<long> seAccountIds) {
            return base.Channel.GetAccountApiTime(seAccountIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountApiTime(System.Collections.Generic.List<long> seAccountIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountApiTime(seAccountIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<long, int> EndGetAccountApiTime(System.IAsyncResult result) {
            return base.Channel.EndGetAccountApiTime(result);
        }
        
        private System.IAsyncResult OnBeginGetAccountApiTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> seAccountIds = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginGetAccountApiTime(seAccountIds, callback, asyncState);
        }
        
        private object[] OnEndGetAccountApiTime(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<long, int> retVal = this.EndGetAccountApiTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAccountApiTimeCompleted(object state) {
            if ((this.GetAccountApiTimeCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountApiTimeCompleted(this, new GetAccountApiTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAccountApiTimeAsync(System.Collections.Generic.List<long> seAccountIds) {
            this.GetAccountApiTimeAsync(seAccountIds, null);
        }
        
        public void GetAccountApiTimeAsync(System.Collections.Generic.List<long> seAccountIds, object userState) {
            if ((this.onBeginGetAccountApiTimeDelegate == null)) {
                this.onBeginGetAccountApiTimeDelegate = new BeginOperationDelegate(this.OnBeginGetAccountApiTime);
            }
            if ((this.onEndGetAccountApiTimeDelegate == null)) {
                this.onEndGetAccountApiTimeDelegate = new EndOperationDelegate(this.OnEndGetAccountApiTime);
            }
            if ((this.onGetAccountApiTimeCompletedDelegate == null)) {
                this.onGetAccountApiTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountApiTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountApiTimeDelegate, new object[] {
                        seAccountIds}, this.onEndGetAccountApiTimeDelegate, this.onGetAccountApiTimeCompletedDelegate, userState);
        }
        
        public void UpdateAccountQuato(System.Collections.Generic.Dictionary<long, int> dic) {
            base.Channel.UpdateAccountQuato(dic);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAccountQuato(System.Collections.Generic.Dictionary<long, int> dic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAccountQuato(dic, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateAccountQuato(System.IAsyncResult result) {
            base.Channel.EndUpdateAccountQuato(result);
        }
        
        private System.IAsyncResult OnBeginUpdateAccountQuato(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<long, int> dic = ((System.Collections.Generic.Dictionary<long, int>)(inValues[0]));
            return this.BeginUpdateAccountQuato(dic, callback, asyncState);
        }
        
        private object[] OnEndUpdateAccountQuato(System.IAsyncResult result) {
            this.EndUpdateAccountQuato(result);
            return null;
        }
        
        private void OnUpdateAccountQuatoCompleted(object state) {
            if ((this.UpdateAccountQuatoCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAccountQuatoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAccountQuatoAsync(System.Collections.Generic.Dictionary<long, int> dic) {
            this.UpdateAccountQuatoAsync(dic, null);
        }
        
        public void UpdateAccountQuatoAsync(System.Collections.Generic.Dictionary<long, int> dic, object userState) {
            if ((this.onBeginUpdateAccountQuatoDelegate == null)) {
                this.onBeginUpdateAccountQuatoDelegate = new BeginOperationDelegate(this.OnBeginUpdateAccountQuato);
            }
            if ((this.onEndUpdateAccountQuatoDelegate == null)) {
                this.onEndUpdateAccountQuatoDelegate = new EndOperationDelegate(this.OnEndUpdateAccountQuato);
            }
            if ((this.onUpdateAccountQuatoCompletedDelegate == null)) {
                this.onUpdateAccountQuatoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAccountQuatoCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAccountQuatoDelegate, new object[] {
                        dic}, this.onEndUpdateAccountQuatoDelegate, this.onUpdateAccountQuatoCompletedDelegate, userState);
        }
        
        public int GetAccountMaxQuato(long seAccountId) {
            return base.Channel.GetAccountMaxQuato(seAccountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountMaxQuato(long seAccountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountMaxQuato(seAccountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetAccountMaxQuato(System.IAsyncResult result) {
            return base.Channel.EndGetAccountMaxQuato(result);
        }
        
        private System.IAsyncResult OnBeginGetAccountMaxQuato(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long seAccountId = ((long)(inValues[0]));
            return this.BeginGetAccountMaxQuato(seAccountId, callback, asyncState);
        }
        
        private object[] OnEndGetAccountMaxQuato(System.IAsyncResult result) {
            int retVal = this.EndGetAccountMaxQuato(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAccountMaxQuatoCompleted(object state) {
            if ((this.GetAccountMaxQuatoCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountMaxQuatoCompleted(this, new GetAccountMaxQuatoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAccountMaxQuatoAsync(long seAccountId) {
            this.GetAccountMaxQuatoAsync(seAccountId, null);
        }
        
        public void GetAccountMaxQuatoAsync(long seAccountId, object userState) {
            if ((this.onBeginGetAccountMaxQuatoDelegate == null)) {
                this.onBeginGetAccountMaxQuatoDelegate = new BeginOperationDelegate(this.OnBeginGetAccountMaxQuato);
            }
            if ((this.onEndGetAccountMaxQuatoDelegate == null)) {
                this.onEndGetAccountMaxQuatoDelegate = new EndOperationDelegate(this.OnEndGetAccountMaxQuato);
            }
            if ((this.onGetAccountMaxQuatoCompletedDelegate == null)) {
                this.onGetAccountMaxQuatoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountMaxQuatoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountMaxQuatoDelegate, new object[] {
                        seAccountId}, this.onEndGetAccountMaxQuatoDelegate, this.onGetAccountMaxQuatoCompletedDelegate, userState);
        }
        
        public void SetAccountLocking(System.Collections.Generic.List<long> seAccountId) {
            base.Channel.SetAccountLocking(seAccountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAccountLocking(System.Collections.Generic.List<long> seAccountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAccountLocking(seAccountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAccountLocking(System.IAsyncResult result) {
            base.Channel.EndSetAccountLocking(result);
        }
        
        private System.IAsyncResult OnBeginSetAccountLocking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> seAccountId = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginSetAccountLocking(seAccountId, callback, asyncState);
        }
        
        private object[] OnEndSetAccountLocking(System.IAsyncResult result) {
            this.EndSetAccountLocking(result);
            return null;
        }
        
        private void OnSetAccountLockingCompleted(object state) {
            if ((this.SetAccountLockingCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAccountLockingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAccountLockingAsync(System.Collections.Generic.List<long> seAccountId) {
            this.SetAccountLockingAsync(seAccountId, null);
        }
        
        public void SetAccountLockingAsync(System.Collections.Generic.List<long> seAccountId, object userState) {
            if ((this.onBeginSetAccountLockingDelegate == null)) {
                this.onBeginSetAccountLockingDelegate = new BeginOperationDelegate(this.OnBeginSetAccountLocking);
            }
            if ((this.onEndSetAccountLockingDelegate == null)) {
                this.onEndSetAccountLockingDelegate = new EndOperationDelegate(this.OnEndSetAccountLocking);
            }
            if ((this.onSetAccountLockingCompletedDelegate == null)) {
                this.onSetAccountLockingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAccountLockingCompleted);
            }
            base.InvokeAsync(this.onBeginSetAccountLockingDelegate, new object[] {
                        seAccountId}, this.onEndSetAccountLockingDelegate, this.onSetAccountLockingCompletedDelegate, userState);
        }
        
        public void SetAccountMaxQuota(long seAccountId, int maxQuota) {
            base.Channel.SetAccountMaxQuota(seAccountId, maxQuota);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAccountMaxQuota(long seAccountId, int maxQuota, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAccountMaxQuota(seAccountId, maxQuota, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAccountMaxQuota(System.IAsyncResult result) {
            base.Channel.EndSetAccountMaxQuota(result);
        }
        
        private System.IAsyncResult OnBeginSetAccountMaxQuota(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long seAccountId = ((long)(inValues[0]));
            int maxQuota = ((int)(inValues[1]));
            return this.BeginSetAccountMaxQuota(seAccountId, maxQuota, callback, asyncState);
        }
        
        private object[] OnEndSetAccountMaxQuota(System.IAsyncResult result) {
            this.EndSetAccountMaxQuota(result);
            return null;
        }
        
        private void OnSetAccountMaxQuotaCompleted(object state) {
            if ((this.SetAccountMaxQuotaCompleted != null)) {
                System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAccountMaxQuotaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAccountMaxQuotaAsync(long seAccountId, int maxQuota) {
            this.SetAccountMaxQuotaAsync(seAccountId, maxQuota, null);
        }
    }
}
