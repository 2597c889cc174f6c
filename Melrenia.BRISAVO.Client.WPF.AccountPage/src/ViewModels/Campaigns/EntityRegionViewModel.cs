/*
 * Drives a region picker dialog for a campaign or similar entity, offering three mutually
 * exclusive choices: all regions, specified regions, or the account's own regions. Turning one
 * choice on switches the other two off and asks the shared RegionTreeViewModel to load matching
 * region data, passing along RegionList, the search engine type and FlagType. FlagType follows the
 * visibility of the account option, and the search engine type decides whether the all-regions
 * option is shown. Confirm either returns null for the account choice or takes the tree's built
 * list, enforcing a 300-region cap for campaigns. Confirm and cancel set Confirmed and then
 * CloseWindow.
 */
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    /// <summary>
    /// 地域选择窗体
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class EntityRegionViewModel : DataErrorInfoBase
    {
        private Client.WPF.AccountPage.ViewModels.MainSettingModelView.RegionTreeViewModel _regionTreeViewModel;
        private bool _isAccountRegionalSelected;
        private bool _isSpecifiedRegionalSelected;
        private bool _isAllRegionalSelected;
        private bool _itemAllRegion;
        private bool _itemPointRegion;
        private bool _itemAccountRegion;
        private ObservableCollection<Regional> _regionList;
        private Visibility _isAccountRegionalVisibily;
        private SearchEngineType _searchEngineType;
        private bool? _closeWindow;
        private RegionFlagType _flagType;
        private bool _isCheckAccount;
        private ObservableCollection<Regional> _campaignForAccountRegionList;
        private ObservableCollection<RegionSearchEngine> _regionalList;
        private Visibility _isAllRegionVisibity;
        private DelegateCommand _confirmCommand;
        private DelegateCommand _cancleCommand;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EntityRegionViewModel()
        {
      
            // Assigning Baidu through the property runs its setter, so IsAllRegionVisibity starts
            // as Visible. Both lists start empty rather than null, so GetSelectRegion hands the
            // tree a real collection.
            CloseWindow = null;
            SearchEngineType = SearchEngineType.Baidu;
            RegionList = new ObservableCollection<Regional>();
            CampaignForAccountRegionList = new ObservableCollection<Regional>();
            ConfirmCommand = new DelegateCommand(ConfirmSelectRegion);
            CancleCommand = new DelegateCommand(CancleClick);
        }
        /// <summary>
        /// Must be assigned before any selection flag is set to true, because GetSelectRegion and
        /// ConfirmSelectRegion use it without a null check. It loads the region data and builds the
        /// final selection through InsertRegion.
        /// </summary>
        public Client.WPF.AccountPage.ViewModels.MainSettingModelView.RegionTreeViewModel RegionTreeViewModel
        {
            get { return _regionTreeViewModel; }
            set
            {
                _regionTreeViewModel = value;
                RaisePropertyChanged("RegionTreeViewModel");
            }
        }
        /// <summary>
        /// 全部地域的visibity
        /// </summary>
        public Visibility IsAllRegionVisibity
        {
            get { return _isAllRegionVisibity; }
            set
            {
                _isAllRegionVisibity = value;
                RaisePropertyChanged("IsAllRegionVisibity");
            }
        }
        /// <summary>
        /// 已选地域集合
        /// </summary>
        public ObservableCollection<RegionSearchEngine> RegionalList
        {
            get
            {
                return _regionalList;
            }
            set
            {
                _regionalList = value;
                RaisePropertyChanged("RegionalList");
            }
        }

        /// <summary>
        /// 插入的地域集合
        /// </summary>
        public ObservableCollection<Regional> CampaignForAccountRegionList
        {
            get { return _campaignForAccountRegionList; }
            set
            {
                _campaignForAccountRegionList = value;
                RaisePropertyChanged("CampaignForAccountRegionList");
            }
        }

        /// <summary>
        /// 是否添加账户取反
        /// </summary>
        public bool IsCheckAccount
        {
            get { return _isCheckAccount; }
            set
            {
                _isCheckAccount = value;
                RaisePropertyChanged("IsCheckAccount");
            }
        }

        /// <summary>
        /// 标识类型
        /// </summary>
        public RegionFlagType FlagType
        {
            get { return _flagType; }
            set
            {
                _flagType = value;
                RaisePropertyChanged("FlagType");
            }
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }
        /// <summary>
        /// 搜索引擎类型
        /// </summary>
        public SearchEngineType SearchEngineType
        {
            get { return _searchEngineType; }
            set
            {
                _searchEngineType = value;
                // SearchEngineType.Three hides the all-regions option; every other engine type
                // shows it.
                if (value == SearchEngineType.Three)
                    IsAllRegionVisibity = Visibility.Collapsed;
                else
                    IsAllRegionVisibity = Visibility.Visible;
                RaisePropertyChanged("SearchEngineType");
            }
        }
        public Visibility IsAccountRegionalVisibily
        {
            get { return _isAccountRegionalVisibily; }
            set
            {
                _isAccountRegionalVisibily = value;
                // Hiding the account option marks the dialog as working on a campaign; Visible or
                // Hidden marks it as account-level. The resulting FlagType is later passed to
                // GetRegionSearchEngines.
                if (_isAccountRegionalVisibily == Visibility.Collapsed)
                    FlagType = RegionFlagType.Campaign;
                else
                    FlagType = RegionFlagType.Account;
                RaisePropertyChanged("IsAccountRegionalVisibily");
            }
        }
        public ObservableCollection<Regional> RegionList
        {
            get
            {
                return _regionList;
            }
            set
            {
                _regionList = value;
                RaisePropertyChanged("RegionList");
            }
        }
        /// <summary>
        /// 是否全部地域选中
        /// </summary>
        public bool IsAllRegionalSelected
        {
            get { return _isAllRegionalSelected; }
            set
            {
                // The three selection setters enforce that at most one choice is true. For
                // example, setting this to true sets ItemAllRegion, then sets the other two flags
                // to false. Those setters run with false, so they skip their own cascade and
                // GetSelectRegion, which keeps the calls from recursing. Only then does this
                // setter load data. Setting false only clears this flag and its Item mirror.
                _isAllRegionalSelected = value;
                ItemAllRegion = value;
                if (value)
                {
                    IsAccountRegionalSelected = false;
                    IsSpecifiedRegionalSelected = false;
                    GetSelectRegion();
                }
                RaisePropertyChanged("IsAllRegionalSelected");
            }
        }
        /// <summary>
        /// 是否指定地域选中
        /// </summary>
        public bool IsSpecifiedRegionalSelected
        {
            get { return _isSpecifiedRegionalSelected; }
            set
            {
                _isSpecifiedRegionalSelected = value;
                ItemPointRegion = value;
                if (value)
                {
                    IsAllRegionalSelected = false;
                    IsAccountRegionalSelected = false;
                    GetSelectRegion();
                }
                RaisePropertyChanged("IsSpecifiedRegionalSelected");
            }
        }

        /// <summary>
        /// 是否账户地域选中
        /// </summary>
        public bool IsAccountRegionalSelected
        {
            get { return _isAccountRegionalSelected; }
            set
            {
                _isAccountRegionalSelected = value;
                // IsCheckAccount and ItemAccountRegion always mirror this flag, so views bound to
                // either see the same state.
                IsCheckAccount = value;
                ItemAccountRegion = value;
                if(value)
                {
                    IsAllRegionalSelected = false;
                    IsSpecifiedRegionalSelected = false;
                    GetSelectRegion();
                }
                RaisePropertyChanged("IsAccountRegionalSelected");
            }
        }

        /// <summary>
        /// 账户地域是否选中
        /// </summary>
        public bool ItemAccountRegion
        {
            get { return _itemAccountRegion; }
            set
            {
                _itemAccountRegion = value;
                RaisePropertyChanged("ItemAccountRegion");
            }
        }

        /// <summary>
        /// 行选地域是否选中
        /// </summary>
        public bool ItemPointRegion
        {
            get { return _itemPointRegion; }
            set
            {
                _itemPointRegion = value;
                RaisePropertyChanged("ItemPointRegion");
            }
        }

        /// <summary>
        /// 全部地域是否选中
        /// </summary>
        public bool ItemAllRegion
        {
            get { return _itemAllRegion; }
            set
            {
                _itemAllRegion = value;
                RaisePropertyChanged("ItemAllRegion");
            }
        }

        /// <summary>
        /// 操作的实体对象（计划或创意）实例
        /// </summary>
        public EntityParent Entity { get; set; }         

        /// <summary>
        /// 获取地域
        /// </summary>
        private void GetSelectRegion()
        {
            // The tree receives the current region list and engine type before loading, so it
            // works with the dialog's current values. The loaded data depends on which flag is
            // true at the moment of the call.
            this.RegionTreeViewModel.CurrentRegionList = RegionList;
            this.RegionTreeViewModel.SearchEngineType = SearchEngineType;
            // When only the account choice is on, neither branch runs. The tree still gets the
            // list and engine type but loads nothing, because account regions need no tree data.
            if(IsAllRegionalSelected)
            {
                this.RegionTreeViewModel.GetRegionSearchEngines(RegionType.All, FlagType);
            }

            else if (IsSpecifiedRegionalSelected)
            {
                this.RegionTreeViewModel.GetRegionSearchEngines(RegionType.Specified, FlagType);
            }
        }

        /// <summary>
        /// 确认选择地域
        /// </summary>
        private void ConfirmSelectRegion()
        {
            RegionalList = new ObservableCollection<RegionSearchEngine>();
            // The account choice confirms with RegionalList set to null, so a caller can tell it
            // apart from an explicit list. The empty collection created just above is discarded on
            // every path.
            if (IsAccountRegionalSelected)
            {
                RegionalList = null;
                Confirmed = true;
                CloseWindow = true;
                return;
            }
            // A null result from InsertRegion means no specified region was picked. The dialog
            // then shows a prompt and stays open with Confirmed untouched.
            RegionalList = RegionTreeViewModel.InsertRegion();
            if ((RegionalList != null))
            {
                // The 300 cap applies only when Entity is a Campaign. For example, 300 regions are
                // accepted, while 301 show the message and keep the dialog open. Other entity
                // types have no limit here.
                if (Entity is Campaign && RegionalList.Count > 300)
                {
                    MessageBoxInDispatcher.Show("计划地域最多只能添加300个");
                    return;
                }
                Confirmed = true;
                CloseWindow = true;
            }
            else
            {
                MessageBoxInDispatcher.Show("请添加指定地域");
            }            
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void CancleClick()
        {
            // Cancel records Confirmed = false before requesting close, so a caller reading
            // Confirmed after the window shuts sees the dialog was dismissed.
            Confirmed = false;
            CloseWindow = true;
        }
        #region 确认选择地域的命令


        /// <summary>
        /// 确认选择地域的命令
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
        #endregion

        #region 取消选择地域的命令

        /// <summary>
        /// 取消选择地域的命令
        /// </summary>
        public DelegateCommand CancleCommand
        {
            get { return _cancleCommand; }
            set
            {
                _cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }
        #endregion
    }
}
