namespace Melrenia.BRISAVO.Server.Common
{
    /// <summary>
    /// Values are fixed explicitly from zero, so stored or exchanged numbers stay stable; do not
    /// renumber or reorder members.
    /// </summary>
    public enum ESEMDataType
    {
        /// <summary>
        /// 百度
        /// </summary>
        Baidu = 0,

        /// <summary>
        /// Allyes
        /// </summary>
        AllyesData = 1,

        /// <summary>
        /// Google
        /// </summary>
        Goolge = 2,

        /// <summary>
        /// 必应(bing)
        /// </summary>
        Bing = 3
    }
}
