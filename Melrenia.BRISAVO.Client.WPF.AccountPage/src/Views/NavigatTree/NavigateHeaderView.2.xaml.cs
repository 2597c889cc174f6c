/*
 * Code-behind for the navigation tree header. MEF injects a Lazy NavigateHeaderViewModel, and the
 * view makes its value the DataContext. A Loaded handler is attached but does nothing.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Dialog;
using Melrenia.BRISAVO.Client.WPF.Common.UTIL;
using Melrenia.BRISAVO.Services.WCF.ClientService;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Win32;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition.Hosting;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.NavigatTree
{
    /// <summary>
    /// 结构树导航头部视图
    /// </summary>
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    [Export]
    public partial class NavigateHeaderView : UserControl
    {
        /// <summary>
        /// The setter reads Value right away, so the view model is created when it is injected, not
        /// when it is first used.
        /// </summary>
        private Lazy<NavigateHeaderViewModel> _viewModel;
        /// <summary>
        /// 账户首面头部配置视图模型
        /// </summary>
        [Import]
        public Lazy<NavigateHeaderViewModel> ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                _viewModel = value;
                // Bindings in the view resolve against the created view model, not against the
                // Lazy wrapper.
                DataContext = value.Value;
            }
        }

        /// <summary>
        /// 初始化一个<see cref="NavigateHeaderView"/>类型的实例
        /// </summary>
        public NavigateHeaderView()
        {
            InitializeComponent();
            this.Loaded += NavigateHeaderView_Loaded;            
        }

        /// <summary>
        /// The handler has no body, so loading the view triggers nothing beyond the standard WPF
        /// Loaded event.
        /// </summary>
        private void NavigateHeaderView_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
