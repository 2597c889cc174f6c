/*
 * Declares a contract for fetching Bing keyword performance reports, each returned as a string,
 * through three overloads that widen from a fixed previous-day range to a caller-chosen date
 * range, and then to one customer's chosen accounts saved under a zip file name.
 */
using System;
using System.Xml.Serialization;

using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.SEMAPI
{
    /// <summary>
    /// Callers choose an overload by scope; accountIds selects accounts within the given
    /// customerId.
    /// </summary>
    public interface ISEMBingController
    {
        /// <summary>
        /// 获取整个客户端凭证下(不含被停用的账户), 所有账户下所有Campaign下的所有AdGroup下的所有Keyword的性能数据(前一天).
        /// </summary>
        string GetKeywordPerformanceReport();

        /// <summary>
        /// 获取整个客户端凭证下(不含被停用的账户), 所有账户下所有Campaign下的所有AdGroup下的所有Keyword的性能数据(starttime - endtime).
        /// </summary>
        string GetKeywordPerformanceReport(DateTime starttime, DateTime endtime);

        /// <summary>
        /// 获取客户端凭证下指定账户下所有Campaign下的所有AdGroup下的所有Keyword的性能数据(starttime - endtime), 
        /// 并将指定时间段范围内的性能数据压缩成Zip保存下载.  
        /// </summary>
        string GetKeywordPerformanceReport(DateTime starttime, DateTime endtime, string customerId, int[] accountIds, string zipFileName);
    }
}
