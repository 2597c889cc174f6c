using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.AdGroup
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AdGroupPageView : UserControl
    {
        public AdGroupPageView()
        {
            InitializeComponent();
        }

        [Import]
        public Lazy<AdGroupPageViewModel> ViewModel
        {
            set { this.DataContext = value.Value; }
        }
    }
}
