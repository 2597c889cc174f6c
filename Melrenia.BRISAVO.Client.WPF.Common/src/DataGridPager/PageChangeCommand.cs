using System;
using System.Windows.Input;

namespace Melrenia.BRISAVO.Client.WPF.Common.DataGridPager
{
    /// <summary>
    /// A list that a pager pages: the pager runs PageChangedCommand with the 1-based page number.
    /// </summary>
    public interface IDataPager
    {
        ICommand PageChangedCommand { get; }
    }

    /// <summary>
    /// The command a pager runs when the page changes; the parameter is the page number.
    /// </summary>
    public class PageChangeCommand : ICommand
    {
        private readonly Action<object> pageChanged;

        public PageChangeCommand(Action<object> pageChanged)
        {
            this.pageChanged = pageChanged;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            pageChanged(parameter);
        }
    }
}
