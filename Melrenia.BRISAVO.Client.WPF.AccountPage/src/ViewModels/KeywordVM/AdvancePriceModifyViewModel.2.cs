/*
 * Backs a dialog that raises or lowers the bids of the selected keywords in one batch, by a
 * percentage or a fixed amount, with an optional cap or floor. The radio-button and check-box
 * properties decide which unit combo box is enabled and which help line is shown, and the cap and
 * floor setters rebuild that help text. SendModifyPriceCommand opens the dialog only when keywords
 * are selected. ConfirmCommand runs updateKeywordPrice, which copies the keywords, fills zero bids
 * from their ad groups, computes the new bids and sends them through a background batch update. On
 * success the new prices are written back onto the original keyword objects, and CloseWindow is
 * then set so the view can close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Utility;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.Collections.ObjectModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// MEF creates a new instance for each import because of the NonShared policy, so each dialog
    /// gets its own settings and selection.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AdvancePriceModifyViewModel : DataErrorInfoBase
    {
        #region 成员变量

        /// <summary>
        /// Created on first use by the KeywordBll getter.
        /// </summary>
        private KeywordBusiness _keywordBll;
        /// <summary>
        /// Created on first use by the AdGroupBll getter and used for the default-price lookups.
        /// </summary>
        private AdGroupBusiness _adGroupBll;
        /// <summary>
        /// updateKeywordPrice takes the raise branch when this is true and the reduce branch
        /// whenever it is false, whatever _reducePriceRadioButtonChecked holds.
        /// </summary>
        private bool _raisePriceRadioButtonChecked;
        private bool _raisePriceCheckBoxChecked;
        private bool _raisePriceComboboxEnable;
        private bool _reducePriceRadioButtonChecked;
        private bool _reducePriceCheckBoxChecked;
        private bool _reducePriceComboboxEnable;
        private Visibility _raisePriceHelpVisibility;
        private Visibility _reducePriceHelpVisibility;
        private List<string> _priceComboBoxItem1;
        private List<string> _priceComboBoxItem2;
        private string _priceSelectedItem1;
        private string _priceSelectedItem2;
        /// <summary>
        /// Amount added to each bid, read as a percentage or as yuan depending on
        /// PriceSelectedItem1.
        /// </summary>
        private double _raisePriceValue1;
        /// <summary>
        /// Cap for raised bids, used only when the raise check box is on; the starting value
        /// matches the help text set in the constructor.
        /// </summary>
        private double _raisePriceValue2 = 999.99;
        /// <summary>
        /// Amount subtracted from each bid, read as a percentage or as yuan depending on
        /// PriceSelectedItem2.
        /// </summary>
        private double _reducePriceValue1;
        /// <summary>
        /// Floor for lowered bids, used only when the reduce check box is on.
        /// </summary>
        private double _reducePriceValue2 = 0.01;

        private InteractionRequest<Confirmation> _sendModifyPriceRequest;
        private DelegateCommand _sendModifyPriceCommand;
        /// <summary>
        /// Stays null until a close is requested; both the update path and cancel set it to true.
        /// </summary>
        private bool? _closeWindow = null;

        private bool _result; //调整价格是否成功
        private string _raisePriceHelpText; //提升调整价格的提示
        private string _reducePriceHelpText; //降低调整价格的提示

        #endregion

        #region 构造函数

        /// <summary>
        /// The order here matters: the item lists must exist before PriceSelectedItem1/2 take their
        /// first entry, and the help texts are assigned directly because the cap and floor fields
        /// start at 999.99 and 0.01 without ever passing through their setters.
        /// </summary>
        public AdvancePriceModifyViewModel()
        {
            //默认选择涨价
            RaisePriceRadioButtonChecked = true;
            //调价方式一下拉框的选项
            initPriceComboBoxItem1();
            //调价方式二下拉框的选项
            initPriceComboBoxItem2();
            //调价方式一提示框不显示
            RaisePriceHelpVisibility = Visibility.Collapsed;
            //调价方式二提示框不显示
            ReducePriceHelpVisibility = Visibility.Collapsed;

            //涨价的提示
            RaisePriceHelpText = "高于999.99的关键词出价，将被调整为999.99元";
            //降价的提示
            ReducePriceHelpText = "低于0.01的关键词出价，将被调整为0.01元";

            //默认选择%和元
            PriceSelectedItem1 = PriceComboBoxItem1.ToArray()[0];
            PriceSelectedItem2 = PriceComboBoxItem2.ToArray()[0];

            WindowsCancelCommand = new DelegateCommand(WindowsCancel);
            SendModifyPriceRequest = new InteractionRequest<Confirmation>();
            SendModifyPriceCommand = new DelegateCommand(SendModifyPrice);
            // The lambda reads SelectedKeywordEditList when the command runs, not when it is
            // built, so the selection can be assigned after construction.
            ConfirmCommand = new DelegateCommand(() => updateKeywordPrice(SelectedKeywordEditList));
        }

        /// <summary>
        /// The keywords the edit applies to: the keyword list's selection.
        /// </summary>
        public ObservableCollection<KeywordEdit> SelectedKeywordEditList { get; set; }

        /// <summary>
        /// The dialog's OK: applies the edit to SelectedKeywordEditList.
        /// </summary>
        public DelegateCommand ConfirmCommand { get; private set; }

        /// <summary>
        /// Opens the dialog for the selected keywords.
        /// </summary>
        private void SendModifyPrice()
        {
            // An empty or missing selection only shows a message; the dialog is not raised.
            if (SelectedKeywordEditList == null || SelectedKeywordEditList.Count == 0)
            {
                MessageBoxInDispatcher.Show("请选择关键词");
                return;
            }
            // The view model itself is the Confirmation passed to the popup, so the dialog binds
            // to this same instance and its settings.
            SendModifyPriceRequest.Raise(this);
        }

        #endregion

        #region 属性

        /// <summary>
        /// Lazily creates one KeywordBusiness per view model, which updateKeywordPrice uses for the
        /// batch update.
        /// </summary>
        public KeywordBusiness KeywordBll
        {
            get
            {
                if (_keywordBll == null)
                {
                    _keywordBll = new KeywordBusiness();
                }
                return _keywordBll;
            }
        }

        public AdGroupBusiness AdGroupBll
        {
            get
            {
                if (_adGroupBll == null)
                {
                    _adGroupBll = new AdGroupBusiness();
                }
                return _adGroupBll;
            }
        }

        public bool RaisePriceRadioButtonChecked
        {
            get { return _raisePriceRadioButtonChecked; }
            set
            {
                _raisePriceRadioButtonChecked = value;
                // Both this setter and the check-box setter recompute the enable flag, so the
                // combo box is enabled only when both are true, whatever order the view sets them
                // in. For example, radio true and check box false gives false.
                RaisePriceComboboxEnable = RaisePriceRadioButtonChecked && RaisePriceCheckBoxChecked;
                RaisePropertyChanged("RaisePriceRadioButtonChecked");
            }
        }

        public bool RaisePriceCheckBoxChecked
        {
            get { return _raisePriceCheckBoxChecked; }
            set
            {
                _raisePriceCheckBoxChecked = value;
                RaisePriceComboboxEnable = RaisePriceRadioButtonChecked && RaisePriceCheckBoxChecked;
                RaisePropertyChanged("RaisePriceCheckBoxChecked");
                // The help line follows only the check box, even while the reduce radio button is
                // selected.
                if (value)
                {
                    //选中就显示提示框
                    RaisePriceHelpVisibility = Visibility.Visible;
                }
                else
                {
                    //取消选中不现实提示框
                    RaisePriceHelpVisibility = Visibility.Collapsed;
                }
            }
        }

        public bool RaisePriceComboboxEnable
        {
            get { return _raisePriceComboboxEnable; }
            set
            {
                _raisePriceComboboxEnable = value;
                RaisePropertyChanged("RaisePriceComboboxEnable");
            }
        }

        public bool ReducePriceRadioButtonChecked
        {
            get { return _reducePriceRadioButtonChecked; }
            set
            {
                _reducePriceRadioButtonChecked = value;
                // Same rule as the raise side: the combo box is enabled only when both the radio
                // button and the check box are on.
                ReducePriceComboboxEnable = ReducePriceRadioButtonChecked && ReducePriceCheckBoxChecked;
                RaisePropertyChanged("ReducePriceRadioButtonChecked");
            }
        }

        public bool ReducePriceCheckBoxChecked
        {
            get { return _reducePriceCheckBoxChecked; }
            set
            {
                _reducePriceCheckBoxChecked = value;
                ReducePriceComboboxEnable = ReducePriceRadioButtonChecked && ReducePriceCheckBoxChecked;
                RaisePropertyChanged("ReducePriceCheckBoxChecked");
                if (value)
                {
                    //选中就显示提示框
                    ReducePriceHelpVisibility = Visibility.Visible;
                }
                else
                {
                    //取消选中不现实提示框
                    ReducePriceHelpVisibility = Visibility.Collapsed;
                }
            }
        }

        public bool ReducePriceComboboxEnable
        {
            get { return _reducePriceComboboxEnable; }
            set
            {
                _reducePriceComboboxEnable = value;
                RaisePropertyChanged("ReducePriceComboboxEnable");
            }
        }

        public Visibility RaisePriceHelpVisibility
        {
            get { return _raisePriceHelpVisibility; }
            set
            {
                _raisePriceHelpVisibility = value;
                RaisePropertyChanged("RaisePriceHelpVisibility");
            }
        }

        public Visibility ReducePriceHelpVisibility
        {
            get { return _reducePriceHelpVisibility; }
            set
            {
                _reducePriceHelpVisibility = value;
                RaisePropertyChanged("ReducePriceHelpVisibility");
            }
        }

        /// <summary>
        /// Unit options for the raise amount; updateKeywordPrice treats "%" as a percentage and any
        /// other entry as a fixed yuan amount.
        /// </summary>
        public List<string> PriceComboBoxItem1
        {
            get { return _priceComboBoxItem1; }
            set
            {
                _priceComboBoxItem1 = value;
                RaisePropertyChanged("PriceComboBoxItem1");
            }
        }

        public List<string> PriceComboBoxItem2
        {
            get { return _priceComboBoxItem2; }
            set
            {
                _priceComboBoxItem2 = value;
                RaisePropertyChanged("PriceComboBoxItem2");
            }
        }

        /// <summary>
        /// Compared to "%" after Trim in updateKeywordPrice, so it must not be null when the update
        /// runs.
        /// </summary>
        public string PriceSelectedItem1
        {
            get { return _priceSelectedItem1; }
            set
            {
                _priceSelectedItem1 = value;
                RaisePropertyChanged("PriceSelectedItem1");
            }
        }

        public string PriceSelectedItem2
        {
            get { return _priceSelectedItem2; }
            set
            {
                _priceSelectedItem2 = value;
                RaisePropertyChanged("PriceSelectedItem2");
            }
        }

        public double RaisePriceValue1
        {
            get
            {
                return _raisePriceValue1;
            }
            set
            {
                _raisePriceValue1 = value;
                RaisePropertyChanged("RaisePriceValue1");
            }
        }

        public double RaisePriceValue2
        {
            get
            {
                return _raisePriceValue2;
            }
            set
            {
                _raisePriceValue2 = value;
                // The help text is rebuilt from the new value, so typing a cap of 50 shows 50 in
                // both places of the sentence.
                RaisePriceHelpText = "高于" + value + "的关键词出价，将被调整为" + value + "元";
                RaisePropertyChanged("RaisePriceValue2");
            }
        }

        public double ReducePriceValue1
        {
            get
            {
                return _reducePriceValue1;
            }
            set
            {
                _reducePriceValue1 = value;
                RaisePropertyChanged("ReducePriceValue1");
            }
        }

        public double ReducePriceValue2
        {
            get
            {
                return _reducePriceValue2;
            }
            set
            {
                _reducePriceValue2 = value;
                // Also runs when updateKeywordPrice resets the floor to 999.99, so the help text
                // is refreshed along with the value.
                ReducePriceHelpText = "低于" + value + "的关键词出价，将被调整为" + value + "元";
                RaisePropertyChanged("ReducePriceValue2");
            }
        }

        //源：弹出指定类型的窗口
        public InteractionRequest<Confirmation> SendModifyPriceRequest
        {
            get { return _sendModifyPriceRequest; }
            set
            {
                _sendModifyPriceRequest = value;
                RaisePropertyChanged("SendModifyPriceRequest");
            }
        }

        //源：请求弹窗的Command
        public DelegateCommand SendModifyPriceCommand
        {
            get { return _sendModifyPriceCommand; }
            set
            {
                _sendModifyPriceCommand = value;
                RaisePropertyChanged("SendModifyPriceCommand");
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Puts "%" first so the constructor's pick of item 0 makes percentage the default unit.
        /// </summary>
        private void initPriceComboBoxItem1()
        {
            PriceComboBoxItem1 = new List<string>();
            //调价方式一选择提高
            PriceComboBoxItem1.Add("%");
            PriceComboBoxItem1.Add("元");
        }

        /// <summary>
        /// Same order as the raise list, so the reduce side also defaults to percentage.
        /// </summary>
        private void initPriceComboBoxItem2()
        {
            PriceComboBoxItem2 = new List<string>();
            //降低
            PriceComboBoxItem2.Add("%");
            PriceComboBoxItem2.Add("元");
        }

        //更新调价后的结果
        public bool Result
        {
            get { return _result; }
            set
            {
                _result = value;
                RaisePropertyChanged("Result");
            }
        }


        public string RaisePriceHelpText
        {
            get { return _raisePriceHelpText; }
            set
            {
                _raisePriceHelpText = value;
                RaisePropertyChanged("RaisePriceHelpText");
            }
        }

        public string ReducePriceHelpText
        {
            get { return _reducePriceHelpText; }
            set
            {
                _reducePriceHelpText = value;
                RaisePropertyChanged("ReducePriceHelpText");
            }
        }

        /// <summary>
        /// Prices are computed on copies and sent in one asynchronous batch; the bound keyword
        /// entities change only if the server reports success.
        /// </summary>
        public void updateKeywordPrice(ObservableCollection<KeywordEdit> SelectedKeywordEditList)
        {
            // These are the original entities behind the grid rows; they receive the new prices in
            // the callback.
            List<Keyword> SelectedKeywordList = SelectedKeywordEditList.Select(o => o.Entity).ToList();
            //判断是否所有的对象都没有做出价修改
            if (RaisePriceValue1 == 0 && RaisePriceValue2 == 0 && ReducePriceValue1 == 0 && ReducePriceValue2 == 0)
            {
                MessageBoxInDispatcher.Show("关键词价格未做修改！");
                return;
            }
            // Copying only the listed fields keeps the computed prices away from the bound
            // objects, so a failed update leaves the grid showing the old bids.
            List<Keyword> keywordList = new List<Keyword>();
            foreach (Keyword keyword in SelectedKeywordList)
            {
                keywordList.Add(new Keyword()
                {
                    KeywordID = keyword.KeywordID,
                    KeywordName = keyword.KeywordName,
                    IsEnabled = keyword.IsEnabled,
                    Price = keyword.Price,
                    MatchType = keyword.MatchType,
                    URL = keyword.URL,
                    OperationStatus = keyword.OperationStatus,
                    SearchEngineID = keyword.SearchEngineID,
                    AdGroupID = keyword.AdGroupID,
                });
            }

            //加载忙碌组件
            GoToBusyState("高级出价正在修改...");

            //获取如果出价为0时候的默认出价
            GetAdgroupPrice(keywordList);

            // Each status is computed from the keyword's status before the change and stored only
            // after the new price is set.
            int statusID;
            double newPrice = 0;
            //记录超过999.99的关键词数目
            int overPriceKeywordCount = 0;
            // The choice is raise or reduce, then cap or floor on or off, then "%" or yuan, giving
            // eight loops that differ only in these steps.
            if (RaisePriceRadioButtonChecked)
            {
                //提高
                if (RaisePriceCheckBoxChecked)
                {
                    //选中了限制价格
                    if (PriceSelectedItem1.Trim().Equals("%"))
                    {
                        //通过%进行提高
                        foreach (Keyword keyword in keywordList)
                        {
                            statusID = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
                            // Percentage raise: a bid of 2.00 raised by 10 becomes 2.00 + 0.20 =
                            // 2.20.
                            newPrice = keyword.Price + keyword.Price * (RaisePriceValue1 / 100);
                            // GetNewKeywordPrice stores the new price, clamps it to 999.99 and
                            // returns the updated count, which must be reassigned here.
                            overPriceKeywordCount = GetNewKeywordPrice(newPrice, overPriceKeywordCount, keyword);
                            // The user's cap is applied after the 999.99 clamp. With a cap of 5, a
                            // bid of 4 raised by 50% becomes 6 and is then set to 5; such a
                            // keyword is counted only if it also passed 999.99.
                            if (keyword.Price > RaisePriceValue2)
                            {
                                keyword.Price = RaisePriceValue2;
                            }
                            keyword.OperationStatus = statusID;
                        }
                    }
                    else
                    {
                        //通过元进行提高
                        foreach (Keyword keyword in keywordList)
                        {
                            statusID = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
                            // Fixed raise: a bid of 2.00 plus 0.5 becomes 2.50 before the clamp
                            // and the cap.
                            newPrice = keyword.Price + RaisePriceValue1;
                            overPriceKeywordCount = GetNewKeywordPrice(newPrice, overPriceKeywordCount, keyword);
                            if (keyword.Price > RaisePriceValue2)
                            {
                                keyword.Price = RaisePriceValue2;
                            }
                            keyword.OperationStatus = statusID;
                        }
                    }
                }
                else
                {
                    //没有选中限制价格
                    if (PriceSelectedItem1.Trim().Equals("%"))
                    {
                        //通过%进行提高
                        foreach (Keyword keyword in keywordList)
                        {
                            statusID = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
                            newPrice = keyword.Price + keyword.Price * (RaisePriceValue1 / 100);
                            // Without the cap, only the 999.99 limit inside GetNewKeywordPrice
                            // bounds the result.
                            overPriceKeywordCount = GetNewKeywordPrice(newPrice, overPriceKeywordCount, keyword);
                            keyword.OperationStatus = statusID;
                        }
                    }
                    else
                    {
                        //通过元进行提高
                        foreach (Keyword keyword in keywordList)
                        {
                            statusID = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
                            newPrice = keyword.Price + RaisePriceValue1;
                            overPriceKeywordCount = GetNewKeywordPrice(newPrice, overPriceKeywordCount, keyword);
                            keyword.OperationStatus = statusID;
                        }
                    }
                }
            }
            else
            {
                //降低
                //判断降价限价是否大于999.99
                if (ReducePriceValue2 > 999.99)
                {
                    // The busy state is released first because this return skips the batch call.
                    // Resetting the floor through its setter also rewrites the help text, and the
                    // dialog stays open for another try.
                    ReleaseBusyState();
                    MessageBoxInDispatcher.Show("限制价格不能大于关键词的最大出价（999.99）!");
                    ReducePriceValue2 = 999.99;
                    return;
                }

                // The floor of 999.99 or less is checked even when the floor check box is off.
                if (ReducePriceCheckBoxChecked)
                {
                    //选中了限制价格
                    if (PriceSelectedItem2.Trim().Equals("%"))
                    {
                        foreach (Keyword keyword in keywordList)
                        {
                            statusID = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
                            // Percentage cut: a bid of 2.00 lowered by 30 becomes 2.00 − 0.60 =
                            // 1.40; a percentage over 100 makes it negative.
                            keyword.Price = keyword.Price - keyword.Price * (ReducePriceValue1 / 100);
                            if (keyword.Price < 0)
                            {
                                // A negative result is replaced by the ad group's default price,
                                // looked up with one query per keyword.
                                keyword.Price = GetDefaultPrice(keyword);
                            }
                            // The floor is applied after the default, so a bid of 1.00 cut by 2
                            // yuan becomes −1, then takes a default of 0.3, and is raised to a
                            // floor of 0.5.
                            if (keyword.Price < ReducePriceValue2)
                            {
                                keyword.Price = ReducePriceValue2;
                            }
                            keyword.OperationStatus = statusID;
                        }
                    }
                    else
                    {
                        foreach (Keyword keyword in keywordList)
                        {
                            statusID = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
                            // Fixed cut, subject to the same negative-to-default and floor steps
                            // as the percentage loop.
                            keyword.Price = keyword.Price - ReducePriceValue1;
                            if (keyword.Price < 0)
                            {
                                //调整为默认的
                                keyword.Price = GetDefaultPrice(keyword);
                            }
                            if (keyword.Price < ReducePriceValue2)
                            {
                                keyword.Price = ReducePriceValue2;
                            }
                            keyword.OperationStatus = statusID;
                        }
                    }
                }
                else
                {
                    //没有选中限制价格
                    if (PriceSelectedItem2.Trim().Equals("%"))
                    {
                        foreach (Keyword keyword in keywordList)
                        {
                            statusID = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
                            // Without a floor, a cut that lands exactly on 0 (for example 100%)
                            // stays 0; only negative results are replaced.
                            keyword.Price = keyword.Price - keyword.Price * (ReducePriceValue1 / 100);
                            if (keyword.Price < 0)
                            {
                                //调整为默认的
                                keyword.Price = GetDefaultPrice(keyword);
                            }
                            keyword.OperationStatus = statusID;
                        }
                    }
                    else
                    {
                        foreach (Keyword keyword in keywordList)
                        {
                            statusID = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
                            keyword.Price = keyword.Price - ReducePriceValue1;
                            if (keyword.Price < 0)
                            {
                                // Here too a negative bid falls back to the ad group default, or
                                // to 0 if the group is not found.
                                keyword.Price = GetDefaultPrice(keyword);
                            }
                            keyword.OperationStatus = statusID;
                        }
                    }
                }
            }
            // BeginInvoke runs BatchUpdateKeyword on a worker thread, and the callback below also
            // runs there, not on the UI thread.
            Func<List<Keyword>, OperationResult> funcUpdateKeyword = KeywordBll.BatchUpdateKeyword;
            try
            {
                funcUpdateKeyword.BeginInvoke(keywordList, res =>
                {
                    try
                    {
                        // EndInvoke rethrows any exception from BatchUpdateKeyword, which the
                        // catch block below handles.
                        var result = funcUpdateKeyword.EndInvoke(res);
                        ReleaseBusyState();
                        if (result.IfOk)
                        {
                            foreach (var item in keywordList)
                            {
                                // Copies are matched to the originals by KeywordID, and only Price
                                // and OperationStatus are written back.
                                if (SelectedKeywordList.Where(o => o.KeywordID == item.KeywordID).ToList().Count > 0)
                                {
                                    SelectedKeywordList.Where(o => o.KeywordID == item.KeywordID).ToList()[0].Price = item.Price;
                                    SelectedKeywordList.Where(o => o.KeywordID == item.KeywordID).ToList()[0].OperationStatus = item.OperationStatus;
                                    // A nonzero bid marks the row as no longer using its ad
                                    // group's price.
                                    if (item.Price != 0)
                                    {
                                        SelectedKeywordEditList.Where(o => o.Entity.KeywordID == item.KeywordID).ToList()[0].IsUseAdgroupPrice = false;
                                    }
                                }
                            }
                            // The count was captured before the call, so it reflects the 999.99
                            // clamps made while computing the prices.
                            if (overPriceKeywordCount > 0)
                            {
                                MessageBoxInDispatcher.Show("关键词价格修改成功！" + "\r\n" + "其中有" + overPriceKeywordCount + "条数据的出价大于999.99被置于关键词最大出价999.99！");
                            }
                            else
                            {
                                MessageBoxInDispatcher.Show("关键词价格修改成功！");
                            }
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("关键词价格修改失败！" + result.ErrorMessage);
                        }
                        // The window is closed after both the success message and the failure
                        // message.
                        CloseWindow = true;
                    }
                    catch (Exception ex)
                    {
                        // An error while finishing the update is reported and the window is still
                        // closed.
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                        CloseWindow = true;
                    }
                }, null);
            }
            catch (Exception ex)
            {
                // An error while starting the call leaves the window open, so the user can try
                // again.
                ReleaseBusyState();
                ExceptionCommon.ExceptionCatch(ex);
                return;
            }
        }

        /// <summary>
        /// Runs one ad-group query for a single keyword and returns 0 when no group comes back.
        /// </summary>
        private double GetDefaultPrice(Keyword keyword)
        {
            List<AdGroup> adGroupList = AdGroupBll.GetAdGroupByAdGroupID(new List<long> { keyword.AdGroupID });
            if (adGroupList.FirstOrDefault() != null)
            {
                return adGroupList.FirstOrDefault().DefaultPrice;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// For example, 999 + 5 = 1004 is stored as 999.99 and the count goes up by one; 10 is
        /// stored as it is, with the count unchanged.
        /// </summary>
        private static int GetNewKeywordPrice(double newprice, int overPriceKeywordCount, Keyword keyword)
        {
            //如果超过999.99 就将999.99 置入关键词出价
            if (newprice > 999.99)
            {
                keyword.Price = 999.99;
                overPriceKeywordCount++;
            }
            else
            {
                keyword.Price = newprice;
            }
            return overPriceKeywordCount;
        }

        //获取出价为空的时候的推广组的默认出价
        private void GetAdgroupPrice(List<Keyword> keywords)
        {
            //取得出价为0时的推广组ID列表
            List<long> adgroupIDList = keywords.Where(o => o.Price == 0).Select(o => o.AdGroupID).ToList();

            //如果adgroupIDList中的推广组ID大于零则进行推广组信息的查询
            if (adgroupIDList != null && adgroupIDList.Count != 0)
            {
                // Each zero-price keyword then takes the DefaultPrice of the first returned group
                // whose ParentID equals its AdGroupID; with no match, FirstOrDefault gives 0 and
                // the bid stays 0.
                List<AdGroup> LstAdGroup = AdGroupBll.GetAdGroupByAdGroupID(adgroupIDList);
                //接着去关键词上赋值出价
                List<Keyword> LstZeroPriceKeyword = keywords.Where(o => o.Price == 0).ToList(); ;

                // This runs before the pricing loops because a percentage change of a zero bid
                // would stay zero.
                foreach (Keyword item in LstZeroPriceKeyword)
                {
                    item.Price = LstAdGroup.Where(o => o.ParentID == item.AdGroupID).Select(o => o.DefaultPrice).FirstOrDefault();
                }
            }
        }

        #endregion

        #region 是否关闭窗口
        /// <summary>
        /// 是否关闭窗口
        /// </summary>
        public bool? CloseWindow
        {
            // The view watches this value; it starts as null and is set to true when the dialog
            // should close.
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }


        private DelegateCommand _windowsCancelCommand;
        public DelegateCommand WindowsCancelCommand
        {
            get
            {
                return _windowsCancelCommand;
            }
            set
            {
                _windowsCancelCommand = value;
                RaisePropertyChanged("WindowsCancelCommand");
            }
        }

        #region 窗口控件命令

        /// <summary>
        /// Marks the confirmation as not confirmed and closes without sending any update.
        /// </summary>
        private void WindowsCancel()
        {
            this.Confirmed = false;
            CloseWindow = true;
        }
        #endregion
        #endregion
    }
}
