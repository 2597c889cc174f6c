namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    /// <summary>
    /// One account setting stored as a key/value string pair per instance.
    /// </summary>
    public class LockKeywordAccountSetting
    {
        /// <summary>
        /// 搜索引擎账户ID
        /// </summary>
        public long SeAccountID { get; set; }
        /// <summary>
        /// 设置Key
        /// </summary>
        public string SettingKey { get; set; }
        /// <summary>
        /// 设置Value
        /// </summary>
        public string SettingValue { get; set; }
    }
}
