/*
 * Drives a panel that shows one KPI warning for a keyword and offers the actions that fit its
 * warning level: raising the bid by click-rate estimate or by rank, opening help or keyword-index
 * pages, showing recommended creatives, or dismissing the warning. Init takes the warning and
 * looks the keyword up by SEKeyWordID on a background delegate. It fills a zero price from the ad
 * group's default price, and reload then switches on sections and seeds suggested bids. Bid
 * commands confirm with the user and save the rounded price through KeywordBusiness. Only after
 * that save succeeds do they mark the warning through the service, publish LoadKPIEvent and set
 * CloseWindow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountOptimization.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Extend;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using System.Text;
using KPIWarningDataClient = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIWarningDataClient;
using Keyword = Melrenia.BRISAVO.Client.DataModels.Keyword;
using AdGroup = Melrenia.BRISAVO.Client.DataModels.AdGroup;
namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    /// <summary>
    /// With CreationPolicy.Shared the MEF container hands every importer the same instance, so
    /// flags, bids and links from an earlier warning stay until Init resets them.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [Export]
    public class OptimizationPanelViewModel:DataErrorInfoBase
    {
        KeywordBusiness _keywordBLL;

        public KeywordBusiness KeywordBLL
        {
            // Each read creates a new KeywordBusiness and overwrites the field, so no instance is
            // carried between reads of this property.
            get
            {
                _keywordBLL = new KeywordBusiness();
                return _keywordBLL;
            }
        }

        AdGroupBusiness _adGroupBLL;

        public AdGroupBusiness AdGroupBLL
        {
            // Like KeywordBLL, every read builds a fresh AdGroupBusiness; GetKeyWordDefaultPrice
            // binds its delegate to the one instance it reads.
            get
            {
                _adGroupBLL = new AdGroupBusiness();
                return _adGroupBLL;
            }
        }

        /// <summary>
        /// Set only by Init; this auto-property raises no change notification itself, so Init
        /// raises WarnData explicitly after assigning it.
        /// </summary>
        public WarnDataInfo<KPIWarningDataClient> WarnData { get; private set; }


        Keyword _keyword;

        /// <summary>
        /// Set on a background callback in Init; null means no keyword matched the warning's
        /// SEKeyWordID, and then HigherByValue and HigherByCTR return 0 and ShowRecommendCreative
        /// only shows a message.
        /// </summary>
        public Keyword Keyword
        {
            get { return _keyword; }
            private set { _keyword = value; RaisePropertyChanged("Keyword"); }
        }
        bool? _closeWindow = null;

        /// <summary>
        /// Starts null; Closed sets it to true and raises its change notification.
        /// </summary>
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set { _closeWindow = value; RaisePropertyChanged("CloseWindow"); }
        }

        #region 预警处理项


        /// <summary>
        /// Each flag shows one section of the panel. Init clears all of them, and reload sets the
        /// ones for the warning level. When the keyword is missing, Init instead sets
        /// IsDeleteVisible and, for CreativeOptimization, IsCreativeOptimizationVisible.
        /// </summary>
        bool _isHigherBidByCTRVisible;

        public bool IsHigherBidByCTRVisible
        {
            get { return _isHigherBidByCTRVisible; }
            set { _isHigherBidByCTRVisible = value; RaisePropertyChanged("IsHigherBidByCTRVisible"); }
        }

        bool _isHigherBidByRankVisible;

        public bool IsHigherBidByRankVisible
        {
            get { return _isHigherBidByRankVisible; }
            set { _isHigherBidByRankVisible = value; RaisePropertyChanged("IsHigherBidByRankVisible"); }
        }

        bool _isCreativeOptimizationVisible;

        public bool IsCreativeOptimizationVisible
        {
            get { return _isCreativeOptimizationVisible; }
            set { _isCreativeOptimizationVisible = value; RaisePropertyChanged("IsCreativeOptimizationVisible"); }
        }

        bool _isPopularKeywordsVisible;

        public bool IsPopularKeywordsVisible
        {
            get { return _isPopularKeywordsVisible; }
            set { _isPopularKeywordsVisible = value; RaisePropertyChanged("IsPopularKeywordsVisible"); }
        }


        /// <summary>
        /// Only reload's CreativeOptimization case turns this on and no other case touches it, so
        /// those cases rely on Init having cleared it.
        /// </summary>
        bool _isRecommendCreativeVisible;

        public bool IsRecommendCreativeVisible
        {
            get { return _isRecommendCreativeVisible; }
            set { _isRecommendCreativeVisible = value; RaisePropertyChanged("IsRecommendCreativeVisible"); }
        }
        bool _isAddMonitorCodeVisible;

        public bool IsAddMonitorCodeVisible
        {
            get { return _isAddMonitorCodeVisible; }
            set { _isAddMonitorCodeVisible = value; RaisePropertyChanged("IsAddMonitorCodeVisible"); }
        }
        bool _isDeleteVisible;

        public bool IsDeleteVisible
        {
            get { return _isDeleteVisible; }
            set { _isDeleteVisible = value; RaisePropertyChanged("IsDeleteVisible"); }
        }

        #endregion

        #region 相关属性信息

        /// <summary>
        /// Holds a whole percent such as 10, not a fraction; reload seeds it and the
        /// HigherBidByCTRValue setter recomputes it, but assigning it never recomputes the bid.
        /// </summary>
        double _higherBidByCTRPercent;
        /// <summary>
        /// 点击率预估类下的 提高调价幅度
        /// </summary>
        public double HigherBidByCTRPercent
        {
            get { return _higherBidByCTRPercent; }
            set { _higherBidByCTRPercent = value; RaisePropertyChanged("HigherBidByCTRPercent"); }
        }

        double _higherBidByCTRValue;
        /// <summary>
        /// 点击率预估类下的 建议出价
        /// </summary>
        public double HigherBidByCTRValue
        {
            get { return _higherBidByCTRValue; }
            // Storing a bid derives the matching percent with HigherByCTR in inverse mode, so the
            // percent follows a bid the user edits; the link runs only from value to percent.
            set { _higherBidByCTRValue = value; RaisePropertyChanged("HigherBidByCTRValue");
                HigherBidByCTRPercent = this.HigherByCTR(HigherBidByCTRValue,false);
            }
        }

        /// <summary>
        /// Whole percent for the rank-based raise; as with the click-rate pair, only the value
        /// setter feeds back into it.
        /// </summary>
        double _higherBidByRankPercent;
        /// <summary>
        /// 排名类下的 提高调价幅度
        /// </summary>
        public double HigherBidByRankPercent
        {
            get { return _higherBidByRankPercent; }
            set { _higherBidByRankPercent = value; RaisePropertyChanged("HigherBidByRankPercent"); }
        }

        double _higherBidByRankValue;
        /// <summary>
        /// 排名类下的 建议出价
        /// </summary>
        public double HigherBidByRankValue
        {
            get { return _higherBidByRankValue; }
            set
            {
                // Storing the bid recomputes the percent through HigherByValue in inverse mode,
                // which parses HopeKPI again on every assignment.
                _higherBidByRankValue = value; RaisePropertyChanged("HigherBidByRankValue");
                HigherBidByRankPercent = this.HigherByValue(HigherBidByRankValue, false);
            }
        }

        /// <summary>
        /// Filled by reload only for the PopularKeywords and CreativeOptimizationAndPopularKeywords
        /// levels and opened by KeywordHot; other levels leave it null or at an earlier warning's
        /// link.
        /// </summary>
        string _popularKeywordURL;

        /// <summary>
        /// 热搜词优化地址
        /// </summary>
        public string PopularKeywordURL
        {
            get { return _popularKeywordURL; }
            set { _popularKeywordURL = value; RaisePropertyChanged("PopularKeywordURL"); }
        }
        #endregion


        #region 请求

        /// <summary>
        /// Created once in the constructor; ShowRecommendCreative raises it on the dispatcher
        /// thread with a new BaiduRecommendCreativeViewModel and AddedOk as the callback.
        /// </summary>
        InteractionRequest<BaiduRecommendCreativeViewModel> _baiduRecommendCreativeRequest;

        public InteractionRequest<BaiduRecommendCreativeViewModel> BaiduRecommendCreativeRequest
        {
            get { return _baiduRecommendCreativeRequest; }
            set {
                _baiduRecommendCreativeRequest = value; RaisePropertyChanged("BaiduRecommendCreativeRequest"); }
        }
      

        #endregion


        #region 命令

        /// <summary>
        /// 按点击率预估自动调价
        /// </summary>
        public DelegateCommand ExecuteHigherBidByCTRCommand { get; private set; }
        /// <summary>
        /// 按排名结果自动调价
        /// </summary>
        public DelegateCommand ExecuteHigherBidByRankCommand { get; private set; }
        /// <summary>
        /// 忽略预警
        /// </summary>
        public DelegateCommand IgnoreCommand { get; private set; }
         /// <summary>
        /// “关键词是否平滑”命令
        /// </summary>
        public DelegateCommand KeyWordSmoothCommond { get; private set; }
        /// <summary>
        /// “创意的吸引力预估”命令
        /// </summary>
        public DelegateCommand CreativeAttractCommond { get; private set; }
        /// <summary>
        /// “如何撰写吸引力高的创意”命令
        /// </summary>
        public DelegateCommand WriteCreativeAttractCommond { get; private set; }
        /// <summary>
        /// 推荐创意命令
        /// </summary>
        public DelegateCommand RecommendCreativeCommond { get; private set; }
        /// <summary>
        /// “推词成功率”命令
        /// </summary>
        public DelegateCommand KeywordHotCommond { get; private set; }
        /// <summary>
        /// “如何查看转化代码是否成功统计”命令
        /// </summary>
        public DelegateCommand AnalysisCodeCommond { get; private set; }

        /// <summary>
        /// Runs Closed, the same handler as IgnoreCommand.
        /// </summary>
        public DelegateCommand ClosedCommand { get; private set; }
        #endregion

        /// <summary>
        /// Opens the recommended-creative dialog for the current keyword. It builds a node for the
        /// account selected on the optimization page and loads that node's data. In the load
        /// callback it builds the keyword's campaign node under that root, so the dialog gets a
        /// campaign node attached to a loaded account tree.
        /// </summary>
        private void ShowRecommendCreative()
        {
            if (Keyword != null)
            {
                var account = OptimizationPageViewModel.Instance.AccountListViewModel.SelectAccount;
                INode rootNode = new AccountNode(EventAggregator).CreateNode(account, NodeType.Account);
                if (rootNode != null)
                {
                    rootNode.LoadDatas(rootNode, true, rootNode.IsLoaded, node =>
                    {
                        // Reaches the campaign through Keyword.AdGroup, so the keyword's AdGroup
                        // and its Campaign must be set at this point.
                        var campain = Keyword.AdGroup.Campaign;
                        var rootCampainNode = new AccountNode(EventAggregator).CreateNode(campain, NodeType.Campaign, rootNode);
                        // The view model is created and the request raised through
                        // Dispatcher.Invoke, so this part runs on the UI thread whichever thread
                        // calls the load callback.
                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                var recommendCreativeViewModel = new BaiduRecommendCreativeViewModel(Keyword.KeywordName);
                                recommendCreativeViewModel.AccordingNode = rootCampainNode;
                                BaiduRecommendCreativeRequest.Raise(recommendCreativeViewModel, AddedOk);
                            }));
                    });
                }
            }
            else
            {
                // A null Keyword means Init found no keyword for the warning, so there is nothing
                // to recommend creatives for.
                MessageBoxInDispatcher.Show("本系统账户不存在该关键词，可以忽略此预警。");
            }
        }

        void AddedOk(Confirmation confirmation)
        {
            var isOk = confirmation.Confirmed;
        }
        /// <summary>
        /// MEF calls this parameterless constructor; it only wires each command to its handler and
        /// creates the interaction request, leaving all warning data to Init.
        /// </summary>
        [ImportingConstructor]
        public OptimizationPanelViewModel()
        {
            this.ExecuteHigherBidByCTRCommand = new DelegateCommand(this.ExecuteHigherBidByCTR);
            this.ExecuteHigherBidByRankCommand =new DelegateCommand(this.ExecuteHigherBidByRank);
            this.IgnoreCommand = new DelegateCommand(this.Closed);
            this.KeyWordSmoothCommond = new DelegateCommand(this.KeyWordSmooth);
            this.CreativeAttractCommond = new DelegateCommand(this.CreativeAttract);
            this.WriteCreativeAttractCommond = new DelegateCommand(this.WriteCreativeAttract);
            this.KeywordHotCommond = new DelegateCommand(this.KeywordHot);
            this.RecommendCreativeCommond=new DelegateCommand(this.ShowRecommendCreative);
            this.AnalysisCodeCommond = new DelegateCommand(this.AnalysisCode);
            this.ClosedCommand = new DelegateCommand(this.Closed);
            this.BaiduRecommendCreativeRequest = new InteractionRequest<BaiduRecommendCreativeViewModel>();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="warnData"></param>
        public void Init(WarnDataInfo<KPIWarningDataClient> warnData)
        {
            // Clears every flag first because the shared instance may still show sections from the
            // previous warning.
            IsHigherBidByCTRVisible =
            IsHigherBidByRankVisible =
            IsCreativeOptimizationVisible =
            IsPopularKeywordsVisible =
            IsAddMonitorCodeVisible =
             IsRecommendCreativeVisible =
            IsDeleteVisible = false;
            this.WarnData = warnData;
            RaisePropertyChanged("WarnData");
            // A null warning leaves all sections hidden and starts no lookup.
            if (this.WarnData != null)
            {
                GoToBusyState("正在查询关键词信息...");
                // The query runs through the delegate's BeginInvoke so it does not block the
                // caller; its callback runs on a thread-pool thread, where Keyword and the flags
                // are then set.
                Func<List<long?>, List<Keyword>> funcKeyword = KeywordBLL.GetKeywordBySEKeywordID;
                try
                {
                    // A single SEKeyWordID is sent and only the first keyword returned is used; an
                    // empty result leaves Keyword null.
                    funcKeyword.BeginInvoke(new List<long?>() { WarnData.TEntity.SEKeyWordID }, res =>
                    {
                        try
                        {
                            Keyword = funcKeyword.EndInvoke(res).FirstOrDefault();
                            if (this.Keyword != null)
                            {
                                // A stored price of 0 is replaced by the ad group's default price
                                // before reload; both bid formulas scale the price, so with 0
                                // every suggested bid would be 0.
                                if (Keyword.Price == 0)
                                {
                                    GetKeyWordDefaultPrice();
                                }
                                else
                                {
                                    reload();
                                }

                            }
                            else
                            {
                                //预警数据在本系统中不存在 直接设置为预警删除
                                IsDeleteVisible = true;
                                // Besides the delete section, a CreativeOptimization warning still
                                // shows the creative section; reload is not called, so no bid is
                                // seeded and the bid sections stay hidden.
                                if (WarnData.WarnLevelType == WarnLevel.CreativeOptimization)
                                {
                                    IsCreativeOptimizationVisible = true;
                                }

                            }
                            // When the price was 0 this runs once GetKeyWordDefaultPrice has
                            // started its own query, which sets and releases its own busy state.
                            ReleaseBusyState();
                        }
                        catch (Exception ex)
                        {
                            ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
                catch (Exception ex)
                {
                    // Catches only a failure to start the background call; errors inside the query
                    // surface through EndInvoke and reach the callback's catch.
                    ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                }
            }
        }
        /// <summary>
        /// 获取关键词的 推广组出价
        /// </summary>
        void GetKeyWordDefaultPrice()
        {
            // Requires Keyword to be set; queries the single ad group named by Keyword.AdGroupID
            // in the background.
            GoToBusyState("正在查询推广单元信息...");
            Func<List<long>, List<AdGroup>> funcAdgroup = AdGroupBLL.GetAdGroupByAdGroupID;

            funcAdgroup.BeginInvoke(new List<long>() { Keyword.AdGroupID }, result =>
                {
                    try
                    {
                        var adgroup = funcAdgroup.EndInvoke(result).FirstOrDefault();
                        // If no ad group comes back, the price stays 0 and reload still runs with
                        // it.
                        if (adgroup != null)
                        {
                            this.Keyword.Price = adgroup.DefaultPrice;
                        }
                        // reload runs only after the price is filled in, so the seeded bids use
                        // the ad group's default price.
                        reload();
                        ReleaseBusyState();
                    }
                    catch (Exception ex)
                    {
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
        }
        /// <summary>
        /// 重新加载
        /// </summary>
        void reload() {
            // Picks the sections for WarnData.WarnLevelType and seeds the defaults each needs; a
            // level with no case leaves the flags as Init set them. Keyword must be non-null for
            // the bid and popular-keyword cases.
            switch (WarnData.WarnLevelType)
            {
                case WarnLevel.None:
                    IsHigherBidByCTRVisible =
                    IsHigherBidByRankVisible =
                    IsCreativeOptimizationVisible =
                    IsPopularKeywordsVisible =
                    IsAddMonitorCodeVisible =
                    IsDeleteVisible = false;
                    break;
                case WarnLevel.HigherBidByCTR:
                    IsHigherBidByCTRVisible = true;
                    IsHigherBidByRankVisible =
                    IsCreativeOptimizationVisible =
                    IsPopularKeywordsVisible =
                    IsAddMonitorCodeVisible =
                    IsDeleteVisible = false;
                    HigherBidByCTRPercent = 10;
                    // Price 2 and AveRanking 5 give a distance of 2, so the bid is 2 + 2 × 0.10 ×
                    // 2 = 2.4; the value setter then turns 2.4 back into 10.
                    HigherBidByCTRValue = this.HigherByCTR(HigherBidByCTRPercent, true);
                    break;
                case WarnLevel.HigherBidByRank:
                    IsHigherBidByRankVisible = true;
                    IsHigherBidByCTRVisible =
                    IsCreativeOptimizationVisible =
                    IsPopularKeywordsVisible =
                    IsAddMonitorCodeVisible =
                    IsDeleteVisible = false;
                    HigherBidByRankPercent = 10;
                    // The rank bid uses HigherByValue, which scales by the distance between the
                    // rank parsed from HopeKPI and AveRanking.
                    HigherBidByRankValue = this.HigherByValue(HigherBidByRankPercent,true);
                    break;
                case WarnLevel.CreativeOptimization:
                    // This is the only case that turns on IsRecommendCreativeVisible.
                    IsCreativeOptimizationVisible =IsRecommendCreativeVisible= true;
                    IsHigherBidByRankVisible =
                    IsHigherBidByCTRVisible =
                    IsPopularKeywordsVisible =
                    IsDeleteVisible =
                    IsAddMonitorCodeVisible = false;
                    break;
                case WarnLevel.PopularKeywords:
                    IsPopularKeywordsVisible = true;
                    IsHigherBidByRankVisible =
                    IsHigherBidByCTRVisible =
                    IsCreativeOptimizationVisible =
                    IsAddMonitorCodeVisible =
                    IsDeleteVisible = false;
                    // Builds the keyword-index link from the keyword name for KeywordHot to open.
                    PopularKeywordURL = RedirectUrl(Keyword.KeywordName);
                    break;
                case WarnLevel.CreativeOptimizationAndPopularKeywords:
                    IsCreativeOptimizationVisible = true;
                    IsPopularKeywordsVisible = true;
                    IsHigherBidByRankVisible =
                    IsHigherBidByCTRVisible =
                    IsAddMonitorCodeVisible =
                    IsDeleteVisible = false;
                    // The combined level shows both sections and so also needs the link.
                    PopularKeywordURL = RedirectUrl(Keyword.KeywordName);
                    break;
                case WarnLevel.AddMonitorCode:
                    // Only the monitor-code section shows; AnalysisCode opens its help page.
                    IsAddMonitorCodeVisible = true;
                    IsHigherBidByRankVisible =
                    IsHigherBidByCTRVisible =
                    IsCreativeOptimizationVisible =
                    IsPopularKeywordsVisible =
                    IsDeleteVisible = false;
                    break;
            }
        }
        /// <summary>
        /// 地址转gb2312编码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        string RedirectUrl(string str)
        {
            // Only the keyword is encoded, with the gb2312 code page rather than UTF-8, and placed
            // as the word query value.
            return string.Format("http://index.baidu.com/main/word.php?word={0}", str.UrlEncode(Encoding.GetEncoding("gb2312")));
        }
        /// <summary>
        /// 按点击率预估自动调价
        /// </summary>
        void ExecuteHigherBidByCTR()
        {
            // Exact double comparison: only an unchanged bid is rejected, and nothing is saved.
            if (Keyword.Price == this.HigherBidByCTRValue)
            {
                MessageBoxInDispatcher.Show("关键词的出价没有更改！");
                return;
            }
            string strTips = string.Empty;
            // A suggested bid of 0 adds a note to the confirmation text that the ad group's bid
            // will apply instead.
            if (this.HigherBidByCTRValue == 0)
                strTips = "(关键词价格为0，默认使用推广单元出价!)";
            var result = MessageBoxInDispatcher.Show(string.Format("您确定将关键词的出价更改为 {0}。{1}",this.HigherBidByCTRValue,strTips), "提示", System.Windows.MessageBoxButton.OKCancel);
            if (result == System.Windows.MessageBoxResult.OK)
            {
                // The price is changed on Keyword before saving, so the local Keyword keeps the
                // new value even if the save then fails.
                Keyword.Price = this.HigherBidByCTRValue;
                ExecuteUpdateKeyword();
            }
        }
        /// <summary>
        /// 自动调价
        /// </summary>
        void ExecuteHigherBidByRank()
        {
            // Same flow as ExecuteHigherBidByCTR, but with the rank-based bid.
            if (Keyword.Price == this.HigherBidByRankValue)
            {
                MessageBoxInDispatcher.Show("关键词的出价没有更改！");
                return;
            }
            string strTips = string.Empty;
            if (this.HigherBidByRankValue == 0)
                strTips = "(关键词价格为0，默认使用推广单元出价!)";
            var result = MessageBoxInDispatcher.Show(string.Format("您确定将关键词的出价更改为 {0}。{1}", this.HigherBidByRankValue, strTips), "提示", System.Windows.MessageBoxButton.OKCancel);
            if (result == System.Windows.MessageBoxResult.OK)
            {
                Keyword.Price = this.HigherBidByRankValue;
                ExecuteUpdateKeyword();
            }
        }

        /// <summary>
        /// “关键词是否平滑”命令
        /// </summary>
        void KeyWordSmooth()
        {
            // Each help command appends its own page name to CommonRedirectUrl.HelpUrl and opens
            // the result through OpenUrlService.
            var url = CommonRedirectUrl.HelpUrl + "?page=KeyWordSmooth";
            OpenUrlService.OpenUrl(url);
        }
        /// <summary>
        /// “创意的吸引力预估”命令
        /// </summary>
        void CreativeAttract()
        {
            var url = CommonRedirectUrl.HelpUrl + "?page=CreativeAttract";
            OpenUrlService.OpenUrl(url);
        }

        /// <summary>
        /// “如何撰写吸引力高的创意”命令
        /// </summary>
        void WriteCreativeAttract()
        {
            var url = CommonRedirectUrl.HelpUrl + "?page=WriteCreativeAttract";
            OpenUrlService.OpenUrl(url);
        }
        /// <summary>
        /// “推词成功率”命令
        /// </summary>
        void KeywordHot()
        {
            // Opens the link reload built; for levels that set no link it holds null or an earlier
            // warning's link.
            OpenUrlService.OpenUrl(PopularKeywordURL);
        }

        /// <summary>
        /// “如何查看转化代码是否成功统计”命令
        /// </summary>
        void AnalysisCode()
        {
            var url = CommonRedirectUrl.HelpUrl + "?page=AnalysisCode";
            OpenUrlService.OpenUrl(url);
        }

        /// <summary>
        /// 退出
        /// </summary>
        void Closed()
        {
            // IgnoreCommand, ClosedCommand and a successful UpdateWarningData all end here, so
            // dismissing a warning closes the panel without calling the service.
            CloseWindow = true;
        }
        /// <summary>
        /// 保存关键字信息
        /// </summary>
        void ExecuteUpdateKeyword()
        {
            // Rounds to cents before saving: 2.456 becomes 2.46, and because Math.Round sends
            // halves to even, 2.125 gives 212 cents, so 2.12.
            Keyword.Price = Math.Round(Keyword.Price * 100) / 100;
            // Status and UpdateTime are set only on the local Keyword; the service call below
            // sends just KeywordID and Price.
            Keyword.OperationStatus = MelreniaOperationStatus.Update;
            Keyword.UpdateTime = DateTime.Now;
            GoToBusyState("正在保存关键词价格...");
            // Uses a fresh KeywordBusiness, as a read of KeywordBLL would.
            Func<long, double, Melrenia.BRISAVO.Client.DataModels.OperationResult> funcUpdateKeywordFromKPI = new KeywordBusiness().UpdateKeywordFromKPI;
            try
            {
                funcUpdateKeywordFromKPI.BeginInvoke(Keyword.KeywordID, Keyword.Price, result =>
                {
                    try
                    {
                        var operation = funcUpdateKeywordFromKPI.EndInvoke(result);
                        ReleaseBusyState();
                        // Only a successful keyword save goes on to UpdateWarningData; otherwise
                        // the user is asked to retry and the panel stays open.
                        if (operation.IfOk)
                        {
                            UpdateWarningData();
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("修改关键词价格失败,请重试！");
                        }
                    }
                    catch (System.ServiceModel.FaultException<FaultMessage> fex)
                    {
                        // Fault exceptions carrying a FaultMessage get the same handling as any
                        // other exception.
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(fex);
                    }
                    catch (Exception ex)
                    {
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                // Reached only if the background call cannot be started.
                ExceptionCommon.ExceptionCatch(ex);
                ReleaseBusyState();
            }
        }
        /// <summary>
        /// 更新优化预警单
        /// </summary>
        /// <returns></returns>
        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult OptimizationWarningData()
        {
            // Sends the warning's SEKeyWordID and InitDate, the flag true and the current user
            // name; it is synchronous and is called from UpdateWarningData on a background thread.
            return Services.OptimizationWarningDataClient(WarnData.TEntity.SEKeyWordID, WarnData.TEntity.InitDate,true, UserInfo.Instance.UserName);
        }
        /// <summary>
        /// 更新预警
        /// </summary>
        void UpdateWarningData()
        {
            // Second step of a bid change, entered only after UpdateKeywordFromKPI reports IfOk.
            GoToBusyState("正在保存关键词优化...");
            Func<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult> funcOptimizationWarningData = OptimizationWarningData;
            try
            {
                funcOptimizationWarningData.BeginInvoke(res =>
                {
                    try
                    {
                        // Busy state is released before EndInvoke, so when that call throws, the
                        // catch releases it a second time.
                        ReleaseBusyState();
                        Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.OperationResult operationResult = funcOptimizationWarningData.EndInvoke(res);
                        if (operationResult.IfOk)
                        {
                            MessageBoxInDispatcher.Show("优化成功，请及时上传数据。");
                            // Publishes LoadKPIEvent with false and then closes; on failure the
                            // service's ErrorMessage is shown and the panel stays open.
                            EventAggregator.GetEvent<LoadKPIEvent>().Publish(false);
                            Closed();
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show(operationResult.ErrorMessage);
                        }
                    }
                    catch (System.ServiceModel.FaultException<FaultMessage> fex)
                    {
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(fex);
                    }
                    catch (Exception ex)
                    {
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                ReleaseBusyState();
            }
        }

        /// <summary>
        /// 取设置值
        /// </summary>
        /// <param name="value">设置值</param>
        /// <param name="valueIsPercent">true 设置建议出价值； false 设置设置比例值</param>
        /// <returns></returns>
        private double HigherByValue(double value, bool valueIsPercent)
        {
            // Rank-based bid math. Without a Keyword it returns 0. If HopeKPI does not split into
            // exactly three space-separated parts with a numeric third part, or AveRanking is
            // null, it returns the current price in both modes.
            double result = 0;
            if (this.Keyword != null)
            {
                string[] hopeParts = WarnData.HopeKPI.Split(' ');
                double targetRank;
                if (hopeParts.Count() == 3 && double.TryParse(hopeParts[2], out targetRank)
                    && this.WarnData.TEntity.AveRanking != null)
                {
                    // The distance is absolute, so the bid rises whether AveRanking is above or
                    // below the target. For example, target 2, AveRanking 4, price 2.5 and 10
                    // percent give 2.5 + 2.5 × 0.1 × 2 = 3.0.
                    var rankDistance = Math.Abs(targetRank - this.WarnData.TEntity.AveRanking.Value);
                    if (valueIsPercent)
                    {
                        // With valueIsPercent set, value is a percent and the result is a bid rounded
                        // to cents.
                        result = this.Keyword.Price + this.Keyword.Price * (value / 100) * (rankDistance);
                        return Math.Round(result * 100) / 100;
                    }
                    // Without valueIsPercent, value is a bid and the result is the whole percent
                    // that would produce it. This inverts the percent formula: (2.50-2)/2.5/2 = 0.1,
                    // which gives 10. A distance of 0 or a price of 0 makes this division non-finite.
                    result = (value - this.Keyword.Price) / rankDistance / this.Keyword.Price;
                    return Math.Round(result * 100);
                }
                result = this.Keyword.Price;
            }
            return result;
        }

        /// <summary>
        /// 取设置值
        /// </summary>
        /// <param name="value">设置值</param>
        /// <param name="valueIsPercent">true是设置AveRanking4价格；false 设置AveRanking4价格 为百分比</param>
        /// <returns></returns>
        private double HigherByCTR(double value, bool valueIsPercent)
        {
            // Click-rate bid math; follows HigherByValue but measures the distance from a fixed
            // rank of 3 instead of a target parsed from HopeKPI.
            double result = 0;
            if (this.Keyword != null)
            {
                if (this.WarnData.TEntity.AveRanking != null)
                {
                    // The distance is not absolute, so an AveRanking below 3 lowers the bid. For
                    // example, price 2, AveRanking 2 and 10 percent give 2 + 2 × 0.1 × (−1) = 1.8.
                    var rankDistance = this.WarnData.TEntity.AveRanking.Value - 3;
                    if (valueIsPercent)
                    {
                        result = this.Keyword.Price + this.Keyword.Price * (value / 100) * (rankDistance);
                        return Math.Round(result * 100) / 100;
                    }
                    // This is the inverse of the percent formula and returns a whole percent.
                    // AveRanking exactly 3 or a price of 0 divides by zero.
                    result = (value - this.Keyword.Price) / rankDistance / this.Keyword.Price;
                    return Math.Round(result * 100);
                }
                // With AveRanking null the current price comes back in either mode.
                result = this.Keyword.Price;
            }
            return result;
        }
    }
}
