/*
 * Code-behind for the creative page. MEF injects a Lazy view model, which becomes the DataContext,
 * and the first Loaded event sets the view model's IsLoad flag.
 */
using System;
using System.ComponentModel.Composition;
using System.Data.Objects;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM;
using Melrenia.BRISAVO.Client.DataModels;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel.Composition.Hosting;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    /// <summary>
    /// 创意播放视图
    /// </summary>
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class CreativePageView : UserControl
    {
        /// <summary>
        /// A Lazy wrapper, but the setter reads Value at once, so the view model is created as soon
        /// as MEF injects it.
        /// </summary>
        private Lazy<CreativePageViewModel> _viewModel;
        /// <summary>
        /// 创意首页视图模型
        /// </summary>
        [Import]
        public Lazy<CreativePageViewModel> ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                _viewModel = value;
                DataContext = value.Value;
            }
        }

        public CreativePageView()
        {
            InitializeComponent();
            this.Loaded += CreativePageView_Loaded;
        }
        private void CreativePageView_Loaded(object sender, RoutedEventArgs e)
        {
            // IsLoad is set once. Later Loaded events change nothing.
            if (ViewModel != null && (!ViewModel.Value.IsLoad))
            {
                ViewModel.Value.IsLoad = true; ;
            }
        }
    }
}
