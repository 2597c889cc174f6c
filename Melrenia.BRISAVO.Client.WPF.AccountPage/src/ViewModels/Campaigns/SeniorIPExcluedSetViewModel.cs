/*
 * View model for an IP-exclusion dialog that always starts with three row view models and copies
 * the first two octets of up to three assigned IPExcluded entries into them. On confirm it first
 * checks whether the bound account or campaign has operation status 3 and, if so, shows a message
 * and closes without confirming. Otherwise it validates every row. Both Confirm and Cancle finish
 * by setting Confirmed and then CloseWindow to true, which is the property the view watches to
 * close itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
       ///<summary>
    ///编写 高级搜索IP排除类
    ///</summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class SeniorIPExcluedSetViewModel : DataErrorInfoBase
    {
        #region 私有成员
        List<IPExcluded> ipExcludedList;
        List<SeniorIPExcluedSetUCViewModel> ipList;
        EntityParent _currentSelected;// 业务逻辑块绑定的对象

        private DelegateCommand _confirmCommand;//确定
        private DelegateCommand _cancleCommand;//取消

        private bool? _closeWindow = null;//关闭窗口
        #endregion

        public SeniorIPExcluedSetViewModel()
        {
            ConfirmCommand = new DelegateCommand(Confirm);
            CancleCommand = new DelegateCommand(Cancle);
            // The IpExcludedList setter writes into IpList[0] to IpList[2] by index, so it depends
            // on these three rows existing; a replacement IpList with fewer rows would make that
            // indexing throw.
            IpList = new List<SeniorIPExcluedSetUCViewModel>();
            IpList.Add(new SeniorIPExcluedSetUCViewModel());
            IpList.Add(new SeniorIPExcluedSetUCViewModel());
            IpList.Add(new SeniorIPExcluedSetUCViewModel());
        }

        #region 公共属性
        ///<summary>
        ///排除IP
        ///</summary>
        public List<IPExcluded> IpExcludedList
        {
            get { return ipExcludedList; }
            set
            {
                ipExcludedList = value;
                if (value != null)
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        // Only the first three entries reach the rows; any further entries stay in
                        // ipExcludedList but are never shown.
                        if (i <= 2)
                        {
                            string[] temp = value[i].IP.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (temp.Length == 4)
                            {
                                IpList[i].IP1 = temp[0];
                                IpList[i].IP2 = temp[1];
                            }
                        }
                    }
                }
                // Raised only after the rows are filled, so listeners see the updated rows.
                RaisePropertyChanged("IpExcludedList");
            }
        }
        ///<summary>
        ///排除IP集合
        ///</summary>
        public List<SeniorIPExcluedSetUCViewModel> IpList
        {
            get { return ipList; }
            set
            {
                ipList = value;
                RaisePropertyChanged("IpList");
            }
        }

        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }
        //业务逻辑当前选中的对象
        public EntityParent CurrentSelected
        {
            get { return _currentSelected; }
            set
            {
                _currentSelected = value;
                RaisePropertyChanged("CurrentSelected");
            }
        }
        ///<summary>
        ///绑定到提交按钮
        ///</summary>
        public DelegateCommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set
            {
                _confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }

        ///<summary>
        ///绑定到取消按钮
        ///</summary>
        public DelegateCommand CancleCommand
        {
            get { return _cancleCommand; }
            set
            {
                _cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }

        #endregion

        #region 公共方法
        ///<summary>
        ///提交
        ///</summary>
        public void Confirm()
        {
            // Account is tested before Campaign. When the status is 3, the dialog closes with
            // Confirmed false and the rows are never validated.
            if (CurrentSelected as Account != null)
            {
                if ((CurrentSelected as Account).OperationStatus == 3)//被禁用
                {
                    MessageBoxInDispatcher.Show(AccountResource.OperationDisabled);
                    Confirmed = false; CloseWindow = true;
                    return;
                }
            }
            else if (CurrentSelected as Campaign != null)
            {
                if ((CurrentSelected as Campaign).OperationStatus == 3)//被禁用
                {
                    MessageBoxInDispatcher.Show(AccountResource.OperationDisabled);
                    Confirmed = false; CloseWindow = true;
                    return;
                }
            }

            bool allSuccess = true;
            // The loop does not stop at the first failure, so ValidateData runs on every row.
            foreach (SeniorIPExcluedSetUCViewModel item in IpList)
            {
                if (!item.ValidateData())
                {
                    allSuccess = false;
                }
            }
            // If any row fails, neither Confirmed nor CloseWindow is set, so the window stays open
            // for correction.
            if (allSuccess)
            {
                Confirmed = true;
                CloseWindow = true;
            }
        }

        ///<summary>
        ///取消
        ///</summary>
        public void Cancle()
        {
            // Closes through the same CloseWindow signal as a successful confirm, with Confirmed
            // false.
            Confirmed = false;
            CloseWindow = true;
        }
        #endregion
    }
}
