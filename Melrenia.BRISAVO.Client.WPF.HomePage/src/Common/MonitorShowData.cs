using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    /// <summary>
    /// One monitoring series: the account's or one keyword's daily points.
    /// </summary>
    public class MonitorShowData
    {
        public string AccountName { get; set; }

        public long KeywordID { get; set; }

        public string KeywordName { get; set; }

        /// <summary>
        /// The points, oldest first.
        /// </summary>
        public List<MonitorShowDataDetail> detailList { get; set; }
    }
}
