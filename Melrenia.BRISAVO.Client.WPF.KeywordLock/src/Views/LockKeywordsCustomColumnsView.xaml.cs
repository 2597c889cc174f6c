using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The custom-columns dialog: which of the grid's columns show.
    /// </summary>
    public partial class LockKeywordsCustomColumnsView : ChildWindow
    {
        public LockKeywordsCustomColumnsView()
        {
            InitializeComponent();
        }
    }
}
