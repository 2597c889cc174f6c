using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 刷新（全局)选中SEM帐户列表事件定义Payload: 无
    /// </summary>
    public class RefreshSelectAccountSemBaseEvent : CompositePresentationEvent<bool> { }
}
