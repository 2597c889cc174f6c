using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 加载大盘条目事件定义
    /// </summary>
    public class LoadKPICountEvent : CompositePresentationEvent<bool> { }
}
