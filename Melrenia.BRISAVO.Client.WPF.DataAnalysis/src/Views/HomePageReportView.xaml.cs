/*
 * Shows a selected account's profile report in an embedded web browser. The constructor subscribes
 * to RefreshSelectAccountEvent. For each published account it loads that account's right service
 * through LoadRight, then navigates to ProfilePage.aspx with the account id, a date range and the
 * user's token. A null account shows a fixed notice page instead. LoadRight reuses a cached right
 * service or creates one.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;

namespace Melrenia.BRISAVO.Client.WPF.DataAnalysis.Views
{
	/// <summary>
	/// HomePageReportView.xaml 的交互逻辑
	/// </summary>
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class HomePageReportView : UserControl
	{
		/// <summary>
		/// Set by LoadRight, and read by the event handler to choose the report URL.
		/// </summary>
		SEMAccountRightService _AccountRightService = null;
		public HomePageReportView()
		{
			((IEventAggregator)ServiceLocator.Current.GetService(typeof(IEventAggregator))).GetEvent<RefreshSelectAccountEvent>().Subscribe(obj =>
			{
				if (obj != null)
				{
					LoadRight(obj);
					string uri = "";
					// Both URLs cover seven days ago through yesterday. Only accounts that are not
					// big clients get isSave=1.
					if (_AccountRightService.IsBigClient)
						uri = CommonRedirectUrl.ReportURLSrc + string.Format("ProfilePage.aspx?sid={0}&startDate={1}&endDate={2}&tokenID={3}"
							, obj.SEAccountID, System.DateTime.Now.AddDays(-7).ToString("yyyy/MM/dd"), System.DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd")
							, UserInfo.Instance.TokenID);
					else
						uri = CommonRedirectUrl.ReportURLSrc + string.Format("ProfilePage.aspx?sid={0}&isSave=1&startDate={1}&endDate={2}&tokenID={3}"
							,obj.SEAccountID, System.DateTime.Now.AddDays(-7).ToString("yyyy/MM/dd"), System.DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd")
							, UserInfo.Instance.TokenID);
					try
					{
						// Navigation exceptions are caught so they do not escape the event
						// handler.
						this.webBrowserReport.Navigate(uri);
					}
					catch { }
				}
				else
				{
					try
					{
						// Shown for a null account: an apology saying there is no usable account,
						// asking the user to contact support.
						this.webBrowserReport.NavigateToString(@"<div style='
					font-family: Microsoft YaHei;
    font-size: 18px;
    color: #008ac5;'>
						<div style='
						height: 30px;
						line-height: 28px;
						margin-top: 20px;
						margin-left: 20px;'>抱歉！</div>
						<div style='
						margin-top: 20px;
						margin-left: 20px;'>您的账户未包含可用投放账户，因此暂无数据。</div>
						<div style='
						margin-top: 10px;
						margin-left: 20px;'>请联系客服人员添加可用账户，谢谢！</div></div>");
					}
					catch { }
				}
			});
			InitializeComponent();
		}

		public void LoadRight(Account account)
		{
			if (account == null)
			{
				return;
			}
			// Cached right services are looked up by the account's ParentID.
			this._AccountRightService = SEMRightServiceCache.GetAccountRight(account.ParentID);
			if (_AccountRightService != null)
			{
				if (!_AccountRightService.IsLoad)
				{
					// The completion handler is attached only to a service that has not finished
					// loading.
					_AccountRightService.OnLoadComplete += new System.EventHandler(_AccountRightService_OnLoadComplete);
				}
			}
			else
			{
				_AccountRightService = new SEMAccountRightService(account, _AccountRightService_OnLoadComplete);
			}
		}

		void _AccountRightService_OnLoadComplete(object sender, System.EventArgs e)
		{
			// The handler detaches itself so it runs once per attachment.
			_AccountRightService.OnLoadComplete -= _AccountRightService_OnLoadComplete;
		}
	}
}
