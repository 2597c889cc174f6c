/*
 * Holds a Visibility flag, collapsed by default, that a bound view can use to show or hide a
 * progress indicator. Setting the flag raises PropertyChanged through INotifyPropertyChanged.
 * Subscribers are added and removed by custom event accessors that replace the shared delegate
 * field with compare-and-swap loops instead of a lock. NotifyChanged then invokes whatever handler
 * list the field holds at the moment it is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using BRISAVOService = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;

namespace Melrenia.BRISAVO.Client.SDT.Common
{
    public class Activity : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing list for PropertyChanged; delegates are immutable, so the accessors below always
        /// build a new list and swap it in whole.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;
        private Visibility showActivity = Visibility.Collapsed;//用于进度条的显示控制
        public Activity()
        {

        }

        private void BRISAVOService_GetUserBalanceAndMaxCountCompleted(object sender, BRISAVOService.GetUserBalanceAndMaxCountCompletedEventArgs e)
        {
            new BRISAVOReferences().BRISAVOService.GetUserBalanceAndMaxCountCompleted -= new EventHandler<BRISAVOService.GetUserBalanceAndMaxCountCompletedEventArgs>(BRISAVOService_GetUserBalanceAndMaxCountCompleted);
            var result = e.Result;
        }

        /// <summary>
        /// 用于进度条的显示控制
        /// </summary>
        public Visibility ShowActivity
        {
            get
            {
                return showActivity;
            }
            set
            {
                showActivity = value;
                // Raises the notification on every assignment, even when the value is unchanged;
                // the string must match the property name for bound views to refresh.
                NotifyChanged("ShowActivity");
            }
        }
        #region 属性变更通知事件,和通知方法 INotifyPropertyChanged 成员
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler expected;
                PropertyChangedEventHandler current = this.propertyChanged;
                do
                {
                    expected = current;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(expected, value);
                    // Swaps in the new list only if propertyChanged still holds the list read above; if another
                    // thread changed it meanwhile, the loop retries with the newer list, so no
                    // subscription is lost.
                    current = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                PropertyChangedEventHandler expected;
                PropertyChangedEventHandler current = this.propertyChanged;
                do
                {
                    expected = current;
                    // Delegate.Remove returns the list unchanged when the handler is not in it, so
                    // the exchange then succeeds at once and the loop ends.
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Public, so other code can raise a notification for any name; the name is passed on
        /// unchecked.
        /// </summary>
        public void NotifyChanged(string name)
        {
            // With no subscribers the field is null and nothing is raised.
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
