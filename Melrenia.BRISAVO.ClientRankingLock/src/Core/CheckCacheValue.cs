/*
 * Holds one cached entry: a response object from the interface, the id it was stored under, which
 * kind of object that id names, and when it was added.
 */
using System;
using Melrenia.BRISAVO.FengChaoCapturer.ResponseData;

namespace Melrenia.BRISAVO.ClientRankingLock.Core
{
    public class CheckCacheValue
    {

        /// <summary>
        /// Tells which kind of object key identifies: an account, campaign, ad group or creative.
        /// </summary>
        public CheckCacheType CacheType { get; set; }
        /// <summary>
        ///缓存Key值,CacheType对应的Id值
        /// </summary>
        public long key { get; set; }
        /// <summary>
        /// 接口信息
        /// </summary>
        public IFengChaoGetResponseData Value { get; set; }

        /// <summary>
        /// 添加到缓存的时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }

    /// <summary>
    /// 缓存类型
    /// </summary>
    public enum CheckCacheType
    {
        Account,
        Campaign,
        Adgroup,
        Creative,
    }
}
