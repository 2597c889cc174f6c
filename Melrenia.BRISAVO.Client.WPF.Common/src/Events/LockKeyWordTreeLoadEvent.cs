using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 树形结构锁定关键词事件
    /// </summary>
    public class LockKeyWordTreeLoadEvent : CompositePresentationEvent<string> { }
}
