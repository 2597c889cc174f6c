using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 选中帐户发生变更通知事件定义Payload: 新的选中帐户对象
    /// </summary>
    public class SelectAccountChangedEvent : CompositePresentationEvent<Account> { }
}
