using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The rank-lock page (the shell navigates to it as "KeywordLockView").
    /// </summary>
    [Export]
    public partial class KeywordLockView : UserControl
    {
        [ImportingConstructor]
        public KeywordLockView(KeywordLockViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            viewModel.DataGrid = keywordLockGrid;
            KeywordLockModuleService.ViewModel = viewModel;
        }

        private KeywordLockViewModel ViewModel
        {
            get { return (KeywordLockViewModel)DataContext; }
        }

        private void KeywordLockGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel.SelectKeywordLockList = keywordLockGrid.SelectedItems.OfType<LockKeywordEdit>().ToList();
        }

        private void AccountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel.AccountSelectedChangedCommand.Execute();
        }

        private void CampaignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel.CampaignSelectedChangedCommand.Execute();
        }
    }
}
