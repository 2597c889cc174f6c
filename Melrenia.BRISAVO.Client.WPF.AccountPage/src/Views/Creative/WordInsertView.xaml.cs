/*
 * Code-behind for a ChildWindow subclass; its constructor only loads the layout defined in the
 * paired XAML.
 */
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative
{
    public partial class WordInsertView : ChildWindow
    {
        public WordInsertView()
        {
            InitializeComponent();
        }
    }
}
