using System;
using Melrenia.BRISAVO.Client.WPF.Business;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// Clears old rank-lock records at start: the lock logs older than KeepDays days are removed
    /// from the local database, in the background.
    /// </summary>
    public class LockLogCleaner
    {
        public const int KeepDays = 30;

        private static readonly LockLogCleaner instance = new LockLogCleaner();

        private LockLogCleaner()
        {
        }

        public static LockLogCleaner Instance
        {
            get { return instance; }
        }

        public void Start()
        {
            Action clear = () =>
            {
                try
                {
                    using (var business = new LockKeywordBusiness())
                    {
                        business.ClearLockKeywordLogs(DateTime.Now.Date.AddDays(-KeepDays));
                    }
                }
                catch (Exception ex)
                {
                    MelreniaLogger.Log_Error(this, "清除排名锁定记录出错：" + ex.Message);
                }
            };
            clear.BeginInvoke(clear.EndInvoke, null);
        }
    }
}
