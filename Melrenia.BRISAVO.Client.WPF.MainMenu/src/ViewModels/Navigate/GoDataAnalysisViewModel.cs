using System;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    /// Menu tile that opens DataAnalysisView (DataAnalysisModule).
    /// </summary>
    [InheritedExport]
    public class GoDataAnalysisViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoDataAnalysisViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            if (menu == "数据分析")
            {
                Go();
            }
        }

        public override void Go()
        {
            IsChecked = true;
            NavigationService.RequestNavigate("DataAnalysisModule", "Content", "DataAnalysisView", new Uri("DataAnalysisView", UriKind.Relative));
        }
    }
}
