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
        private PropertyChangedEventHandler ch;
        /// <summary>
        /// Starts collapsed, so no busy indicator shows until ShowActivity is set.
        /// </summary>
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
                // Raised on every set, even when the value is unchanged; the string must match the
                // property name or bound views will not refresh.
                NotifyChanged("ShowActivity");
            }
        }
        #region 属性变更通知事件,和通知方法 INotifyPropertyChanged 成员
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler ch2;
                PropertyChangedEventHandler ch3 = this.ch;
                do
                {
                    ch2 = ch3;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(ch2, value);
                    // Swaps in the new list only if ch still holds the list read above; if another
                    // thread changed it meanwhile, the loop retries with the newer list, so no
                    // subscription is lost.
                    ch3 = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.ch, value2, ch2);
                }
                while (ch3 != ch2);
            }
            remove
            {
                PropertyChangedEventHandler ch2;
                PropertyChangedEventHandler ch3 = this.ch;
                do
                {
                    ch2 = ch3;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(ch2, value);
                    // Same retry loop as add.
                    ch3 = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.ch, value2, ch2);
                }
                while (ch3 != ch2);
            }
        }

        public void NotifyChanged(string name)
        {
            if (ch != null)
            {
                ch(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
