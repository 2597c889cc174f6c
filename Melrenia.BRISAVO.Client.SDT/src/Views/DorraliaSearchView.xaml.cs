/*
 * Code-behind for a user control whose constructor only builds the content declared in its XAML.
 * It defines no fields, handlers or logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Management;
using Melrenia.BRISAVO.Client.SDT.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.SDT.Views
{
    /// <summary>
    /// DorraliaSearchView.xaml 的交互逻辑
    /// </summary>
    public partial class DorraliaSearchView : UserControl
    {
        public DorraliaSearchView()
        {

            InitializeComponent();

        }
    }
}
