/*
 * Code-behind for a ChildWindow subclass whose only behaviour is loading the XAML layout in its
 * constructor.
 */
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    public partial class KeywordDateChangeView : ChildWindow
    {
        public KeywordDateChangeView()
        {
            InitializeComponent();
        }
    }
}
