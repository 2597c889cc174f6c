using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.Common.PrismExtend
{
    /// <summary>
    /// The window a PopupChildWindowActionBase shows for a plain notification: its content and
    /// an OK button.
    /// </summary>
    public class NotificationWindow : Window
    {
        public NotificationWindow(Notification notification, object content)
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            DataContext = notification;
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new ContentControl { Content = content });
            Buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            panel.Children.Add(Buttons);
            Content = panel;
            AddButton("确定", true);
        }

        protected StackPanel Buttons { get; private set; }

        protected void AddButton(string text, bool confirmed)
        {
            var button = new Button { Content = text, MinWidth = 70, Margin = new Thickness(6, 0, 0, 0), IsDefault = confirmed, IsCancel = !confirmed };
            button.Click += (s, e) => OnButton(confirmed);
            Buttons.Children.Add(button);
        }

        protected virtual void OnButton(bool confirmed)
        {
            Close();
        }
    }

    /// <summary>
    /// The window for a Confirmation: OK sets Confirmed, Cancel clears it.
    /// </summary>
    public class ConfirmWindow : NotificationWindow
    {
        public ConfirmWindow(Confirmation confirmation, object content)
            : base(confirmation, content)
        {
            AddButton("取消", false);
        }

        protected override void OnButton(bool confirmed)
        {
            ((Confirmation)DataContext).Confirmed = confirmed;
            base.OnButton(confirmed);
        }
    }
}
