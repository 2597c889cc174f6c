using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    /// <summary>
    /// 批量操作关键词: its data context is the view model the interaction request hands over.
    /// </summary>
    public partial class BatchOperationKeywordView : ChildWindow
    {
        public BatchOperationKeywordView()
        {
            InitializeComponent();
        }
    }
}
