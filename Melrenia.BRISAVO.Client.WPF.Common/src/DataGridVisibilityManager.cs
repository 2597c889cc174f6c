/*
 * Declares an interface that exposes a DataGrid column, and a flags enum whose values are ORed
 * together to pick which DataGrid parts a notification reaches.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    interface IProvideDataGridColumn
    {
        DataGridColumn Column { get; }
    }




    [Flags]
    enum DataGridNotificationTarget
    {
        None = 0,
        Cells = 1,
        CellsPresenter = 2,
        Columns = 4,
        ColumnCollection = 8,
        ColumnHeaders = 16,
        ColumnHeadersPresenter = 32,
        DataGrid = 64,
        DetailsPresenter = 128,
        RefreshCellContent = 256,
        RowHeaders = 512,
        Rows = 1024,
        /// <summary>
        /// 4095 sets the low twelve bits, so it includes every named flag above.
        /// </summary>
        All = 4095
    };
}
