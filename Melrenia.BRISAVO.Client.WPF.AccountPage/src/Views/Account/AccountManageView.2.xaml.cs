/*
 * Code-behind for the child window that creates or edits account information, exported through MEF
 * as NonShared; its constructor only loads the XAML.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    /// <summary>
    /// 创建修改帐号信息
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AccountManageView : ChildWindow
    {
        public AccountManageView()
        {
            InitializeComponent();
        }
    }
}
