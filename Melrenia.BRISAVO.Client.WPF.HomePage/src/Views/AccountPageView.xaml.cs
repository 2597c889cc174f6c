/*
 * MEF-exported WPF control, a new instance per import, that uses its injected view model as
 * DataContext.
 */
using System.Windows.Controls;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    /// <summary>
    /// AccountPageView.xaml 的交互逻辑
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AccountPageView : UserControl
    {
        public AccountPageView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// MEF sets this after the constructor runs, so bindings resolve once it arrives.
        /// </summary>
        [Import]
        public AccountPageViewModel ViewModel { set { this.DataContext = value; } }
    }
}
