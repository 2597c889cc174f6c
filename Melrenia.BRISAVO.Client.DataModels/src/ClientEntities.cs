using System;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.DataModels
{
    /// <summary>
    /// A client (company) that the signed-in user serves.
    /// </summary>
    public class ClientEntity
    {
        public Guid ClientID { get; set; }

        public string ClientName { get; set; }
    }

    /// <summary>
    /// A security question of a FengChao account.
    /// </summary>
    public class BaiduQuestion
    {
        public int QuestionId { get; set; }

        public string QuestionText { get; set; }
    }

    /// <summary>
    /// Keyword research result: page views by match type.
    /// </summary>
    public class KRResult
    {
        public long broadPV { get; set; }

        public long exactPV { get; set; }

        public long phrasePV { get; set; }

        public string word { get; set; }

        public string group { get; set; }

        public string group2 { get; set; }

        /// <summary>
        /// Ticked in the recommendation list.
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// Flags the user put on the keyword.
        /// </summary>
        public List<KRFlag> ListFlag { get; set; } = new List<KRFlag>();
    }

    /// <summary>
    /// A keyword compared between two days by the account check (one row of its store queries).
    /// </summary>
    public class DashBoardDetail
    {
        public string Keyword { get; set; }

        public long KeywordID { get; set; }

        public double? QueryNowCost { get; set; }

        public double? QueryPreviousCost { get; set; }

        public double? Difference { get; set; }

        public double? Baseline { get; set; }
    }
}
