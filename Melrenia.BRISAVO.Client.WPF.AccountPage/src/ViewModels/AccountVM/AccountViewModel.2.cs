/*
 * Empty view model exported through MEF that adds nothing to ViewModelBase.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM
{
    [Export]
    public class AccountViewModel : ViewModelBase
    {
        public AccountViewModel()
        { }
    }
}
