/*
 * Code-behind exported through MEF as a new instance per import. The constructor loads the XAML,
 * then MEF sets the imported InterceptionSetViewModel as the DataContext for bindings.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public partial class InterceptionSetView
    {
        public InterceptionSetView()
        {
            InitializeComponent();
        }

        [Import]
        public InterceptionSetViewModel ViewModel
        {
            // The property is write-only; it exists only so MEF can hand the view model over as
            // the DataContext.
            set { this.DataContext = value; }
        }
    }
}
