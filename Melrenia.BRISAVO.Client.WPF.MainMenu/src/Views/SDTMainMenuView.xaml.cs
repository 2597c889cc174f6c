using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views
{
    [Export]
    public partial class SDTMainMenuView : UserControl
    {
        /// <summary>
        /// Import the RegionManager using MEF to satisfy the dependency.
        /// 区域管理用RegionManager通过导入方式依赖注入
        /// </summary>
        [Import(AllowRecomposition = false)]
        public IRegionManager RegionManager;


        /// <summary>
        /// Constructor
        /// This module shell can be defined as a MEF Part, because it has an [Export] attribute
        /// and also as a WPF Content, since it inherits from UserControl.
        /// 这个模块视图可以定义为MEF的一部分，因为它有一个[出口]的属性和WPF的内容中，因为它继承自UserControl
        /// </summary>
        [ImportingConstructor]
        public SDTMainMenuView(MainMenuViewModel viewModel)
        {
            // InitializeComponent must come first so the XAML bindings exist before the view model
            // is attached.
            this.InitializeComponent();
            this.DataContext = viewModel;
            //This view is composite deep inside Main shell, to so I need to catch the loaded event.
            //这种观点是复合深入主Shell, 我要捕捉到加载事件. 
            this.Loaded += this.OnLoad;

        }

        /// <summary>
        /// Register the region
        /// 注册地区
        /// </summary>
        private void OnLoad(object sender, RoutedEventArgs e)
        {
            

            this.Loaded -= this.OnLoad;

            // These run on the first Loaded event only, so reloading the view does not register the
            // same views again. Prism creates each type when the region first appears and adds them in this
            // order, which sets the order of the panels.
            RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoKeywordLockView));
           RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoMonitorView));
           RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoMobileStationView));
           RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoHomePageView));
           RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoAccountOptimizationView));
           RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoAccountPageView));
           RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoDataAnalysisView));
           RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoActuarialView));
            RegionManager.RegisterViewWithRegion(RegionNames.TelecastRegion, typeof(GoBaiduFengChaoView));
        }

    }
}
