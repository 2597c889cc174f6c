/*
 * Backs a dialog for editing the IP addresses excluded from an account or campaign. Setting
 * CurrentSelected picks a shared limit: 30 for an Account, 20 for a Campaign. Setting
 * IpExcludeListOld passes a clone to IPExcludeList, whose setter drops blank and repeated entries.
 * ValidateIPExclude checks each address's format and the total count against that limit. Confirm
 * first blocks entities whose OperationStatus is 3, then validates, and Confirm or Cancle close
 * the window, with Confirmed recording which path was taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Windows;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.DataModels;



namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    /// <summary>
    /// With the NonShared policy each MEF import gets a new instance, yet MaxIPNumber is static and
    /// so is shared by every instance.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class IPExcluedSetViewModel : DataErrorInfoBase 
    {
        EntityParent currentSelected;
        ///<summary>
        ///当前所选对象(Campaign/Account)
        ///</summary>
        public EntityParent CurrentSelected
        {
            get { return currentSelected; }
            set
            {
                currentSelected = value;
               
                // Any other entity type, including null, leaves MaxIPNumber at its last value, or
                // 0 if none was set, so validation then rejects any list that has entries.
                if ( value is Account)
                {
                    MaxIPNumber = 30;
                }
                else if (value is Campaign)
                {
                    MaxIPNumber = 20;
                }
                RaisePropertyChanged("CurrentSelected");
            }
        }

        bool? closeWindow;
        public bool? CloseWindow
        {
            get { return closeWindow; }
            set
            {
                closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }
        #region Property

        /// <summary>
        /// 设置最大的排除IP数量
        /// </summary>
        private static int maxIPNumber;
        /// <summary>
        /// 设置最大的排除IP数量
        /// </summary>
        public static int MaxIPNumber
        {
            get { return maxIPNumber; }
            set { maxIPNumber = value; }
        }
        /// <summary>
        /// 存储编辑前的IP排除列表
        /// </summary>
        private List<IPExcluded> ipExcludeListOld;
        /// <summary>
        /// 存储编辑前的IP排除列表
        /// </summary>
        public List<IPExcluded> IpExcludeListOld
        {
            get { return ipExcludeListOld; }
            set
            {
                ipExcludeListOld = value;
                // The given list is stored as is, while Serializer.CloneObject's result, rather
                // than value itself, goes through the IPExcludeList setter for filtering.
                IPExcludeList = Serializer.CloneObject<List<IPExcluded>>(value);
            }
        }

        List<IPExcluded> ipExcludeList;

        [CustomValidation(typeof(IPExcluedSetViewModel), "ValidateIPExclude")]
        public List<IPExcluded> IPExcludeList
        {
            get { return ipExcludeList; }
            set
            {
                ipExcludeList = new List<IPExcluded>();
                if (value != null)
                {
                    foreach (var ip in value)
                    {
                        if (!string.IsNullOrEmpty(ip.IP.Trim()))
                        {
                            //去除重复数据
                            if (ipExcludeList.Where(i => i.IP.Equals(ip.IP)).FirstOrDefault() == null)
                            {
                                ipExcludeList.Add(ip);
                            }
                        }
                            
                    }
                }
                RaisePropertyChanged("IPExcludeList");
            }
        }

        /// <summary>
        /// Named in the CustomValidation attribute on IPExcludeList. Format errors are reported
        /// before the count limit, and a null list counts as valid.
        /// </summary>
        public static ValidationResult ValidateIPExclude(List<IPExcluded> ipExcludeList)
        {
            if (ipExcludeList != null)
            {
                //判断IP地址格式不正确
                foreach (var ip in ipExcludeList)
                {
                    //匹配IP格式:x.x.x.x   1<=x<=3
                    string regex = @"^(2(5[0-5]{1}|[0-4]\d{1})|[0-1]?\d{1,2})(\.(2(5[0-5]{1}|[0-4]\d{1})|[0-1]?\d{1,2})){3}$";
                    if (!Regex.IsMatch(ip.IP.Trim(), regex) && !string.IsNullOrWhiteSpace(ip.IP.Trim())
                        || ip.IP.Trim().Length > 15)
                    {
                        //判断IP地址格式不正确
                        List<string> members = new List<string>();
                        members.Add("IPExcludeList");
                        return new ValidationResult("IP排除设置页无效输入!", members);
                    }
                }
                //最多输入IP数量超过限制数
                if (ipExcludeList.Count > MaxIPNumber)
                {
                    List<string> members = new List<string>();
                    members.Add("IPExcludeList");
                    // The message embeds the current static limit, for example 20 when a Campaign
                    // was last selected.
                    return new ValidationResult("IP排除设置页最多输入" + MaxIPNumber + "个!", members);
                }
                    
            }
            return ValidationResult.Success;
        }
        #endregion

        #region Constructors

        public IPExcluedSetViewModel()
        {
            // Starts as null, so nothing closes until Confirm or Cancle sets it to true.
            CloseWindow = null;
            this.ConfirmCommand = new DelegateCommand(Confirm);
            this.CancleCommand = new DelegateCommand(Cancle);
        }
        #endregion

        #region Commands
        DelegateCommand confirmCommand;
        public DelegateCommand ConfirmCommand
        {
            get { return confirmCommand; }
            set
            {
                confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }
        DelegateCommand cancleCommand;
        public DelegateCommand CancleCommand
        {
            get { return cancleCommand; }
            set
            {
                cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }
    



        #endregion
        #region Method

        public void Confirm()
        {
            //判断要操作的Account状态
            if (CurrentSelected is Account)
            {
                // An entity with status 3 gets the OperationDisabled message and closes
                // unconfirmed, without validation.
                if ((CurrentSelected as Account).OperationStatus == 3)
                {
                    MessageBoxInDispatcher.Show(AccountResource.OperationDisabled);
                    this.Confirmed = false;
                    CloseWindow = true;
                    return;
                }
            }
            else if (CurrentSelected is Campaign)
            {
                if ((CurrentSelected as Campaign).OperationStatus == 3)
                {
                    MessageBoxInDispatcher.Show(AccountResource.OperationDisabled);
                    this.Confirmed = false;
                    CloseWindow = true;
                    return;
                }
            }

            // If validation fails, neither Confirmed nor CloseWindow changes, so the window stays
            // open for correction.
            if (this.Validate())
            {
                this.Confirmed = true;
                CloseWindow = true;
            }
        }

        /// <summary>
        /// Closes without validating and marks the result unconfirmed.
        /// </summary>
        public void Cancle()
        {
            this.Confirmed = false;
            CloseWindow = true;
        }
        #endregion
    }
    /// <summary>
    /// A Prism event with a string payload that declares no members of its own.
    /// </summary>
    public class RefreshIPExcludedsEvent : CompositePresentationEvent<string>
    {
    }
}
