using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 账户锁定关键词事件
    /// </summary>
    public class LockKeyWordAccountLoadEvent : CompositePresentationEvent<string> { }
}
