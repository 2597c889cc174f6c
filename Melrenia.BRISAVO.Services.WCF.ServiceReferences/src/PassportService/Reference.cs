namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SysTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    public enum SysTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JSS = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDT = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    public enum ErrorTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClientRankingLogin = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClientRankingFrequentAccess = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClientRankingOther = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        App = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Crash = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PassportService.IPassport")]
    public interface IPassport {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetVCode", ReplyAction="http://tempuri.org/IPassport/GetVCodeResponse")]
        System.IO.Stream GetVCode();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/GetVCode", ReplyAction="http://tempuri.org/IPassport/GetVCodeResponse")]
        System.IAsyncResult BeginGetVCode(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetVCode(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/LoginValidate", ReplyAction="http://tempuri.org/IPassport/LoginValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/LoginValidateFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo LoginValidate(string userName, string password, System.DateTime clienttime);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/LoginValidate", ReplyAction="http://tempuri.org/IPassport/LoginValidateResponse")]
        System.IAsyncResult BeginLoginValidate(string userName, string password, System.DateTime clienttime, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo EndLoginValidate(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/SDTLoginValidate", ReplyAction="http://tempuri.org/IPassport/SDTLoginValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/SDTLoginValidateFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo SDTLoginValidate(string userName, string password, System.DateTime clienttime);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/SDTLoginValidate", ReplyAction="http://tempuri.org/IPassport/SDTLoginValidateResponse")]
        System.IAsyncResult BeginSDTLoginValidate(string userName, string password, System.DateTime clienttime, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo EndSDTLoginValidate(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IPassport/RemoveTokenById")]
        void RemoveTokenById(string tokenId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IPassport/RemoveTokenById")]
        System.IAsyncResult BeginRemoveTokenById(string tokenId, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveTokenById(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetClientInfoByUserID", ReplyAction="http://tempuri.org/IPassport/GetClientInfoByUserIDResponse")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.ArrayOfKeyValueOfguidstringKeyValueOfguidstring> GetClientInfoByUserID(string UserID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/GetClientInfoByUserID", ReplyAction="http://tempuri.org/IPassport/GetClientInfoByUserIDResponse")]
        System.IAsyncResult BeginGetClientInfoByUserID(string UserID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.ArrayOfKeyValueOfguidstringKeyValueOfguidstring> EndGetClientInfoByUserID(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetUserInfo", ReplyAction="http://tempuri.org/IPassport/GetUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/GetUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo GetUserInfo(string userName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/GetUserInfo", ReplyAction="http://tempuri.org/IPassport/GetUserInfoResponse")]
        System.IAsyncResult BeginGetUserInfo(string userName, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo EndGetUserInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/UpdataUserInfo", ReplyAction="http://tempuri.org/IPassport/UpdataUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/UpdataUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.OperationResult UpdataUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo user);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/UpdataUserInfo", ReplyAction="http://tempuri.org/IPassport/UpdataUserInfoResponse")]
        System.IAsyncResult BeginUpdataUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo user, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.OperationResult EndUpdataUserInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetDorraliaUserInfo", ReplyAction="http://tempuri.org/IPassport/GetDorraliaUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/GetDorraliaUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.DorraliaUserInfo GetDorraliaUserInfo(string dorraliaUserID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/GetDorraliaUserInfo", ReplyAction="http://tempuri.org/IPassport/GetDorraliaUserInfoResponse")]
        System.IAsyncResult BeginGetDorraliaUserInfo(string dorraliaUserID, System.AsyncCallback callback, object asyncState);
        
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.DorraliaUserInfo EndGetDorraliaUserInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/MailError", ReplyAction="http://tempuri.org/IPassport/MailErrorResponse")]
        void MailError(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.CommonError model, System.Exception ex);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/MailError", ReplyAction="http://tempuri.org/IPassport/MailErrorResponse")]
        System.IAsyncResult BeginMailError(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.CommonError model, System.Exception ex, System.AsyncCallback callback, object asyncState);
        
        void EndMailError(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetLinkIDByTokenID", ReplyAction="http://tempuri.org/IPassport/GetLinkIDByTokenIDResponse")]
        string GetLinkIDByTokenID(string tokenId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPassport/GetLinkIDByTokenID", ReplyAction="http://tempuri.org/IPassport/GetLinkIDByTokenIDResponse")]
        System.IAsyncResult BeginGetLinkIDByTokenID(string tokenId, System.AsyncCallback callback, object asyncState);
        
        string EndGetLinkIDByTokenID(System.IAsyncResult result);
    }
}
