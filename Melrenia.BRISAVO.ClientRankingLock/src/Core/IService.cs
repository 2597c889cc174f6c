/*
 * WCF service contract with one operation taking a cookie string and returning a string.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Core
{    
    using System.ServiceModel;    
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IService {
        
        [System.ServiceModel.OperationContractAttribute()]
        string ValidateCookie(string cookies);
    }
}
