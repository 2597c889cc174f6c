/*
 * Describes a source of creative information for a keyword, with a settable request timeout and
 * text encoding.
 */
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// 获取创意信息的接口
    /// </summary> 
    public interface ICreative
    {
        /// <summary>
        /// 请求的超时时间
        /// </summary>
        int RequestTimeOut { get; set; }

        System.Text.Encoding Encoding { get; set; }

        /// <summary>
        /// Returns the creative entries found for the given keyword.
        /// </summary>
        IList<CreativeInfo> SnifCreativeInfo(string keyword);
    }
}
