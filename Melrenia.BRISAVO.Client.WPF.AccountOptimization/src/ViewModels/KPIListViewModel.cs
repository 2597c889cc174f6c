/*
 * Loads KPI groups and then the current user's KPIs from the service through asynchronous delegate
 * calls, and turns each KPI whose group is known into a KPIInfo row in KpiList. When a grid cell
 * edit ends, the edited row's max value, min value or enabled flag is written back with a
 * column-specific service update. The IsMaxm and IsMinm flags link overlapping max and min saves:
 * a finished save of one bound re-sends the other if that one was marked as saving. Groups must be
 * in KpiGroupList before KPIs are mapped, because rows are kept only when their group is found
 * there. A refresh event restarts the whole load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.CommonMessageBox;
using System.ServiceModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.WPF.AccountPage;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    /// <summary>
    /// 类KPI列表
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class KPIListViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// 数据保存错误信息。
        /// </summary>
        private string _dataSaveErrorInfo;

        /// <summary>
        /// cell 编辑结束时执行。
        /// </summary>
        private ICommand _cellEditEndingCommand;

        /// <summary>
        /// 用于判断操作按钮是否可用。
        /// </summary>
        private bool _isOperateEnable;

        /// <summary>
        /// Backing store for KpiList; getKpis assigns a new collection on every load instead of
        /// clearing this one.
        /// </summary>
        private ObservableCollection<KPIInfo> _kpiList;

        /// <summary>
        /// KPI组列表
        /// </summary>
        private ObservableCollection<KPIGroup> _kpiGroupList;

        /// <summary>
        /// 用于数据保存时判断最大值是在保存中。
        /// </summary>
        private bool _isMaxm;

        /// <summary>
        /// 用于数据保存时判断最小值是在保存中。
        /// </summary>
        private bool _isMinm;

        /// <summary>
        /// Initializes a new instance of the <see cref="KPIListViewModel"/> class.
        /// </summary>
        [ImportingConstructor]
        public KPIListViewModel()
        {
            // The refresh event's id is passed on, but GetKPIGroups never reads its argument, so
            // every refresh reloads all groups and KPIs.
            EventAggregator.GetEvent<RefresKPIListEvent>().Subscribe((ouID) => GetKPIGroups(ouID));
            // Each finished cell edit is routed to SaveKpi, which picks the save method from the
            // column name.
            CellEditEndingCommand = new DelegateCommand<DataGridExtCellEditEndingParameter>((x) => SaveKpi(x));
            // Both collections are created before the first load starts, because the asynchronous
            // callbacks add into them rather than creating them.
            KpiList = new ObservableCollection<KPIInfo>();
            KpiGroupList = new ObservableCollection<KPIGroup>();
            // This starts the load without waiting for it; groups and rows appear later, when the
            // service calls complete.
            GetKPIGroups("");
            // The handler is attached to the collection created above; collections that getKpis
            // assigns later are created without it.
            KpiList.CollectionChanged += KpiList_CollectionChanged;
            // The value is taken from the rights service here and read from it again after every
            // save attempt, whether it succeeds or fails.
            IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
            // Each save method sets this to true; nothing in this class sets it back to false.
            IsSaveed = false;
        }

        /// <summary>
        /// 用于判断是否已经进入保存
        /// </summary>
        public bool IsSaveed { get; set; }

        /// <summary>
        ///数据保存错误信息
        /// </summary>
        public string DataSaveErrorInfo
        {
            get
            {
                return _dataSaveErrorInfo;
            }
            set
            {
                _dataSaveErrorInfo = value;
                // Raised on every set, even when the value is the same.
                RaisePropertyChanged("DataSaveErrorInfo");
            }
        }
        /// <summary>
        ///cell 编辑结束时执行。
        /// </summary>
        public ICommand CellEditEndingCommand
        {
            get
            {
                return _cellEditEndingCommand;
            }
            set
            {
                _cellEditEndingCommand = value;
                RaisePropertyChanged("CellEditEndingCommand");
            }
        }

        /// <summary>
        ///获取或设置一个值是否操作按钮可用
        /// </summary>
        public bool IsOperateEnable
        {
            get
            {
                return _isOperateEnable;
            }
            set
            {

                // The equality check matters because every save callback reassigns this value,
                // often to the value it already has.
                if (_isOperateEnable != value)
                {
                    _isOperateEnable = value;
                    RaisePropertyChanged("IsOperateEnable");
                }
            }
        }

        /// <summary>
        /// KPI组列表
        /// </summary>
        public ObservableCollection<KPIGroup> KpiGroupList
        {
            get
            {
                return _kpiGroupList;
            }

            set
            {
                _kpiGroupList = value;
                RaisePropertyChanged("KpiGroupList");
            }
        }

        /// <summary>
        /// KPI列表
        /// </summary>
        public ObservableCollection<KPIInfo> KpiList
        {
            get
            {
                return _kpiList;
            }

            set
            {
                _kpiList = value;
                RaisePropertyChanged("KpiList");
            }
        }

        /// <summary>
        /// 用于数据保存时判断最大值是在保存中。
        /// </summary>
        public Boolean IsMaxm
        {
            get { return _isMaxm; }
            set
            {
                // Raised on every set, with no equality check.
                _isMaxm = value;
                RaisePropertyChanged("IsMaxm");
            }
        }

        /// <summary>
        /// 用于数据保存时判断最小值是在保存中。
        /// </summary>
        public Boolean IsMinm
        {
            get { return _isMinm; }
            set
            {
                _isMinm = value;
                RaisePropertyChanged("IsMinm");
            }
        }

        /// <summary>
        /// 保存kpi信息。
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void SaveKpi(DataGridExtCellEditEndingParameter parameter)
        {
            //获得当前对象
            KPIInfo kpiInfo = parameter.EditData as KPIInfo;
            // Columns that do not implement IColumnExt, and IColumnExt columns whose names end in
            // none of the three suffixes, are not saved.
            if (parameter.EditColumn is IColumnExt)
            {
                IColumnExt column = parameter.EditColumn as IColumnExt;
                // The suffix test means that any column name ending in "MaxValue", not only one
                // equal to it, selects the max save.
                if (column.ColumnName.EndsWith("MaxValue"))//判断最大值
                {
                    saveMaxValue(kpiInfo);
                }
                else if (column.ColumnName.EndsWith("MinValue"))//判断最小值
                {
                    saveMinValue(kpiInfo);

                }
                else if (column.ColumnName.EndsWith("IsEnabled"))//判断是否上限是否启用
                {
                    saveIsEnabled(kpiInfo);
                }
            }
        }

        /// <summary>
        /// 保存KPI最大值
        /// </summary>
        /// <param name="KpiInfo">The kpi info.</param>
        private void saveMaxValue(KPIInfo KpiInfo)
        {
            // The flag is set before validation, so if Validate fails it stays true and a later
            // successful min save goes on to call saveMaxValue.
            IsMaxm = true;
            if (KpiInfo.Validate())
            {
                try
                {
                    this.IsSaveed = true;
                    // Wrapping the service method in a Func lets BeginInvoke run it on a
                    // thread-pool thread; the string argument names the price column that is
                    // updated.
                    Func<Int64, Guid, Double, string, int> funcupdate = Services.UpdateKPIPriceByColumnName;
                    // The callback runs on a pool thread, not the UI thread, and it captures the
                    // same KpiInfo object, so the values sent are the ones the row holds when the
                    // call starts.
                    funcupdate.BeginInvoke(KpiInfo.KpiID, KpiInfo.OuID, KpiInfo.MaxValue, "MaxValue", (res1) =>
                    {
                        try
                        {
                            // EndInvoke rethrows any exception raised by the service call, and the
                            // catch blocks below handle it.
                            int result = funcupdate.EndInvoke(res1);
                            // A positive return counts as success; zero or a negative value shows
                            // the generic failure message.
                            if (result > 0)//判断是否保存成功
                            {
                                IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                                // For example, if the min is edited while this max save is still
                                // running, IsMinm is already true here, so the row's current
                                // MinValue is sent again; that save starts before IsMaxm is
                                // cleared below.
                                if (IsMinm)//判断最小值是否在保存中
                                    saveMinValue(KpiInfo);//保存
                            }
                            else
                            {
                                CommonMessageBox.CommonMessage(AccountPage.AccountResource.Fail);
                                IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                            }
                            // Cleared only when the call returns a result; when an exception is
                            // caught, IsMaxm stays true.
                            IsMaxm = false;
                        }
                        catch (FaultException<FaultMessage> ex)//异常处理
                        {
                            // Service faults are caught first, then any other error; both paths
                            // refresh the button state without clearing IsMaxm.
                            ExceptionCommon.ExceptionCatch(ex);
                            IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                        }
                        catch (Exception ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                            IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                        }
                    }, null);
                }
                catch (Exception)
                {
                    // This outer catch covers only a failure to start the asynchronous call; it
                    // reports the generic failure text and drops the original exception.
                    ExceptionCommon.ExceptionCatch(new Exception(AccountPage.AccountResource.Fail));
                    IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                }
            }

        }

        /// <summary>
        /// 保存KPI最小值
        /// </summary>
        /// <param name="KpiInfo">The kpi info.</param>
        private void saveMinValue(KPIInfo KpiInfo)
        {
            // Mirror of saveMaxValue for the lower bound: the flag is set before validation and
            // stays true if validation fails.
            IsMinm = true;
            if (KpiInfo.Validate())
            {
                try
                {
                    this.IsSaveed = true;
                    Func<Int64, Guid, Double, string, int> funcupdate = Services.UpdateKPIPriceByColumnName;
                    // The same column update as the max save, sending MinValue with the column
                    // name "MinValue".
                    funcupdate.BeginInvoke(KpiInfo.KpiID, KpiInfo.OuID, KpiInfo.MinValue, "MinValue",
                     (res1) =>
                     {
                         try
                         {
                             int result = funcupdate.EndInvoke(res1);
                             if (result > 0)//判断是否保存成功
                             {
                                 IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                                 // If a max save is still marked as in progress, the row's current
                                 // MaxValue is sent again after this min save succeeds.
                                 if (IsMaxm)//判断最大值是否在保存中
                                     saveMaxValue(KpiInfo);//保存
                             }
                             else
                             {
                                 CommonMessageBox.CommonMessage(AccountPage.AccountResource.Fail);
                                 IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                             }
                             // Cleared only when a result is returned; the exception paths leave
                             // IsMinm set.
                             IsMinm = false;
                         }
                         catch (FaultException<FaultMessage> ex)//异常处理
                         {
                             ExceptionCommon.ExceptionCatch(ex);
                             IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                         }
                         catch (Exception ex)
                         {
                             ExceptionCommon.ExceptionCatch(ex);
                             IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                         }
                     }, null);
                }
                catch (Exception)
                {
                    ExceptionCommon.ExceptionCatch(new Exception(AccountPage.AccountResource.Fail));
                    IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                }
                
            }
        }

        /// <summary>
        /// 保存KPI使用/停用
        /// </summary>
        /// <param name="KpiInfo">The kpi info.</param>
        private void saveIsEnabled(KPIInfo KpiInfo)
        {
            try
            {
                this.IsSaveed = true;
                // The enabled flag uses a separate bool update, with no Validate call and no
                // IsMaxm/IsMinm chaining.
                Func<Int64, Guid, bool, string, int> funcupdate = Services.UpdateKPIEnableByColumnName;
                funcupdate.BeginInvoke(KpiInfo.KpiID, KpiInfo.OuID, KpiInfo.IsEnabled, "IsEnabled",
                (res1) =>
                {
                    try
                    {
                        int result = funcupdate.EndInvoke(res1);
                        // The same rule as the value saves: only a positive count is treated as
                        // success.
                        if (result > 0)//判断是否保存成功
                        {
                            IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                        }
                        else
                        {
                            CommonMessageBox.CommonMessage(AccountPage.AccountResource.Fail);
                            IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                        }
                    }
                    catch (FaultException<FaultMessage> ex)//异常处理
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
                    }
                }, null);
            }
            catch (Exception)
            {
                ExceptionCommon.ExceptionCatch(new Exception(AccountPage.AccountResource.Fail));
                IsOperateEnable = SEMRightService.Instance.IsOperateEnable;
            }
            
        }

        /// <summary>
        /// Gets the kpi groups.
        /// </summary>
        /// <param name="param">参数。</param>
        public void GetKPIGroups(string param)
        {
            // Loads every KPI group the service returns, then chains to getKpis from the callback.
            Func<List<KPIGroup>> funckpiGroups = Services.GetKPIGroups;//查找所有被授权的KPI分组
            try
            {
                funckpiGroups.BeginInvoke((res) =>
                {
                    try
                    {
                        var kpiGroupQuery = funckpiGroups.EndInvoke(res);
                        // Dispatcher.Invoke is synchronous, so KpiGroupList is fully filled on the
                        // UI thread before getKpis starts mapping KPIs against it.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            KpiGroupList.Clear();
                            foreach (KPIGroup kpiGroup in kpiGroupQuery)
                            {
                                KpiGroupList.Add(kpiGroup);
                            }
                        }));
                        // getKpis is started from inside this try block, so a failure while
                        // setting up the KPI load is reported through the catch blocks below.
                        getKpis();
                    }
                    catch (FaultException<FaultMessage> ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                // Catches only failures that occur while starting the asynchronous call.
                ExceptionCommon.ExceptionCatch(ex);
            }
        }

        /// <summary>
        /// kpi数据绑定
        /// </summary>
        private void getKpis()
        {
            // With an empty user id nothing is loaded, the busy state is not entered and KpiList
            // keeps its previous contents.
            if (UserInfo.Instance.UserID != Guid.Empty)
            {
                // The service call is made with UserInfo.Instance.UserID as its only argument.
                Func<Guid, List<KPI>> funcGetKPIs = Services.GetKPIsByOUID;//根据UserID查找所有有权限访问的KPI
                // Every path through the callback below ends with ReleaseBusyState, so the busy
                // indicator is cleared on success and on failure.
                GoToBusyState("查询所有指标...");
                funcGetKPIs.BeginInvoke(UserInfo.Instance.UserID, (res) =>
                {
                    try
                    {
                        var kpiQuery = funcGetKPIs.EndInvoke(res);
                        // The new collection is assigned on the pool thread, which raises
                        // KpiList's change notification, and is then filled on the UI thread.
                        KpiList = new ObservableCollection<KPIInfo>();
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            foreach (KPI kpi in kpiQuery)
                            {
                                // A KPI whose group id matches no loaded group is skipped; for
                                // example, with groups 1 and 2 loaded, a KPI in group 3 gets no
                                // row.
                                var kpiGroup = KpiGroupList.Where(k => k.KPIGroupID == kpi.KPIBases.KPIGroupID).FirstOrDefault();
                                if (kpiGroup != null)
                                {
                                    KPIInfo kpiInfo = new KPIInfo();
                                    kpiInfo.KpiID = kpi.KPIID;
                                    kpiInfo.KpiGroupID = kpiGroup.KPIGroupID;
                                    kpiInfo.KpiName = kpi.KPIBases.KPIName;
                                    kpiInfo.KpiGroupName = kpiGroup.KPIGroupName;                                    
                                    kpiInfo.MaxValue = kpi.MaxValue;
                                    // The checkbox starts checked only when MaxValue is exactly 0;
                                    // a max of 0 gives true and a max of 5.5 gives false.
                                    kpiInfo.IsEnableMaxChecked = kpi.MaxValue == 0 ? true : false;
                                    kpiInfo.MinValue = kpi.MinValue;
                                    kpiInfo.OuID = kpi.OUID;
                                    kpiInfo.KpiMemo = kpi.KPIMemo;
                                    kpiInfo.IsEnabled = kpi.IsEnabled;
                                    kpiInfo.Flag = kpi.Flag;
                                    kpiInfo.CreatDateTime = kpi.CreatDateTime;
                                    kpiInfo.UpdateTime = kpi.UpdateTime;
                                    KpiList.Add(kpiInfo);
                                }
                            }
                        }));
                        // Reached only after the synchronous dispatcher call has added all rows.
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
        }

        /// <summary>
        /// Kpis the collection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        void KpiList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or reset on the collection this handler is attached to re-raises
            // KpiList's property change, so bindings to the property itself are refreshed.
            RaisePropertyChanged("KpiList"); //更新列表
        }
    }
}
