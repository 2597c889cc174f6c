/*
 * Child window whose DataContext is set when MEF fills the lazy view-model import.
 */
using Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Views
{
    public partial class OptimizationPanelView : ChildWindow
    {
        /// <summary>
        /// The setter reads value.Value straight away, so the view model is resolved at composition
        /// time rather than on first use.
        /// </summary>
        [Import]
        Lazy<OptimizationPanelViewModel> OptimizationPanelViewModel { set { this.DataContext = value.Value; } }
        public OptimizationPanelView()
        {
            InitializeComponent();
        }


    }
}
