namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer
{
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
