/*
 * Backs a dialog that compares an account's keyword quality distribution from its last upload with
 * the current one, then uploads the current one under a name the user types.
 * DownloadKeywrodQuality first asks the account business layer to refresh quality data for the
 * account's ParentID. On an "ok" reply it calls SetData, which reads the current star percentages
 * and asks the service for the last upload result for the current Monday-to-Sunday week. SetData
 * then points the two WebBrowser controls at chart URLs built by GetUrlPercent. OK validates the
 * name and sends NowQualityPercentForAccount, which SetData fills, to the service. Work runs on
 * delegate BeginInvoke threads and returns to the UI through the application Dispatcher, and the
 * browsers are hidden while the busy flag is set.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.DataModels;
using Account = Melrenia.BRISAVO.Client.DataModels.Account;
using Melrenia.BRISAVO.Client.DataModels.EntityExtend;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.Windows;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;

namespace Melrenia.BRISAVO.Client.WPF.DataAnalysis.ViewModels
{
    public class KeywordRateUploadViewModel : Confirmation, INotifyPropertyChanged, IChildWindowBusy
    {
        /// <summary>
        /// 账户
        /// </summary>
        private Account _SelectedAccount;
        /// <summary>
        /// Must be set before DownloadKeywrodQuality, SetData or OK run, because ParentID and
        /// SEAccountID are read from it; the setter raises no change notification.
        /// </summary>
        public Account SelectedAccount
        {
            get { return _SelectedAccount; }
            set { _SelectedAccount = value; }
        }

        private QualityPercentForAccount _NowQualityPercentForAccount;
        /// <summary>
        /// Stays null until SetData succeeds, and OK refuses to upload while it is null.
        /// </summary>
        public QualityPercentForAccount NowQualityPercentForAccount
        {
            get { return _NowQualityPercentForAccount; }
            set { _NowQualityPercentForAccount = value; }
        }



        /// <summary>
        /// 确定按钮
        /// </summary>
        private DelegateCommand _OkCommand;
        public DelegateCommand OkCommand
        {
            get { return _OkCommand; }
            set { _OkCommand = value; }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private DelegateCommand _CancleCommand;
        public DelegateCommand CancleCommand
        {
            get { return _CancleCommand; }
            set { _CancleCommand = value; }
        }


        /// <summary>
        /// 上次词语质量过程
        /// </summary>
        private System.Windows.Controls.WebBrowser _WebBrowserLast;
        /// <summary>
        /// Shows the chart of the last uploaded distribution; both browser properties must be
        /// assigned by the view before any loading method runs, since every path sets their
        /// Visibility.
        /// </summary>
        public System.Windows.Controls.WebBrowser WebBrowserLast
        {
            get { return _WebBrowserLast; }
            set { _WebBrowserLast = value; }
        }

        /// <summary>
        /// 当前词语质量分布
        /// </summary>
        private System.Windows.Controls.WebBrowser _WebBrowserNow;
        public System.Windows.Controls.WebBrowser WebBrowserNow
        {
            get { return _WebBrowserNow; }
            set { _WebBrowserNow = value; }
        }


        /// <summary>
        /// 是否关闭窗口
        /// </summary>
        private bool? _CloseWindow;
        /// <summary>
        /// Starts as null; setting it to true from OK or Cancle notifies the view that the dialog
        /// should close.
        /// </summary>
        public bool? CloseWindow
        {
            get
            {
                return _CloseWindow;
            }
            set
            {
                _CloseWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// 质量分布命名
        /// </summary>
        public string QualityDistributionName
        {
            get
            {
                return _QualityDistributionName;
            }
            set
            {
                _QualityDistributionName = value;
                this.RaisePropertyChanged("QualityDistributionName");
            }
        }

        /// <summary>
        /// 质量分布命名
        /// </summary>
        private string _QualityDistributionName;

        /// <summary>
        /// 上次上传的时间
        /// </summary>
        private string _LastTime;
        /// <summary>
        /// Only written when the service returns a previous result, so it keeps its old text
        /// otherwise.
        /// </summary>
        public string LastTime
        {
            get
            {
                return _LastTime;
            }
            set
            {
                _LastTime = value;
                this.RaisePropertyChanged("LastTime");
            }
        }
        /// <summary>
        /// 构造
        /// </summary>
        public KeywordRateUploadViewModel()
        {
            _CloseWindow = null;

            // Created without a can-execute check, so both buttons are always enabled; OK does its
            // own validation.
            this.OkCommand = new DelegateCommand(OK);
            this.CancleCommand = new DelegateCommand(Cancle);
        }


        /// <summary>
        /// 提前获取词语质量分布提示
        /// </summary>
        public void DownloadKeywrodQuality()
        {
            AccountBusiness bll = new AccountBusiness();
            // A hosted WebBrowser draws above WPF content, so both browsers are collapsed while
            // the busy indicator shows.
            GoToBusyState("正在查询该账号下关键词质量分布信息...");
            WebBrowserLast.Visibility = System.Windows.Visibility.Collapsed;
            WebBrowserNow.Visibility = System.Windows.Visibility.Collapsed;
            Func<long, string> funcDownLoadKeywordQuality = bll.DownLoadKeywordQuality;

            try
            {
                // Evaluating SelectedAccount.ParentID happens here inside the try, so a null
                // account lands in the catch below rather than on the worker thread.
                funcDownLoadKeywordQuality.BeginInvoke(SelectedAccount.ParentID, (res) =>
                    {
                    // The result check moves to the UI thread because SetData and the error path
                    // change WebBrowser visibility.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                // EndInvoke rethrows any exception raised by
                                // DownLoadKeywordQuality, which the catch below reports.
                                String ret = funcDownLoadKeywordQuality.EndInvoke(res);
                                // Only the exact reply "ok" counts as success; any other text is
                                // shown to the user after the failure message.
                                if (ret == "ok")
                                {
                                    ReleaseBusyState();
                                    SetData();
                                }
                                else
                                {
                                    ReleaseBusyState();
                                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => { WebBrowserLast.Visibility = System.Windows.Visibility.Visible; WebBrowserNow.Visibility = System.Windows.Visibility.Visible; }));
                                    MessageBoxInDispatcher.Show("关键词质量分布提示失败!" + ret);
                                }
                            }
                            catch (Exception ex)
                            {
                                ReleaseBusyState();
                                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => { WebBrowserLast.Visibility = System.Windows.Visibility.Visible; WebBrowserNow.Visibility = System.Windows.Visibility.Visible; }));
                                ExceptionCommon.ExceptionCatch(ex);
                            }
                        }));

                    ReleaseBusyState();
                }, null);
            }
            catch (Exception ex)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => { WebBrowserLast.Visibility = System.Windows.Visibility.Visible; WebBrowserNow.Visibility = System.Windows.Visibility.Visible; }));
                ExceptionCommon.ExceptionCatch(ex);
                ReleaseBusyState();
            }


        }


        /// <summary>
        /// Loads current and previous quality data on a worker thread and renders both as charts;
        /// it is reached from DownloadKeywrodQuality after a successful refresh.
        /// </summary>
        public void SetData()
        {
            try
            {
                WebBrowserLast.Visibility = System.Windows.Visibility.Collapsed;
                WebBrowserNow.Visibility = System.Windows.Visibility.Collapsed;
                GoToBusyState("正在读取词语质量信息...");
                // Runs on a thread-pool thread via BeginInvoke, so only the Navigate calls are
                // marshalled to the UI thread.
                Action action = new Action(() =>
                {

                    try
                    {
                        KeywordBusiness bllSe = new KeywordBusiness();
                        KeywordQualityRate nowRate = bllSe.GetQualityRate(SelectedAccount.ParentID);

                        NowQualityPercentForAccount = new QualityPercentForAccount();
                        // The percentages are narrowed to byte, which holds them only while they
                        // stay within 0 to 255, as 0 to 100 percentages do.
                        NowQualityPercentForAccount.OneStarPercent = (byte)nowRate.OnePercent;
                        NowQualityPercentForAccount.TowStarPercent = (byte)nowRate.TwoPercent;
                        NowQualityPercentForAccount.ThreeStarPercent = (byte)nowRate.ThreePercent;
                        NowQualityPercentForAccount.SEAccountID = (long)SelectedAccount.SEAccountID;
                        // OK treats a count of zero as an account with no keywords and refuses the
                        // upload.
                        NowQualityPercentForAccount.KeywordCount = (int)nowRate.TotalCount;

                        DateTime current = DateTime.Now;
                        DateTime now = new DateTime(current.Year, DateTime.Now.Month, DateTime.Now.Day);//当前时间

                        // DayOfWeek is 0 for Sunday through 6 for Saturday, so the week
                        // starts on Monday. Example: on Wednesday (3), add 1-3 = -2 days to get
                        // Monday. On Sunday (0), go back 6 days, giving the preceding Monday.
                        DateTime firstDay = now.AddDays(-(((int)now.DayOfWeek + 6) % 7));
                        // Sunday of the same week at midnight: if Monday is the 10th, lastday is
                        // the 16th.
                        DateTime lastday = firstDay.AddDays(6);

                        NowQualityPercentForAccount.WeekStartDate = firstDay;
                        NowQualityPercentForAccount.WeekEndDate = lastday;

                        // The service is asked for the last result for this account, using the
                        // same week range stored on the current record.
                        QualityPercentForAccount search = new QualityPercentForAccount();
                        search.SEAccountID = (long)SelectedAccount.SEAccountID;
                        search.WeekEndDate = lastday;
                        search.WeekStartDate = firstDay;

                        search.Week = "";
                        BRISAVOReferences brisavoRefer = new BRISAVOReferences();
                        var percent = brisavoRefer.BRISAVOService.GetQualithPercentForAccount(search);//上次上传结果
                        // When no previous result exists, percent stays null, GetUrlPercent
                        // returns an empty string and the last-upload browser opens KeywordRateURL
                        // with no data appended.
                        if (percent != null)
                        {
                            LastTime = "上次上传的时间:" + percent.Desc;
                        }

                        // Invoke blocks the worker until both navigations start, so the completion
                        // callback below runs after them.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {

                            WebBrowserLast.Navigate(Melrenia.BRISAVO.Client.WPF.Common.CommonRedirectUrl.KeywordRateURL + GetUrlPercent(percent));
                            WebBrowserNow.Navigate(Melrenia.BRISAVO.Client.WPF.Common.CommonRedirectUrl.KeywordRateURL + GetUrlPercent(nowRate));
                        }));
                    }
                    catch (Exception)
                    {
                        // A failure anywhere above leaves the browsers visible with whatever they
                        // showed before; the completion callback still runs because the exception
                        // does not escape the action.
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => { WebBrowserLast.Visibility = System.Windows.Visibility.Visible; WebBrowserNow.Visibility = System.Windows.Visibility.Visible; }));
                        return;
                    }

                });
                // Runs once the action finishes, failed or not, clearing the busy flag and showing
                // the browsers again.
                action.BeginInvoke((res) =>
                {
                    ReleaseBusyState();
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        WebBrowserLast.Visibility = System.Windows.Visibility.Visible;
                        WebBrowserNow.Visibility = System.Windows.Visibility.Visible;
                    }));
                }, null);
            }
            catch { WebBrowserLast.Visibility = System.Windows.Visibility.Visible; WebBrowserNow.Visibility = System.Windows.Visibility.Visible; }

        }


        /// <summary>
        /// Encodes the current rates as key@value pairs for the chart page; for 120 keywords at 25,
        /// 50 and 25 percent the result is "1@120|3@25|4@50|5@25|||||".
        /// </summary>
        private string GetUrlPercent(KeywordQualityRate percent)
        {

            string chartData = "";

            // A null rate yields an empty string, so the URL becomes the bare chart address.
            if (percent != null)
            {
                chartData += "1" + "@" + percent.TotalCount + "|";
                chartData += "3" + "@" + percent.OnePercent + "|";
                chartData += "4" + "@" + percent.TwoPercent + "|";
                chartData += "5" + "@" + percent.ThreePercent + "|";
                chartData += "||||";
                chartData += "";
            }

            return chartData;

        }
        /// <summary>
        /// Same encoding as the overload above, but reads the field names of a previously uploaded
        /// record, so both charts receive data in one format.
        /// </summary>
        private string GetUrlPercent(QualityPercentForAccount percent)
        {

            string chartData = "";

            if (percent != null)
            {
                chartData += "1" + "@" + percent.KeywordCount + "|";
                chartData += "3" + "@" + percent.OneStarPercent + "|";
                chartData += "4" + "@" + percent.TowStarPercent + "|";
                chartData += "5" + "@" + percent.ThreeStarPercent + "|";
                chartData += "||||";
                chartData += "";
            }

            return chartData;

        }

        /// <summary>
        /// Returns the week number within the month of dt, with the first week counted from the
        /// 1st.
        /// </summary>
        int GetWeekOfMonth(DateTime dt, bool weekstart_with_monday)
        {
            if (dt.Day == 1) return 1;

            //根据本月一号确定时间
            DateTime firstday = new DateTime(dt.Year, dt.Month, 1);
            int firstday_of_week = (int)firstday.DayOfWeek; //先得到本月一号是星期几    

            if (!weekstart_with_monday)
            {
                firstday_of_week = firstday_of_week - 1;
                if (firstday_of_week < 0)
                {
                    firstday_of_week = 7;
                }
            }

            int day_of_week2 = 7 - firstday_of_week; //计算到星期六的天数

            if (dt.Day <= day_of_week2)
            {
                return 1; //不足一周时，确定为1周
            }
            else //超过一周的时候
            {
                int rest = dt.Day + 7 - day_of_week2;

                return (rest / 7) + ((rest % 7 > 0) ? 1 : 0); //剩余部分一周计数加一（代入不足一周的概念）
            }
        }
        public void OK()
        {
            // The upload is refused when current data was not loaded or the account has no keywords.
            if (NowQualityPercentForAccount == null || NowQualityPercentForAccount.KeywordCount == 0)
            {
                MessageBoxInDispatcher.Show("该账户下暂时不存在词语,请先下载或上传词语");
                return;
            }


            if (string.IsNullOrWhiteSpace(QualityDistributionName))
            {
                MessageBoxInDispatcher.Show("请输入词语质量分布命名");
                return;
            }
            // Length is checked after trimming, but the untrimmed text is stored below: "  week12
            // " passes with 6 characters and is uploaded with its spaces.
            if (QualityDistributionName.Trim().Length > 20)
            {
                MessageBoxInDispatcher.Show("词语质量百分比命名不能超过20个字符");
                return;
            }

            // The typed name travels to the service in the Week field of the current record.
            NowQualityPercentForAccount.Week = QualityDistributionName;

            // Hidden, unlike Collapsed, keeps the browsers' layout space while the busy indicator
            // covers them.
            WebBrowserLast.Visibility = System.Windows.Visibility.Hidden;
            WebBrowserNow.Visibility = System.Windows.Visibility.Hidden;
            GoToBusyState("正在上传词语质量分布信息...");

            BRISAVOReferences brisavoRefer = new BRISAVOReferences();

            // Wrapping the service call in a delegate lets BeginInvoke run it off the UI thread.
            Action<QualityPercentForAccount> action = brisavoRefer.BRISAVOService.AddQualithPercentForAccount;
            try
            {

                action.BeginInvoke(NowQualityPercentForAccount, (res) =>
                {
                    try
                    {

                        // EndInvoke rethrows a service fault or communication error; both catches
                        // clear the busy flag, report the error and leave the dialog open.
                        action.EndInvoke(res);


                    }
                    catch (System.ServiceModel.FaultException<FaultMessage> ex)
                    {
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                        return;
                    }
                    catch (Exception ex)
                    {
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                        return;
                    }
                    finally
                    {
                        // Runs after success and after either catch, including their early
                        // returns, so the browsers are shown again whatever the outcome.
                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => { WebBrowserLast.Visibility = System.Windows.Visibility.Visible; WebBrowserNow.Visibility = System.Windows.Visibility.Visible; }));
                    }




                    // Runs after a successful try block on the callback thread; the change
                    // notifications for CloseWindow and Confirmed are raised from that thread.
                    ReleaseBusyState();
                    CloseWindow = true;
                    // Confirmed comes from the Prism Confirmation base and tells the requester
                    // that the upload completed.
                    this.Confirmed = true;

                }, null);

            }
            catch (Exception ex)
            {
                // Only failures while starting the asynchronous call reach this catch; the
                // exception message is passed as detail text.
                MessageBoxInDispatcher.Show("请上传词语质量分布!", "提示", MessageBoxButton.OK, MessageBoxImage.Error, Visibility.Visible, ex.Message);
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => { WebBrowserLast.Visibility = System.Windows.Visibility.Visible; WebBrowserNow.Visibility = System.Windows.Visibility.Visible; }));
            }

        }


        /// <summary>
        /// Closes without setting Confirmed, so the requester sees the dialog as not confirmed.
        /// </summary>
        public void Cancle()
        {
            this.CloseWindow = true;
        }




        /// <summary>
        /// 属性改变
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性发生改变时
        /// </summary>
        /// <param name="propertyName">属性名</param>
        public void RaisePropertyChanged(String propertyName)
        {
            // Raising is skipped when nothing has subscribed, such as before the view binds.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        private Boolean _IsChildBusy;
        /// <summary>
        /// Part of IChildWindowBusy; the view binds to it to show or hide its busy indicator.
        /// </summary>
        public Boolean IsChildBusy
        {
            get
            {
                return _IsChildBusy;
            }
            set
            {
                _IsChildBusy = value;
                this.RaisePropertyChanged("IsChildBusy");
            }
        }

        private string _BusyChildText;
        public string BusyChildText
        {
            get { return _BusyChildText; }
            set
            {
                _BusyChildText = value;
                this.RaisePropertyChanged("BusyChildText");
            }
        }

        /// <summary>
        /// The flag is raised before the text changes, so the indicator may briefly show the
        /// previous message.
        /// </summary>
        public void GoToBusyState(string busyMsg)
        {
            this.IsChildBusy = true;
            this.BusyChildText = busyMsg;

        }

        /// <summary>
        /// Clears only the flag; BusyChildText keeps the last message until the next GoToBusyState.
        /// </summary>
        public void ReleaseBusyState()
        {
            this.IsChildBusy = false;
        }
    }
}
