using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    /// <summary>
    /// 创意文字替换: its data context is the view model the interaction request hands over.
    /// </summary>
    public partial class WordReplaceView : ChildWindow
    {
        public WordReplaceView()
        {
            InitializeComponent();
        }
    }
}
