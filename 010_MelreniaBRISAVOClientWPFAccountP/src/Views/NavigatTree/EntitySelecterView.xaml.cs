using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Behavior;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.NavigatTree
{
    [ViewExport("EntitySelecterView")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EntitySelecterView : ChildWindow
    {
        /// <summary>
        /// Exported under the name "EntitySelecterView" with a non-shared policy, so each MEF
        /// resolution builds a fresh dialog and no selection state carries over between uses.
        /// </summary>
        public EntitySelecterView()
        {
            InitializeComponent();
        }
    }
}
