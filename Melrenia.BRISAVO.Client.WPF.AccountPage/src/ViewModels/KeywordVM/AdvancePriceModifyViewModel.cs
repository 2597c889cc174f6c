/*
 * Backs a dialog that raises or lowers the bids of a set of selected keywords, either by a
 * percentage or by a fixed amount, with an optional cap or floor set by the user. Bound properties
 * hold the dialog state. Setting a radio button or check box recomputes whether the matching combo
 * box is enabled and whether its help text is shown, and setting a limit rebuilds that help text.
 * updateKeywordPrice copies the selected keywords, fills zero bids from their ad groups, computes
 * every new bid, and then sends the batch to KeywordBusiness.BatchUpdateKeyword through an
 * asynchronous delegate call. The new bids are copied back onto the caller's keyword objects only
 * when that call reports success, and CloseWindow is set once the call completes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// MEF exports the view model with NonShared creation, so each import receives a fresh instance
    /// with its own dialog state.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AdvancePriceModifyViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Keyword级别的业务逻辑处理类实例
        /// </summary>
        private KeywordBusiness _KeywordBll;

        /// <summary>
        /// Ad group logic used to look up default bids; like _KeywordBll, it is created on first
        /// use through its property.
        /// </summary>
        private AdGroupBusiness _AdGroupBll;
        public KeywordBusiness KeywordBll
        {
            get
            {
                // Created lazily on first access and then reused for every later call on this
                // instance.
                return _KeywordBll ?? (_KeywordBll = new KeywordBusiness());
            }
        }

        public AdGroupBusiness AdGroupBll
        {
            get
            {
                // Same lazy pattern as KeywordBll; GetAdgroupPrice and
                // UpdateKeywordPriceToAdgroupPrice both reach the ad groups through this property.
                return _AdGroupBll ?? (_AdGroupBll = new AdGroupBusiness());
            }
        }

        private bool _RaisePriceRadioButtonChecked;
        /// <summary>
        /// updateKeywordPrice takes the raise branch only when this is true and treats every other
        /// state as a reduction, whatever ReducePriceRadioButtonChecked holds.
        /// </summary>
        public bool RaisePriceRadioButtonChecked
        {
            get { return _RaisePriceRadioButtonChecked; }
            set
            {
                _RaisePriceRadioButtonChecked = value;
                // The raise combo box is enabled only while both this radio button and the raise
                // limit check box are checked; both setters run the same expression so that either
                // change keeps it in step.
                RaisePriceComboboxEnable = (RaisePriceRadioButtonChecked && RaisePriceCheckBoxChecked)
                                                 ? true
                                                 : false;
                RaisePropertyChanged("RaisePriceRadioButtonChecked");
            }
        }

        private bool _RaisePriceCheckBoxChecked;
        /// <summary>
        /// Turns on the user cap RaisePriceValue2 in updateKeywordPrice and shows or hides the
        /// raise help text.
        /// </summary>
        public bool RaisePriceCheckBoxChecked
        {
            get { return _RaisePriceCheckBoxChecked; }
            set
            {
                _RaisePriceCheckBoxChecked = value;
                RaisePriceComboboxEnable = (RaisePriceRadioButtonChecked && RaisePriceCheckBoxChecked)
                                                 ? true
                                                 : false;
                RaisePropertyChanged("RaisePriceCheckBoxChecked");
                // The help text is visible exactly while the check box is checked.
                if (value)
                {
                    RaisePriceHelpVisibility = Visibility.Visible;
                }
                else
                {
                    RaisePriceHelpVisibility = Visibility.Collapsed;
                }

            }
        }

        private bool _RaisePriceComboboxEnable;
        public bool RaisePriceComboboxEnable
        {
            get { return _RaisePriceComboboxEnable; }
            set
            {
                _RaisePriceComboboxEnable = value;
                RaisePropertyChanged("RaisePriceComboboxEnable");
            }
        }

        private bool _ReducePriceRadioButtonChecked;
        public bool ReducePriceRadioButtonChecked
        {
            get { return _ReducePriceRadioButtonChecked; }
            set
            {
                _ReducePriceRadioButtonChecked = value;
                // Mirrors the raise logic: the combo box is enabled only when the reduce radio
                // button and the reduce check box are both checked.
                ReducePriceComboboxEnable = (ReducePriceRadioButtonChecked && ReducePriceCheckBoxChecked)
                                                 ? true
                                                 : false;
                RaisePropertyChanged("ReducePriceRadioButtonChecked");
            }
        }

        private bool _ReducePriceCheckBoxChecked;
        /// <summary>
        /// Turns on the floor ReducePriceValue2 in updateKeywordPrice and drives the visibility of
        /// the reduce help text.
        /// </summary>
        public bool ReducePriceCheckBoxChecked
        {
            get { return _ReducePriceCheckBoxChecked; }
            set
            {
                _ReducePriceCheckBoxChecked = value;
                ReducePriceComboboxEnable = (ReducePriceRadioButtonChecked && ReducePriceCheckBoxChecked)
                                                 ? true
                                                 : false;
                RaisePropertyChanged("ReducePriceCheckBoxChecked");
                if (value)
                {
                    ReducePriceHelpVisibility = Visibility.Visible;
                }
                else
                {
                    ReducePriceHelpVisibility = Visibility.Collapsed;
                }
            }
        }

        private bool _ReducePriceComboboxEnable;
        /// <summary>
        /// 改变降低出价百分比的ComboBox是否可选的逻辑   与出价调整的CheckBox的选中状态和RadioButton的选中状态有关
        /// </summary>
        public bool ReducePriceComboboxEnable
        {
            get { return _ReducePriceComboboxEnable; }
            set
            {
                _ReducePriceComboboxEnable = value;
                RaisePropertyChanged("ReducePriceComboboxEnable");
            }
        }
        /// <summary>
        /// 提高出价提示信息是否可见绑定的变量
        /// </summary>
        private Visibility _RaisePriceHelpVisibility;
        /// <summary>
        /// Kept in step with RaisePriceCheckBoxChecked by that setter; the constructor starts it
        /// collapsed.
        /// </summary>
        public Visibility RaisePriceHelpVisibility
        {
            get { return _RaisePriceHelpVisibility; }
            set
            {
                _RaisePriceHelpVisibility = value;
                RaisePropertyChanged("RaisePriceHelpVisibility");
            }
        }

        /// <summary>
        /// 降低出价提示信息是否可见绑定的变量
        /// </summary>
        private Visibility _ReducePriceHelpVisibility;
        /// <summary>
        /// Kept in step with ReducePriceCheckBoxChecked by that setter; the constructor starts it
        /// collapsed.
        /// </summary>
        public Visibility ReducePriceHelpVisibility
        {
            get { return _ReducePriceHelpVisibility; }
            set
            {
                _ReducePriceHelpVisibility = value;
                RaisePropertyChanged("ReducePriceHelpVisibility");
            }
        }
        /// <summary>
        /// 提价Combobox保存的价格项
        /// </summary>
        private List<string> _PriceComboBoxItem1;
        /// <summary>
        /// Filled by PriceComboBoxItem1Load with two entries; the first is the one
        /// updateKeywordPrice treats as a percentage.
        /// </summary>
        public List<string> PriceComboBoxItem1
        {
            get { return _PriceComboBoxItem1; }
            set
            {
                _PriceComboBoxItem1 = value;
                RaisePropertyChanged("PriceComboBoxItem1");
            }
        }
        /// <summary>
        /// 降价Combobox保存的价格项
        /// </summary>
        private List<string> _PriceComboBoxItem2;
        public List<string> PriceComboBoxItem2
        {
            get { return _PriceComboBoxItem2; }
            set
            {
                _PriceComboBoxItem2 = value;
                RaisePropertyChanged("PriceComboBoxItem2");
            }
        }
        /// <summary>
        /// 提价combobox选中的选项
        /// </summary>
        private string _PriceSelectedItem1;
        /// <summary>
        /// Compared after Trim with RaisePrice_OP1. A match means RaisePriceValue1 is a percentage;
        /// anything else means it is added as an absolute amount.
        /// </summary>
        public string PriceSelectedItem1
        {
            get { return _PriceSelectedItem1; }
            set
            {
                _PriceSelectedItem1 = value;
                RaisePropertyChanged("PriceSelectedItem1");
            }
        }
        /// <summary>
        /// 降价combobox选中的选项
        /// </summary>
        private string _PriceSelectedItem2;
        /// <summary>
        /// Compared after Trim with ReducePrice_OP1. A match means ReducePriceValue1 is a
        /// percentage; anything else means it is subtracted as an absolute amount.
        /// </summary>
        public string PriceSelectedItem2
        {
            get { return _PriceSelectedItem2; }
            set
            {
                _PriceSelectedItem2 = value;
                RaisePropertyChanged("PriceSelectedItem2");
            }
        }

        /// <summary>
        /// 提高出价Combobox value值选择
        /// </summary>
        private double _RaisePriceValue1;
        /// <summary>
        /// The raise is read as a percentage or an absolute amount depending on PriceSelectedItem1.
        /// For example, 20 takes a 1.50 bid to 1.80 in percent mode or to 21.50 in absolute mode.
        /// </summary>
        public double RaisePriceValue1
        {
            get { return _RaisePriceValue1; }
            set
            {
                _RaisePriceValue1 = value;
                RaisePropertyChanged("RaisePriceValue1");
            }
        }

        //提高出价上限  初始值为999.99
        private double _RaisePriceValue2 = 999.99;
        /// <summary>
        /// The cap is applied after the raise when RaisePriceCheckBoxChecked is set. The setter
        /// rebuilds RaisePriceHelpText so that the shown text names the current cap.
        /// </summary>
        public double RaisePriceValue2
        {
            get { return _RaisePriceValue2; }
            set
            {
                _RaisePriceValue2 = value;
                // The value is concatenated twice between three resource strings; with a cap of 5
                // the text is Prompt1, then "5", then Prompt2, then "5", then Prompt3.
                RaisePriceHelpText = AdvancePriceModifyLanguage.Prompt1 + value + AdvancePriceModifyLanguage.Prompt2 + value + AdvancePriceModifyLanguage.Prompt3;
                RaisePropertyChanged("RaisePriceValue2");
            }
        }
        /// <summary>
        /// 降低出价Combobox value值选择
        /// </summary>
        private double _ReducePriceValue1;
        /// <summary>
        /// For example, 20 takes a 1.50 bid to 1.20 in percent mode, or to -18.50 in absolute mode,
        /// which then falls back to the ad group default bid.
        /// </summary>
        public double ReducePriceValue1
        {
            get { return _ReducePriceValue1; }
            set
            {
                _ReducePriceValue1 = value;
                RaisePropertyChanged("ReducePriceValue1");
            }
        }

        //降低出价下限  初始值为0.01
        private double _ReducePriceValue2 = 0.01;
        /// <summary>
        /// The floor is applied after the reduction when ReducePriceCheckBoxChecked is set, and
        /// updateKeywordPrice rejects values above 999.99. The setter rebuilds ReducePriceHelpText
        /// the same way RaisePriceValue2 does.
        /// </summary>
        public double ReducePriceValue2
        {
            get { return _ReducePriceValue2; }
            set
            {
                _ReducePriceValue2 = value;
                ReducePriceHelpText = AdvancePriceModifyLanguage.Prompt4 + value + AdvancePriceModifyLanguage.Prompt5 + value + AdvancePriceModifyLanguage.Prompt6;
                RaisePropertyChanged("ReducePriceValue2");
            }
        }
        /// <summary>
        /// 批量修改关键词价格
        /// </summary>
        private InteractionRequest<Confirmation> _SendModifyPriceRequest;
        public InteractionRequest<Confirmation> SendModifyPriceRequest
        {
            get { return _SendModifyPriceRequest; }
            set
            {
                _SendModifyPriceRequest = value;
                RaisePropertyChanged("SendModifyPriceRequest");
            }
        }

        private DelegateCommand _SendModifyPriceCommand;
        public DelegateCommand SendModifyPriceCommand
        {
            get { return _SendModifyPriceCommand; }
            set
            {
                _SendModifyPriceCommand = value;
                RaisePropertyChanged("SendModifyPriceCommand");
            }
        }

        /// <summary>
        /// Raise mode is selected first while both check boxes are unchecked, so both combo boxes
        /// start disabled. The option lists must be loaded before the two selected items read their
        /// first entries. The help texts start as default prompts until a limit setter replaces
        /// them.
        /// </summary>
        public AdvancePriceModifyViewModel()
        {
            RaisePriceRadioButtonChecked = true;
            PriceComboBoxItem1Load();
            PriceComboBoxItem2Load();
            RaisePriceHelpVisibility = Visibility.Collapsed;
            ReducePriceHelpVisibility = Visibility.Collapsed;
            RaisePriceHelpText = AdvancePriceModifyLanguage.DefaultPrompt1;
            ReducePriceHelpText = AdvancePriceModifyLanguage.DefaultPrompt2;
            // Index 0 exists because each load method adds exactly two entries; this selects the
            // percentage option by default.
            PriceSelectedItem1 = PriceComboBoxItem1.ToArray()[0];
            PriceSelectedItem2 = PriceComboBoxItem2.ToArray()[0];
            // The cancel command is wired here; it signals closing without running any update.
            WindowsCancelCommand = new DelegateCommand(HandleWindowsCancelCommand);
        }

        /// <summary>
        /// 提高出价方式的下拉框的选项值
        /// </summary>
        private void PriceComboBoxItem1Load()
        {
            // A new list is assigned through the property so that bindings are notified. The Add
            // calls that follow raise no further notification, because List<string> has no change
            // events.
            PriceComboBoxItem1 = new List<string>();
            PriceComboBoxItem1.Add(AdvancePriceModifyLanguage.RaisePrice_OP1);
            PriceComboBoxItem1.Add(AdvancePriceModifyLanguage.RaisePrice_OP2);
        }
        /// <summary>
        /// 降低出价方式的下拉框的选项值
        /// </summary>
        private void PriceComboBoxItem2Load()
        {
            // Built the same way as the raise list; its first entry is the percentage option for
            // reductions.
            PriceComboBoxItem2 = new List<string>();
            PriceComboBoxItem2.Add(AdvancePriceModifyLanguage.ReducePrice_OP1);
            PriceComboBoxItem2.Add(AdvancePriceModifyLanguage.ReducePrice_OP2);
        }

        private bool _Result;
        public bool Result
        {
            get
            {
                return _Result;
            }
            set
            {
                _Result = value;
                RaisePropertyChanged("Result");
            }
        }

        /// <summary>
        /// 提高出价提示信息内容变量
        /// </summary>
        private string  _RaisePriceHelpText;
        public string RaisePriceHelpText
        {
            get { return _RaisePriceHelpText; }
            set
            {
                _RaisePriceHelpText = value;
                RaisePropertyChanged("RaisePriceHelpText");
            }
        }

        /// <summary>
        /// 降低出价提示信息内容变量
        /// </summary>
        private string _ReducePriceHelpText;

        public string ReducePriceHelpText
        {
            get { return _ReducePriceHelpText; }
            set
            {
                _ReducePriceHelpText = value;
                RaisePropertyChanged("ReducePriceHelpText");
            }
        }

        /// <summary>
        /// 根据UI所选的选项来改变选中关键词的价格
        /// </summary>
        /// <param name="SelectedKeywordEditList"></param>
        public void updateKeywordPrice(ObservableCollection<KeywordEdit> SelectedKeywordEditList)
        {
            //此处转化出来的SelectedKeywordList是本地list
            List<Keyword> SelectedKeywordList = SelectedKeywordEditList.Select(o => o.Entity).ToList();
            // The request is rejected only when all four values are zero. Because the limits
            // default to 999.99 and 0.01, this happens only after both limits have also been set
            // to 0.
            if (RaisePriceValue1 == 0 && RaisePriceValue2 == 0 && ReducePriceValue1 == 0 && ReducePriceValue2 == 0)
            {

                MessageBoxInDispatcher.Show(AdvancePriceModifyLanguage.NoModifyPriceErrorMessage);
                return;
            }
            //备份快照对象中存放的被选中的关键词，用于放入批量更新的方法并进行批量修改的结构
            List<Keyword> keywordList = new List<Keyword>();
            // Each selected keyword is copied into a new object so that the bid arithmetic below
            // works on copies; the caller's keywords change only after the batch update reports
            // success.
            foreach (Keyword tmp in SelectedKeywordList)
            {
                keywordList.Add(new Keyword
                {
                    KeywordID = tmp.KeywordID,
                    KeywordName = tmp.KeywordName,
                    IsEnabled = tmp.IsEnabled,
                    Price = tmp.Price,
                    MatchType = tmp.MatchType,
                    URL = tmp.URL,
                    OperationStatus = tmp.OperationStatus,
                    SearchEngineID = tmp.SearchEngineID,
                    AdGroupID = tmp.AdGroupID
                });
            }
            // Busy state is entered before the ad group lookups below. Every later exit releases
            // it: the floor error return, the outer catch, and both paths of the async callback.
            GoToBusyState(AdvancePriceModifyLanguage.UpdatingKeywords);
            // Zero bids are replaced with ad group default bids before any arithmetic, so a
            // percentage change on a zero bid works from that default instead of staying at zero.
            UpdateKeywordPriceToAdgroupPrice(keywordList);
            double currentPrice = 0;
            // Counts keywords whose computed bid went over the hard 999.99 maximum; the callback
            // uses it to choose the result message.
            int overPriceKeywordCount = 0;
            if (RaisePriceRadioButtonChecked)
            {
                if (RaisePriceCheckBoxChecked)
                {
                    if (PriceSelectedItem1.Trim().Equals(AdvancePriceModifyLanguage.RaisePrice_OP1))
                    {
                        foreach (Keyword tmp in keywordList)
                        {
                            int OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(tmp.OperationStatus);
                            // For example, a bid of 2.00 with RaisePriceValue1 = 50 gives 3.00;
                            // ProcessKeywordOutPriceRange stores that value, or 999.99 if the
                            // result is higher.
                            currentPrice = tmp.Price + (tmp.Price * (RaisePriceValue1 / 100));//修改的价格
                            overPriceKeywordCount = ProcessKeywordOutPriceRange(currentPrice, overPriceKeywordCount, tmp);
                            // The user cap is checked after the hard maximum, so with a cap of
                            // 2.50 the 3.00 above becomes 2.50. Clamping to the user cap does not
                            // add to overPriceKeywordCount.
                            if (tmp.Price > RaisePriceValue2)
                            {
                                tmp.Price = RaisePriceValue2;
                            }
                            // The status was derived from the keyword's status before the price
                            // change and is written back last.
                            tmp.OperationStatus = OperationStatus;
                        }
                    }
                    else
                    {
                        foreach (Keyword tmp in keywordList)
                        {
                            int OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(tmp.OperationStatus);
                            // Absolute raise: a bid of 2.00 with RaisePriceValue1 = 50 gives
                            // 52.00, and the user cap then lowers it if it is higher.
                            currentPrice = tmp.Price + RaisePriceValue1;//修改的价格
                            overPriceKeywordCount = ProcessKeywordOutPriceRange(currentPrice, overPriceKeywordCount, tmp);
                            if (tmp.Price > RaisePriceValue2)
                            {
                                tmp.Price = RaisePriceValue2;
                            }
                            tmp.OperationStatus = OperationStatus;
                        }
                    }
                }
                else
                {
                    // Without the limit box, only the 999.99 cap from ProcessKeywordOutPriceRange
                    // applies. Any option other than RaisePrice_OP1 is applied as a fixed amount.
                    if (PriceSelectedItem1.Trim().Equals(AdvancePriceModifyLanguage.RaisePrice_OP1))
                    {
                        foreach (Keyword tmp in keywordList)
                        {
                            int OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(tmp.OperationStatus);
                            currentPrice = tmp.Price + (tmp.Price * (RaisePriceValue1 / 100));//修改的价格
                            overPriceKeywordCount = ProcessKeywordOutPriceRange(currentPrice, overPriceKeywordCount, tmp);
                            tmp.OperationStatus = OperationStatus;
                        }
                    }
                    else
                    {
                        foreach (Keyword tmp in keywordList)
                        {
                            int OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(tmp.OperationStatus);
                            currentPrice = tmp.Price + RaisePriceValue1;//修改的价格
                            overPriceKeywordCount = ProcessKeywordOutPriceRange(currentPrice, overPriceKeywordCount, tmp);
                            tmp.OperationStatus = OperationStatus;
                        }
                    }
                }
            }
            else
            {
                // The floor is checked only on the reduce path. A floor above 999.99 is reset to
                // 999.99 and the method returns before any bid changes, first releasing the busy
                // state it had already entered.
                if (ReducePriceValue2 > 999.99)
                {
                    ReleaseBusyState();
                    MessageBoxInDispatcher.Show(AdvancePriceModifyLanguage.LowerBoundMaximumErrorMessage);
                    ReducePriceValue2 = 999.99;
                    return;
                }
                if (ReducePriceCheckBoxChecked)
                {
                    if (PriceSelectedItem2.Trim().Equals(AdvancePriceModifyLanguage.ReducePrice_OP1))
                    {
                        foreach (Keyword tmp in keywordList)
                        {
                            int OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(tmp.OperationStatus);
                            // For example, a bid of 4.00 reduced by 25 percent gives 3.00; with a
                            // floor of 3.50, the checks below raise it to 3.50.
                            tmp.Price = tmp.Price - (tmp.Price * (ReducePriceValue1 / 100));
                            // A negative result falls back to the ad group default bid, fetched
                            // synchronously for each such keyword, or to 0 when no ad group is
                            // found; the floor is applied after this fallback.
                            if (tmp.Price < 0)
                            {
                                tmp.Price = this.GetAdgroupPrice(tmp);
                            }
                            if (tmp.Price < ReducePriceValue2)
                            {
                                tmp.Price = ReducePriceValue2;
                            }
                            tmp.OperationStatus = OperationStatus;
                        }
                    }
                    else
                    {
                        foreach (Keyword tmp in keywordList)
                        {
                            int OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(tmp.OperationStatus);
                            // Absolute reduction: a bid of 3.00 minus 5 gives -2.00, which
                            // triggers the ad group fallback below.
                            tmp.Price = tmp.Price - ReducePriceValue1;
                            if (tmp.Price < 0)
                            {
                                tmp.Price = this.GetAdgroupPrice(tmp);
                            }
                            if (tmp.Price < ReducePriceValue2)
                            {
                                tmp.Price = ReducePriceValue2;
                            }
                            tmp.OperationStatus = OperationStatus;
                        }
                    }
                }
                else
                {
                    // Without the floor, the negative check is the only lower guard, so a bid can
                    // end at exactly 0, as when 4.00 is reduced by 4.
                    if (PriceSelectedItem2.Trim().Equals(AdvancePriceModifyLanguage.ReducePrice_OP1))
                    {
                        foreach (Keyword tmp in keywordList)
                        {
                            int OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(tmp.OperationStatus);
                            tmp.Price = tmp.Price - (tmp.Price * (ReducePriceValue1 / 100));
                            if (tmp.Price < 0)
                            {
                                tmp.Price = this.GetAdgroupPrice(tmp);
                            }
                            tmp.OperationStatus = OperationStatus;
                        }
                    }
                    else
                    {
                        foreach (Keyword tmp in keywordList)
                        {
                            int OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(tmp.OperationStatus);
                            tmp.Price = tmp.Price - ReducePriceValue1;
                            if (tmp.Price < 0)
                            {
                                tmp.Price = this.GetAdgroupPrice(tmp);
                            }
                            tmp.OperationStatus = OperationStatus;
                        }
                    }
                }
            }
            //此处调用批量更新方法 需要注意的此时关键词的出价已经是确定的了
            Func<List<Keyword>, OperationResult> funcUpdateKeyword = KeywordBll.BatchUpdateKeyword;
            try
            {
                // BeginInvoke runs BatchUpdateKeyword away from the calling thread, and the lambda
                // runs when that call completes, so everything inside it executes on a worker
                // thread; messages go through MessageBoxInDispatcher.
                funcUpdateKeyword.BeginInvoke(keywordList, res =>
                    {
                        try
                        {
                            // EndInvoke returns the result or rethrows any exception from
                            // BatchUpdateKeyword, which the inner catch then reports.
                            OperationResult result = funcUpdateKeyword.EndInvoke(res);
                            ReleaseBusyState();
                            if (result.IfOk)
                            {
                                // New bids and statuses are copied back by KeywordID onto the
                                // Entity objects taken from each KeywordEdit, so the edit list
                                // sees the changes.
                                foreach (Keyword keyword in keywordList)
                                {
                                    if (SelectedKeywordList.Where(o => o.KeywordID == keyword.KeywordID).ToList().Count > 0)//过滤掉跟踪器后操作记录无记录的关键词
                                    {
                                        SelectedKeywordList.Where(o => o.KeywordID == keyword.KeywordID).ToList()[0].Price = keyword.Price;
                                        SelectedKeywordList.Where(o => o.KeywordID == keyword.KeywordID).ToList()[0].OperationStatus = keyword.OperationStatus;
                                        // A nonzero new bid marks the keyword as no longer using
                                        // the ad group bid; a zero bid leaves IsUseAdgroupPrice as
                                        // it was.
                                        if (keyword.Price != 0)
                                        {
                                            SelectedKeywordEditList.Where(o => o.Entity.KeywordID == keyword.KeywordID).ToList()[0].IsUseAdgroupPrice = false;
                                        }
                                    }
                                }
                                // The lambda captures overPriceKeywordCount, which is already
                                // final because all bid computation finished before BeginInvoke.
                                if (overPriceKeywordCount > 0)
                                {
                                    MessageBoxInDispatcher.Show(string.Concat(AdvancePriceModifyLanguage.Prompt7,
                                                                              overPriceKeywordCount,
                                                                              AdvancePriceModifyLanguage.Prompt8));
                                }
                                else
                                {
                                    MessageBoxInDispatcher.Show(AdvancePriceModifyLanguage.Prompt9);
                                }
                            }
                            else
                            {
                                MessageBoxInDispatcher.Show(string.Concat(AdvancePriceModifyLanguage.Prompt10,result.ErrorMessage));
                            }
                            // The window is closed after any call that completes, whether the
                            // update succeeded or failed.
                            CloseWindow = true;
                        }
                        catch (Exception ex)
                        {
                            // The busy state is released and the window closed here as well, so a
                            // failed EndInvoke does not leave the dialog stuck.
                            ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                            CloseWindow = true;
                        }
                    }, null);
            }
            catch (Exception ex)
            {
                // This catch sees only failures from starting the async call, and the window stays
                // open in that case.
                ReleaseBusyState();
                ExceptionCommon.ExceptionCatch(ex);
            }
        }

        /// <summary>
        /// 得到关键词对应的adgroup默认出价
        /// </summary>
        private double GetAdgroupPrice(Keyword tmp)
        {
            // Looks up a single ad group by the keyword's AdGroupID and returns its DefaultPrice,
            // or 0 when the lookup returns no ad group.
            List<AdGroup> AdgroupList = AdGroupBll.GetAdGroupByAdGroupID(new List<long>() { tmp.AdGroupID });
            if (AdgroupList.FirstOrDefault() != null)
            {
                return AdgroupList.FirstOrDefault().DefaultPrice;
            }
            return 0;
        }

        /// <summary>
        /// 处理出价操作范围，存储出价在范围之外的关键词
        /// </summary>
        /// <param name="currentPrice"></param>
        /// <param name="overPriceKeywordCount"></param>
        /// <param name="keyword"></param>
        /// <returns>返回当次操作超出范围的关键词数目</returns>
        private static int ProcessKeywordOutPriceRange(double currentPrice, int overPriceKeywordCount, Keyword keyword)
        {
            // Hard maximum: a computed bid above 999.99 is stored as 999.99 and counted, so a
            // computed 1200 becomes 999.99 and the count goes from 0 to 1. A bid at or below the
            // maximum is stored as computed.
            if (currentPrice > 999.99)
            {
                keyword.Price = 999.99;
                overPriceKeywordCount++;
            }
            else
            {
                keyword.Price = currentPrice;
            }
            // The count is passed by value, so each caller assigns the returned value back to keep
            // the running total.
            return overPriceKeywordCount;
        }

        /// <summary>
        /// 将出价为零的关键词出价设为adgroup出价，其是否自动更新出价属性不变
        /// </summary>
        /// <param name="keywords"></param>
        private void UpdateKeywordPriceToAdgroupPrice(List<Keyword> keywords)
        {
            // Collects the ad group ID of each zero-bid keyword, one entry per keyword, so an ad
            // group can appear more than once in the lookup list.
            List<long> adgroupIDs =
                keywords.Where(o => o.Price == 0).Select(o => o.AdGroupID).ToList();
            if (adgroupIDs != null && adgroupIDs.Count != 0)
            {
                List<AdGroup> adgroups = AdGroupBll.GetAdGroupByAdGroupID(adgroupIDs);
                List<Keyword> ZeroPriceKeywords = keywords.Where(o => o.Price == 0).ToList();
                foreach (Keyword keyword in ZeroPriceKeywords)
                {
                    // Each zero-bid keyword takes the DefaultPrice of the first returned ad group
                    // whose ParentID equals the keyword's AdGroupID; if none matches,
                    // FirstOrDefault yields 0 and the bid stays 0.
                    keyword.Price = adgroups.Where(o => o.ParentID == keyword.AdGroupID).Select(o => o.DefaultPrice).
                                                               FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// 关闭视图的信号
        /// </summary>
        private bool?  _CloseWindow;
        /// <summary>
        /// The update callback and the cancel handler set this to true to signal the view through
        /// its change notification.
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
        /// “取消”按钮对应的实时初始化
        /// </summary>
       private DelegateCommand _WindowsCancelCommand;
        public DelegateCommand WindowsCancelCommand
        {
            get
            {
                return _WindowsCancelCommand;
            }
            set
            {
                _WindowsCancelCommand = value;
                this.RaisePropertyChanged("WindowsCancelCommand");
            }
        }
        /// <summary>
        /// 取消按钮对应的点击事件
        /// </summary>
        private void HandleWindowsCancelCommand()
        {
            // Confirmed is set to false before CloseWindow, so it already holds false when the
            // close signal is raised.
            Confirmed=false;
            CloseWindow = true;
        }
    }
}
