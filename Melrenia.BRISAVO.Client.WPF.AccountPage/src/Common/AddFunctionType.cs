namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// 添加功能的类型
    /// </summary>
    public enum AddFunctionType
    {
        /// <summary>
        /// 推广计划
        /// </summary>
        Campain,

        /// <summary>
        /// 推广单元
        /// </summary>
        AdGroup,

        /// <summary>
        /// 关键词
        /// </summary>
        Keyword,

        /// <summary>
        /// 创意
        /// </summary>
        Creative
    }
}
