/*
 * Declares a MEF-exported view model that adds nothing to DataErrorInfoBase beyond a parameterless
 * constructor.
 */
using System.ComponentModel.DataAnnotations;
using Melrenia.BRISAVO.Client.DataModels;
using System.Windows.Controls.Primitives;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// Because of NonShared, each importer receives its own new instance rather than a shared one.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class RecommendKeyWordUSViewModel : DataErrorInfoBase
    {
        public RecommendKeyWordUSViewModel()
        {
        }
    }
}
