/*
 * A MEF-exported user control, with a new instance per import, whose DataContext is the imported
 * QuickTrackViewModel.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SDTQuickTrackView : UserControl
    {
        /// <summary>
        /// Marks the parameterless constructor as the one MEF calls.
        /// </summary>
        [ImportingConstructor]
        public SDTQuickTrackView()
        {
            InitializeComponent();
        }

        [Import]
        public QuickTrackViewModel ViewModel
        {
            set
            {
                DataContext = value;
            }
        }

    }
}
