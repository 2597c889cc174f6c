/*
 * Code-behind that only loads the XAML-defined password change view.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    using System.Windows.Controls;
    using Melrenia.BRISAVO.Client.DataModels;

    public partial class ModifyPasswordView
    {
        public ModifyPasswordView()
        {
            InitializeComponent();
        }
    }
}
