using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// What every Baidu controller offers, through the API or the FengChao console: the account it
    /// works for and that account's data from the search engine.
    /// </summary>
    public interface IBaiduController
    {
        Account AccountInfo { get; set; }

        Account GetAccountInfo();
    }
}
