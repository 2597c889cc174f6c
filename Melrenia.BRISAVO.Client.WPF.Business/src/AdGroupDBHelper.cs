/*
 * Declares a public helper class with no members, so it holds no state.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.Data.SQLite;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public class AdGroupDBHelper 
    {
    }
}
