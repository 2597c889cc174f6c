using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.AdGroup
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AdGroupStatisticInfoView : UserControl
    {
        public AdGroupStatisticInfoView()
        {
            InitializeComponent();
        }

        [Import]
        public AdGroupStatisticInfoViewModel ViewModel
        {
            set { this.DataContext = value; }
        }
    }
}
