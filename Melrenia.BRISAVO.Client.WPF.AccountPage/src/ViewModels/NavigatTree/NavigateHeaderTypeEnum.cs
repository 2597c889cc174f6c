/*
 * Identifies what a navigation-tree node represents: account hierarchy levels, monitor keywords or
 * folders, or NoneType.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    /// <summary>
    /// 导航树节点的类型
    /// </summary>
    public enum NavigateHeaderTypeEnum
    {
        Account,

        Campaign,

        AdGroup,

        Keyword,

        Creative,

        MonitorKeyword,

        MonitorFolder,

        NoneType
    }
}
