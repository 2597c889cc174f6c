// Stand-in for Prism 4's DelegateCommand and DelegateCommand<T>: ICommand implementations that
// call the given delegates.
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>
    /// A command without parameter; without a can-execute predicate it can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public DelegateCommand(Action executeMethod)
            : this(executeMethod, null)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }
            execute = executeMethod;
            canExecute = canExecuteMethod;
        }

        // Never raised: CanExecute is asked again only when WPF re-queries on its own.
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public void Execute()
        {
            execute();
        }

        void ICommand.Execute(object parameter)
        {
            Execute();
        }

        bool ICommand.CanExecute(object parameter)
        {
            return canExecute == null || canExecute();
        }
    }

    /// <summary>
    /// A command whose parameter is converted to T.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, null)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }
            execute = executeMethod;
            canExecute = canExecuteMethod;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(T parameter)
        {
            execute(parameter);
        }

        /// <summary>
        /// Tells bound controls to query CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CommandEvents.Raise(CanExecuteChanged, this);
        }

        void ICommand.Execute(object parameter)
        {
            Execute(Convert(parameter));
        }

        bool ICommand.CanExecute(object parameter)
        {
            return canExecute == null || canExecute(Convert(parameter));
        }

        private static T Convert(object parameter)
        {
            if (parameter == null)
            {
                return default(T);
            }
            if (parameter is T)
            {
                return (T)parameter;
            }
            // A XAML CommandParameter arrives as text; convert it when T is a simple type.
            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)System.Convert.ChangeType(parameter, target, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    internal static class CommandEvents
    {
        /// <summary>
        /// Raises CanExecuteChanged on the UI thread, since bound controls handle it there.
        /// </summary>
        public static void Raise(EventHandler handler, object sender)
        {
            if (handler == null)
            {
                return;
            }
            var app = System.Windows.Application.Current;
            if (app != null && !app.Dispatcher.CheckAccess())
            {
                app.Dispatcher.BeginInvoke(new Action(() => handler(sender, EventArgs.Empty)));
            }
            else
            {
                handler(sender, EventArgs.Empty);
            }
        }
    }
}
