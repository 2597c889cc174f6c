/*
 * Header control for the navigation tree. The NonShared policy gives each import its own instance.
 * Setting the lazy view model forces its value to be created so it can serve as the data context.
 * The Loaded handler is registered but has no body.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.NavigatTree
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public partial class NavigateHeaderView : UserControl
    {
        Lazy<NavigateHeaderViewModel> _ViewModel;
        [Import]
        public Lazy<NavigateHeaderViewModel> ViewModel
        {
            get { return _ViewModel; }
            set {
                _ViewModel = value;
                this.DataContext = value.Value;
            }
        }
        public NavigateHeaderView()
        {
            InitializeComponent();
            this.Loaded += (o, e) =>
            {
            };
        }
    }
}
