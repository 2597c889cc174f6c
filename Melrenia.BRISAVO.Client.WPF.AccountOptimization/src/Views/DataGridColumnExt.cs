using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Views
{
    /// <summary>
    /// A text column that names the property it edits, for DataGridExt's edit command.
    /// </summary>
    public class DataGridTextColumnExt : DataGridTextColumn, IColumnExt
    {
        public string ColumnName { get; set; }
    }

    /// <summary>
    /// A check-box column that names the property it edits, for DataGridExt's edit command.
    /// </summary>
    public class DataGridCheckBoxColumnExt : DataGridCheckBoxColumn, IColumnExt
    {
        public string ColumnName { get; set; }
    }
}
