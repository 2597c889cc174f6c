/*
 * Backs a dialog that requests monitoring code for one or more web addresses, tagged with a
 * province, city, category and sub-category, through an asynchronous WCF call. Choosing a province
 * or category refills the dependent city or sub-category collection from CNZZMonicodeDataSoruce
 * and selects its first entry, so after construction all four ids hold values. The apply command
 * validates and normalises the address text, asks for confirmation, enters a busy state and starts
 * the call. The completed handler builds MonitorCode, publishes ApplyMonitorCodeCompleteEvent,
 * closes the window and leaves the busy state. The small classes at the end hold the selectable
 * items, linked by index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Models;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Microsoft.Practices.ServiceLocation;
using System.Windows;
using System.Text.RegularExpressions;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    public class ApplyMonitorCodeViewModel : MonitorChildWindowViewModelBase
    {
        public ApplyMonitorCodeViewModel()
        {
            // Init reads the static source lists and calls First() on them, so construction throws
            // if the province or category list is empty.
            this.Init();
            cancleCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(CancleCommandHandle);
            applyMonitorCodeCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(ApplyMonitorCodeCommandHandle);
            // Reading Services here creates the client; the getter moves this handler only when it
            // replaces a faulted or closed client, so this is the first subscription.
            this.Services.ApplyMonitorCodeCompleted += new System.EventHandler<ApplyMonitorCodeCompletedEventArgs>(ApplyMonitorCodeCompletedHandle);
        }

        private BRISAVOClient _services;

        private ObservableCollection<Province> provinceList = new ObservableCollection<Province>();
        public ObservableCollection<Province> ProvinceList
        {
            get { return provinceList; }
            set 
            { 
                provinceList = value;
                this.RaisePropertyChanged("ProvinceList");
            }
        }

        private ObservableCollection<City> cityList = new ObservableCollection<City>();
        public ObservableCollection<City> CityList
        {
            get { return cityList; }
            set 
            { 
                cityList = value;
                this.RaisePropertyChanged("CityList");
            }
        }

        private ObservableCollection<Category> categoryList = new ObservableCollection<Category>();
        public ObservableCollection<Category> CategoryList
        {
            get { return categoryList; }
            set 
            { 
                categoryList = value;
                this.RaisePropertyChanged("CategoryList");
            }
        }

        private ObservableCollection<SubCategory> subCategoryList = new ObservableCollection<SubCategory>();
        public ObservableCollection<SubCategory> SubCategoryList
        {
            get { return subCategoryList; }
            set 
            { 
                subCategoryList = value;
                this.RaisePropertyChanged("SubCategoryList");
            }
        }

        private int? provinceId = null;
        public int? ProvinceId
        {
            get { return provinceId; }
            set 
            { 
                provinceId = value;
                // A null value leaves CityList and CityId untouched; a value rebuilds the cities
                // before this property's change is raised, so CityId is notified first.
                if (value.HasValue)
                {
                    this.BuildCityDataSorce(value.Value);
                }
                this.RaisePropertyChanged("ProvinceId");
            }
        }

        private int? cityId = null;
        public int? CityId
        {
            get { return cityId; }
            set 
            { 
                cityId = value;
                this.RaisePropertyChanged("CityId");
            }
        }

        private int? catelogId = null;
        public int? CatelogId
        {
            get { return catelogId; }
            set 
            { 
                catelogId = value;
                // Same cascade as ProvinceId, refilling SubCategoryList and selecting its first
                // SubCatelogId.
                if (value.HasValue)
                {
                    this.BuildSubCategoryDataSorce(value.Value);
                }
                this.RaisePropertyChanged("CatelogId");
            }
        }

        private int? subCatelogId = null;
        public int? SubCatelogId
        {
            get { return subCatelogId; }
            set 
            { 
                subCatelogId = value;
                this.RaisePropertyChanged("SubCatelogId");
            }
        }

        private string monitorWebAddress = string.Empty;
        /// <summary>
        /// Names the static ValidateMonitorWebAddress below as this property's validator.
        /// </summary>
        [CustomValidation(typeof(ApplyMonitorCodeViewModel), "ValidateMonitorWebAddress")]
        public string MonitorWebAddress
        {
            get { return monitorWebAddress; }
            set
            {
                monitorWebAddress = value;
                // Validation runs on every assignment, including the normalised write-back in the
                // apply command.
                this.Validate("MonitorWebAddress", value);
                this.RaisePropertyChanged("MonitorWebAddress");
            }
        }

        public BRISAVOClient Services
        {
            get
            {
                // The client is created lazily on first access.
                if (_services == null)
                {
                    _services = new BRISAVOReferences().BRISAVOService;
                }

                // The completed handler is moved from the discarded client to its replacement.
                if (_services.InnerChannel.State == System.ServiceModel.CommunicationState.Faulted || _services.InnerChannel.State == System.ServiceModel.CommunicationState.Closed || _services.InnerChannel.State == System.ServiceModel.CommunicationState.Closing)
                {
                    _services.ApplyMonitorCodeCompleted -= ApplyMonitorCodeCompletedHandle;
                    _services = new BRISAVOReferences().BRISAVOService;
                    _services.ApplyMonitorCodeCompleted += ApplyMonitorCodeCompletedHandle;
                }
                return _services;
            }
        }

        private long? seAccountId = null;
        public long? SeAccountId
        {
            get { return seAccountId; }
            // Raises no change notification; the apply command silently does nothing while this is
            // null.
            set { seAccountId = value; }
        }

        private string monitorCode = string.Empty;
        public string MonitorCode
        {
            get { return monitorCode; }
            set 
            { 
                monitorCode = value;
                this.RaisePropertyChanged("MonitorCode");
            }
        }

        private bool? closeWindow = null;
        public bool? CloseWindow
        {
            get { return closeWindow; }
            set 
            { 
                closeWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }

        public Microsoft.Practices.Prism.Events.IEventAggregator EventAggregator
        {
            get
            {
                // Resolved from the service locator on every access rather than cached.
                return ServiceLocator.Current.GetInstance<Microsoft.Practices.Prism.Events.IEventAggregator>();
            }
        }

        public void Init()
        {
            this.ClearError();
            this.monitorWebAddress = string.Empty;
            this.RaisePropertyChanged("MonitorWebAddress");
            // The two source lists are stored in fields, so no change is raised for ProvinceList
            // or CategoryList.
            this.provinceList = CNZZMonicodeDataSoruce.ProvinceList;
            this.categoryList = CNZZMonicodeDataSoruce.CategoryList;
            // Going through the properties triggers the city and sub-category rebuilds.
            this.ProvinceId = this.provinceList.First().Index;
            this.CatelogId = this.CategoryList.First().Index;
        }

        private Microsoft.Practices.Prism.Commands.DelegateCommand cancleCommand;
        public Microsoft.Practices.Prism.Commands.DelegateCommand CancleCommand
        {
            get { return cancleCommand; }
            set 
            { 
                cancleCommand = value;
                this.RaisePropertyChanged("CancleCommand");
            }
        }

        private Microsoft.Practices.Prism.Commands.DelegateCommand applyMonitorCodeCommand;
        public Microsoft.Practices.Prism.Commands.DelegateCommand ApplyMonitorCodeCommand
        {
            get { return applyMonitorCodeCommand; }
            set 
            { 
                applyMonitorCodeCommand = value;
                this.RaisePropertyChanged("ApplyMonitorCodeCommand");
            }
        }

        #region 验证方法
        public static ValidationResult ValidateMonitorWebAddress(string monitorWebAddress)
        {
            var memberNames = new List<string>();
            // Both failure results are attached to MonitorWebAddress.
            memberNames.Add("MonitorWebAddress");

            if (!string.IsNullOrEmpty(monitorWebAddress))
            {
                monitorWebAddress = monitorWebAddress.Trim();
                string pattern = @"^((?!www\.)[\w][\w\-]*[\w]+\.([\w][\w\-]*[\w]+\.)*[\w]+\s*,?\s*)+$";
                if (!Regex.IsMatch(monitorWebAddress, pattern, RegexOptions.IgnoreCase))
                {
                    return new ValidationResult("监测网址不正确", memberNames);
                }
                else
                {
                    return ValidationResult.Success;
                }
            }
            else
            {
                // Null and empty input fail with a separate message.
                return new ValidationResult("监测网址不能为空！", memberNames);
            }
        }
        #endregion

        public void CancleCommandHandle()
        {
            this.CloseWindow = true;
        }

        public void ApplyMonitorCodeCommandHandle()
        {
            if (this.Validate())
            {
                // Without an account id the command ends with no message.
                if (this.SeAccountId.HasValue)
                {
                    // Removes line breaks, spaces and trailing commas, e.g. "ab.com,\r\ncd.org,"
                    // becomes "ab.com,cd.org"; writing through the property validates the result
                    // again.
                    this.MonitorWebAddress = this.MonitorWebAddress.Replace("\r", "").Replace("\n", "").Replace(" ", "").TrimEnd(','); 
                    if (!string.IsNullOrEmpty(this.MonitorWebAddress))
                    {
                        if (MessageBoxInDispatcher.Show("确定要申请此网址的监测代码吗？", "申请监测代码", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                        {
                            GoToBusyState("正在获取监测IP信息！");
                            // The .Value reads rely on the cascades having set all four ids; the
                            // busy state begun above ends only in the completed handler.
                            this.Services.ApplyMonitorCodeAsync(this.SeAccountId.Value, this.ProvinceId.Value, this.CityId.Value,
                                this.CatelogId.Value, this.SubCatelogId.Value, this.MonitorWebAddress);
                        }
                    }
                    else
                    {
                        MessageBoxInDispatcher.Show("申请监测代码的网址不能为空！");
                    }
                }
            }
        }
        private void ApplyMonitorCodeCompletedHandle(object sender, ApplyMonitorCodeCompletedEventArgs arg)
        {
            MonitorResult monitorResult = null;
            // An error, a cancellation or a null result all count as failure and leave the window
            // open.
            if (arg.Error == null && !arg.Cancelled && arg.Result != null)
            {
                monitorResult = arg.Result;
                if (monitorResult.CnzzOk || monitorResult.IPExcludeOK)
                {
                    // The CNZZ part comes first, then the IP-exclusion part; each is included only
                    // when its flag is true, so with only IPExcludeOK the code is just
                    // IPExcludeResult.
                    this.MonitorCode = (monitorResult.CnzzOk ? monitorResult.CnzzRestult : string.Empty)
                        + (monitorResult.IPExcludeOK ? monitorResult.IPExcludeResult : string.Empty);
                    MessageBoxInDispatcher.Show("申请监测代码成功！");
                }
                // Published and followed by closing even when neither flag is set, in which case
                // no success message is shown.
                this.EventAggregator.GetEvent<ApplyMonitorCodeCompleteEvent>().Publish(true);
                this.CloseWindow = true;
            }
            else
            {
                MessageBoxInDispatcher.Show("申请监测代码失败！");
            }
            // Runs on both paths, ending the busy state begun in the apply command.
            ReleaseBusyState();
        }

        /// <summary>
        /// Refills the bound collection in place, so bindings keep the same instance. For
        /// provinceId 2, every city with ProvinceIndex 2 is copied in source order and CityId
        /// becomes the first one's Index; First() throws if none match.
        /// </summary>
        private void BuildCityDataSorce(int provinceId)
        {
            GoToBusyState("正在获取城市！");
            this.CityList.Clear();
            CNZZMonicodeDataSoruce.CityList.Where(c => { return c.ProvinceIndex == provinceId; }).ToList()
                .ForEach(item => { this.CityList.Add(item); });            
            CityId = CityList.First().Index;
            ReleaseBusyState();
        }

        /// <summary>
        /// Works like BuildCityDataSorce, matching SubCategory.CategoryIndex against categoryId and
        /// selecting the first match.
        /// </summary>
        private void BuildSubCategoryDataSorce(int categoryId)
        {
            GoToBusyState("正在获取子行业！");
            this.SubCategoryList.Clear();
            CNZZMonicodeDataSoruce.SubCategoryList.Where(c => { return c.CategoryIndex == categoryId; }).ToList()
                .ForEach(item => { this.SubCategoryList.Add(item); });
            SubCatelogId = SubCategoryList.First().Index;
            ReleaseBusyState();
        }
    }

    public class Province
    {
        public int Index { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// ProvinceIndex refers to a Province.Index and is the key for filtering cities.
    /// </summary>
    public class City
    {
        public int Index { get; set; }
        public int ProvinceIndex { get; set; }
        public string Name { get; set; }
    }

    public class Category
    {
        public int Index { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// CategoryIndex refers to a Category.Index and is the key for filtering sub-categories.
    /// </summary>
    public class SubCategory
    {
        public int Index { get; set; }
        public int CategoryIndex { get; set; }
        public string Name { get; set; }
    }
}
