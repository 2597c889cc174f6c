using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 加载大盘事件定义Payload: bool是否加载大盘;模块间的消息传递
    /// </summary>
    public class LoadKPIEvent : CompositePresentationEvent<bool> { }
}
