using System;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    /// Menu tile that opens OptimizationPageView (AccountOptimizationModule).
    /// </summary>
    [InheritedExport]
    public class GoAccountOptimizationViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoAccountOptimizationViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            if (menu == "优化中心")
            {
                Go();
            }
        }

        public override void Go()
        {
            IsChecked = true;
            NavigationService.RequestNavigate("AccountOptimizationModule", "Content", "OptimizationPageView", new Uri("OptimizationPageView", UriKind.Relative));
        }
    }
}
