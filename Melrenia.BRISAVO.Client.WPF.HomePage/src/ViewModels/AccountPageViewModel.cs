using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    /// <summary>
    /// The home page's account panel: the user's accounts; the selected one (picked, or chosen
    /// when the shared list loads) loads its keyword monitoring charts (KeyWordMonitorLoadEvent).
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountPageViewModel : ViewModelBase
    {
        public AccountPageViewModel()
        {
            // The shared list is replaced when its load completes, and its selection set anew:
            // pass those changes on.
            AccountListViewModel.Instance.PropertyChanged += (sender, e) => OnAccountListChanged(e.PropertyName);
            AccountListViewModel.Instance.LoadData();
        }

        public ObservableCollection<Account> AccountList
        {
            get { return AccountListViewModel.Instance.AccountList; }
        }

        public Account SelectAccount
        {
            get { return AccountListViewModel.Instance.SelectAccount; }
            set { AccountListViewModel.Instance.SelectAccount = value; }
        }

        private void OnAccountListChanged(string propertyName)
        {
            if (propertyName == "AccountList")
            {
                RaisePropertyChanged("AccountList");
            }
            else if (propertyName == "SelectAccount")
            {
                RaisePropertyChanged("SelectAccount");
                if (SelectAccount != null)
                {
                    EventAggregator.GetEvent<KeyWordMonitorLoadEvent>().Publish(SelectAccount);
                }
            }
        }
    }
}
