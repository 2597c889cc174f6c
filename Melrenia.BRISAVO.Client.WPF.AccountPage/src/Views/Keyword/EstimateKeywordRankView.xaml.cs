using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    /// <summary>
    /// 估算关键词排名: its data context is the view model the interaction request hands over.
    /// </summary>
    public partial class EstimateKeywordRankView : ChildWindow
    {
        public EstimateKeywordRankView()
        {
            InitializeComponent();
        }
    }
}
