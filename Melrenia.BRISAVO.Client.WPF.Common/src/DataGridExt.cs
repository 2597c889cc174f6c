using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// A column that names the property it edits.
    /// </summary>
    public interface IColumnExt
    {
        string ColumnName { get; }
    }

    /// <summary>
    /// The cell edit a DataGridExt hands to CellEditEndingCommand: the column and the row's item.
    /// </summary>
    public class DataGridExtCellEditEndingParameter
    {
        public DataGridColumn EditColumn { get; set; }

        public object EditData { get; set; }
    }

    /// <summary>
    /// DataGrid that reports each committed cell edit to CellEditEndingCommand, so a view model
    /// can save it.
    /// </summary>
    public class DataGridExt : DataGrid
    {
        public static readonly DependencyProperty CellEditEndingCommandProperty =
            DependencyProperty.Register("CellEditEndingCommand", typeof(ICommand), typeof(DataGridExt));

        public ICommand CellEditEndingCommand
        {
            get { return (ICommand)GetValue(CellEditEndingCommandProperty); }
            set { SetValue(CellEditEndingCommandProperty, value); }
        }

        protected override void OnCellEditEnding(DataGridCellEditEndingEventArgs e)
        {
            base.OnCellEditEnding(e);
            ICommand command = CellEditEndingCommand;
            if (!e.Cancel && e.EditAction == DataGridEditAction.Commit && command != null)
            {
                var parameter = new DataGridExtCellEditEndingParameter { EditColumn = e.Column, EditData = e.Row.Item };
                // The edited value reaches the item when the edit has ended.
                Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    if (command.CanExecute(parameter))
                    {
                        command.Execute(parameter);
                    }
                }));
            }
        }
    }
}
