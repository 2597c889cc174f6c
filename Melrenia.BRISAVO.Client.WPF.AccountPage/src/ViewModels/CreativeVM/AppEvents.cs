using Melrenia.BRISAVO.Client.WPF.Business.AppEvents;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    ///<summary>
    /// 选择的实时活动事件消息（活动编号）
    ///</summary>
    public class SeletedCampaignEvent : CompositePresentationEvent<string>
    {
    }

    ///<summary>
    /// 选择的综合活动事件消息（活动编号）
    ///</summary>
    public class SeletedCompriseCampaignEvent : CompositePresentationEvent<string>
    {
    }
}
