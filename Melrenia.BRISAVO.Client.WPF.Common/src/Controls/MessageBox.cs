using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.Common.Controls
{
    /// <summary>
    /// The client's message box: a modal window with the message, an optional details text and
    /// the buttons that MessageBoxButton names (the groups of VisualStates.MessageBoxButtonsGroup).
    /// </summary>
    public class MessageBox : Window
    {
        private MessageBoxResult result = MessageBoxResult.None;

        private MessageBox(string message, string caption, MessageBoxImage icon, Visibility detailsVisibility, string details)
        {
            Title = caption ?? string.Empty;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Application app = Application.Current;
            if (app != null && app.MainWindow != null && app.MainWindow != this && app.MainWindow.IsVisible)
            {
                Owner = app.MainWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            var panel = new StackPanel { Margin = new Thickness(16), MinWidth = 260, MaxWidth = 520 };
            panel.Children.Add(new TextBlock { Text = message ?? string.Empty, TextWrapping = TextWrapping.Wrap });
            if (detailsVisibility == Visibility.Visible && !string.IsNullOrEmpty(details))
            {
                panel.Children.Add(new Expander
                {
                    Header = "详细信息",
                    Margin = new Thickness(0, 8, 0, 0),
                    Content = new TextBox
                    {
                        Text = details,
                        IsReadOnly = true,
                        TextWrapping = TextWrapping.Wrap,
                        MaxHeight = 200,
                        VerticalScrollBarVisibility = ScrollBarVisibility.Auto
                    }
                });
            }
            Buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            panel.Children.Add(Buttons);
            Content = panel;
        }

        private StackPanel Buttons { get; set; }

        private void AddButton(string text, MessageBoxResult value, bool isDefault, bool isCancel)
        {
            var button = new Button { Content = text, MinWidth = 70, Margin = new Thickness(6, 0, 0, 0), IsDefault = isDefault, IsCancel = isCancel };
            button.Click += (s, e) => { result = value; Close(); };
            Buttons.Children.Add(button);
        }

        public static MessageBoxResult Show(string message)
        {
            return Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.None, Visibility.Collapsed, null);
        }

        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage icon, Visibility detailsVisibility, string details)
        {
            var box = new MessageBox(message, caption, icon, detailsVisibility, details);
            switch (button)
            {
                case MessageBoxButton.OKCancel:
                    box.AddButton("确定", MessageBoxResult.OK, true, false);
                    box.AddButton("取消", MessageBoxResult.Cancel, false, true);
                    break;
                case MessageBoxButton.YesNo:
                    box.AddButton("是", MessageBoxResult.Yes, true, false);
                    box.AddButton("否", MessageBoxResult.No, false, true);
                    break;
                case MessageBoxButton.YesNoCancel:
                    box.AddButton("是", MessageBoxResult.Yes, true, false);
                    box.AddButton("否", MessageBoxResult.No, false, false);
                    box.AddButton("取消", MessageBoxResult.Cancel, false, true);
                    break;
                default:
                    box.AddButton("确定", MessageBoxResult.OK, true, true);
                    break;
            }
            box.ShowDialog();
            if (box.result == MessageBoxResult.None)
            {
                // Closed from the title bar: the answer of the cancelling button.
                box.result = button == MessageBoxButton.OK ? MessageBoxResult.OK
                    : button == MessageBoxButton.YesNo ? MessageBoxResult.No : MessageBoxResult.Cancel;
            }
            return box.result;
        }

        public static MessageBoxResult ShowWithCustomText(string message, string caption, string okText, string cancelText)
        {
            var box = new MessageBox(message, caption, MessageBoxImage.None, Visibility.Collapsed, null);
            box.AddButton(okText, MessageBoxResult.OK, true, false);
            box.AddButton(cancelText, MessageBoxResult.Cancel, false, true);
            box.ShowDialog();
            return box.result == MessageBoxResult.None ? MessageBoxResult.Cancel : box.result;
        }
    }
}
