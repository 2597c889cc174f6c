// Stand-in for Prism's Click attached behaviour: a button runs Click.Command (with
// Click.CommandParameter) when it is clicked. Written from its callers.
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    public static class Click
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
            "Command", typeof(ICommand), typeof(Click), new PropertyMetadata(null, OnCommandChanged));

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.RegisterAttached(
            "CommandParameter", typeof(object), typeof(Click), new PropertyMetadata(null));

        public static ICommand GetCommand(ButtonBase button)
        {
            return (ICommand)button.GetValue(CommandProperty);
        }

        public static void SetCommand(ButtonBase button, ICommand command)
        {
            button.SetValue(CommandProperty, command);
        }

        public static object GetCommandParameter(ButtonBase button)
        {
            return button.GetValue(CommandParameterProperty);
        }

        public static void SetCommandParameter(ButtonBase button, object parameter)
        {
            button.SetValue(CommandParameterProperty, parameter);
        }

        private static void OnCommandChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            var button = element as ButtonBase;
            if (button == null)
            {
                return;
            }
            button.Click -= OnClick;
            if (e.NewValue != null)
            {
                button.Click += OnClick;
            }
        }

        private static void OnClick(object sender, RoutedEventArgs e)
        {
            var button = (ButtonBase)sender;
            ICommand command = GetCommand(button);
            object parameter = GetCommandParameter(button);
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
