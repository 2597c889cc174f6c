using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    /// <summary>
    /// 关键词推荐: its data context is the view model the interaction request hands over.
    /// </summary>
    public partial class KeywordCommendView : ChildWindow
    {
        public KeywordCommendView()
        {
            InitializeComponent();
        }
    }
}
