/*
 * Exports an empty view model, created fresh for each import, whose behaviour comes entirely from
 * DataErrorInfoBase.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{

    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using System.ComponentModel.Composition;

    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RecommendKeyWordADViewModel : DataErrorInfoBase
    {
        public RecommendKeyWordADViewModel()
        {
        }
    }
}
