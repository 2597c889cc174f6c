using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.MonitorFolder
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MonitorFolderStatisticInfoView : UserControl
    {
        public MonitorFolderStatisticInfoView()
        {
            InitializeComponent();
        }

        [Import]
        public MonitorFolderStatisticInfoViewModel ViewModel
        {
            set { this.DataContext = value; }
        }
    }
}
