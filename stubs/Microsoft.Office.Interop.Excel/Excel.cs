// Stand-in for the spreadsheet program's interop assembly Microsoft.Office.Interop.Excel: holds
// workbooks, worksheets and cell values in memory, with only the members the data-analysis
// export (DataAnalysisView) calls. The host program is not rebuilt: SaveAs writes the cell
// values as plain comma-separated text, and the formatting members only keep what they are given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange,
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
            DisplayAlerts = true;
        }

        public Workbooks Workbooks { get; private set; }

        public bool DisplayAlerts { get; set; }

        public void Quit()
        {
            Workbooks.Clear();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> items = new List<Workbook>();

        /// <summary>Adds an empty workbook with one worksheet; a template is not supported.</summary>
        public Workbook Add(object Template)
        {
            var workbook = new Workbook(this);
            items.Add(workbook);
            return workbook;
        }

        public int Count
        {
            get { return items.Count; }
        }

        internal void Remove(Workbook workbook)
        {
            items.Remove(workbook);
        }

        internal void Clear()
        {
            items.Clear();
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;

        internal Workbook(Workbooks owner)
        {
            this.owner = owner;
            Worksheets = new Sheets();
            Worksheets.Add(new Worksheet { Name = "Sheet1" });
        }

        public Sheets Worksheets { get; private set; }

        /// <summary>Writes every worksheet's cells to <paramref name="Filename"/> as comma-separated text (UTF-8).</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            var text = new StringBuilder();
            foreach (Worksheet sheet in Worksheets)
            {
                if (text.Length > 0)
                {
                    text.AppendLine();
                }
                sheet.WriteCsv(text);
            }
            File.WriteAllText(Convert.ToString(Filename), text.ToString(), new UTF8Encoding(true));
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            owner.Remove(this);
        }
    }

    public class Sheets : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> items = new List<Worksheet>();

        /// <summary>A worksheet by its 1-based number or by its name.</summary>
        public object this[object Index]
        {
            get
            {
                var name = Index as string;
                if (name != null)
                {
                    return items.First(s => s.Name == name);
                }
                return items[Convert.ToInt32(Index) - 1];
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        internal void Add(Worksheet sheet)
        {
            items.Add(sheet);
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Worksheet
    {
        private readonly Dictionary<Tuple<int, int>, object> values = new Dictionary<Tuple<int, int>, object>();

        public Worksheet()
        {
            Range = new SheetRanges(this);
        }

        public string Name { get; set; }

        /// <summary>All cells of the sheet; <c>Cells[row, column]</c> is one cell (1-based).</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        /// <summary><c>Range[cell1, cell2]</c>: the rectangle between two cells or addresses.</summary>
        public SheetRanges Range { get; private set; }

        /// <summary>
        /// The rectangle between <paramref name="Cell1"/> and <paramref name="Cell2"/>, each an
        /// address such as "A1" or a Range; with Cell2 missing, Cell1 alone.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            int row1, col1, row2, col2;
            Corner(Cell1, out row1, out col1, false);
            if (Cell2 == null || Cell2 is Missing)
            {
                Corner(Cell1, out row2, out col2, true);
            }
            else
            {
                Corner(Cell2, out row2, out col2, true);
            }
            return new Range(this, Math.Min(row1, row2), Math.Min(col1, col2), Math.Max(row1, row2), Math.Max(col1, col2));
        }

        internal object GetValue(int row, int column)
        {
            object value;
            return values.TryGetValue(Tuple.Create(row, column), out value) ? value : null;
        }

        internal void SetValue(int row, int column, object value)
        {
            var key = Tuple.Create(row, column);
            if (value == null)
            {
                values.Remove(key);
            }
            else
            {
                values[key] = value;
            }
        }

        internal int LastRow
        {
            get { return values.Count == 0 ? 0 : values.Keys.Max(k => k.Item1); }
        }

        internal int LastColumn
        {
            get { return values.Count == 0 ? 0 : values.Keys.Max(k => k.Item2); }
        }

        internal void WriteCsv(StringBuilder text)
        {
            int lastRow = LastRow;
            int lastColumn = LastColumn;
            for (int row = 1; row <= lastRow; row++)
            {
                for (int column = 1; column <= lastColumn; column++)
                {
                    if (column > 1)
                    {
                        text.Append(',');
                    }
                    text.Append(CsvField(GetValue(row, column)));
                }
                text.AppendLine();
            }
        }

        private static string CsvField(object value)
        {
            string s = Convert.ToString(value) ?? string.Empty;
            if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            {
                s = "\"" + s.Replace("\"", "\"\"") + "\"";
            }
            return s;
        }

        private static void Corner(object cell, out int row, out int column, bool bottomRight)
        {
            var range = cell as Range;
            if (range != null)
            {
                row = bottomRight ? range.LastRowIndex : range.Row;
                column = bottomRight ? range.LastColumnIndex : range.Column;
                return;
            }

            string address = Convert.ToString(cell).Replace("$", string.Empty).ToUpperInvariant();
            int i = 0;
            column = 0;
            while (i < address.Length && address[i] >= 'A' && address[i] <= 'Z')
            {
                column = column * 26 + (address[i] - 'A' + 1);
                i++;
            }
            if (column == 0 || i == address.Length || !int.TryParse(address.Substring(i), out row) || row < 1)
            {
                throw new ArgumentException("Not a cell address: " + cell);
            }
        }
    }

    /// <summary>The indexed <c>Range</c> property of a worksheet.</summary>
    public class SheetRanges
    {
        private readonly Worksheet sheet;

        internal SheetRanges(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2]
        {
            get { return sheet.get_Range(Cell1, Cell2); }
        }
    }

    public class Range
    {
        internal Range(Worksheet worksheet, int row, int column, int lastRow, int lastColumn)
        {
            Worksheet = worksheet;
            Row = row;
            Column = column;
            LastRowIndex = lastRow;
            LastColumnIndex = lastColumn;
            Font = new Font();
            Borders = new Borders();
            Interior = new Interior();
        }

        public Worksheet Worksheet { get; private set; }

        public int Row { get; private set; }

        public int Column { get; private set; }

        internal int LastRowIndex { get; private set; }

        internal int LastColumnIndex { get; private set; }

        /// <summary>
        /// The cell at <paramref name="RowIndex"/>, <paramref name="ColumnIndex"/> (1-based, from
        /// this range's top left); setting it sets that cell's value.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row + Convert.ToInt32(RowIndex) - 1;
                int column = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Worksheet, row, column, row, column);
            }
            set
            {
                var cell = (Range)this[RowIndex, ColumnIndex];
                cell.Value2 = value is Range ? ((Range)value).Value2 : value;
            }
        }

        /// <summary>
        /// The values: one cell's value, or an object[,] for several cells. Setting an array fills
        /// the range from its top left; setting a single value fills every cell.
        /// </summary>
        public object Value2
        {
            get
            {
                if (Row == LastRowIndex && Column == LastColumnIndex)
                {
                    return Worksheet.GetValue(Row, Column);
                }
                int lastRow = Math.Min(LastRowIndex, Math.Max(Row, Worksheet.LastRow));
                int lastColumn = Math.Min(LastColumnIndex, Math.Max(Column, Worksheet.LastColumn));
                var result = new object[lastRow - Row + 1, lastColumn - Column + 1];
                for (int r = 0; r < result.GetLength(0); r++)
                {
                    for (int c = 0; c < result.GetLength(1); c++)
                    {
                        result[r, c] = Worksheet.GetValue(Row + r, Column + c);
                    }
                }
                return result;
            }
            set
            {
                var array = value as object[,];
                if (array != null)
                {
                    int rows = Math.Min(array.GetLength(0), LastRowIndex - Row + 1);
                    int columns = Math.Min(array.GetLength(1), LastColumnIndex - Column + 1);
                    for (int r = 0; r < rows; r++)
                    {
                        for (int c = 0; c < columns; c++)
                        {
                            Worksheet.SetValue(Row + r, Column + c, array[r, c]);
                        }
                    }
                    return;
                }
                for (int r = Row; r <= LastRowIndex; r++)
                {
                    for (int c = Column; c <= LastColumnIndex; c++)
                    {
                        Worksheet.SetValue(r, c, value);
                    }
                }
            }
        }

        /// <summary>The whole columns that this range spans.</summary>
        public Range EntireColumn
        {
            get { return new Range(Worksheet, 1, Column, int.MaxValue, LastColumnIndex); }
        }

        public bool IsMerged { get; private set; }

        public Font Font { get; private set; }

        public Borders Borders { get; private set; }

        public Interior Interior { get; private set; }

        public object HorizontalAlignment { get; set; }

        public object ColumnWidth { get; set; }

        public object WrapText { get; set; }

        /// <summary>Marks the range merged; its value stays in the top-left cell.</summary>
        public void Merge(object Across)
        {
            IsMerged = true;
        }

        /// <summary>Column widths are not kept: nothing to fit.</summary>
        public object AutoFit()
        {
            return true;
        }
    }

    public class Font
    {
        public object Size { get; set; }

        public object Name { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
    }
}
