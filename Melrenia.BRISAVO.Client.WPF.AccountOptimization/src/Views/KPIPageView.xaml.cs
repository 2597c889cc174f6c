using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Views
{
    /// <summary>
    /// The KPI dialog of the optimization page; its data context is the KPI page view model.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class KPIPageView : ChildWindow
    {
        public KPIPageView()
        {
            InitializeComponent();
        }
    }
}
