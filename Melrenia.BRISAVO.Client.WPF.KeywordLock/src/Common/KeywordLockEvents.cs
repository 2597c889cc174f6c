/*
 * Declares Prism events for the keyword lock module. Each is an empty subclass of
 * CompositePresentationEvent<T>, so its only content is the payload type T. A publisher gets an
 * event from the Prism event aggregator by type and publishes a payload, and subscribers to that
 * same type receive it.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Microsoft.Practices.Prism.Events;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// 关键词锁定 树节点 选中事件
    /// </summary>
    public class TreeViewItemSelectChanged : CompositePresentationEvent<NodeBase>
    {
    }

    /// <summary>
    /// 锁定关键词 列表刷新事件
    /// </summary>
    public class LockKeywordListUpdate : CompositePresentationEvent<string>
    {
    }

    /// <summary>
    /// 重设 服务
    /// </summary>
    public class SettingResetServiceEvnet : CompositePresentationEvent<string>
    {
    }

    /// <summary>
    /// 添加关键词锁定　定制弹出框 
    /// </summary>
    public class RefreshAddKeywordEvent : CompositePresentationEvent<string>
    {
    }

    /// <summary>
    /// Carries a NotityAllCompletEntity as its payload instead of a plain string.
    /// </summary>
    public class NotityAllCompletEvent : CompositePresentationEvent<NotityAllCompletEntity>
    {
    }
    /// <summary>
    /// 更新关键词锁定排名设置
    /// </summary>
    public class RefreshLockkeywordsPolicyEvent : CompositePresentationEvent<string>
    {
    }

    /// <summary>
    /// 更新关键词锁定消费明细
    /// </summary>
    public class RefreshLockkeywordsPriceEvent : CompositePresentationEvent<RefreshLockkeywordsPriceEntity>
    {
    }

    /// <summary>
    /// 关键词锁定页面－－设置
    /// </summary>
    public class RefreshLockKeywordSettingEvent : CompositePresentationEvent<string>
    {
    }

    /// <summary>
    /// Carries a string payload, but it is a separate type from RefreshAddKeywordEvent, so
    /// subscribers of one never receive the other.
    /// </summary>
    public class ReLoadAddLockKeywordEvent : CompositePresentationEvent<string>
    {
    }


    /// <summary>
    /// 通知关键词锁定触发预警
    /// </summary>
    public class KeywordLockAlertEvent : CompositePresentationEvent<NotifyKeywordlockAlert>
    {
    }

    /// <summary>
    /// 通知关键词锁定页面加载选中目标文件
    /// </summary>
    public class KeywordLockSelectedFolderChangedEvent : CompositePresentationEvent<Folder>
    {
    }

    /// <summary>
    /// Carries a whole Account, whereas KeywordLockSelectedFolderChangedEvent carries a single
    /// Folder.
    /// </summary>
    public class KeywordLockLoadFolderEvent : CompositePresentationEvent<Account>
    {
    }

    /// <summary>
    /// Carries a list of long values, so one publish can deliver several values at once.
    /// </summary>
    public class TreeCheckedIdChanged : CompositePresentationEvent<List<long>> 
    { }
}
