/*
 * View model for a dialog that adds a KPI for the current user. Construction starts a background
 * load of KPI groups, and choosing a group through SelectChangeKPITypeItemCommand reloads the KPI
 * bases for that group. The OK command validates the required selections and the min/max pair,
 * then on a background thread checks whether the user already has that KPI and adds it if not.
 * Each service call follows one pattern: enter the busy state, run a delegate with BeginInvoke,
 * marshal collection updates to the UI dispatcher, then release the busy state in every outcome.
 * MinValue and MaxValue are strings whose two validators each read both values and the max-value
 * checkbox.
 */
using Melrenia.BRISAVO.Client.WPF.AccountPage;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.CommonMessageBox;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.DataAnnotations;
using System.ServiceModel;
using System.Windows;


namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    /// <summary>
    /// ViewModel for adding a KPI
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KPIInfoViewModel : DataErrorInfoBase
    {
        #region Fields

        #region Commands
        DelegateCommand<KPIGroup> _selectChangeKPITypeItemCommand;
        DelegateCommand<KPIBases> _selectChangeKPINameItemCommand;
        DelegateCommand _okBtnClickCommand;
        #endregion

        /// <summary>
        /// Read once from the user singleton at construction; it becomes the OUID of the new KPI,
        /// and Guid.Empty stops OkBtnClick from submitting.
        /// </summary>
        Guid _userID;

        /// <summary>
        /// Bound list of groups; it is refilled in place, never replaced, so the CollectionChanged
        /// handler attached in the constructor stays attached.
        /// </summary>
        ObservableCollection<KPIGroup> _kpiGroupList;

        ObservableCollection<KPIBases> _KPIBaseList;

        /// <summary>
        /// Set by the group command handler; its KPIGroupID drives the KPI-base lookup. It is
        /// separate from SelectKpiGroup, which only carries the Required check.
        /// </summary>
        KPIGroup _kpiGroup;

        /// <summary>
        /// Set by the name command handler but not read when building the KPI; CreateKPI takes its
        /// KPIID from SelectKpiBase instead.
        /// </summary>
        KPIBases _kpiBase;

        bool _isEnabled;

        /// <summary>
        /// Both bounds start as "0" so the validators parse a number before the user types
        /// anything.
        /// </summary>
        private string _minValue="0";
        private string _maxValue="0";

        //选择的指标
        private KPIGroup _selectKpiGroup;
        /// <summary>
        /// Validated selection whose KPIID goes into the created KPI; it must be non-null by the
        /// time CreateKPI runs.
        /// </summary>
        private KPIBases _selectKpiBase;

        //是否选中了最大值
        private bool _isCheckMaxValue = true;
        //最大值输入框是否可编辑
        private bool _isEnabledMaxValue = false;

        /// <summary>
        /// Stays null until a successful add sets it to true.
        /// </summary>
        private bool? _closeWindow = null;

        /// <summary>
        /// False until the constructor copies the permission flag; OkBtnClick clears it, and every
        /// outcome in CheckKPI copies it back from SEMRightService.
        /// </summary>
        private bool _isOperateEnable = false;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="KPIInfoViewModel"/> class.
        /// </summary>
        [ImportingConstructor]
        public KPIInfoViewModel()
        {
            // Copied unchanged into the IsEnabled field of the new KPI.
            IsEnabled = true;
            SelectChangeKPITypeItemCommand = new DelegateCommand<KPIGroup>(SelectChangeKPITypeItem);
            SelectChangeKPINameItemCommand = new DelegateCommand<KPIBases>(SelectChangeKPINameItem);
            OkBtnClickCommand = new DelegateCommand(OkBtnClick);
            UserID = UserInfo.Instance.UserID;
            KpiGroupList = new ObservableCollection<KPIGroup>();
            KPIBaseList = new ObservableCollection<KPIBases>();
            KpiGroup = new KPIGroup();
            KpiBase = new KPIBases();
            // Forwarding each Add or Clear as a property change on the list property makes
            // bindings on the property itself re-evaluate while items are loaded.
            KpiGroupList.CollectionChanged += KpiGroupList_CollectionChanged;
            KPIBaseList.CollectionChanged += KPIBaseList_CollectionChanged;
          
            // Runs after the handlers are attached so the groups added later raise notifications;
            // the call returns at once and the list fills when the service replies.
            GetKPIGroups();
            IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
        }

        #region Commands
        /// <summary>
        /// Gets or sets the OkBtnClick.
        /// </summary>
        /// <value>The OkBtnClick command.</value>
        public DelegateCommand OkBtnClickCommand
        {
            get
            {
                return _okBtnClickCommand;
            }
            set
            {
                _okBtnClickCommand = value;
                this.RaisePropertyChanged(() => this.OkBtnClickCommand);
            }
        }

        /// <summary>
        /// Gets or sets the SelectChangeKPINameItem.
        /// </summary>
        /// <value>The KPI.</value>
        public DelegateCommand<KPIBases> SelectChangeKPINameItemCommand
        {
            get
            {
                return _selectChangeKPINameItemCommand;
            }
            set
            {
                _selectChangeKPINameItemCommand = value;
                this.RaisePropertyChanged(() => this.SelectChangeKPINameItemCommand);
            }
        }
        public DelegateCommand<KPIGroup> SelectChangeKPITypeItemCommand
        {
            get
            {
                return _selectChangeKPITypeItemCommand;
            }
            set
            {
                _selectChangeKPITypeItemCommand = value;
                this.RaisePropertyChanged(() => this.SelectChangeKPITypeItemCommand);
            }
        }
        #endregion
          /// <summary>
        /// Gets or sets the CloseWindow
        /// </summary>
        /// <value>The CloseWindow</value>
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;

                this.RaisePropertyChanged(() => this.CloseWindow);
            }
        }

        /// <summary>
        /// 当前帐户操作是否启用
        /// </summary>
        public bool IsOperateEnable
        {
            get { return _isOperateEnable; }
            set
            {
                // Notifies only on a real change, unlike the other setters here.
                if (_isOperateEnable != value)
                {
                    _isOperateEnable = value;
                    this.RaisePropertyChanged(() => this.IsOperateEnable);
                }
            }
        }

        /// <summary>
        /// Gets or sets the IsEnabledMaxValue
        /// </summary>
        /// <value>Whether the maximum value can be edited.</value>
        public bool IsEnabledMaxValue
        {
            get
            {
                return _isEnabledMaxValue;
            }
            set
            {
                _isEnabledMaxValue = value;
                this.RaisePropertyChanged(() => this.IsEnabledMaxValue);
            }
        }

        /// <summary>
        /// Gets or sets the IsCheckMaxValue
        /// </summary>
        /// <value>Whether the maximum value is checked.</value>
        public bool IsCheckMaxValue
        {
            get
            {
                return _isCheckMaxValue;
            }
            set
            {
                // The field is set before MaxValue is reset so the validation triggered by that
                // reset already sees the new checkbox state.
                _isCheckMaxValue = value;
                // Both branches reset MaxValue to "0". Checked locks the max field and the
                // validators skip the min-below-max rule; unchecked unlocks the field and enforces
                // it.
                if (_isCheckMaxValue)
                {
                    MaxValue = "0";
                    IsEnabledMaxValue = false;
                }
                else
                {
                    MaxValue = "0";
                    IsEnabledMaxValue = true;
                }
                this.RaisePropertyChanged(() => this.IsCheckMaxValue);
            }
        }

       
        /// <summary>
        /// Gets or sets the SelectKpiBase.
        /// </summary>
        /// <value>The selected KPI.</value>
        [Required(ErrorMessage = "指标名称必选")]
        public KPIBases SelectKpiBase
        {
            get { return _selectKpiBase; }
            set
            {
                _selectKpiBase = value;
                this.RaisePropertyChanged(() => this.SelectKpiBase);
                // Revalidation follows each assignment so the Required message reflects the
                // current selection.
                this.Validate();
            }
        }
        /// <summary>
        /// Gets or sets the SelectKpiGroup.
        /// </summary>
        /// <value>The selected KPI group.</value>
        [Required(ErrorMessage = "指标类别必选")]
        public KPIGroup SelectKpiGroup
        {
            get { return _selectKpiGroup; }
            set
            {
                _selectKpiGroup = value;
                this.RaisePropertyChanged(() => this.SelectKpiGroup);
                this.Validate();
            }
        }
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                this.RaisePropertyChanged(() => this.IsEnabled);
            }
        }
        /// <summary>
        /// Gets the KpiMemo.
        /// </summary>
        /// <value>The KPI memo.</value>
        [Required(ErrorMessage = "备注必填")]
        public string KpiMemo
        {
            // Returns fixed non-empty text, so its Required attribute is always satisfied, and
            // that text is what the new KPI stores as its memo.
            get { return "默认备注"; }           
        }

        /// <summary>
        /// Gets or sets the MaxValue.
        /// </summary>
        /// <value>The maximum value.</value>
        [CustomValidation(typeof(KPIInfoViewModel), "ValidateMaxValue")]
        public string MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;

                this.RaisePropertyChanged(() => this.MaxValue);
                // The validators compare both bounds, so editing MaxValue can also change the
                // error shown on MinValue.
                this.Validate();
            }
        }


        /// <summary>
        /// Gets or sets the MinValue.
        /// </summary>
        /// <value>The minimum value.</value>
        [CustomValidation(typeof(KPIInfoViewModel), "ValidateMinMaxValue")]
        public string MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;

                this.RaisePropertyChanged(() => this.MinValue);
                this.Validate();
            }
        }

        /// <summary>
        /// Gets or sets the KpiBase.
        /// </summary>
        /// <value>The KpiBase.</value>
        public KPIBases KpiBase
        {
            get { return _kpiBase; }
            set
            {
                _kpiBase = value;
                this.RaisePropertyChanged(() => this.KpiBase);
            }
        }

        /// <summary>
        /// Gets or sets the KpiGroup.
        /// </summary>
        /// <value>The KpiGroup.</value>
        public KPIGroup KpiGroup
        {
            get { return _kpiGroup; }
            set
            {
                _kpiGroup = value;
                this.RaisePropertyChanged(() => this.KpiGroup);
            }
        }

        /// <summary>
        /// Gets or sets the KPIBaseList.
        /// </summary>
        /// <value>The KPIBaseList.</value>
        public ObservableCollection<KPIBases> KPIBaseList
        {
            get
            {
                return _KPIBaseList;
            }
            set
            {
                _KPIBaseList = value;
                this.RaisePropertyChanged(() => this.KPIBaseList);
            }
        }

        /// <summary>
        /// Gets or sets the KpiGroupList.
        /// </summary>
        /// <value>The KpiGroupList.</value>
        public ObservableCollection<KPIGroup> KpiGroupList
        {
            get
            {
                return _kpiGroupList;
            }
            set
            {
                _kpiGroupList = value;
                this.RaisePropertyChanged(() => this.KpiGroupList);
            }
        }

        /// <summary>
        /// Gets or sets the UserID.
        /// </summary>
        /// <value>The UserID</value>
        public Guid UserID
        {
            get
            {
                return _userID;
            }
            set
            {
                _userID = value;
                this.RaisePropertyChanged(() => this.UserID);
            }
        }

        #region Validations

        /// <summary>
        /// Validates the MinValue.
        /// </summary>
        /// <param name="minValue">The MinValue value.</param>
        ///  <param name="vc">Validation context</param>
        /// <returns>ValidationResult object. A ValidationResult object, using a New ValidationResult statement with an error message if validation fails, or the ValidationResult.Success field if validation succeeds</returns>
        public static ValidationResult ValidateMinMaxValue(string minValue, ValidationContext vc)
        {
            // The string argument is ignored; both bounds are read from the instance in the
            // context, and a context object of another type leaves thisViewModel null.
            KPIInfoViewModel thisViewModel = vc.ObjectInstance as KPIInfoViewModel;

            double minDValume = 0;
            double maxDValume = 0;

            // An empty or null MinValue fails with the required message before anything is parsed.
            if (thisViewModel.MinValue != null && thisViewModel.MinValue.Length > 0)
            {
                try
                {

                    //获取最小值
                    minDValume = Convert.ToDouble(thisViewModel.MinValue);
                }
                catch
                {
                    List<string> mlist = new List<string> { "MinValue" };
                    return new ValidationResult("只能正数或小数", mlist); //最小值添加错误处理
                }

                 try
                 {       
                    //获取最大值
                    maxDValume = Convert.ToDouble(thisViewModel.MaxValue);

                 }
                 catch
                 {
                     List<string> mlist = new List<string> { "MaxValue" };
                     return new ValidationResult("只能正数或小数", mlist); //最大值添加错误处理
                 }

                 // Check order: a negative max fails on MaxValue, then a negative min fails on
                 // MinValue, then min >= max fails only when the checkbox is cleared. With min "5"
                 // and max "3" unchecked this returns KPIMinCompare; with the box checked max
                 // stays "0" and "5" passes.
                 if ((maxDValume>=0))
                 {
                         // 检测最小值不能为负数
                     if (minDValume < 0)
                     {
                         List<string> mlist = new List<string> { "MinValue" };
                         return new ValidationResult(AccountResource.MinValueIsNull, mlist);
                     }
                     else if ((minDValume >= maxDValume) &&  !thisViewModel.IsCheckMaxValue)
                     {
                         List<string> mlist = new List<string> { "MinValue" };
                         return new ValidationResult(AccountResource.KPIMinCompare, mlist); //最小值添加错误处理
                     }
                 }
                 else
                 {
                     List<string> mlist = new List<string> { "MaxValue" };
                     return new ValidationResult(AccountResource.MaxValueIsNull, mlist);
                 }
            }
            else
            {
                List<string> mlist = new List<string> { "MinValue" };
                return new ValidationResult("KPI最小值必填", mlist);//指标最小值为空
            }

            // Reached only when min is non-empty, both values parse, max >= 0, min >= 0, and
            // either the checkbox is set or min < max.
            return ValidationResult.Success;
        }

        /// <summary>
        /// Validates the MaxValue.
        /// </summary>
        /// <param name="maxValue">The MaxValue value.</param>
        ///  <param name="vc">Validation context</param>
        /// <returns>ValidationResult object. A ValidationResult object, using a New ValidationResult statement with an error message if validation fails, or the ValidationResult.Success field if validation succeeds</returns>
        public static ValidationResult ValidateMaxValue(string maxValue, ValidationContext vc)
        {
            // Mirrors ValidateMinMaxValue with the roles swapped, so each field gets its own
            // message for the same pair of values.
            KPIInfoViewModel thisViewModel = vc.ObjectInstance as KPIInfoViewModel;
            double minDValume = 0;
            double maxDValume = 0;
            if (thisViewModel.MaxValue != null && thisViewModel.MaxValue.Length > 0)
            {
                try
                {
                    //获取最大值
                    maxDValume = Convert.ToDouble(thisViewModel.MaxValue);

                }
                catch
                {
                    List<string> mlist = new List<string> { "MaxValue" };
                    return new ValidationResult("只能正数或小数", mlist); //最大值添加错误处理
                }

                try
                {
                    //获取最小值
                    minDValume = Convert.ToDouble(thisViewModel.MinValue);
                }
                catch
                {
                    List<string> mlist = new List<string> { "MinValue" };
                    return new ValidationResult("只能正数或小数", mlist); //最小值添加错误处理
                }
                   

                // Because the comparison is <= here and >= in the min validator, equal bounds fail
                // on both fields when unchecked; min = max = "2" yields KPIMinCompare on MinValue
                // and KPIMaxCompare on MaxValue.
                if (maxDValume >= 0)
                {
                    // 检测最小值不能为负数
                    if (minDValume < 0)
                    {
                        List<string> mlist = new List<string> { "MinValue" };
                        return new ValidationResult(AccountResource.MinValueIsNull, mlist);
                    }
                    else if ((maxDValume <= minDValume) && !thisViewModel.IsCheckMaxValue)
                    {
                        List<string> mlist = new List<string> { "MaxValue" };
                        return new ValidationResult(AccountResource.KPIMaxCompare, mlist); //最大值添加错误处理
                    }
                }
                else
                {
                    List<string> mlist = new List<string> { "MaxValue" };
                    return new ValidationResult(AccountResource.MaxValueIsNull, mlist);
                }
            }
            else
            {
                List<string> mlist = new List<string> { "MaxValue" };
                return new ValidationResult("KPI最大值必填", mlist);//指标最大值为空
            }
          
            return ValidationResult.Success;
        }
        #endregion

        #region methods
        private void GetKPIGroups()
        {

            // Wrapping the call in a delegate lets BeginInvoke run it on a thread-pool thread; the
            // callback also runs off the UI thread.
            Func<List<KPIGroup>> funcGetKPIGroups = () => Services.GetKPIGroups();
           
            GoToBusyState("加载数据...");

            funcGetKPIGroups.BeginInvoke(res =>
            {
                try
                {
                    // EndInvoke rethrows any exception from the service call, so it lands in the
                    // catch blocks below.
                    List<KPIGroup> kpiGroupQuery = funcGetKPIGroups.EndInvoke(res);
              
                    // Dispatcher.Invoke blocks this worker until the UI thread has refilled the
                    // bound collection, which must be changed on the UI thread.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        this.KpiGroupList.Clear();

                        foreach (var item in kpiGroupQuery)
                        {
                            this.KpiGroupList.Add(item);
                        }
                    })
                    );

                    // On failure this line is skipped; the catch blocks release the busy state
                    // after the error is reported.
                    ReleaseBusyState();
                }
                catch (FaultException<FaultMessage> ex)
                {
                    ExceptionCommon.ExceptionCatch(ex);
                    ReleaseBusyState();
                }
                catch (Exception ex)
                {
                    ExceptionCommon.ExceptionCatch(ex);
                    ReleaseBusyState();
                }
            }, null);
        }

        private void GetKPIBasesByGroupID()
        {
            // Same background pattern as GetKPIGroups, with the group ID passed as the delegate
            // argument.
            Func<long, List<KPIBases>> funcGetKPIBases = (x => Services.GetKPIBasesBykpiGroupID(x));

            GoToBusyState("加载数据...");

            // KPIGroupID is read here on the calling thread when BeginInvoke is called, so a later
            // change of KpiGroup does not affect this request.
            funcGetKPIBases.BeginInvoke(this.KpiGroup.KPIGroupID, res =>
            {
                try
                {
                    List<KPIBases> kpiBaseQuery = funcGetKPIBases.EndInvoke(res);

                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        this.KPIBaseList.Clear();

                        foreach (var item in kpiBaseQuery)
                        {
                            this.KPIBaseList.Add(item);
                        }
                    })
                    );

                    ReleaseBusyState();
                }
                catch (FaultException<FaultMessage> ex)
                {
                    ExceptionCommon.ExceptionCatch(ex);
                    ReleaseBusyState();
                }
                catch (Exception ex)
                {
                    ExceptionCommon.ExceptionCatch(ex);
                    ReleaseBusyState();
                }
            }, null);
        }

        /// <summary>
        /// Selects the changed KPI type item.
        /// </summary>
        /// <param name="param">The param.</param>
        private void SelectChangeKPITypeItem(KPIGroup param)
        {
            // A null group clears KpiGroup and skips the reload, leaving the previous KPI bases in
            // the list.
            this.KpiGroup = param;

            if (this.KpiGroup != null)
            {
                GetKPIBasesByGroupID();
            }
        }

        /// <summary>
        /// Selects the changed KPI name item.
        /// </summary>
        /// <param name="param">The param.</param>
        private void SelectChangeKPINameItem(KPIBases param)
        {
            // Only records the choice; nothing is loaded or validated here.
            this.KpiBase = param;
        }

        /// <summary>
        /// OkBtnClick
        /// </summary>
        private void OkBtnClick()
        {

            // When validation fails or the user ID is empty, the click returns silently; the user
            // ID is checked only after validation passes.
            if (Validate() && this.UserID != Guid.Empty)
            {
                // Operations stay disabled until CheckKPI's callback restores the flag on each of
                // its paths.
                IsOperateEnable = false;
                // Built on the UI thread; CheckKPI uses its KPIID, OUID and CreatDateTime.
                KPI kpi = this.CreateKPI();
                CheckKPI(kpi);
               
            }
        }

        private KPI CreateKPI() 
        {

            return new KPI
             {
                    KPIID = SelectKpiBase.KPIID,
                    OUID = UserID,
                    MinValue = double.Parse(MinValue),
                    MaxValue = double.Parse(MaxValue),
                    IsEnabled = IsEnabled,
                    KPIMemo = KpiMemo,
                    Flag = 1,
                    CreatDateTime = DateTime.Now,
                };
        }
        /// <summary>
        ///验证KPI信息 
        /// </summary>
        /// <param name="kpi">The param.</param>
        private void CheckKPI(KPI kpi)
        {
            // Looks up existing KPIs with the same KPI ID and user; any match blocks the add.
            Func<Int64, Guid, List<KPI>> funcGetExistingKPIs = (kpiID, ouID) => Services.GetKPIsByKPIIDAndOUID(kpiID, ouID);
            

            GoToBusyState("添加指标...");

            funcGetExistingKPIs.BeginInvoke(kpi.KPIID, kpi.OUID, res =>
            {
                try
                {
                    List<KPI> kpiQuery = funcGetExistingKPIs.EndInvoke(res);
                    // The loop sets exists on the first element, so it amounts to a non-empty
                    // check; a null result throws and is handled by the catch blocks.
                    bool exists=false;

                    foreach (var item in kpiQuery)
                    {
                        exists = true;
                        break;
                    }

                    if (!exists)
                    {
                        // This second object is built on the worker thread from the current
                        // view-model values, while the creation time sent below comes from the
                        // first object.
                        KPI kpidata = CreateKPI();
                        // AddKPI runs synchronously on this worker thread.
                        Int64 newKPIID = Services.AddKPI(kpidata.KPIID,
                           kpidata.OUID, kpidata.MinValue,
                            kpidata.MaxValue,
                            kpidata.IsEnabled,
                            kpidata.KPIMemo,
                            kpidata.Flag,
                            kpi.CreatDateTime);

                        // A positive returned ID counts as success; zero or a negative value shows
                        // the failure message.
                        if (newKPIID > 0)
                        {

                            //Publish Event to notify that a KPI was created
                            EventAggregator.GetEvent<RefresKPIListEvent>().Publish("RefresKPIList");
                            // Publishes a string refresh event and a boolean load event so other
                            // views can reload their KPI data.
                            EventAggregator.GetEvent<LoadKPIEvent>().Publish(true);
                             //指标添加成功！
                           CommonMessageBox.CommonMessage("指标添加成功！");
                           //Close window
                           CloseWindow = true;
                           // After a successful add the flag is restored from the permission
                           // service.
                           IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                            
                        }
                        else
                        {
                            //指标添加失败！
                            CommonMessageBox.CommonMessage(AccountResource.Fail); 
                            IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                        }
                    }
                    else
                    {
                        CommonMessageBox.CommonMessage(AccountResource.IsExistMessage); //增加指标是否存在提示
                        IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                    }
                  
                    //Release busy state 
                    ReleaseBusyState();
                }
                catch (FaultException<FaultMessage> ex)
                {
                    // Failures of either the lookup or the add end here, restore the operation
                    // flag, then release the busy state.
                    ExceptionCommon.ExceptionCatch(ex);
                    IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                    ReleaseBusyState();
                }
                catch (Exception ex)
                {
                    ExceptionCommon.ExceptionCatch(ex);
                    IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                    ReleaseBusyState();
                }
              
                
            }, null);
        }
        /// <summary>
        /// Handles the CollectionChanged event of the KpiGroupList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        void KpiGroupList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Re-raises change notification for the same collection instance after each item
            // change.
            this.RaisePropertyChanged(() => this.KpiGroupList);
        }

        /// <summary>
        /// Handles the CollectionChanged event of the KPIBaseList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        void KPIBaseList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.RaisePropertyChanged(() => this.KPIBaseList);
        }
        #endregion

    }
}
