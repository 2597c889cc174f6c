using System.Collections.Generic;
using Melrenia.BRISAVO.ClientRankingLock.Model;

namespace Melrenia.BRISAVO.ClientRankingLock.Business
{
    /// <summary>
    /// The ranking lock's reads of the client's local database.
    /// </summary>
    public interface IRankAutoDataBusiness
    {
        /// <summary>
        /// The lock settings (table LockKeywordSetting), each value as its stored string.
        /// </summary>
        Setting GetSetting();

        /// <summary>
        /// The locked keywords (table LockKeyWordsInfo) with the given search-engine keyword IDs,
        /// with their lock settings, account and ad group.
        /// </summary>
        IList<SnifKeyword> GetSnifKeywordsByKeywordID(long[] keywordIDs);

        /// <summary>
        /// The keywords (table Keyword) with the given search-engine keyword IDs, with their account
        /// and ad group; none needs a lock record.
        /// </summary>
        IList<SnifKeyword> GetSnifKeywordsByID(long[] keywordIDs);
    }
}
