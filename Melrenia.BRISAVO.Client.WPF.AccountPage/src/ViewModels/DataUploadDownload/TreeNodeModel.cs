/*
 * Selects the tree-node scope: All, Account or Campaign.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload
{
    /// <summary>
    /// 树节点的范围
    /// </summary>
    public enum TreeNodeModel
    {
        All,

        Account,

        Campaign
    }
}
