using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AccountStatisticInfoView : UserControl
    {
        public AccountStatisticInfoView()
        {
            InitializeComponent();
        }

        [Import]
        public AccountStatisticInfoViewModel ViewModel
        {
            set { this.DataContext = value; }
        }
    }
}
