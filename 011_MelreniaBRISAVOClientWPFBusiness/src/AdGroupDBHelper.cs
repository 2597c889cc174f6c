using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.SEMAPI;
using Melrenia.BRISAVO.Client.WPF.SEMAPI.Baidu;
using Melrenia.BRISAVO.Client.WPF.SEMAPI.Google;
using System.Data.SQLite;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// Declares no members, so it holds no ad group data or database connection.
    /// </summary>
    public class AdGroupDBHelper 
    {
    }
}
