/*
 * A MEF-exported view that builds its XAML and takes its DataContext from an imported
 * QuickTrackViewModel; NonShared gives each import its own instance.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class QuickTrackView : UserControl
    {
        [ImportingConstructor]
        public QuickTrackView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only: MEF sets this after construction, so bindings resolve once the view model
        /// arrives.
        /// </summary>
        [Import]
        public QuickTrackViewModel ViewModel
        {
            set { DataContext = value; }
        }
    }
}
