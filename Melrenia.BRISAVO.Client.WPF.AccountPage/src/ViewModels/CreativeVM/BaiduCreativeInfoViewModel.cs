using System.ComponentModel.DataAnnotations;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// The Baidu creative dialog's view model: the creative editor the Google dialog uses, whose
    /// campaign rule the editor's SelectedCampaignNode names.
    /// </summary>
    public class BaiduCreativeInfoViewModel : GoogleCreativeInfoViewModel
    {
        /// <summary>
        /// A campaign must be chosen.
        /// </summary>
        public static ValidationResult ValidateSelectedCampaignNode(INode selectedCampaignNode, ValidationContext vc)
        {
            return KeywordViewModelValidation.ValidateSelectedCampaignNode(selectedCampaignNode, vc);
        }
    }
}
