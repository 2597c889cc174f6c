using System;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views
{
    /// <summary>
    /// The dialog the main menu raises through its interaction request; bound in XAML to the
    /// request's view model, except the password box, which can't be bound: it shows the
    /// loaded password and hands what is typed to UpdataUser.Password.
    /// </summary>
    public partial class UserInfoView : ChildWindow
    {
        public UserInfoView()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                UserInfoViewModel viewModel = e.NewValue as UserInfoViewModel;
                if (viewModel == null)
                {
                    return;
                }
                // The profile is loaded in the background: show its password once it is set.
                viewModel.UpdataUser.PropertyChanged += (s, a) =>
                {
                    if (a.PropertyName == "Password")
                    {
                        Dispatcher.BeginInvoke(new Action(() => ShowPassword(viewModel)));
                    }
                };
                ShowPassword(viewModel);
            };
        }

        private void ShowPassword(UserInfoViewModel viewModel)
        {
            string password = viewModel.UpdataUser.Password ?? string.Empty;
            if (DataContext == viewModel && pwdPassword.Password != password)
            {
                pwdPassword.Password = password;
            }
        }

        private void pwdPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            UserInfoViewModel viewModel = DataContext as UserInfoViewModel;
            if (viewModel != null && (viewModel.UpdataUser.Password ?? string.Empty) != pwdPassword.Password)
            {
                viewModel.UpdataUser.Password = pwdPassword.Password;
            }
        }
    }
}
