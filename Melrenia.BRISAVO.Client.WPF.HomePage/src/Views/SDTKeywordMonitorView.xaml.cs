/*
 * Hosts the keyword monitor user control as a non-shared MEF export, receiving its view model
 * through a property import and using it as the data context.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    /// <summary>
    /// SDTKeywordMonitorView.xaml 的交互逻辑
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public partial class SDTKeywordMonitorView : UserControl
    {
        private Lazy<SDTKeywordMonitorViewModel> _viewModel;

        public SDTKeywordMonitorView()
        {
            InitializeComponent();
        }

        [Import]
        public Lazy<SDTKeywordMonitorViewModel> ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                // Reading value.Value creates the view model right away, so bindings attach as
                // soon as MEF sets the import.
                DataContext = value.Value;
                _viewModel = value;
            }
        }

    }
}
