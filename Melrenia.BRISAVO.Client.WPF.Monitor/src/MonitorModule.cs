/*
 * Prism module that registers the monitor screens. Because of the module export, MEF fills in the
 * region manager, the event aggregator and six imported views. Prism then calls Initialize, which
 * adds each of those views to the region named "Content", so later navigation requests can find
 * them there.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Monitor.Views;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.MefExtensions.Modularity;

namespace Melrenia.BRISAVO.Client.WPF.Monitor
{
  /// <summary>
  /// InitializationMode.OnDemand keeps Prism from initializing this module at startup; Initialize
  /// runs only once the module is requested by name.
  /// </summary>
  [ModuleExport(typeof(MonitorModule),InitializationMode = InitializationMode.OnDemand)]
  public class MonitorModule : IModule
  {
    /// <summary>
    /// 属性：区域经理
    /// </summary>
    [Import(AllowRecomposition = false)]
    public IRegionManager RegionManager { get; set; }
    /// <summary>
    /// 属性：事件聚合器
    /// </summary>
    [Import]
    public IEventAggregator EventAggregator { get; set; }
    /// <summary>
    /// 属性：监控页视图
    /// </summary>
    [Import]
    public MonitorView MonitorView { get; set; }
    [Import]
    public MonitorCodeManagerView MonitorCodeManagerView { get; set; }
    [Import]
    public ViewProtectedIPView ViewProtectedIPView { get; set; }
    [Import]
    public ViewExceptedIPView ViewExceptedIPView { get; set; }
    [Import]
    public ViewMonitorIPDetailView ViewProtectedIPDetailView { get; set; }
    [Import]
    public InterceptionSetView InterceptionSetView { get; set; }

    /// <summary>
    /// 初始化监控模块
    /// </summary>
    public void Initialize()
    {
        // The imports are already satisfied when Prism calls this, and the shell must define a
        // region named "Content" for these calls to succeed.
        this.RegionManager.AddToRegion("Content", this.MonitorView);
        this.RegionManager.AddToRegion("Content", this.MonitorCodeManagerView);
        this.RegionManager.AddToRegion("Content", this.ViewProtectedIPDetailView);
        this.RegionManager.AddToRegion("Content", this.ViewProtectedIPView);
        this.RegionManager.AddToRegion("Content", this.ViewExceptedIPView);
        this.RegionManager.AddToRegion("Content", this.InterceptionSetView);       
    }
  }
}
