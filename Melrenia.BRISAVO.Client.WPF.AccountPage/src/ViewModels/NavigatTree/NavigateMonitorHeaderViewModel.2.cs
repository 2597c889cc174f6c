/*
 * A view model for the monitoring header. It switches between folder monitoring and keyword
 * monitoring. Both the header command and a SelectedFolderChangedEvent route into
 * NavigateHeaderSelectedCommandHandle. That method sets a check flag and asks Prism to navigate
 * both the content region and the statistics region to the matching views. When the view is
 * navigated to, OnNavigatedTo only syncs the check flags from the "ViowName" parameter and
 * requests no navigation. RegionManager is injected by MEF after the constructor runs, so any
 * navigation needs the import to be in place first.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    /// <summary>
    /// 监控导航头部视图模型
    /// </summary>
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class NavigateMonitorHeaderViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// MEF sets this property after construction. Anything that runs
        /// NavigateHeaderSelectedCommandHandle before then has no region manager to use.
        /// </summary>
        [Import]
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Folder monitoring starts checked and keyword monitoring unchecked. Setting one flag to
        /// true never clears the other in this class.
        /// </summary>
        private bool _isMonitorFolderChecked = true;
        private bool _isMonitorKeywordChecked;

        private DelegateCommand<object> navigateHeaderSelectedCommand;

        /// <summary>
        /// 初始化一个<see cref="NavigateMonitorHeaderViewModel"/>类型的实例
        /// </summary>
        public NavigateMonitorHeaderViewModel()
        {
            // Goes through the setter so that PropertyChanged is raised, even though the field
            // already defaults to true.
            IsMonitorFolderChecked = true;

            NavigateHeaderSelectedCommand = new DelegateCommand<object>(this.NavigateHeaderSelectedCommandHandle);

            // Each NonShared instance subscribes its own handler, so every instance that is
            // created reacts to a folder selection.
            this.EventAggregator.GetEvent<SelectedFolderChangedEvent>().Subscribe(NavigateToMonitorKeyword);
        }

        /// <summary>
        /// 文件夹监控是否选中
        /// </summary>
        public bool IsMonitorFolderChecked
        {
            get
            {
                return _isMonitorFolderChecked;
            }
            set
            {
                _isMonitorFolderChecked = value;
                this.RaisePropertyChanged("IsMonitorFolderChecked");
            }
        }

        /// <summary>
        /// 关键字监控是否选中
        /// </summary>
        public bool IsMonitorKeywordChecked
        {
            get
            {
                return _isMonitorKeywordChecked;
            }
            set
            {
                _isMonitorKeywordChecked = value;
                this.RaisePropertyChanged("IsMonitorKeywordChecked");
            }
        }

        /// <summary>
        /// 导航头部被选中命令
        /// </summary>
        public DelegateCommand<object> NavigateHeaderSelectedCommand
        {
            get
            {
                return this.navigateHeaderSelectedCommand;
            }
            set
            {
                this.navigateHeaderSelectedCommand = value;
                this.RaisePropertyChanged("NavigateHeaderSelectedCommand");
            }
        }

        private void NavigateToMonitorKeyword(Folder folder)
        {
            // A null folder is ignored. A non-null folder only triggers the switch to keyword
            // monitoring, and the folder itself is not passed on.
            if (folder != null)
            {
                // Passed as an int because the handler converts its argument with Convert.ToInt32,
                // which accepts ints and numeric strings from a command parameter.
                NavigateHeaderSelectedCommandHandle((int)NavigateHeaderTypeEnum.MonitorKeyword);
            }
        }

        /// <summary>
        /// 导航头部被选中的处理
        /// </summary>
        /// <param name="navigateHeaderType">导航头部类型</param>
        public void NavigateHeaderSelectedCommandHandle(object navigateHeaderType)
        {
            // A non-numeric string parameter makes Convert.ToInt32 throw a FormatException. A null
            // parameter becomes 0.
            switch ((NavigateHeaderTypeEnum)Convert.ToInt32(navigateHeaderType))
            {
                // MonitorFolder
                case NavigateHeaderTypeEnum.MonitorFolder:
                    {
                        IsMonitorFolderChecked = true;
                        // The relative URI names must match the names the views are registered
                        // under for navigation. Both regions are navigated so that the page and
                        // its statistics stay paired.
                        RegionManager.RequestNavigate("ContentRegion", new Uri("MonitorFolderPageView", UriKind.Relative));
                        RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("MonitorFolderStatisticInfoView", UriKind.Relative));
                        break;
                    }

                // MonitorKeyword
                case NavigateHeaderTypeEnum.MonitorKeyword:
                    {
                        IsMonitorKeywordChecked = true;
                        RegionManager.RequestNavigate("ContentRegion", new Uri("MonitorKeywordPageView", UriKind.Relative));
                        RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("MonitorKeywordStatisticInfoView", UriKind.Relative));
                        break;
                    }
                // Any other header value changes neither the flags nor the regions.
                default:
                    break;
            }
        }

        #region INavigationAware 成员

        /// <summary>
        /// 是否为目标区域
        /// </summary>
        /// <param name="navigationContext">导航上下文对象</param>
        /// <returns>如果是目标导航区域返回<value>true</value>否则返回<value>false</value></returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true makes Prism reuse this existing instance for every navigation request
            // to its view.
            return true;
        }

        /// <summary>
        /// 导航出时事件
        /// </summary>
        /// <param name="navigationContext">导航出的时上下文对象</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// 导航入时事件
        /// </summary>
        /// <param name="navigationContext">导航入的时上下文对象</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext != null)
            {
                // The key is read as spelled, "ViowName", so callers must send that exact key. A
                // missing key reads as null and nothing changes.
                if (navigationContext.Parameters["ViowName"] != null)
                {
                    // Values other than the two cases leave both flags unchanged.
                    switch (navigationContext.Parameters["ViowName"])
                    {
                        case "ViewFolder":
                            IsMonitorFolderChecked = true;
                            break;

                        case "ViewMonitorKeyword":
                            IsMonitorKeywordChecked = true;
                            break;
                    }
                }
            }
        }

        #endregion
    }
}
