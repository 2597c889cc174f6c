using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 添加帐户事件
    /// </summary>
    public class AddAccountEvent : CompositePresentationEvent<Account> { }
}
