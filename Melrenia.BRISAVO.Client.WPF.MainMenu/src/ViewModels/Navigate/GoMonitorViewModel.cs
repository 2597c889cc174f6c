using System;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    /// Menu tile that opens MonitorView (MonitorModule).
    /// </summary>
    [InheritedExport]
    public class GoMonitorViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoMonitorViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            if (menu == "JianCe")
            {
                Go();
            }
        }

        public override void Go()
        {
            IsChecked = true;
            NavigationService.RequestNavigate("MonitorModule", "Content", "MonitorView", new Uri("MonitorView", UriKind.Relative));
        }
    }
}
