// Stand-in for the outside chart library Visifire (Visifire.Charts): a plain control that holds
// the legends, Y axes and data series the data-analysis and home-page views build,
// and draws each series as a line over its own Y axis, with the points' X labels and the axes'
// titles. Visifire's renderer (animation, lighting, tool tips, legends' layout) is not rebuilt.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Visifire.Charts
{
    public enum RenderAs
    {
        Line,
    }

    public enum AxisTypes
    {
        Primary,
        Secondary,
    }

    public class Chart : Control
    {
        public Chart()
        {
            Legends = new Collection<Legend>();
            AxesY = new Collection<Axis>();
            Series = new ObservableCollection<DataSeries>();
            Series.CollectionChanged += OnSeriesChanged;
        }

        public Collection<Legend> Legends { get; private set; }

        public Collection<Axis> AxesY { get; private set; }

        public ObservableCollection<DataSeries> Series { get; private set; }

        private static readonly Brush[] Palette = { Brushes.SteelBlue, Brushes.OrangeRed, Brushes.ForestGreen, Brushes.Purple, Brushes.Goldenrod };

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (DataSeries series in e.NewItems)
                {
                    series.DataPoints.CollectionChanged += (s, a) => InvalidateVisual();
                }
            }
            InvalidateVisual();
        }

        private FormattedText Text(string text, Brush brush)
        {
            return new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), 11, brush);
        }

        private string AxisTitle(AxisTypes type)
        {
            Axis axis = AxesY.FirstOrDefault(a => a.AxisType == type);
            return axis == null ? null : axis.Title;
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            const double left = 50, right = 50, top = 24, bottom = 30;
            double width = ActualWidth - left - right, height = ActualHeight - top - bottom;
            dc.DrawRectangle(Brushes.Transparent, null, new Rect(0, 0, ActualWidth, ActualHeight));
            if (width <= 0 || height <= 0)
            {
                return;
            }
            Pen axisPen = new Pen(Brushes.Gray, 1);
            dc.DrawLine(axisPen, new Point(left, top), new Point(left, top + height));
            dc.DrawLine(axisPen, new Point(left, top + height), new Point(left + width, top + height));
            FormattedText primary = Text(AxisTitle(AxisTypes.Primary), Brushes.Black);
            dc.DrawText(primary, new Point(2, 2));
            FormattedText secondary = Text(AxisTitle(AxisTypes.Secondary), Brushes.Black);
            dc.DrawText(secondary, new Point(ActualWidth - secondary.Width - 2, 2));
            int count = Series.Count == 0 ? 0 : Series.Max(s => s.DataPoints.Count);
            if (count == 0)
            {
                return;
            }
            double step = count > 1 ? width / (count - 1) : 0;
            DataSeries labelled = Series.First(s => s.DataPoints.Count == count);
            int labelEvery = Math.Max(1, (int)Math.Ceiling(count * 70 / width));
            for (int i = 0; i < count; i += labelEvery)
            {
                dc.DrawText(Text(labelled.DataPoints[i].AxisXLabel, Brushes.Black), new Point(left + i * step - 20, top + height + 4));
            }
            double legendX = primary.Width + 14;
            for (int index = 0; index < Series.Count; index++)
            {
                DataSeries series = Series[index];
                Brush brush = series.Color ?? Palette[index % Palette.Length];
                double max = Series.Where(s => s.AxisYType == series.AxisYType).SelectMany(s => s.DataPoints).Select(p => p.YValue).DefaultIfEmpty(0).Max();
                max = max <= 0 ? 1 : max;
                FormattedText maxText = Text(max.ToString("0.##", CultureInfo.CurrentCulture), Brushes.Gray);
                dc.DrawText(maxText, series.AxisYType == AxisTypes.Primary ? new Point(left - maxText.Width - 4, top) : new Point(left + width + 4, top));
                Pen pen = new Pen(brush, 2);
                Point? previous = null;
                for (int i = 0; i < series.DataPoints.Count; i++)
                {
                    DataPoint point = series.DataPoints[i];
                    Point here = new Point(left + i * step, top + height - point.YValue / max * height);
                    if (previous.HasValue)
                    {
                        dc.DrawLine(pen, previous.Value, here);
                    }
                    dc.DrawEllipse(brush, null, here, 2.5, 2.5);
                    if (series.LabelEnabled)
                    {
                        dc.DrawText(Text(point.YValue.ToString("0.##", CultureInfo.CurrentCulture), brush), new Point(here.X + 3, here.Y - 14));
                    }
                    previous = here;
                }
                if (!string.IsNullOrEmpty(series.LegendText))
                {
                    FormattedText legend = Text(series.LegendText, brush);
                    dc.DrawText(legend, new Point(legendX, 2));
                    legendX += legend.Width + 12;
                }
            }
        }
    }

    public class Legend
    {
        public Legend()
        {
            Enabled = true;
        }

        /// <summary>Series name a legend by this text in <see cref="DataSeries.Legend"/>.</summary>
        public string Name { get; set; }

        public bool Enabled { get; set; }

        public Brush FontColor { get; set; }

        public double FontSize { get; set; }

        public double EntryMargin { get; set; }

        public double LabelMargin { get; set; }
    }

    public class Axis
    {
        public AxisTypes AxisType { get; set; }

        public string Title { get; set; }
    }

    public class DataSeries
    {
        public DataSeries()
        {
            DataPoints = new ObservableCollection<DataPoint>();
        }

        public RenderAs RenderAs { get; set; }

        public AxisTypes AxisYType { get; set; }

        /// <summary>Name of the legend that lists this series.</summary>
        public string Legend { get; set; }

        public string LegendText { get; set; }

        public bool ShowInLegend { get; set; }

        public bool LabelEnabled { get; set; }

        public bool LightingEnabled { get; set; }

        public Brush Color { get; set; }

        public ObservableCollection<DataPoint> DataPoints { get; private set; }
    }

    public class DataPoint
    {
        public double YValue { get; set; }

        public string AxisXLabel { get; set; }
    }
}
