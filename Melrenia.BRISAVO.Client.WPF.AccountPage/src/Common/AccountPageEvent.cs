/*
 * Declares the Prism event types that the account page's view models publish and subscribe to
 * through the event aggregator. Each class only fixes the payload type: a string, a tree node, a
 * folder or an account. They add no members, so subscribers tell the events apart by class alone,
 * and several share the same payload type.
 */
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class SelectedAccountChangedEvent : CompositePresentationEvent<string>
        { }

    public class SeletedNodeChangedEvent : CompositePresentationEvent<INode>
        { }

    public class SelectedFolderChangedEvent : CompositePresentationEvent<Folder>
        { }

    public class RefreshFolderEvent : CompositePresentationEvent<Account>
        { }
    public class RefreshMonitorKeywordEvent : CompositePresentationEvent<Folder>
        { }

    public class DownLoadRefreshMonitorKeywordEvent : CompositePresentationEvent<Account>
        { }

    public class RefreshNodeCreativeEvent : CompositePresentationEvent<INode>
        { }

    /// <summary>
    /// 定向选中节点变更事件
    /// </summary>
    public class SeletedNavigiteNodeEvent : CompositePresentationEvent<INode>
        { }

    public class TabToCampaignAndAdGroupAndKeyWordAndCreativeEvent : CompositePresentationEvent<INode>
        { } 

}
