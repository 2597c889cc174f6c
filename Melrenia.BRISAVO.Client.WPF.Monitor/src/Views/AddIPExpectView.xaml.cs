/*
 * Code-behind for a child window that MEF exports as a new instance per import. It only loads its
 * XAML and sets no data context of its own.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]

    public partial class AddIPExpectView : ChildWindow
    {
        public AddIPExpectView()
        {
            InitializeComponent();
        }
    }
}
