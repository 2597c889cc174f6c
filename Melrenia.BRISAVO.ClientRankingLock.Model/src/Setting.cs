/*
 * Defines string keys for system settings and a store that holds one object value per key. Writing
 * through the indexer adds the key if it is absent and overwrites the value if it is present.
 * Reading a key that was never set throws, so Contains lets callers test for a key first. Values
 * are stored as object, so readers must cast each one back to the type the writer stored.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public class Setting
    {
        /// <summary>
        /// 系统设置-加锁间隔
        /// </summary>
        public const string PLAN_TIME = "LockInterval";

        /// <summary>
        /// 系统设置-加锁速度
        /// </summary>
        public const string PLAN_Speed = "Speed";

        public const string IsUseProxy = "IsProxy";

        /// <summary>
        /// 系统设置-清除记录
        /// </summary>
        public const string RecordClear = "RecordClear";

        public const string GroupUrl = "GroupUrl";

        /// <summary>
        /// 系统设置-开启关键字过滤
        /// </summary>
        public const string IfKeywordFilter = "IsKeywordFilter";

        /// <summary>
        /// 系统设置-关键字过滤词
        /// </summary>
        public const string KeywordFilter = "KeywordFilter";
        /// <summary>
        /// 系统设置-全网加锁
        /// </summary>
        public const string IsFullDomain = "IsFullDomain";

        /// <summary>
        /// 系统设置-搜索使用移动端
        /// </summary>
        public const string IsMobile = "IsMobile";

        /// <summary>
        /// 系统设置-全网加锁本地加锁
        /// </summary>
        public const string IsLocalLock = "IsLocalLock";

        /// <summary>
        /// 系统设置-全网加锁快速加锁
        /// </summary>
        public const string IsQuick = "IsQuick";

        public const string SecondRequestCount = "SecondRequestCount";

        /// <summary>
        /// 系统设置-本地加锁后使用远程代理加锁
        /// </summary>
        public const string IsRunLast = "IsRunLast";

        /// <summary>
        /// 多代理IP同时请求
        /// </summary>
        public const string Multithreaded = "Multithreaded";

        /// <summary>
        /// 使用全网蜂巢请求
        /// </summary>
        public const string UseFengChao = "UseRankFengchao";

        /// <summary>
        /// 使用排名API
        /// </summary>
        public const string UseApi = "UseRankAPI";

        /// <summary>
        /// 组号分段加锁
        /// </summary>
        public const string GroupControl = "GroupControl";

        /// <summary>
        /// The backing store is keyed by setting name with the default case-sensitive string
        /// comparer, so "IsProxy" and "isproxy" are separate entries.
        /// </summary>
        private Dictionary<string, object> list = new Dictionary<string, object>();

        public object this[string key]
        {
            get
            {
                // Throws KeyNotFoundException for a key that was never assigned and
                // ArgumentNullException for a null key.
                return list[key];
            }
            set
            {
                // The first write adds the key and later writes replace its value. For example,
                // setting the Speed key to 5 and then to 8 leaves one entry holding 8.
                if (!list.Keys.Contains(key))
                {
                    list.Add(key, value);
                }
                else
                {
                    list[key] = value;
                }
            }
        }

        /// <summary>
        /// 检查是否包含指定字段
        /// </summary>
        public bool Contains(string key)
        {
            // Checks only whether the key is present, so a key that was assigned null still counts
            // as contained.
            if (list.ContainsKey(key))
            {
                return true;
            }
            return false;
        }
    }
}
