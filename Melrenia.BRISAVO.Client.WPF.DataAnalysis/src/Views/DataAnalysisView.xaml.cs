/*
 * Turns query results from the view model into two line charts and offers two report actions. The
 * charts are refreshed from three places: an aggregator event, the Loaded event and the query
 * button. Each one marks the app busy, runs ViewModel.GetResultsData on a pool thread, clears
 * busy, and on success rebuilds the charts back on the UI thread. One report button asks the view
 * model for a report URL and shows it in a web browser in the second grid row. The other fetches
 * per-keyword rows for the selected account and writes them to an Excel file on a pool thread. All
 * paths share the view model's StartDate and EndDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.DataAnalysis.ViewModels;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Win32;
using Visifire.Charts;
using Melrenia.BRISAVO.Client.DataModels;
using System.Windows.Media;
using Melrenia.BRISAVO.Client.WPF.Business;

namespace Melrenia.BRISAVO.Client.WPF.DataAnalysis.Views
{
    /// <summary>
    /// DataAnalysisView.xaml 的交互逻辑
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DataAnalysisView : UserControl
    {
        //查询方式
        private const int SearchByAgent = 30;//按代理商
        /// <summary>
        /// MEF fills the imported ViewModel only after this constructor returns, so the handlers
        /// registered here read ViewModel when they fire, not while they are being registered.
        /// </summary>
        public DataAnalysisView()
        {
            InitializeComponent();
            //接收组件消息
            RefreshDataAnalysisSelectAccountEvent refreshEvent = ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<RefreshDataAnalysisSelectAccountEvent>();
            // Runs when another component publishes the event; the payload is ignored and the same
            // reload as Loaded and Button_Click is repeated.
            refreshEvent.Subscribe(o =>
            {
                try
                {
                    BusyManager.GoToBusyState();
                    Func<Boolean> func = ViewModel.GetResultsData;
                    // BeginInvoke on the delegate runs GetResultsData on a thread-pool thread so
                    // the UI stays responsive; the callback below also runs off the UI thread.
                    func.BeginInvoke(res =>
                    {
                        Boolean isSuccess = default(Boolean);
                        BusyManager.ReleaseBusyState();
                        // EndInvoke returns GetResultsData's Boolean result and rethrows any
                        // exception raised inside it; the busy state has already been released by
                        // then.
                        isSuccess = func.EndInvoke(res);
                        if (isSuccess)
                        {
                            // Chart building creates WPF elements and changes grid, so it is
                            // marshalled back to the UI thread and waits there until the charts
                            // are built.
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                            {
                                //查询数据 生成图表数据
                                GetCreateGraphData();
                            }));
                        }
                    }, null);
                }
                catch { }
            });

            //加载视图页面 
            Loaded += (sender, args) =>
            {
                // Loaded can fire again whenever the control is re-added to the visual tree, and
                // each time the data and charts are reloaded.
                try
                {
                    BusyManager.GoToBusyState();
                    Func<Boolean> func = ViewModel.GetResultsData;
                    func.BeginInvoke(res =>
                    {
                        Boolean isSuccess = default(Boolean);
                        BusyManager.ReleaseBusyState();
                        isSuccess = func.EndInvoke(res);
                        if (isSuccess)
                        {
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                            {
                                //查询数据 生成图表数据
                                GetCreateGraphData();
                            }));
                        }
                    }, null);
                }
                catch { }
            };
        }

        /// <summary>
        /// 获取视图数据
        /// </summary>
        [Import]
        public DataAnalysisViewModel ViewModel
        {
            // Returns null when DataContext holds anything other than a DataAnalysisViewModel, so
            // every handler depends on the import having set it.
            get { return DataContext as DataAnalysisViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same load-then-chart sequence as the constructor's handlers, started here from
                // the query button.
                BusyManager.GoToBusyState();
                Func<Boolean> func = ViewModel.GetResultsData;
                func.BeginInvoke(res =>
                {
                    Boolean isSuccess = default(Boolean);
                    BusyManager.ReleaseBusyState();
                    isSuccess = func.EndInvoke(res);
                    if (isSuccess)
                    {
                        Application.Current.Dispatcher.Invoke((Action)(() =>
                        {
                            //查询数据 生成图表数据
                            GetCreateGraphData();
                        }));
                    }
                }, null);
            }
            catch { }

        }

        /// <summary>
        /// 大客户报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBigClientReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                 //调用大客户方法               
                Boolean isSucceed = ViewModel.BigClientReportMethod();
                // When the view model reports failure, the layout is left as it was.
                if (!isSucceed) return;
                //隐藏第一行内容
                Content.RowDefinitions[0].Height = new GridLength(0);
                // Row 0 is already collapsed at this point, so an empty URL leaves the first row
                // hidden and the browser not navigated.
                if (ViewModel.ReportURL == null || ViewModel.ReportURL == "") return;
                //报表显示在第二行
                Content.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Star);
                // Navigate starts loading the page and returns without waiting for it to finish.
                webBrowserReport.Navigate(ViewModel.ReportURL);
            }
            catch { }
        }

        /// <summary>
        /// 推广报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without a selected account there is no SEAccountID to query, so the export stops
                // before the save dialog opens.
                if (ViewModel.AccountListViewModel.SelectAccount == null)
                {
                    MessageBoxInDispatcher.Show("请选择客户！");
                    return;
                }
                //打开文件保存目录
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.CheckFileExists = false;
                saveDialog.Title = "请选择保存地址";
                saveDialog.Filter = "Excel文件(*.xls)|*.xls";
                // The time part uses hyphens because colons are not allowed in Windows file names.
                saveDialog.FileName = "数据分析" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
                bool? dialogResult = saveDialog.ShowDialog();
                // ShowDialog returns true only when the user confirms a path; on cancel nothing is
                // queried or exported.
                if ((bool)dialogResult)
                {
                    //获取保存路径
                    String path = saveDialog.FileName;
                    //获取查询数据
                    string errorMessage = "";
                    // The query runs synchronously on the UI thread; only the Excel writing is
                    // moved off it. SEAccountID.Value throws when the ID is null, and the outer
                    // catch swallows that.
                    List<SEMReportDataInfo> list = new DataReportBusiness()
                        .GetSEMReportDataInfo(ViewModel.AccountListViewModel.SelectAccount.SEAccountID.Value,
                          ViewModel.StartDate, ViewModel.EndDate, out errorMessage);
                    // The export proceeds only when the query leaves errorMessage empty.
                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        //获取查询信息
                        Action<String, List<SEMReportDataInfo>, DataAnalysisViewModel> action = Analysis;
                        BusyManager.GoToBusyState();
                        // Analysis runs on a pool thread and the callback releases the busy state
                        // after EndInvoke; Analysis reports its own errors, so EndInvoke does not
                        // surface them here.
                        action.BeginInvoke(path, list, ViewModel, res =>
                        {
                            action.EndInvoke(res);
                            BusyManager.ReleaseBusyState();
                        }, null);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Excel报表导出方法
        /// </summary>
        /// <param name="path"></param>
        /// <param name="list"></param>
        private void Analysis(String path, List<SEMReportDataInfo> list, DataAnalysisViewModel viewModel)
        {
            try
            {
                //1.1.创建Excel对象
                // The interop type's constructor: with Excel's interop assembly it creates the COM
                // object of CLSID {00024500-0000-0000-C000-000000000046}; with the stand-in it makes
                // the in-memory workbook host.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                //1.2.添加工作簿
                Microsoft.Office.Interop.Excel.Workbook workBook = excelApp.Workbooks.Add(Type.Missing);
                // Excel collections are 1-based, so index 1 is the new workbook's first sheet.
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets[1];
                //1.3.重命名指定工作簿名
                sheet.Name = "数据分析";
                //合并单元格
                Microsoft.Office.Interop.Excel.Range mergeRange = null;
                // A1:I1 spans the nine columns used by the header row and the data, so the date
                // title sits centred above them.
                mergeRange = sheet.get_Range("A1", "I1");
                mergeRange.Merge(0);
                //绑定组标题
                sheet.Cells[1, 1] = "日期:" + viewModel.StartDate.ToString("yyyy-MM-dd") + "至" + viewModel.EndDate.ToString("yyyy-MM-dd");
                //设置字体样式
                mergeRange.Font.Size = 15;
                mergeRange.Font.Name = "Verdana";
                //设置文本居中样式
                mergeRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                mergeRange.ColumnWidth = 15;
                //设置边框线
                mergeRange.Borders.LineStyle = 1;
                mergeRange.EntireColumn.AutoFit();
                mergeRange.WrapText = true;
                //设置背景色
                mergeRange.Interior.ColorIndex = 39;
                //设置警告框不显示
                excelApp.DisplayAlerts = false;
                //1.4.绑定表头名
                sheet.Cells[2, 1] = "账户名称";
                sheet.Cells[2, 2] = "计划名称";
                sheet.Cells[2, 3] = "组名称";
                sheet.Cells[2, 4] = "关键词名称";
                sheet.Cells[2, 5] = "日期";
                sheet.Cells[2, 6] = "点击数";
                sheet.Cells[2, 7] = "费用";
                sheet.Cells[2, 8] = "显示数";
                sheet.Cells[2, 9] = "平均排名";
                //1.5.批量绑定数据
                Object[,] buildArr = new Object[list.Count, 9];
                for (int i = 0; i < list.Count; i++)
                {
                    SEMReportDataInfo item = list[i];
                    buildArr[i, 0] = item.SEAccountName;
                    buildArr[i, 1] = item.SECampaignName;
                    buildArr[i, 2] = item.SEAGroupName;
                    buildArr[i, 3] = item.SEKeywordName;
                    buildArr[i, 4] = item.ScheduleDate.ToString("yyyy-MM-dd");
                    // Values are converted to strings, so the cells hold text rather than numbers;
                    // a null Click, Cost, Impression or AveRanking makes .Value throw, which ends
                    // in the failure message.
                    buildArr[i, 5] = item.Click.Value.ToString();
                    buildArr[i, 6] = item.Cost.Value.ToString();
                    buildArr[i, 7] = item.Impression.Value.ToString();
                    buildArr[i, 8] = item.AveRanking.Value.ToString();
                }
                //1.6.通过坐标方式插入数据
                Microsoft.Office.Interop.Excel.Range buildRange = sheet.Range[sheet.Cells[3, 1], sheet.Cells[list.Count + 2, 9]];
                buildRange.Value2 = buildArr;
                //1.7.保存当前工作簿
                workBook.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                //1.8.关闭当前工作簿
                workBook.Close(Type.Missing, Type.Missing, Type.Missing);
                //1.9.关闭Excel应用程序
                excelApp.Quit();
                //1.10.弹出创建Excel成功提示窗
                MessageBoxInDispatcher.Show("EXCEL报表导出成功！");
            }
            catch (Exception ex)
            {
                // Any failure, including COM errors raised by Excel, is shown with its message
                // instead of propagating to the pool thread's callback.
                MessageBoxInDispatcher.Show("Excel报表导出失败，原因：" + ex.Message);
            }

        }

        /// <summary>
        /// 生成图表数据
        /// </summary>
        private void GetCreateGraphData()
        {
            // Must run on the UI thread because it creates and adds WPF elements; clearing grid
            // first makes repeated queries replace the old charts instead of stacking them.
            try
            {
                //清空grid下图表数据             
                grid.Children.Clear();
                //生成点击数，平均点击价格，消耗，点击率
                for (int ii = 0; ii < 2; ii++)
                {
                    // Pass ii = 0 builds clicks on the primary axis and cost on the secondary; ii
                    // = 1 builds average click price and click rate.
                    Chart chart = new Chart();
                    Legend legend1 = new Legend();
                    // This first legend is disabled; both series are bound by name to legend2
                    // instead.
                    legend1.Enabled = false;
                    legend1.FontColor = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                    legend1.FontSize = 12;
                    chart.Legends.Add(legend1);
                    //清空折线图内容
                    chart.Series.Clear();
                    //Y轴坐标
                    Axis axis1 = new Axis();
                    axis1.AxisType = AxisTypes.Primary;
                    if (ii == 0)
                        axis1.Title = "点击数";
                    else
                        axis1.Title = "平均点击价格";
                    chart.AxesY.Add(axis1);
                    //次Y轴坐标
                    Axis axis2 = new Axis();
                    axis2.AxisType = AxisTypes.Secondary;
                    if (ii == 0)
                        axis2.Title = "消耗";
                    else
                        axis2.Title = "点击率";
                    chart.AxesY.Add(axis2);
                    //图例
                    Legend legend2 = new Legend();
                    // Series find their legend by this name, so it must equal the Legend string
                    // set on both series below.
                    legend2.Name = "point" + ii;
                    legend2.EntryMargin = 5;
                    legend1.LabelMargin = 5;
                    chart.Legends.Add(legend2);
                    DataSeries dataSeries1 = new DataSeries();
                    dataSeries1.AxisYType = AxisTypes.Primary;
                    dataSeries1.RenderAs = RenderAs.Line;
                    dataSeries1.ShowInLegend = true;
                    if (ii == 0)
                    {
                        dataSeries1.Legend = "point" + ii;
                        dataSeries1.LegendText = "点击数";
                    }
                    else
                    {
                        dataSeries1.Legend = "point" + ii;
                        dataSeries1.LegendText = "平均点击价格";
                    }
                    DataSeries dataSeries2 = new DataSeries();
                    dataSeries2.AxisYType = AxisTypes.Secondary;
                    dataSeries2.RenderAs = RenderAs.Line;
                    if (ii == 0)
                    {
                        dataSeries2.Legend = "point" + ii;
                        dataSeries2.LegendText = "消耗";
                    }
                    else
                    {
                        dataSeries2.Legend = "point" + ii;
                        dataSeries2.LegendText = "点击率";
                    }
                    //添加到chart显示       
                    chart.Series.Add(dataSeries1);
                    chart.Series.Add(dataSeries2);
                    //往DataSeries上添加点
                    DateTime dtTime;
                    SEMReportDataByDay semReportItem;
                    DataPoint dataPoint;
                    DataPoint dataPoint1;
                    // One point is added per day from StartDate to EndDate inclusive, so both
                    // series get the same count; if StartDate is after EndDate, the charts have no
                    // points.
                    for (dtTime = ViewModel.StartDate; dtTime <= ViewModel.EndDate; dtTime = dtTime.AddDays(1))
                    {
                        //获取查询的报表数据
                        semReportItem = ViewModel.ListSEMReportDataByDay.Where(o => o.ScheduleDate == dtTime).FirstOrDefault();
                        //如果查询报表数据为空
                        if (semReportItem == null)
                        {
                            //给赋值0
                            semReportItem = new SEMReportDataByDay();
                            // A day with no entry whose ScheduleDate equals dtTime exactly, time
                            // of day included, is plotted as zeros rather than left as a gap.
                            semReportItem.Click = 0;
                            semReportItem.Cost = 0;
                            semReportItem.AveRanking = 0;
                            semReportItem.Impression = 0;
                        }
                        //构建图标显示数据
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = dtTime.ToString("yyyy-MM-dd");
                        if (ii == 0)
                        {
                            //点击数
                            dataPoint.YValue = (Double)semReportItem.Click.Value;
                        }
                        else
                        {
                            //计算平均点击价格（除数为0保存0）
                            if (semReportItem.Click == 0)
                            {
                                dataPoint.YValue = 0;
                            }
                            else
                            {
                                // Average click price is cost per click rounded to two places; for
                                // example, Cost 25.5 over 10 clicks gives 2.55, and zero clicks
                                // plot 0 instead of dividing.
                                dataPoint.YValue = Math.Round(semReportItem.Cost.Value / (Double)semReportItem.Click.Value, 2);
                            }
                        }
                        dataSeries1.DataPoints.Add(dataPoint);
                        //构建图标显示数据
                        dataPoint1 = new DataPoint();
                        if (ii == 0)
                        {
                            //消耗
                            dataPoint1.YValue = semReportItem.Cost.Value;
                        }
                        else
                        {
                            //计算点击率（除数为0保存0）
                            if (semReportItem.Impression == 0)
                            {
                                dataPoint1.YValue = 0;
                            }
                            else
                            {
                                // Click rate is rounded to four places before scaling to percent;
                                // for example, 3 clicks over 200 impressions gives 0.015, shown as
                                // 1.5, and zero impressions plot 0.
                                dataPoint1.YValue = Math.Round((Double)semReportItem.Click.Value / (Double)semReportItem.Impression.Value, 4) * 100;
                            }
                        }
                        dataPoint1.AxisXLabel = dtTime.ToString("yyyy-MM-dd");
                        dataSeries2.DataPoints.Add(dataPoint1);
                    }
                    //添加到视图中
                    grid.Children.Add(chart);
                    // Row 0 of grid holds the clicks and cost chart and row 1 the price and rate
                    // chart.
                    Grid.SetRow(chart, ii);
                }
            }
            catch (Exception es)
            { }
        }
    }
}
