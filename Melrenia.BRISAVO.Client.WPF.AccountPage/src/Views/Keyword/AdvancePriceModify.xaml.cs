/*
 * Code-behind for a ChildWindow subclass with no logic of its own; construction only loads its
 * XAML markup.
 */
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    public partial class AdvancePriceModify : ChildWindow
    {
        public AdvancePriceModify()
        {
            InitializeComponent();
        }
    }
}
