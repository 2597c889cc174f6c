/*
 * Chooses how the tree is refreshed, either More or One.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// 刷新树的方式
    /// </summary>
    public enum RefreshTreeType
    {
        More,

        One
    }
}
