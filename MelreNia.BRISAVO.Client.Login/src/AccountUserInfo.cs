using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace MelreNia.BRISAVO.Client.Login
{
    /// <summary>
    /// The dialog that asks for the user's details of a newly authorized search-engine account
    /// (shown when the service holds none for it); its view model is AccountUserInfoVM.
    /// </summary>
    public class AccountUserInfo : ChildWindow
    {
        public AccountUserInfo(long seAccountID, string accountName, bool isNew)
        {
            SEAccountID = seAccountID;
            IsNew = isNew;
            Title = accountName;
            SizeToContent = SizeToContent.WidthAndHeight;
            DataContext = new AccountUserInfoVM { UserName = accountName };

            TextBox userName = new TextBox { Width = 200, Margin = new Thickness(5) };
            userName.SetBinding(TextBox.TextProperty, new Binding("UserName"));
            Button ok = new Button { Content = "确定", Width = 75, Margin = new Thickness(5), HorizontalAlignment = HorizontalAlignment.Right };
            ok.Click += (s, e) => DialogResult = true;
            StackPanel panel = new StackPanel { Margin = new Thickness(5) };
            panel.Children.Add(userName);
            panel.Children.Add(ok);
            Content = panel;
        }

        public long SEAccountID { get; private set; }

        public bool IsNew { get; private set; }
    }
}
