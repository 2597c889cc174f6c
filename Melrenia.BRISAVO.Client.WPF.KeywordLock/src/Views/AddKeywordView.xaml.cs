using System.Linq;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The add-keywords dialog: an account's keywords, the picked ones put under lock.
    /// </summary>
    public partial class AddKeywordView : ChildWindow
    {
        public AddKeywordView()
        {
            InitializeComponent();
        }

        private void KeywordList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as AddKeywordViewModel;
            if (viewModel != null)
            {
                viewModel.SelectedKeywords = keywordList.SelectedItems.OfType<Keyword>().ToList();
            }
        }
    }
}
