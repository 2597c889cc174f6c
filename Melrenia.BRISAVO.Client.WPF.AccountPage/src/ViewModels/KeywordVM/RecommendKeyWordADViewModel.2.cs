/*
 * An MEF-exported view model deriving from DataErrorInfoBase that holds no state of its own. Its
 * NonShared policy makes every import receive a fresh instance.
 */
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// 推荐关键词下载
    /// </summary>
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class RecommendKeyWordADViewModel : DataErrorInfoBase
    {
        public RecommendKeyWordADViewModel()
        {
        }
    }
}
