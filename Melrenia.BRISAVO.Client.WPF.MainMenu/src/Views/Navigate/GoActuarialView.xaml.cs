/*
 * This MEF-exported view gets its view model by constructor injection. Once loaded, it listens on
 * the Prism event aggregator for taskbar menu selections. When the selected text matches one of
 * eight fixed menu labels, it expands MenuJSSExpander; any other text leaves the view unchanged.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Microsoft.Practices.ServiceLocation;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
    [Export]
    public partial class GoActuarialView : UserControl
    {
        /// <summary>
        /// 推广管理管理tab界面
        /// </summary>
        /// <param name="viewModel"></param>
        [ImportingConstructor]
        public GoActuarialView(GoActuarialViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;

            this.Loaded += GoActuarialView_Loaded;
        }

        /// <summary>
        /// The aggregator comes from the global ServiceLocator, so the locator must be configured
        /// before this view loads.
        /// </summary>
        void GoActuarialView_Loaded(object sender, RoutedEventArgs e)
        {
            //事件聚合器
            var eventAggregator = ServiceLocator.Current.GetService(typeof(IEventAggregator)) as IEventAggregator;
            //如果TaskbarNotifyIconEvent发生则调用NavigatByTaskbarMenu
            eventAggregator.GetEvent<TaskbarNotifyIconEvent>().Subscribe(NavigatByTaskbarMenu);
        }


        /// <summary>
        /// 导航栏被点击后需实现的方法
        /// </summary>
        /// <param name="menu"></param>
        public void NavigatByTaskbarMenu(string menu)
        {
            // The switch only filters, using exact string comparison. Matching labels fall through
            // to the break and reach the expand step, while any other label returns early. For
            // example, "账户分析" expands the section, but "账户分析 " with a trailing space does not.
            switch (menu)
            {
                case "工作台":
                case "日变化":
                case "每日任务":
                case "重点关注(预警)":
                case "账户分析":
                case "搜索词分析":
                case "到访分析":
                case "地域分析":
                    break;
                default:
                    return;
            }
            // This step only ever opens the expander; no label collapses it.
            MenuJSSExpander.IsExpanded = true;
        }
    }
}
