using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 刷新（全局)选中帐户事件定义Payload: 帐户信息
    /// </summary>
    public class RefreshSelectAccountEvent :CompositePresentationEvent<Account> { }
}
