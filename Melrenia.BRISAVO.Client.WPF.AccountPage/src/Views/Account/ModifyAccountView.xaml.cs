using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    /// <summary>
    /// The body of the account dialog: the account, its download and keyword-quality download.
    /// </summary>
    public partial class ModifyAccountView : UserControl
    {
        public ModifyAccountView()
        {
            InitializeComponent();
        }
    }
}
