/*
 * A user control exported to MEF, with a new instance per import, that hosts the quick-track and
 * account regions. Its view model and region manager are supplied through property imports.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Regions;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class HomePageView : UserControl
    {
        /// <summary>
        /// Backing field set through the imported RegionManager property.
        /// </summary>
        private IRegionManager regionManager;

        public HomePageView()
        {
            InitializeComponent();
            // Links each view type to a named region, so the region's content comes from that
            // type.
            RegionManager.RegisterViewWithRegion("quickRegion", typeof(QuickTrackView));
            RegionManager.RegisterViewWithRegion("accountRegion", typeof(AccountPageView));
        }

        [Import]
        public HomePageViewModel ViewModel
        {
            set 
            {
                // Write-only import: the view model is kept only as the control's DataContext.
                DataContext = value;
            }
        }

        [Import]
        public IRegionManager RegionManager
        {
            get { return regionManager; }
            set 
            {
                regionManager = value;
            }
        }
    }
}
