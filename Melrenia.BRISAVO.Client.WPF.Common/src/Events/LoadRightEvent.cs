using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 加载模块权限事件
    /// </summary>
    public class LoadRightEvent : CompositePresentationEvent<Account> { }
}
