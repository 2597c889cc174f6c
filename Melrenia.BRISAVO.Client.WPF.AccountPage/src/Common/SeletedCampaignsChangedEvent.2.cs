using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// 选择campaign改变事件
    /// </summary>
    public class SeletedCampaignsChangedEvent : CompositePresentationEvent<NodeBase>
    {
    }
}
