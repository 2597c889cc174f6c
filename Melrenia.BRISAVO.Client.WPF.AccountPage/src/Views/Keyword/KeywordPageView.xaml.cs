/*
 * Keyword page view; setting the imported lazy view model resolves its Value at once to use as the
 * data context. Loading the control then sets IsLoad to true if it is still false.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    [Export]
    public partial class KeywordPageView : UserControl
    {
        Lazy<KeywordPageViewModel> _ViewModel;
        [Import]
        public Lazy<KeywordPageViewModel> ViewModel
        {
            get { return _ViewModel; }
            set
            {
                _ViewModel = value;
                this.DataContext = value.Value;
            }
        }

        public KeywordPageView()
        {
            InitializeComponent();
            this.Loaded += (a, b) =>
                {
                        // The null check covers a load that happens before the import is
                        // satisfied.
                        if (ViewModel != null && !ViewModel.Value.IsLoad)
                        {
                            ViewModel.Value.IsLoad = true;
                        }


                };
        }
    }
}
