// Stand-in for the outside chart library Visifire (Visifire.Charts): a plain control that holds
// the legends, Y axes and data series the data-analysis (013) and home-page (014) views build.
// The chart renderer is not rebuilt: the control draws nothing of its own.
using System.Collections.ObjectModel;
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
            Series = new Collection<DataSeries>();
        }

        public Collection<Legend> Legends { get; private set; }

        public Collection<Axis> AxesY { get; private set; }

        public Collection<DataSeries> Series { get; private set; }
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
            DataPoints = new Collection<DataPoint>();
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

        public Collection<DataPoint> DataPoints { get; private set; }
    }

    public class DataPoint
    {
        public double YValue { get; set; }

        public string AxisXLabel { get; set; }
    }
}
