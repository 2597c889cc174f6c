/*
 * A child-window dialog exported to MEF, with a new instance per import; the constructor only
 * loads its XAML.
 */
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SDTAddKeywordMonitorView : Melrenia.BRISAVO.Client.WPF.Common.Controls.ChildWindow
    {
        public SDTAddKeywordMonitorView()
        {
            InitializeComponent();
        }

        private void comboBox2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

    }
}
