/*
 * Backs a dialog for editing a list of excluded IP entries for an account or campaign. Setting
 * CurrentSelected picks the entry limit, and setting IpExcludeListOld keeps the given list and
 * passes the result of Serializer.CloneObject to the IPExcludeList setter, which drops blank and
 * repeated entries. ValidateIPExclude, attached to IPExcludeList, checks each entry's format and
 * then the count against the static MaxIPNumber. Confirm refuses a disabled target and otherwise
 * closes only when Validate() passes, while Cancle closes without checks. Both report their
 * outcome through Confirmed and CloseWindow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

using Melrenia.BRISAVO.Client.WPF.Common.Serialize;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class IPExcluedSetViewModel:
        DataErrorInfoBase 
    {
        private EntityParent _currentSelected;

        /// <summary>
        /// Static, so one limit is shared by every instance and read by the static
        /// ValidateIPExclude; the most recent CurrentSelected assignment in any instance decides
        /// it.
        /// </summary>
        private static int maxIPNumber;

        /// <summary>
        /// Binds the two commands to Confirm and Cancle; nothing else is set up here, so
        /// CurrentSelected and both lists start null.
        /// </summary>
        public IPExcluedSetViewModel()
        {
            ConfirmCommand = new DelegateCommand(Confirm);
            CancleCommand = new DelegateCommand(Cancle);
        }

        /// <summary>
        /// Stays null until Confirm or Cancle sets it to true; the change notification is what lets
        /// a bound view react to closing.
        /// </summary>
        private bool? _closeWindow = null;
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        public EntityParent CurrentSelected
        {
            get { return _currentSelected; }
            // An Account gives a limit of 200 and a Campaign 20; any other type, or null, leaves
            // the previous static value in place.
            set { 
                _currentSelected = value;
                if (value is Account)
                {
                    MaxIPNumber = 200;
                }
                else if (value is Campaign)
                {
                    MaxIPNumber = 20;
                }
                RaisePropertyChanged("CurrentSelected");
            }
        }

        private List<IPExcluded> _ipExcludeListOld;
        public static int MaxIPNumber
        {
            get { return maxIPNumber; }
            set { maxIPNumber = value; }
        }

        public List<IPExcluded> IpExcludeListOld
        {
            get { return _ipExcludeListOld; }
            // Keeps the list as given and builds the working list from the CloneObject result
            // rather than from this value.
            set 
            { 
                _ipExcludeListOld = value;
                IPExcludeList = Serializer.CloneObject(value);
            }
        }


        private List<IPExcluded> _ipExcludeList;
        [CustomValidation(typeof (IPExcluedSetViewModel), "ValidateIPExclude")]
        public List<IPExcluded> IPExcludeList
        {
            get { return _ipExcludeList; }
            // Always replaces the backing list with a new one, so a null value yields an empty
            // list rather than null.
            set 
            { 
                _ipExcludeList = new List<IPExcluded>();
                if(value!=null)
                foreach (IPExcluded ip in value)
                {
                    if (!string.IsNullOrEmpty(ip.IP.Trim()) && _ipExcludeList.FirstOrDefault((i) => i.IP.Equals(ip.IP)) == null)
                        _ipExcludeList.Add(ip);
                }

                
                RaisePropertyChanged("IPExcludeList"); 
            }
        }

        #region 验证

        /// <summary>
        /// A null list passes. Entries are checked in order and the first bad one returns at once,
        /// so a format error is reported before any count error.
        /// </summary>
        public static ValidationResult ValidateIPExclude(List<IPExcluded> ipExcludeList)
        {
            if (ipExcludeList != null)
            {
                foreach (IPExcluded ip in ipExcludeList)
                {

                    // Four dot-separated numbers from 0 to 255 written with one to three digits,
                    // where the one- and two-digit forms allow a leading zero; the last part may
                    // instead be "*", so "10.0.0.*" passes.
                    string ipPattern = "^((\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])){1}\\.((\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])){1}\\.((\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])){1}\\.((\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])|(\\*)){1}$";
                    // A blank entry passes even though it does not match; only non-blank
                    // mismatches or trimmed text longer than 15 characters fail.
                    if ((!Regex.IsMatch(ip.IP.Trim(), ipPattern) && !string.IsNullOrWhiteSpace(ip.IP.Trim()))
                        ||ip.IP.Trim().Length>15)
                    {
                        var memberNames = new List<string>();
                        memberNames.Add("IPExcludeList");
                        return new ValidationResult("IP地址不正确", memberNames);
                    }
                }
                // Example: with a Campaign selected, MaxIPNumber is 20, so 21 well-formed entries
                // fail and 20 pass.
                if (ipExcludeList.Count > MaxIPNumber)
                {
                    var memberNames = new List<string>();
                    memberNames.Add("IPExcludeList");
                    return new ValidationResult("IP排除的个数不能超过" + MaxIPNumber + "个", memberNames);
                }
            }
            return ValidationResult.Success;
        }
        #endregion

        private DelegateCommand _confirmCommand;
        /// <summary>
        /// 确认操作
        /// </summary>
        public DelegateCommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set
            {
                _confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }

        private DelegateCommand _cancleCommand;
        public DelegateCommand CancleCommand
        {
            get { return _cancleCommand; }
            set
            {
                _cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }


        /// <summary>
        /// 确定命令
        /// </summary>
        public void Confirm()
        {
            // A disabled Account or Campaign shows a message and closes with Confirmed false
            // without validating; any other CurrentSelected, including null, goes straight to
            // validation.
            if (CurrentSelected is Account)
            {
                if ((CurrentSelected as Account).OperationStatus == (int)OperationStatus.Disabled)
                {
                    MessageBoxInDispatcher.Show(AccountResource.OperationDisabled);
                    Confirmed = false;
                    CloseWindow = true;
                    return;
                }
            }
            else if (CurrentSelected is Campaign)
            {
                if ((CurrentSelected as Campaign).OperationStatus == (int)OperationStatus.Disabled)
                {
                    MessageBoxInDispatcher.Show(AccountResource.OperationDisabled);
                    Confirmed = false;
                    CloseWindow = true;
                    return;
                }
            }
            // When Validate() fails, neither flag is set, so the window stays open for correction.
            if (Validate())
            {
                Confirmed = true;
                CloseWindow = true;
            }
        }
        /// <summary>
        /// 取消命令
        /// </summary>
        public void Cancle()
        {
            Confirmed = false;
            CloseWindow = true;
        }
    }
}
