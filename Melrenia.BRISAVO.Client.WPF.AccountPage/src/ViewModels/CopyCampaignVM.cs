/*
 * A view model for a dialog that copies the checked campaigns of one account into selected
 * regions. LoadCampaign fetches the account's campaigns on a worker thread, then on the UI thread
 * fills CampaignList and rebuilds RegionDetailList as one "all regions" root. The root's children
 * are provinces, and when TwoLevelRegion is set each province also holds its counties.
 * DoConfirmCmd runs RealCopyCampaign in the background, which checks the selection against a
 * 100-campaign limit, gets a login cookie, starts the region copy asynchronously and raises
 * DownloadRequest. The progress view that DownloadRequest opens shows results as they stream in
 * through a callback, and closing it reloads the campaigns, while DoCancelCmd closes the dialog by
 * setting CloseWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.ProgressBar;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.FengChaoCapturer;
using Melrenia.BRISAVO.ClientRankingLock.Core;
using System.Windows;
using System.Net;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Redirect;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels
{
    /// <summary>
    /// 复制计划VM
    /// </summary>
    public class CopyCampaignVM : DataErrorInfoBase
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        private long seAccountID;

        /// <summary>
        /// 账户ID
        /// </summary>
        public long SeAccountID
        {
            get { return seAccountID; }
            set 
            { 
                seAccountID = value;
                RaisePropertyChanged("SeAccountID");
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        private long accountid;

        /// <summary>
        /// RealLoad passes this key to the campaign query. Unlike SeAccountID, setting it raises no
        /// change notification.
        /// </summary>
        public long Accountid
        {
            get { return accountid; }
            set { accountid = value; }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 账户密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 计划List
        /// </summary>
        private ObservableCollection<Campaign> campaignList;

        public ObservableCollection<Campaign> CampaignList
        {
            get { return campaignList; }
            set 
            { 
                campaignList = value;
                RaisePropertyChanged("CampaignList");
            }
        }

        private ObservableCollection<RegionDetail> regionDetailList;

        public ObservableCollection<RegionDetail> RegionDetailList
        {
            get { return regionDetailList; }
            set 
            { 
                regionDetailList = value;
                RaisePropertyChanged("RegionDetailList");
            }
        }

        private DelegateCommand doConfirmCmd;

        public DelegateCommand DoConfirmCmd
        {
            get { return doConfirmCmd; }
            set 
            { 
                doConfirmCmd = value;
                RaisePropertyChanged("DoConfirmCmd");
            }
        }

        private DelegateCommand doCancelCmd;

        public DelegateCommand DoCancelCmd
        {
            get { return doCancelCmd; }
            set 
            {
                doCancelCmd = value;
                RaisePropertyChanged("DoConfirmCmd");
            }
        }

        /// <summary>
        /// Stays null until Cancle sets it to true, which raises a change notification.
        /// </summary>
        private Boolean? _closeWindow = null;

        public Boolean? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// RealCopyCampaign raises this with the current progress view model, and its callback
        /// reloads the campaigns.
        /// </summary>
        private InteractionRequest<UploadProgressBarViewModel> _downloadRequest;

        public InteractionRequest<UploadProgressBarViewModel> DownloadRequest
        {
            get { return _downloadRequest; }
            set 
            {
                _downloadRequest = value;
                RaisePropertyChanged("DownloadRequest");
            }
        }

        /// <summary>
        /// Holds the progress view model of the copy in flight, and each run of RealCopyCampaign
        /// replaces it.
        /// </summary>
        private UploadProgressBarViewModel UploadProgressBarViewModel;

        private bool twoLevelRegion;

        public bool TwoLevelRegion
        {
            get { return twoLevelRegion; }
            set 
            {
                // Only a real change rebuilds the region tree. LoadRegion(true) keeps the
                // selections the user already made, and the notification is raised after the
                // rebuild.
                if (twoLevelRegion != value)
                {
                    twoLevelRegion = value;
                    LoadRegion(true);
                    RaisePropertyChanged("TwoLevelRegion");
                }
                
            }
        }

        public CopyCampaignVM()
        {
            DoConfirmCmd = new DelegateCommand(CopyCampaign);
            DoCancelCmd = new DelegateCommand(Cancle);

            this.DownloadRequest = new InteractionRequest<UploadProgressBarViewModel>();
            // Assigning the field rather than the property skips the setter, so no region rebuild
            // runs before anything is loaded.
            this.twoLevelRegion = false;
        }

        /// <summary>
        /// Loads campaigns off the UI thread; busy state is released from the async callback once
        /// RealLoad returns or throws, and a failure is reported.
        /// </summary>
        public void LoadCampaign()
        {
            this.GoToBusyState("正在加载计划");

            Action action = RealLoad;
            action.BeginInvoke(
                delegate(IAsyncResult res)
                {
                    ReleaseBusyState();
                    try
                    {
                        action.EndInvoke(res);
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                    return;
                }, null);
        }

        /// <summary>
        /// Runs on a worker thread, so the campaign query stays off the UI thread. The collection
        /// swap and region rebuild go through a blocking Dispatcher.Invoke because they replace
        /// collections the view observes.
        /// </summary>
        private void RealLoad()
        {
            List<Campaign> campaigns = new CampaignBusiness().GetCampaignsByAccountId(this.Accountid);
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                this.CampaignList = new ObservableCollection<Campaign>(campaigns);
                this.LoadRegion();
            }));
        }

        /// <summary>
        /// Builds a new tree with a single root (RegionID -1) whose children are every province in
        /// RegionAllCache.RegionLinks. The province and county objects are reused from the cache,
        /// so their IsSelected values carry over from one rebuild to the next. With savaState false
        /// (after a load) any true or null selection is reset to false. With savaState true (a
        /// TwoLevelRegion toggle) the old choices are kept as far as the mode allows.
        /// </summary>
        private void LoadRegion(bool savaState = false)
        {
            this.RegionDetailList = new ObservableCollection<RegionDetail>();

            RegionDetail allRegionParent = new RegionDetail();
            allRegionParent.RegionName = "全部地域";
            allRegionParent.RegionID = -1;
            allRegionParent.Children = new List<RegionDetail>();

            foreach (var item in RegionAllCache.RegionLinks)
            {
                RegionDetail province = item.Province;
                if (savaState)
                {
                    // In one-level mode a partly selected province (null) becomes unselected,
                    // while a fully selected one stays selected.
                    if (this.TwoLevelRegion == false)
                    {
                        if (province.IsSelected == null)
                            province.IsSelected = false;
                    }
                }
                else
                {
                    if (province.IsSelected == null || province.IsSelected == true)
                    {
                        province.IsSelected = false;
                    }
                }

                //如果需要二级地域   加载二级地域
                if (this.TwoLevelRegion)
                {
                    foreach (var county in item.County)
                    {
                        if (savaState)
                        { 
                            // On a toggle, each county takes its province's state. For example, a
                            // province checked in one-level mode, switched to two-level, gives all
                            // of its counties checked.
                            county.IsSelected = province.IsSelected;
                        }
                        else
                        {
                            if (county.IsSelected == null || county.IsSelected == true)
                            {
                                county.IsSelected = false;
                            }
                        }
                        county.Parent = province;
                    }
                    province.Children = item.County;
                }
                else
                {
                    // Clearing Children makes the tree show provinces only, and it makes GetRegion
                    // read the provinces themselves.
                    province.Children = null;
                }
                allRegionParent.Children.Add(province);
            }
            RegionDetailList.Add(allRegionParent);
            // Published only after RegionDetailList holds the new root.
            EventAggregator.GetEvent<TreeViewExpandEvent>().Publish(0);
       }

        /// <summary>
        /// Requires CampaignList to be loaded, since it iterates the list directly.
        /// </summary>
        public void CheckAllCampaign()
        {
            foreach (var item in this.CampaignList)
            {
                item.IsChecked = true;
            }
        }
        public void UnCheckAllCampaign()
        {
            foreach (var item in this.CampaignList)
            {
                item.IsChecked = false;
            }
        }

        #region  复制计划操作
        /// <summary>
        /// Starts RealCopyCampaign on a thread-pool thread. The callback calls ReleaseBusyState
        /// whenever RealCopyCampaign returns, including on its early validation returns.
        /// </summary>
        private void CopyCampaign()
        {
            Action action = RealCopyCampaign;
            action.BeginInvoke(
                 delegate(IAsyncResult res)
                 {
                     ReleaseBusyState();
                     return;
                 }, null);
   
        }

        /// <summary>
        /// The checks run in order: at least one campaign, at least one region, the total limit,
        /// then login. The first one that fails shows a message and stops before anything is
        /// copied.
        /// </summary>
        private void RealCopyCampaign()
        {
            var count = this.CampaignList.Where(o=>o.IsChecked).Count();
            if (count <= 0)
            {
                MessageBoxInDispatcher.Show("请选择需要复制的计划！");
                return;
            }

            var lst=GetRegion();
            if (lst.Count <= 0)
            {
                MessageBoxInDispatcher.Show("请选择需要复制的地域！");
                return;
            }

            // Each checked campaign gets one copy per selected region. For example, 20 existing
            // campaigns, 3 checked and 10 regions give 20 + 30 = 50, which passes. With 5 checked
            // and 20 regions the total is 20 + 100 = 120, which is rejected.
            var countRegion = count * lst.Count;

            var total = this.CampaignList.Count + countRegion;
            if (total > 100)
            {
                MessageBoxInDispatcher.Show("复制计划后的计划总数为：" +total + "," + "超过最大计划数：100！请删减！");
                return;
            }

            // A fresh progress model for every run starts at 0 of 100 and uses a no-op OnClose. It
            // is set to Uploading before the copy starts.
            this.UploadProgressBarViewModel = new UploadProgressBarViewModel();
            UploadProgressBarViewModel.SychroResultInfoList = new ObservableCollection<SychroResultInfo>();
            this.UploadProgressBarViewModel.MaximumValue = 100;
            this.UploadProgressBarViewModel.ProgressValue = 0;
            this.UploadProgressBarViewModel.OnClose= () => { return; };
            this.UploadProgressBarViewModel.Title = "复制计划进度";
            this.UploadProgressBarViewModel.UploadStatus = UploadProgressBarViewModel.UploadStatusEnum.Uploading;


            // The copy method calls this from its background thread. Each result is added to the
            // list through a non-blocking Dispatcher.BeginInvoke, because the list is an
            // ObservableCollection shown by the progress view.
            Action<SychroResultInfo> synUpdateResult = (SychroResultInfo result) =>
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.UploadProgressBarViewModel.SychroResultInfoList.Add(result);
                }));
            }; 


            CookieCollection cookieCollection = null;

            Dictionary<string, string> dic = RedirectUrlClass.dic; //301重定向map
            // Takes a login cookie for this account's name, password and SeAccountID. A null
            // result means the login failed, and the copy stops before it begins.
            FengChaoLoginCookie login = CoolkieController.GetFreeCoolkie(AccountName, Password, seAccountID);
            if (login != null)
            {
                cookieCollection = login.CookieCollection;
            }
            else
            {
                MessageBoxInDispatcher.Show("账户登录失败！请重新登录！");
                return;
            }

            DataUploadDownloadBusiness copyCamaignBusiness = new DataUploadDownloadBusiness();
            // The explicit delegate type lets the copy start with BeginInvoke, and the callback
            // reads its OperationResult with EndInvoke.
            Func<long, List<long>, List<RegionDetail>, List<string>, List<string>, Action<SychroResultInfo>, bool, CookieCollection, Dictionary<string, string>, OperationResult> copyCampaignByRegionMethod = copyCamaignBusiness.CopyCampaignByRegion;

            try
            {
                // Passes the SE ids and names of the checked campaigns, the names of all campaigns
                // and the selected regions. Each checked campaign must have a SECampaignID, since
                // .Value is read. The outer try only catches failures in starting the call, not in
                // the copy itself.
                copyCampaignByRegionMethod.BeginInvoke(SeAccountID, this.CampaignList.Where(o => o.IsChecked).Select(o => o.SECampaignID.Value).ToList(), lst, this.CampaignList.Where(o => o.IsChecked).Select(o => o.CampaignName).ToList(), this.CampaignList.Select(o => o.CampaignName).ToList(), synUpdateResult, TwoLevelRegion, cookieCollection, dic, (IAsyncResult res) =>
                {
                    try
                    {
                        // On success or failure the bar is forced to full and made closable first;
                        // EndInvoke then rethrows any exception from the copy, which the catch reports.
                        this.UploadProgressBarViewModel.ProgressValue = this.UploadProgressBarViewModel.MaximumValue;
                        this.UploadProgressBarViewModel.CanClose = true;
                        var oper = copyCampaignByRegionMethod.EndInvoke(res);

                        if (!oper.IfOk)
                        {
                            MessageBoxInDispatcher.Show(oper.ErrorMessage);
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
            }

            // Runs after the copy has started, so the progress view opens while the copy is in
            // flight. Invoke blocks this worker until Raise returns on the UI thread.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                this.DownloadRequest.Raise(this.UploadProgressBarViewModel,
                           new Action<UploadProgressBarViewModel>(UploadProgressBarViewCallBack));
            }));
        }

        /// <summary>
        /// Whenever the progress view closes, the campaign list is reloaded so the new copies
        /// appear. The confirmation argument is not read.
        /// </summary>
        private void UploadProgressBarViewCallBack(Confirmation confirm)
        {
 
            LoadCampaign();
        }

        /// <summary>
        /// Walks the provinces under the single root RegionDetailList[0]. A region counts only when
        /// IsSelected is exactly true, so partly selected (null) entries are skipped. For example,
        /// in one-level mode with province A true and province B null, the result is [A].
        /// </summary>
        private List<RegionDetail> GetRegion()
        {
            List<RegionDetail> lst = new List<RegionDetail>();
            
            foreach (RegionDetail provice in this.RegionDetailList[0].Children)
            {
                if (TwoLevelRegion)
                {
                    // In two-level mode only counties are collected, even when their whole
                    // province is checked.
                    foreach (RegionDetail city in provice.Children)
                    {
                        if (city.IsSelected != null && city.IsSelected.Value)
                        {
                            lst.Add(city);
                        }
                    }
                }
                else
                {
                    if (provice.IsSelected != null && provice.IsSelected.Value)
                    {
                        lst.Add(provice);
                    }
                }
            }

            return lst;
        }

        #endregion

        /// <summary>
        /// Closes the dialog by setting CloseWindow, without copying anything.
        /// </summary>
        private void Cancle()
        {
            this.CloseWindow = true;
        }
    }
}
