/*
 * Code-behind for a user control that does nothing beyond loading its XAML-defined layout in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    /// <summary>
    /// SeniorIPExcluedSetViewUC.xaml 的交互逻辑
    /// </summary>
    public partial class SeniorIPExcluedSetViewUC : UserControl
    {
        public SeniorIPExcluedSetViewUC()
        {
            InitializeComponent();
        }
    }
}
