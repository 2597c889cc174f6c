/*
 * Code-behind for a child window that MEF exports, with a new instance created for each import;
 * its constructor only loads the XAML.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    [Export]
    [PartCreationPolicy( CreationPolicy.NonShared )]
    public partial class AccountManageView : ChildWindow
    {
        public AccountManageView()
        {
            InitializeComponent();
        }
    }
}
