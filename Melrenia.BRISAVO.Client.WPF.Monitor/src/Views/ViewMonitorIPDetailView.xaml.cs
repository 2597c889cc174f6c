/*
 * Exports the view through MEF as non-shared, so each import gets a new instance, and sets the
 * imported view model as its DataContext through a set-only property.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views
{
    /// <summary>
    /// ViewMonitorIPDetailView
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ViewMonitorIPDetailView : UserControl
    {
        public ViewMonitorIPDetailView()
        {
            InitializeComponent();
        }

        [Import]
        public ViewMonitorIPDetailViewModel ViewModel
        {
            set
            {
                this.DataContext = value;
            }
        }
    }
}
