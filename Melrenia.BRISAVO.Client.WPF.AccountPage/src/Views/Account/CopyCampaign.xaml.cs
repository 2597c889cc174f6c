/*
 * Code-behind for a child window that copies campaigns. It expands the first node of the region
 * tree when the tree loads and whenever a TreeViewExpandEvent is published, and forwards the
 * select-all checkbox to CopyCampaignVM.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    /// <summary>
    /// CopyCampaign.xaml 的交互逻辑
    /// </summary>
    public partial class CopyCampaign : ChildWindow
    {
        public CopyCampaign()
        {
            InitializeComponent();
            this.regionTree.Loaded += new RoutedEventHandler(regionTree_Loaded);
            regionTree.DataContextChanged += new DependencyPropertyChangedEventHandler(regionTree_DataContextChanged);
            // Each new window adds its own subscription, and the aggregator is fetched from
            // ServiceLocator on every access of the property.
            EventAggregator.GetEvent<TreeViewExpandEvent>().Subscribe(regionTreeSetExpanded);
        }

        private void regionTree_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        void regionTree_Loaded(object sender, RoutedEventArgs e)
        {
            this.regionTreeSetExpanded(0);
        }

        /// <summary>
        /// 点击区域查询加载逻辑
        /// </summary>
        /// <param name="flag"></param>
        public void regionTreeSetExpanded(int flag)
        {
            if (regionTree.Items.Count > 0)
            {
                RegionDetail menu = regionTree.Items[0] as RegionDetail;
                // ContainerFromItem returns null when no container has been generated yet, so the
                // expansion is skipped rather than failing.
                TreeViewItem item = this.regionTree.ItemContainerGenerator.ContainerFromItem(menu) as TreeViewItem;
                if (item != null)
                {
                    item.IsExpanded = true;
                }
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Both checkbox handlers do nothing unless the DataContext is a CopyCampaignVM.
            CopyCampaignVM vm = this.DataContext as CopyCampaignVM;
            if (vm != null)
            {
                vm.CheckAllCampaign();
            }
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CopyCampaignVM vm = this.DataContext as CopyCampaignVM;
            if (vm != null)
            {
                vm.UnCheckAllCampaign();
            }
        }

        #region Service
        /// <summary>
        /// 获得公共EventAggregator
        /// </summary>
        public IEventAggregator EventAggregator
        {
            // Resolved again on every get; the as cast gives null if the locator returns something
            // that is not an IEventAggregator.
            get { return ServiceLocator.Current.GetService(typeof(IEventAggregator)) as IEventAggregator; }
        }
        #endregion
    }
}
