using System.Net;

namespace Melrenia.BRISAVO.FengChaoCapturer
{
    /// <summary>
    /// The login cookies of one FengChao account and whether a job is using them.
    /// </summary>
    public class FengChaoLoginCookie
    {
        public long SEAccountID { get; set; }

        public CookieCollection CookieCollection { get; set; }

        public CookieUseState CookieUseState { get; set; }
    }

    /// <summary>
    /// Cookie使用状态
    /// </summary>
    public enum CookieUseState
    {
        /// <summary>
        /// 忙碌中
        /// </summary>
        Busy = 0,
        /// <summary>
        /// 可用
        /// </summary>
        Free = 1
    }
}
