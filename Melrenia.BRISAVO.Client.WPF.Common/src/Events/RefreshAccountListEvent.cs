using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 刷新（全局)需处理的帐户集合事件定义Payload：帐户集合
    /// </summary>
    public class RefreshAccountListEvent : CompositePresentationEvent<ObservableCollection<Account>> { }
    /// <summary>
    /// 刷新（全局)需处理的单个帐户事件定义Payload：单个账户
    /// </summary>
    public class RefreshAccountListEventEx : CompositePresentationEvent<Account> { }
}
