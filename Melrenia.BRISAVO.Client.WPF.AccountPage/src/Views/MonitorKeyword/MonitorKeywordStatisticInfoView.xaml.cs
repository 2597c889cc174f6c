using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorKeywordVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.MonitorKeyword
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MonitorKeywordStatisticInfoView : UserControl
    {
        public MonitorKeywordStatisticInfoView()
        {
            InitializeComponent();
        }

        [Import]
        public MonitorKeywordStatisticInfoViewModel ViewModel
        {
            set { this.DataContext = value; }
        }
    }
}
