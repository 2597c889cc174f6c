// Stand-in for the product's server (not rebuilt): the server's side of the sign-in service (Passport.svc),
// holding only the operations that the built client code calls, with the names, actions and data
// contracts that the client's proxy sends.
namespace BRISAVOServer
{
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;
    
    [System.ServiceModel.ServiceContractAttribute(Name="IPassport")]
    public interface IPassport
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetDorraliaUserInfo", ReplyAction="http://tempuri.org/IPassport/GetDorraliaUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/GetDorraliaUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.DorraliaUserInfo GetDorraliaUserInfo(string dorraliaUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetClientInfoByUserID", ReplyAction="http://tempuri.org/IPassport/GetClientInfoByUserIDResponse")]
        System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.ArrayOfKeyValueOfguidstringKeyValueOfguidstring> GetClientInfoByUserID(string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetLinkIDByTokenID", ReplyAction="http://tempuri.org/IPassport/GetLinkIDByTokenIDResponse")]
        string GetLinkIDByTokenID(string tokenId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/GetUserInfo", ReplyAction="http://tempuri.org/IPassport/GetUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/GetUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo GetUserInfo(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/LoginValidate", ReplyAction="http://tempuri.org/IPassport/LoginValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/LoginValidateFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo LoginValidate(string userName, string password, System.DateTime clienttime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/MailError", ReplyAction="http://tempuri.org/IPassport/MailErrorResponse")]
        void MailError(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.CommonError model, System.Exception ex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/SDTLoginValidate", ReplyAction="http://tempuri.org/IPassport/SDTLoginValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/SDTLoginValidateFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo SDTLoginValidate(string userName, string password, System.DateTime clienttime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPassport/UpdataUserInfo", ReplyAction="http://tempuri.org/IPassport/UpdataUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.FaultMessage), Action="http://tempuri.org/IPassport/UpdataUserInfoFaultMessageFault", Name="FaultMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.WCF.Web.Contract" )]
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.OperationResult UpdataUserInfo(Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.LoginUserInfo user);
    }
}
