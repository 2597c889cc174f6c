/*
 * Lets a user pick one of three region targeting modes (all regions, a specified list or the
 * account's own regions) and then confirm or cancel the choice. The three selection flags keep
 * each other exclusive: setting one true clears the other two and calls initRegion, which pushes
 * RegionList and SearchEngineType into RegionTreeViewModel and asks it for regions of the matching
 * type with FlagType. RegionTreeViewModel must be assigned before any flag turns true or Confirm
 * runs, since both use it without a null check. Confirm stores the tree's chosen regions in
 * RegionalList, and both commands set Confirmed and then CloseWindow to true.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.Commands;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    /// <summary>
    /// With the NonShared policy MEF builds a fresh instance for each import, so each dialog gets
    /// its own selection state.
    /// </summary>
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class EntityRegionViewModel : DataErrorInfoBase
    {
        #region 成员变量

        private RegionTreeViewModel _RegionTreeViewModel;

        private bool _isAccountRegionalSelected;

        private bool _isSpecifiedRegionalSelected;

        private bool _isAllRegionalSelected;

        private bool _itemAllRegion;

        private bool _itemPointRegion;

        private bool _itemAccountRegion;

        private ObservableCollection<Regional> _regionList;

        private Visibility _isAccountRegionalVisibily;

        private SearchEngineType _searchEngineType;

        private RegionFlagType _flagType;

        private bool _isCheckAccount;

        private ObservableCollection<Regional> _campaignForAccountRegionList;

        /// <summary>
        /// Holds the confirmed result: null after account mode, otherwise the list returned by the
        /// tree.
        /// </summary>
        private ObservableCollection<RegionSearchEngine> _regionalList;

        private Visibility _isAllRegionVisibity;

        private DelegateCommand _confirmCommand;

        private DelegateCommand _cancleCommand;
        #endregion

        #region 属性方法
        /// <summary>
        /// Starts as null, and within this class it is only set to true, by Confirm and Cancel.
        /// </summary>
        private bool? _closeWindow = null;
        public EntityRegionViewModel()
        {
            // Set first so that its setter makes the all-regions option visible, since None is not
            // Mobile.
            this.SearchEngineType = SearchEngineType.None;
            this.RegionList = new ObservableCollection<Regional>();
            this.CampaignForAccountRegionList = new ObservableCollection<Regional>();
            this.ConfirmCommand = new DelegateCommand(insertOrUpdateRegion);
            this.CancleCommand = new DelegateCommand(CancleRegion);
        }
        /// <summary>
        /// 地域树控制模型
        /// </summary>
        public RegionTreeViewModel RegionTreeViewModel
        {
            get { return _RegionTreeViewModel; }
            set
            {
                _RegionTreeViewModel = value;
                RaisePropertyChanged("RegionTreeViewModel");
            }
        }

        /// <summary>
        /// 是否显示全选框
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
        /// 地域列表
        /// </summary>
        public ObservableCollection<RegionSearchEngine> RegionalList
        {
            get { return _regionalList; }
            set
            {
                _regionalList = value;
                RaisePropertyChanged("RegionalList");
            }
        }

        /// <summary>
        /// 推广计划的行政地域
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
        /// 是否选中了账户行政地域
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
        /// 定向方式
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
        /// 是否关闭窗口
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
        /// 地域的位置类型
        /// </summary>
        public SearchEngineType SearchEngineType
        {
            get { return _searchEngineType; }
            set
            {
                _searchEngineType = value;
                // Mobile placement hides the all-regions option; every other type, including the
                // None set by the constructor, shows it.
                if (value == SearchEngineType.Mobile)
                {
                    IsAllRegionVisibity = Visibility.Collapsed;
                }
                else
                {
                    IsAllRegionVisibity = Visibility.Visible;
                }
                RaisePropertyChanged("SearchEngineType");
            }
        }        
        
        /// <summary>
        /// 账户，推广计划--百度账户显示账户行政地域
        /// </summary>
        public Visibility IsAccountRegionalVisibily
        {
            get { return _isAccountRegionalVisibily; }
            set
            {
                _isAccountRegionalVisibily = value;

                //是账户地域
                if (_isAccountRegionalVisibily == Visibility.Collapsed)
                {
                    FlagType = RegionFlagType.Monitor;
                }
                else
                {
                    FlagType = RegionFlagType.Manual;//行政地域
                }
                RaisePropertyChanged("IsAccountRegionalVisibily");
            }
        }

        /// <summary>
        /// 地域列表
        /// </summary>
        public ObservableCollection<Regional> RegionList
        {
            get { return _regionList; }
            set
            {
                _regionList = value;
                RaisePropertyChanged("RegionList");
            }
        }
        /// <summary>
        /// 是否是全国单元
        /// </summary>
        public bool IsAllRegionalSelected
        {
            get { return _isAllRegionalSelected; }
            set
            {
                _isAllRegionalSelected = value;
                // ItemAllRegion follows this flag both ways, while only a true value clears the
                // other two modes.
                this.ItemAllRegion = value;
                if (value)
                {
                    // Clearing the others with false does not recurse, because their setters only
                    // act further on true; this field is already set, so initRegion sees this mode
                    // as selected.
                    IsAccountRegionalSelected = false;
                    IsSpecifiedRegionalSelected = false;
                    initRegion();

                }
                RaisePropertyChanged("IsAllRegionalSelected");
            }
        }

        /// <summary>
        /// 是否指定地域列表
        /// </summary>
        public bool IsSpecifiedRegionalSelected
        {
            get { return _isSpecifiedRegionalSelected; }
            set
            {
                _isSpecifiedRegionalSelected = value;
                this.ItemPointRegion = value;
                if (value)
                {
                    IsAllRegionalSelected = false;
                    IsAccountRegionalSelected = false;
                    initRegion();

                }
                RaisePropertyChanged("IsSpecifiedRegionalSelected");
            }
        }

        /// <summary>
        /// 是否来自账户的地域
        /// </summary>
        public bool IsAccountRegionalSelected
        {
            get { return _isAccountRegionalSelected; }
            set
            {
                _isAccountRegionalSelected = value;
                // IsCheckAccount and ItemAccountRegion mirror this flag on every change.
                this.IsCheckAccount = value;
                this.ItemAccountRegion = value;
                if (value)
                {
                    IsAllRegionalSelected = false;
                    IsSpecifiedRegionalSelected = false;
                    // For the account mode, initRegion only hands over the list and engine type,
                    // since neither of its fetch branches applies.
                    initRegion();

                }
                RaisePropertyChanged("IsAccountRegionalSelected");
            }
        }
        public bool ItemAccountRegion
        {
            get { return _itemAccountRegion; }
            set
            {
                _itemAccountRegion = value;
                RaisePropertyChanged("ItemAccountRegion");
            }
        }

        public bool ItemPointRegion
        {
            get { return _itemPointRegion; }
            set
            {
                _itemPointRegion = value;
                RaisePropertyChanged("ItemPointRegion");
            }
        }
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
        /// Only its runtime type is read, to apply the 300-region limit to Campaign entities.
        /// </summary>
        public EntityParent Entity
        {
            get;
            set;
        }
        #endregion
        #region 方法

        private void initRegion()
        {   
            // RegionList and the engine type go to the tree before any fetch, so the fetch sees
            // the current values.
            this.RegionTreeViewModel.CurrentRegionList = RegionList;
            this.RegionTreeViewModel.SearchEngineType = SearchEngineType;
            if (IsAllRegionalSelected)
            {
                this.RegionTreeViewModel.GetRegionSearchEngines(RegionType.All,FlagType);
            }
            else if (IsSpecifiedRegionalSelected)
            {
                this.RegionTreeViewModel.GetRegionSearchEngines(RegionType.SpecifiedRegion,FlagType);
            }
        }
        /// <summary>
        /// 插入地域最终数据
        /// </summary>
        private void insertOrUpdateRegion()
        {
            this.RegionalList = new ObservableCollection<RegionSearchEngine>();           
            // Account mode confirms at once with RegionalList null and without asking the tree for
            // regions.
            if (IsAccountRegionalSelected)
            {
                this.RegionalList = null;
                Confirmed = true;
                this.CloseWindow = true;
                return;
            }
            // A null result from InsertRegion means nothing was chosen; it leaves the dialog open
            // and shows a prompt.
            this.RegionalList = this.RegionTreeViewModel.InsertRegion();            
            if (RegionalList!=null)
            {
                // The limit applies only to Campaign entities: 301 regions on a campaign show a
                // warning and keep the window open, while 301 on any other entity type are
                // accepted.
                if (Entity is Campaign && RegionalList.Count > 300)
                {
                    MessageBoxInDispatcher.Show("推广地域不能超过300个！");
                    return;
                }
                Confirmed = true;    
                this.CloseWindow = true;
            }
            else
            {
                MessageBoxInDispatcher.Show("请选择推广地域！");             
              
            }
            
        }
        private void CancleRegion()
        {
            // Cancel leaves RegionalList as it was and only marks the dialog unconfirmed before
            // closing.
            Confirmed = false;
            this.CloseWindow = true;
        }
        #endregion
        #region 绑定的命令
        /// <summary>
        /// The constructor binds this to insertOrUpdateRegion; a failed check leaves Confirmed and
        /// CloseWindow unchanged.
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
