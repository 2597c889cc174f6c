using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    /// <summary>
    /// The home page's account panel: the user's accounts; picking one loads its keyword
    /// monitoring charts (KeyWordMonitorLoadEvent).
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountPageViewModel : ViewModelBase
    {
        public AccountPageViewModel()
        {
            AccountListViewModel.Instance.LoadData();
        }

        public ObservableCollection<Account> AccountList
        {
            get { return AccountListViewModel.Instance.AccountList; }
        }

        public Account SelectAccount
        {
            get { return AccountListViewModel.Instance.SelectAccount; }
            set
            {
                AccountListViewModel.Instance.SelectAccount = value;
                RaisePropertyChanged("SelectAccount");
                if (value != null)
                {
                    EventAggregator.GetEvent<KeyWordMonitorLoadEvent>().Publish(value);
                }
            }
        }
    }
}
