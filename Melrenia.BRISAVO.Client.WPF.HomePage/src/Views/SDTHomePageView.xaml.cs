/*
 * Code-behind for the Electronic home page, created anew for each import. After building its XAML,
 * it registers three child view types with their regions, and the imported view model becomes its
 * DataContext.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    /// <summary>
    /// SDTHomePageView.xaml 的交互逻辑
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public partial class SDTHomePageView : UserControl
    {
        [Import]
        public IRegionManager RegionManager { get; set; }

        public SDTHomePageView()
        {
            InitializeComponent();

            RegionManager.RegisterViewWithRegion(RegionNames.SDTQuickTrackRegion, typeof(SDTQuickTrackView));
            RegionManager.RegisterViewWithRegion(RegionNames.SDTkeywordMonitor, typeof(SDTKeywordMonitorView));
            RegionManager.RegisterViewWithRegion(RegionNames.ShanDaoTongAccountRegion, typeof(ShanDaoTongAccountPageView));
        }

        /// <summary>
        /// Has a setter only, because the injected view model is kept solely as the DataContext
        /// that bindings resolve against.
        /// </summary>
        [Import]
        public HomePageViewModel ViewModel
        {
            set { this.DataContext = value; }
        }
    }
}
