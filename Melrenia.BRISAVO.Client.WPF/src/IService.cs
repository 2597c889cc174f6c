/*
 * A WCF service contract with one operation that takes a cookie string and returns a string.
 */
namespace Melrenia.BRISAVO.Client.WPF {
    using System.ServiceModel;

    [System.ServiceModel.ServiceContractAttribute()]
    public interface IService {

        [System.ServiceModel.OperationContractAttribute()]
        string ValidateCookie(string cookies);
    }
}
