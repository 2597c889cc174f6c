/*
 * Empty MEF-exported view model for the account page that adds nothing to ViewModelBase.
 */
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM
{
    [Export]
    public class AccountViewModel:ViewModelBase
    {
        public AccountViewModel()
        {
        }
    }
}
