/*
 * ListView view whose default and item container styles are looked up under ComponentResourceKeys
 * built from the runtime type, so a theme dictionary must define CustomListView and
 * CustomListViewItem keys for that type.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls
{
    public class CustomListView : ViewBase
    {
        protected override object DefaultStyleKey
        {
            get
            {
                return new ComponentResourceKey(this.GetType(), "CustomListView");
            }
        }

        protected override object ItemContainerDefaultStyleKey
        {
            get
            {
                return new ComponentResourceKey(this.GetType(), "CustomListViewItem");
            }
        }
    }
}
