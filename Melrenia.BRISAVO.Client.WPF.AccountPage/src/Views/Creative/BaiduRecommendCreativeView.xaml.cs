using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    /// <summary>
    /// The recommended-creatives dialog (BaiduRecommendCreativeViewModel), bound in XAML.
    /// </summary>
    public partial class BaiduRecommendCreativeView : ChildWindow
    {
        public BaiduRecommendCreativeView()
        {
            InitializeComponent();
        }
    }
}
