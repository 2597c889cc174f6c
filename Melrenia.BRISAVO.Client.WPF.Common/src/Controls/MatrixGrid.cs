using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Melrenia.BRISAVO.Client.WPF.Common.Models;

namespace Melrenia.BRISAVO.Client.WPF.Common.Controls
{
    /// <summary>
    /// Week-by-hour selector of a campaign's schedule: seven columns (days 1-7) of 24 toggle
    /// cells (hours "0:00" to "23:00"). SelectedValues holds the selected runs of each column.
    /// </summary>
    public class MatrixGrid : UniformGrid
    {
        public const int Days = 7;
        public const int Hours = 24;

        public static readonly DependencyProperty SelectedValuesProperty = DependencyProperty.Register(
            "SelectedValues", typeof(VectorValueCollection), typeof(MatrixGrid),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((MatrixGrid)d).ShowValues()));

        private readonly ToggleButton[,] cells = new ToggleButton[Days, Hours];
        private bool updating;

        public MatrixGrid()
        {
            Rows = Hours;
            Columns = Days;
            for (int hour = 0; hour < Hours; hour++)
            {
                for (int day = 0; day < Days; day++)
                {
                    var cell = new ToggleButton { MinWidth = 16, MinHeight = 8 };
                    cell.Checked += (s, e) => CollectValues();
                    cell.Unchecked += (s, e) => CollectValues();
                    cells[day, hour] = cell;
                    Children.Add(cell);
                }
            }
        }

        public VectorValueCollection SelectedValues
        {
            get { return (VectorValueCollection)GetValue(SelectedValuesProperty); }
            set { SetValue(SelectedValuesProperty, value); }
        }

        public void SetAllGridSelectedState(bool selected)
        {
            updating = true;
            foreach (ToggleButton cell in cells)
            {
                cell.IsChecked = selected;
            }
            updating = false;
            CollectValues();
        }

        private static string HourText(int hour)
        {
            return hour + ":00";
        }

        private void ShowValues()
        {
            if (updating)
            {
                return;
            }
            updating = true;
            foreach (ToggleButton cell in cells)
            {
                cell.IsChecked = false;
            }
            if (SelectedValues != null)
            {
                foreach (VectorValue vector in SelectedValues)
                {
                    var start = vector.StartValue as MatrixValue;
                    var end = vector.EndValue as MatrixValue;
                    int day;
                    if (start == null || end == null || !int.TryParse(start.XValue + "", out day) || day < 1 || day > Days)
                    {
                        continue;
                    }
                    int from = ParseHour(start.YValue), to = ParseHour(end.YValue);
                    for (int hour = from; hour >= 0 && hour <= to && hour < Hours; hour++)
                    {
                        cells[day - 1, hour].IsChecked = true;
                    }
                }
            }
            updating = false;
        }

        private static int ParseHour(object value)
        {
            string text = value + "";
            int colon = text.IndexOf(':');
            int hour;
            return int.TryParse(colon >= 0 ? text.Substring(0, colon) : text, out hour) ? hour : -1;
        }

        private void CollectValues()
        {
            if (updating)
            {
                return;
            }
            var values = new VectorValueCollection();
            for (int day = 0; day < Days; day++)
            {
                int start = -1;
                for (int hour = 0; hour <= Hours; hour++)
                {
                    bool selected = hour < Hours && cells[day, hour].IsChecked == true;
                    if (selected && start < 0)
                    {
                        start = hour;
                    }
                    else if (!selected && start >= 0)
                    {
                        values.Add(new VectorValue
                        {
                            StartValue = new MatrixValue { XValue = day + 1, YValue = HourText(start) },
                            EndValue = new MatrixValue { XValue = day + 1, YValue = HourText(hour - 1) }
                        });
                        start = -1;
                    }
                }
            }
            updating = true;
            SelectedValues = values;
            updating = false;
        }
    }
}
