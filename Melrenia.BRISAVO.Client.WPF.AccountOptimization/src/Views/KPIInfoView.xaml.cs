/*
 * Code-behind for a MEF-exported child window. Its NonShared policy gives each import a new
 * instance, and the class only loads its XAML.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Views
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class KPIInfoView : ChildWindow
    {
        public KPIInfoView()
        {
            InitializeComponent();
        }
    }
}
