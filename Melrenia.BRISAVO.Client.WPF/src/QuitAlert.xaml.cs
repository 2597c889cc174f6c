/*
 * Creates the quit-alert child window and gives it a fresh QuitAlertViewModel as its data context,
 * so the XAML bindings resolve against that view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Microsoft.Practices.Prism.Regions;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// QuitAlert.xaml 的交互逻辑
    /// </summary>
    public partial class QuitAlert : ChildWindow
    {
        public QuitAlert()
        {
            InitializeComponent();

            // Each window gets its own view model, so no state carries over between alerts.
            QuitAlertViewModel viewModel = new QuitAlertViewModel();
            this.DataContext = viewModel;
        }
    }
}
