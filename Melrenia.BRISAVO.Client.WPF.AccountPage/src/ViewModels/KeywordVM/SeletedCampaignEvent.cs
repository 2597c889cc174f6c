using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// 选中的计划
    /// </summary>
    public class SeletedCampaignEvent : CompositePresentationEvent<string>
    {

    }
}
