/*
 * Declares Prism event types for the event aggregator. Each class adds nothing and only fixes the
 * payload type that publishers send and subscribers receive: a string, an INode, a Folder or an
 * Account.
 */
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// The selected account travels as a string, not as an Account object.
    /// </summary>
    public class SelectedAccountChangedEvent : CompositePresentationEvent<string>
    {
    }

    public class SeletedNodeChangedEvent : CompositePresentationEvent<INode>
    {
    }

    public class SelectedFolderChangedEvent : CompositePresentationEvent<Folder>
    {
    }

    public class RefreshFolderEvent : CompositePresentationEvent<Account>
    {

    }

    public class RefreshMonitorKeywordEvent : CompositePresentationEvent<Folder>
    {

    }
    /// <summary>
    /// It carries the same Account payload as RefreshFolderEvent, but as its own type it reaches
    /// only its own subscribers.
    /// </summary>
    public class DownLoadRefreshMonitorKeywordEvent : CompositePresentationEvent<Account>
    {

    }

    /// <summary>
    /// 刷新创意资源
    /// </summary>
    public class RefreshNodeCreativeEvent : CompositePresentationEvent<INode>
    {

    }

    /// <summary>
    /// 跳转指定的节点
    /// </summary>
    public class SeletedNavigiteNodeEvent : CompositePresentationEvent<INode>
    {

    }


    public class TabToCampaignAndAdGroupAndKeyWordAndCreativeEvent : CompositePresentationEvent<INode>
    {

    }
}
