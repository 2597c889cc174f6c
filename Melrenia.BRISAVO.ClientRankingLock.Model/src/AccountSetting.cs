/*
 * Keeps a shared static list of per-account setting records and looks up one value by account ID
 * and setting key. When nothing matches, the lookup returns an empty string.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    /// <summary>
    /// 账户配置
    /// </summary>
    public class AccountSetting
    {
        /// <summary>
        /// 绑定信用卡
        /// </summary>
        public const string BINDINGXYK = "IsBinding";

        /// <summary>
        /// Url
        /// </summary>
        public const string CREDITURL = "CreditUrl";

        /// <summary>
        /// 账户配置列表
        /// </summary>
        public static List<LockKeywordAccountSetting> list = new List<LockKeywordAccountSetting>();

        /// <summary>
        /// 获取账户配置
        /// </summary>
        public static string GetAccountSetting(long SeAccountID, string SettingKey)
        {
            string result = "";
            // The list field is public and can be reassigned, so it may be null. In that case the
            // lookup skips the search and returns the empty string.
            if (list != null)
            {
                // When several entries share both the account ID and the key, the first one in
                // list order wins.
                var has = list.Where(o => o.SeAccountID == SeAccountID && o.SettingKey == SettingKey).FirstOrDefault();
                if (has != null)
                {
                    result = has.SettingValue;
                }
            }
            return result;
        }
    }
}
