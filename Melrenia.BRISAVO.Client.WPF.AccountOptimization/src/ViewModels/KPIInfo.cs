using System;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    /// <summary>
    /// One row of the KPI list: a user's KPI with its group, target range and switch.
    /// </summary>
    public class KPIInfo : NotificationObject
    {
        private double maxValue;
        private double minValue;
        private bool isEnableMaxChecked;
        private bool isEnabled;
        private string error;

        public long KpiID { get; set; }

        public long KpiGroupID { get; set; }

        public string KpiName { get; set; }

        public string KpiGroupName { get; set; }

        public Guid OuID { get; set; }

        public string KpiMemo { get; set; }

        public int Flag { get; set; }

        public DateTime CreatDateTime { get; set; }

        public DateTime? UpdateTime { get; set; }

        public double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; RaisePropertyChanged("MaxValue"); }
        }

        public double MinValue
        {
            get { return minValue; }
            set { minValue = value; RaisePropertyChanged("MinValue"); }
        }

        /// <summary>
        /// Checked: the range has no upper limit (MaxValue 0).
        /// </summary>
        public bool IsEnableMaxChecked
        {
            get { return isEnableMaxChecked; }
            set { isEnableMaxChecked = value; RaisePropertyChanged("IsEnableMaxChecked"); }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; RaisePropertyChanged("IsEnabled"); }
        }

        /// <summary>
        /// Why the last Validate failed; empty when it passed.
        /// </summary>
        public string Error
        {
            get { return error; }
            private set { error = value; RaisePropertyChanged("Error"); }
        }

        /// <summary>
        /// The range rules of the add-KPI dialog: neither limit is negative, and with an upper
        /// limit the minimum stays below the maximum.
        /// </summary>
        public bool Validate()
        {
            if (MaxValue < 0)
            {
                Error = AccountPage.AccountResource.MaxValueIsNull;
            }
            else if (MinValue < 0)
            {
                Error = AccountPage.AccountResource.MinValueIsNull;
            }
            else if (!IsEnableMaxChecked && MinValue >= MaxValue)
            {
                Error = AccountPage.AccountResource.KPIMinCompare;
            }
            else
            {
                Error = string.Empty;
            }
            return string.IsNullOrEmpty(Error);
        }
    }
}
