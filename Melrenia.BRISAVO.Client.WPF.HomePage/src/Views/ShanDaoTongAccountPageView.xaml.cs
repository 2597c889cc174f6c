/*
 * A MEF-exported user control, with a new instance per import, bound to the imported
 * AccountPageViewModel.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ShanDaoTongAccountPageView : UserControl
    {
        public ShanDaoTongAccountPageView()
        {
            InitializeComponent();
        }

        [Import]
        public AccountPageViewModel ViewModel
        {
            set
            {
                // Setting DataContext is the only use of the imported view model, so the XAML
                // bindings resolve against it.
                DataContext = value;
            }
        }
    }
}
