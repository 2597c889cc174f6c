using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.DataAnalysis.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.DataAnalysis.Views
{
    /// <summary>
    /// The keyword-quality upload dialog: each time it is given a view model it hands it its two
    /// browsers and starts the quality download that fills them.
    /// </summary>
    public partial class KeywordRateUploadView : ChildWindow
    {
        public KeywordRateUploadView()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                KeywordRateUploadViewModel viewModel = e.NewValue as KeywordRateUploadViewModel;
                if (viewModel != null)
                {
                    viewModel.WebBrowserLast = webBrowserLast;
                    viewModel.WebBrowserNow = webBrowserNow;
                    viewModel.DownloadKeywrodQuality();
                }
            };
        }
    }
}
