/*
 * Code-behind for the protected-IP list view, which MEF exports as a new instance per import; its
 * imported view model becomes its data context.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ViewProtectedIPView : UserControl
    {
        public ViewProtectedIPView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only import. MEF sets it after construction, and that is when the DataContext
        /// receives the view model.
        /// </summary>
        [Import]
        public ViewProtectedIPViewModel ViewModel
        {
            set
            {
                this.DataContext = value;
            }
        }
    }
}
