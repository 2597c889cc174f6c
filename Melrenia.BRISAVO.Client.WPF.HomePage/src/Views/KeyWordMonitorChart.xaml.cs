/*
 * Draws keyword rank lines from a KeyWordMonitorSource DataContext. The constructor builds a
 * Visifire chart and subscribes to KeyWordMonitorEvent. When a string is published, CreateChart
 * rebuilds the chart, but only if that string matches the source's Loading tag, so several charts
 * can share one event.
 */
using System.Windows.Controls;
using Visifire.Charts;
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;
using System.Windows.Media;
namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    public partial class KeyWordMonitorChart : UserControl
    {
        /// <summary>
        /// 用于关键词表现的图表
        /// </summary>
        Chart chart;

        public KeyWordMonitorChart()
        {
            InitializeComponent();

            chart = new Chart();
            Legend keywordLegend = new Legend();
            // The legend is created but stays hidden, so the series LegendText values are not
            // shown.
            keywordLegend.Enabled = false;
            keywordLegend.FontColor = new SolidColorBrush(Color.FromRgb(0, 0, 0));
            keywordLegend.FontSize = 12;
            chart.Legends.Add(keywordLegend);
            ChartGrid.Children.Add(chart);

            // By default Prism runs this handler on the publisher's thread, which is why
            // CreateChart marshals its work onto the UI thread.
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<KeyWordMonitorEvent>()
                .Subscribe(CreateChart);

        }
        public void CreateChart(string load)
        {
            // Invoke blocks the publisher until the chart has been rebuilt on the UI thread.
            System.Windows.Application.Current.Dispatcher.Invoke(
                new System.Action(
                   delegate
                   {
                       // The DataContext must be a KeyWordMonitorSource, because a null result
                       // fails on the next line.
                       KeyWordMonitorSource source = this.DataContext as KeyWordMonitorSource;
                       if (source.Loading == load)
                       {
                           // Clearing first means each rebuild replaces the old lines instead of
                           // adding to them.
                           this.chart.Series.Clear();

                           // The chart gets one line series per keyword, coloured by that
                           // keyword's ChartLineColor, and one point per entity.
                           foreach (var item in source.KeyWordMonitorEntityOC)
                           {
                               DataSeries keywordSeries = new DataSeries();
                               keywordSeries.RenderAs = RenderAs.Line;
                               keywordSeries.LegendText = item.KeywordName;
                               keywordSeries.LabelEnabled = true;
                               keywordSeries.LightingEnabled = true;
                               keywordSeries.Color = new SolidColorBrush(item.ChartLineColor);
                               this.chart.Series.Add(keywordSeries);

                               foreach (var point in item.KeyWordMonitorEntityList)
                               {
                                   DataPoint keywordPoint = new DataPoint();
                                   keywordPoint.YValue = point.OriginalRank;
                                   // The escaped slash is written literally whatever the culture's
                                   // date separator is, and minutes are dropped. For example, 5
                                   // March 14:37 becomes "3/5 14:00".
                                   keywordPoint.AxisXLabel = point.Time.ToString("M\\/d H:00");
                                   keywordSeries.DataPoints.Add(keywordPoint);
                               }
                           }
                       }
                   })
                );
        }
    }
}
