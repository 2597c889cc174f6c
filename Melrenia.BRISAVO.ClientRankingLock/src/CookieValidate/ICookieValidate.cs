namespace Melrenia.BRISAVO.ClientRankingLock.CookieValidate {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="CookieValidate.ICookieValidate")]
    public interface ICookieValidate {
        
        [OperationContractAttribute(Action="http://tempuri.org/ICookieValidate/ValidateCookie", ReplyAction="http://tempuri.org/ICookieValidate/ValidateCookieResponse")]
        bool ValidateCookie(string cookieStr, long seaccountid);
    }
}
