using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 帐户删除事件
    /// </summary>
    public class DelAccountEvent : CompositePresentationEvent<Account> { }
}
