/*
 * View model for a child window that confirms turning on keyword rank locking, shows the account
 * balance, and collects a top-up amount and a lock interval. The constructor reads the per-query
 * price, wires the Prism commands, loads the saved interval and only then sets Money, because the
 * Money and Balance setters call GetCount, which divides by that price. Ok checks the inputs in a
 * fixed order, saves the interval and closes the window as confirmed. Cancle closes it
 * unconfirmed. The three link commands fetch a link ID for the user's token and open a
 * single-sign-on URL in the browser.
 */
using System;
using System.Web;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Redirect;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.Common.Services
{
    public class OpenKeywordLockVM : ChildWindowViewmodelBase
    {
        public OpenKeywordLockVM()
        {
            // The price comes from the shared RedirectUrlClass.dic. double.Parse throws if the
            // stored text is not a number in the current culture, and 0.005 is used when the key
            // is absent.
            if (RedirectUrlClass.dic.ContainsKey("QuatPrice"))//查询包的运价
            {
                ApiQueryMoney = double.Parse(RedirectUrlClass.dic["QuatPrice"].ToString());
            }
            else
            {
                ApiQueryMoney = 0.005;
            }
            // The OK command's can-execute predicate reads Checed each time it is evaluated.
            this.OkCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(Ok, () => Checed);
            this.CancleCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(Cancle);
            this.RechargeCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(Recharge);
            this.QueryDetailCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(QueryDetail);
            QueryMore = new Microsoft.Practices.Prism.Commands.DelegateCommand(QueryMoreLink);


            //设置间隔时间
            LockKeywordSetting LockIntervalModel = new LockKeywordBusiness().GetLockKeywordSetting("LockInterval");
            // When no LockInterval setting exists, the interval falls back to 60. Int32.Parse
            // throws if SettingValue is not an integer.
            if (LockIntervalModel!=null)
            {
                this.IntervalTime = Int32.Parse(LockIntervalModel.SettingValue);
            }
            else
            {
                this.IntervalTime = 60;
            }

         
            
            // This must come after ApiQueryMoney is assigned, since the setter computes MoneyCount
            // from it. With the default price, Floor(50 / 0.005) gives 10000, so MoneyCount
            // becomes "(10000次查询排名)".
            Money = 50d;
        }

        /// <summary>
        /// Price of one rank query. It is the divisor for every count that GetCount produces.
        /// </summary>
        private double ApiQueryMoney;
        


        /// <summary>
        /// 余额
        /// </summary>
        private double balance;
        public double Balance
        {
            get { return balance; }
            set 
            { 
                // The balance is rounded to three decimals, for example 1.23456 is stored as
                // 1.235. BalanceCount is then derived from the rounded value, so it always matches
                // what is displayed.
                balance = Math.Round(value, 3);
                BalanceCount = GetCount(balance);
                RaisePropertyChanged("Balance"); 
            }
        }

        /// <summary>
        /// 余额包下面可以查询多少次排名了
        /// </summary>
        private string balanceCount;
        public string BalanceCount
        {
            get { return balanceCount; }
            set
            {
                balanceCount = value;
                RaisePropertyChanged("BalanceCount");
            }
        }

        /// <summary>
        /// 是否显示金额输入
        /// </summary>
        private Visibility moneyVis;
        public Visibility MoneyVis
        {
            get { return moneyVis; }
            set 
            {
                moneyVis = value;
                RaisePropertyChanged("MoneyVis");
            }
        }


        /// <summary>
        /// 充值金额
        /// </summary>
        private double money;
        public double Money
        {
            get { return money; }
            set 
            {
                money = value;
                MoneyCount = GetCount(money);
                RaisePropertyChanged("Money"); 
            }
        }

        private bool isActive;
        /// <summary>
        /// The setter raises no change notification. Setting it to false collapses the amount
        /// input, while true leaves MoneyVis as it was. Ok applies the 10-minimum rule only while
        /// this is true.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set 
            {
                isActive = value;
                if (!isActive)
                {
                    MoneyVis = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 充值金额可购买的次数
        /// </summary>
        private string moneyCount;
        public string MoneyCount
        {
            get { return moneyCount; }
            set
            {
                moneyCount = value;
                RaisePropertyChanged("MoneyCount");
            }
        }
        

        /// <summary>
        /// 充值
        /// </summary>
        private Microsoft.Practices.Prism.Commands.DelegateCommand rechargeCommand;
        public Microsoft.Practices.Prism.Commands.DelegateCommand RechargeCommand
        {
            get { return rechargeCommand; }
            set 
            {
                rechargeCommand = value;
                RaisePropertyChanged("RechargeCommand");
            }
        }

        /// <summary>
        /// 查询帐户明细
        /// </summary>
        private Microsoft.Practices.Prism.Commands.DelegateCommand queryDetailCommand;
        public Microsoft.Practices.Prism.Commands.DelegateCommand QueryDetailCommand
        {
            get { return queryDetailCommand; }
            set 
            {
                queryDetailCommand = value;
                RaisePropertyChanged("RechargeCommand");
            }
        }


        /// <summary>
        /// 确定
        /// </summary>
        private Microsoft.Practices.Prism.Commands.DelegateCommand okCommand;
        public Microsoft.Practices.Prism.Commands.DelegateCommand OkCommand
        {
            get { return okCommand; }
            set 
            {
                okCommand = value;
                RaisePropertyChanged("OkCommand");
            }
        }

        /// <summary>
        /// 如何查更多的数据
        /// </summary>
        private Microsoft.Practices.Prism.Commands.DelegateCommand queryMore;
        public Microsoft.Practices.Prism.Commands.DelegateCommand QueryMore
        {
            get { return queryMore; }
            set 
            {
                queryMore = value;
                RaisePropertyChanged("QueryMore");
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private Microsoft.Practices.Prism.Commands.DelegateCommand cancleCommand;
        public Microsoft.Practices.Prism.Commands.DelegateCommand CancleCommand
        {
            get { return cancleCommand; }
            set 
            {
                cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }


        /// <summary>
        /// 间隔时间
        /// </summary>
        private int intervalTime;
        public int IntervalTime
        {
            get { return intervalTime; }
            set 
            {
                intervalTime = value;
                RaisePropertyChanged("IntervalTime");
            }
        }

        private bool checed = true;

        /// <summary>
        /// Setting this also sets OkEnabled to the same value, so the button state follows the
        /// checkbox.
        /// </summary>
        public bool Checed
        {
            get { return checed; }
            set 
            { 
                checed = value;
                if (checed)
                {
                    OkEnabled = true;
                }
                else
                {
                    OkEnabled = false;
                }
                RaisePropertyChanged("Checed");
            }
        }

        private bool okEnabled = true;
        public bool OkEnabled
        {
            get { return okEnabled; }
            set 
            { 
                okEnabled = value;
                RaisePropertyChanged("OkEnabled");
            }
        }
        

        /// <summary>
        /// Validation stops at the first failure: a balance of zero or less, then a Money under 10
        /// while active, then a negative interval. Each failure shows a message and leaves the
        /// window open. Only when every check passes is the interval persisted, and it is saved
        /// before Confirmed and CloseWindow are set.
        /// </summary>
        private void Ok()
        {
            if (Balance <= 0)
            {
                MessageBoxInDispatcher.Show("暂无余额！无法开启排名锁定！");
            }
            else if (IsActive && Money<10)
            {
                MessageBoxInDispatcher.Show("本次使用最少10元！");
            }
            else if (IntervalTime<0)
            {
                MessageBoxInDispatcher.Show("间隔时间必须大于0！");
            }
            else
            {
                new LockKeywordBusiness().UpdateLockKeywordSetting("LockInterval",IntervalTime.ToString());
                this.Confirmed = true;
                this.CloseWindow = true;
            }
        }

        private void Cancle()
        {
            this.Confirmed = false;
            this.CloseWindow = true;
        }

        /// <summary>
        /// The count is truncated toward negative infinity with Math.Floor, so partial queries are
        /// dropped. For example, a balance of 0.012 at the 0.005 price yields 2.
        /// </summary>
        private string GetCount(double bal)
        {
            string str = "";

            str += "(";
            long count = (long)Math.Floor(bal / ApiQueryMoney);
            str += count + "次查询排名)";

            return str;
        }

        /// <summary>
        /// 充值
        /// </summary>
        private void Recharge()
        {
            // A new service proxy is created and the link ID is requested on every click, using
            // the current user's TokenID. The return path is URL-encoded so that its own ? and =
            // stay inside the retUrl value instead of being split into separate parameters.
            string linkId = new BRISAVOReferences().PassportService.GetLinkIDByTokenID(this.UserInfo.TokenID);
            string url = RedirectUrlClass.ShangDaoTongHome + "Home/SSOLinkUrl?token=" + linkId + "&retUrl=" + HttpUtility.UrlEncode("/semapp/SemApp?flag=sem");
            OpenUrlService.OpenUrl(url);
        }

        /// <summary>
        /// 跳转到账户明细
        /// </summary>
        private void QueryDetail()
        {
            // This builds the same SSO URL, with the same return path, as Recharge.
            string linkId = new BRISAVOReferences().PassportService.GetLinkIDByTokenID(this.UserInfo.TokenID);
            string url = RedirectUrlClass.ShangDaoTongHome + "Home/SSOLinkUrl?token=" + linkId + "&retUrl=" + HttpUtility.UrlEncode("/semapp/SemApp?flag=sem");
            OpenUrlService.OpenUrl(url);
            
        }

        private void QueryMoreLink()
        {
            string linkId = new BRISAVOReferences().PassportService.GetLinkIDByTokenID(this.UserInfo.TokenID);
            // Only the encoded return path differs from the other two link commands, pointing the
            // browser at the product-center page after sign-on.
            string url = RedirectUrlClass.ShangDaoTongHome + "Home/SSOLinkUrl?token=" + linkId + "&retUrl=" + HttpUtility.UrlEncode("/ProductCenter/AuctionMaster");
            OpenUrlService.OpenUrl(url);
        }
    }


}
