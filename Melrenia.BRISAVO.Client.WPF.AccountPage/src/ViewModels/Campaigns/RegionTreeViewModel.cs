/*
 * Builds and reads a checkable region tree for one search engine type. GetRegionSearchEngines
 * loads the region/search-engine rows through a cache and keeps those for the current
 * SearchEngineType. It then calls GetRegionData, which loads the region details, filters them by
 * RegionType and engine, and nests them into RegionTreeEntity nodes through the recursive
 * GetRootTreeList, ticking the nodes whose IDs appear in CurrentRegionList. Both loads deliver
 * their results through the WPF dispatcher, so the tree is built after the call returns.
 * InsertRegion later walks the bound tree with an engine-specific walker and maps the chosen IDs
 * back to RegionSearchEngine rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Collections.Specialized;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    /// <summary>
    /// TreeView的ViewModel类
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class RegionTreeViewModel : ViewModelBase
    {
        // 是否开始，开始后将匹配选中的ComboxItem
        private bool _isStart = true;

        /// <summary>
        /// Root nodes the view binds to; after a load the whole collection is replaced by the newly
        /// built tree.
        /// </summary>
        private ObservableCollection<RegionTreeEntity> _bindRegionDetailList;
        /// <summary>
        /// Flat list that has already been filtered, which GetRootTreeList scans when it nests
        /// nodes.
        /// </summary>
        private ObservableCollection<RegionDetail> _regionDetailList;
        private RegionType _regionType;
        private SearchEngineType _searchEngineType;
        /// <summary>
        /// Holds only the rows for the current SearchEngineType; the internal-region filter, the
        /// Count check that gates tree building and InsertRegion all read it.
        /// </summary>
        private ObservableCollection<RegionSearchEngine> _regionSearchEngineList;
        /// <summary>
        /// IDs to pre-tick; the constructor never creates this, so it must be assigned before
        /// GetRegionData's callback dereferences it.
        /// </summary>
        private ObservableCollection<Regional> _currentRegionList;

        public RegionTreeViewModel()
        {
            _isStart = true;
            RegionDetailList = new ObservableCollection<RegionDetail>();
            // The CollectionChanged handler below is attached to this instance only; a collection
            // assigned later raises PropertyChanged through the setter instead.
            BindRegionDetailList = new ObservableCollection<RegionTreeEntity>();
            RegionSearchEngineList = new ObservableCollection<RegionSearchEngine>();
            //委托事件 当树Item值发生点改变时，触发OnPropertyChanged事件重绘树，因此需要注册动态绑定Tree的List改变事件。
            BindRegionDetailList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(BindRegionDetailList_CollectionChanged);
        }      
        /// <summary>
        /// 当前选中的地域
        /// </summary>
        public ObservableCollection<Regional> CurrentRegionList
        {
            get { return _currentRegionList; }
            set
            {
                _currentRegionList = value;
                RaisePropertyChanged("CurrentRegionList");
            }
        }
        /// <summary>
        /// 当前查询的数据集
        /// </summary>
        public ObservableCollection<RegionSearchEngine> RegionSearchEngineList
        {
            get { return _regionSearchEngineList; }
            set
            {
                _regionSearchEngineList = value;
                RaisePropertyChanged("RegionSearchEngineList");
            }
        }
        /// <summary>
        /// 当前搜索引擎
        /// </summary>
        public SearchEngineType SearchEngineType
        {
            get
            {
                return _searchEngineType;
            }
            set
            {
                _searchEngineType = value;
                RaisePropertyChanged("SearchEngineType");
            }
        }

        /// <summary>
        /// 缓存地域List
        /// </summary>
        private ObservableCollection<RegionDetail> RegionDetailList
        {
            get { return this._regionDetailList; }
            set
            {
                this._regionDetailList = value;
                RaisePropertyChanged("RegionDetailList");
            }
        }

        /// <summary>
        /// 动态加载绑定Tree
        /// </summary>
        public ObservableCollection<RegionTreeEntity> BindRegionDetailList
        {
            get { return this._bindRegionDetailList; }
            set
            {
                this._bindRegionDetailList = value;
                RaisePropertyChanged("BindRegionDetailList");
            }
        }

        /// <summary>
        /// 地域类型设备
        /// </summary>
        public RegionType RegionType
        {
            get
            {
                return _regionType;
            }
            set
            {
                _regionType = value;

                RaisePropertyChanged("RegionType");
            }
        }

        /// <summary>
        /// Subscribes before calling LoadRegionDetailCache so the handler is already attached when
        /// OnDataLoaded fires. The callback is queued with BeginInvoke, so it runs later on the UI
        /// thread and receives the static RegionDetailCache.ListRegionDetail, not anything from the
        /// event args.
        /// </summary>
        public static void GetRegionDetails(Action<List<RegionDetail>> callBack)
        {
            var cache = new RegionDetailCache();
            cache.OnDataLoaded += (o, e) =>
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    callBack(RegionDetailCache.ListRegionDetail);
                }), null);
            };
            cache.LoadRegionDetailCache();
        }
        /// <summary>
        /// 获得当前地域ebiao
        /// </summary>
        /// <param name="regionType"></param>
        private void GetRegionData(RegionType regionType, RegionFlagType regionFlagType)
        {
            GetRegionDetails(regionDetails =>
            {
                List<RegionDetail> regions = regionDetails;

                //百度只显示二级
                if (regionType == RegionType.DimensionGeoid)
                {
                    // For DimensionGeoid, Baidu keeps level-0 regions. Other engines keep
                    // parentless regions of a nonzero level except ID 44, so GetRootTreeList
                    // yields a flat list of roots with no children.
                    if (SearchEngineType == SearchEngineType.Baidu)
                    {
                        //二级地域
                        regions = regions.Where(r => r.RegoinLevel == 0).ToList();
                    }
                    else
                    {
                        //二级地域
                        regions = regions.Where(r => r.RegionID != 44 && r.RegoinLevel != 0 && r.ParentRegionDetail_RegionID == null).ToList();
                    }

                }
                //内建地域
                else if (regionType == RegionType.InternalGeographicalType)
                {
                    // For InternalGeographicalType, a region stays when it has a row in
                    // RegionSearchEngineList and passes the level test, or when it matches the
                    // fixed IDs or level rules here. For example, under Baidu a level-2 region
                    // with a row is kept, while a level-1 region is dropped unless its ID is 1 or
                    // 44.
                    if (SearchEngineType == SearchEngineType.Baidu)
                    {
                        //二级地域
                        regions = regions.Where(r => (RegionSearchEngineList.Where(o => o.RegionID == r.RegionID).FirstOrDefault() != null && r.RegoinLevel != 0 && r.RegoinLevel != 1) || r.RegionID == 44 || r.RegionID == 1 || r.RegoinLevel == 4).ToList();
                    }
                    else
                    {
                        // Same idea for other engines, except that level-1 regions with a row
                        // pass, and level-4 regions pass unless their ID is 45, 46 or 9.
                        regions = regions.Where(r => (RegionSearchEngineList.Where(o => o.RegionID == r.RegionID).FirstOrDefault() != null && r.RegoinLevel != 0) || r.RegionID == 44 || (r.RegoinLevel == 4 && r.RegionID != 45 && r.RegionID != 46 && r.RegionID != 9)).ToList();
                    }
                }
                else
                {
                    // Any other RegionType leaves regions null, so the existing lists and tree are
                    // left as they are.
                    regions = null;
                }
                if (regions != null)
                {
                    //清除当前Tree
                    RegionDetailList.Clear();
                    // Clearing the bound collection empties the view at once; if
                    // RegionSearchEngineList is empty below, the tree stays empty.
                    BindRegionDetailList.Clear();
                    foreach (RegionDetail detail in regions)
                    {
                        //团队以上下级关系，生成层次TreeData
                        RegionDetailList.Add(detail);
                    }
                    //设置选中的TreeItem
                    if (RegionSearchEngineList.Count > 0)
                    {
                        // The tree is built only when the engine has at least one region row.
                        // _isStart is set here and nothing in between resets it, so the assignment
                        // after the loops happens on this path.
                        _isStart = true;
                        // A null parent starts the tree from regions whose parent ID is null or 0.
                        ObservableCollection<RegionTreeEntity> listTreeEntity = GetRootTreeList(null, RegionDetailList, regionType);
                        // Collects the IDs once so the Contains checks below can use them.
                        var selectedRegions = CurrentRegionList.Select(c => c.RegionID).ToList();
                        // Only the second and third levels are ticked. A child that has children
                        // has its grandchildren matched, and a childless child is matched itself;
                        // roots and deeper nodes are never set here. Example: with
                        // CurrentRegionList {7} and a root holding a childless child 7, child 7
                        // becomes Selected.
                        foreach (var element in listTreeEntity)
                        {
                            foreach (var child in element.Children)
                            {
                                if (child.Children.Count > 0)
                                {
                                    foreach (var secondChild in child.Children)
                                    {
                                        if (selectedRegions.Contains(secondChild.RegionID))
                                        {
                                            secondChild.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    if (selectedRegions.Contains(child.RegionID))
                                    {
                                        child.Selected = true;
                                    }
                                }
                            }
                        }
                        if (_isStart)
                        {
                            // Assigning a new collection raises PropertyChanged through the
                            // setter, so the view rebinds to the built tree.
                            BindRegionDetailList = listTreeEntity;
                            _isStart = false;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 生成Tree
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="Regions"></param>
        /// <returns></returns>
        private ObservableCollection<RegionTreeEntity> GetRootTreeList(RegionTreeEntity Parent, ObservableCollection<RegionDetail> Regions, RegionType regionType)
        {
            ObservableCollection<RegionTreeEntity> listTree = new ObservableCollection<RegionTreeEntity>();
            // Each call scans the whole flat list for Parent's children. A region whose parent ID
            // is neither null, 0 nor present in Regions is never reached and does not appear in
            // the tree.
            List<RegionDetail> listRegionDetail = Parent == null ? Regions.Where(o => o.ParentRegionDetail_RegionID == null || o.ParentRegionDetail_RegionID == 0).ToList() : Regions.Where(o => o.ParentRegionDetail_RegionID == Parent.RegionID).ToList();
            foreach (var rootData in listRegionDetail)
            {
                RegionTreeEntity rootTree = new RegionTreeEntity();
                rootTree.RegionID = rootData.RegionID;
                rootTree.RegionName = rootData.RegionName;
                // The parent links let GetChildrenSelectedForGoogle check the parent's ID and
                // Enabled flag.
                rootTree.Parent = Parent;
                rootTree.Children = new ObservableCollection<RegionTreeEntity>();
                // Depth-first: a node's subtree is fully built before the node is added to
                // listTree.
                var childTreeList = GetRootTreeList(rootTree, Regions, regionType);
                foreach (RegionTreeEntity tree in childTreeList)
                {
                    rootTree.Children.Add(tree);
                }
                listTree.Add(rootTree);
                // Every DimensionGeoid node is ticked and disabled, so the walkers see Selected
                // true on all of them.
                if (regionType == RegionType.DimensionGeoid)
                {
                    rootTree.Selected = true;
                    rootTree.Enabled = false;
                }
            }

            return listTree;
        }   

        /// <summary>
        /// 获取当前搜索引擎的地域
        /// </summary>
        /// <returns></returns>
        public void GetRegionSearchEngines(RegionType regionType, RegionFlagType regionFlagType)
        {
            // RegionSearchEngineList is refilled before GetRegionData runs because that method's
            // filter and Count check read it. For the same reason, SearchEngineType must be set
            // before calling.
            GetRegionSearchEngineList(regionSearchEngineList =>
            {
                RegionSearchEngineList.Clear();
                // The enum is cast to int to compare with SearchEngineID; rows for other engines
                // are dropped.
                var regionSearchEngines = regionSearchEngineList.Where(r => r.SearchEngineID == (int)SearchEngineType);
                foreach (var regionSearchEngine in regionSearchEngines)
                {
                    RegionSearchEngineList.Add(regionSearchEngine);
                }

                GetRegionData(regionType, regionFlagType);
            });
        }

        /// <summary>
        /// 获取搜索引擎地域列表
        /// </summary>
        /// <returns></returns>
        public static void GetRegionSearchEngineList(Action<List<RegionSearchEngine>> callBack)
        {
            // Same pattern as GetRegionDetails: subscribe first, then load, and hand the static
            // list to callBack on the UI thread.
            var cache = new RegionSearchEngineCache();
            cache.OnDataLoaded += (o, e) =>
            {
                 Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    callBack(RegionSearchEngineCache.ListRegionSearchEngine);
                }), null);
            };
            cache.LoadRegionSearchEngineCache();
        }

        /// <summary>
        /// 获取选中的地域
        /// </summary>
        /// <returns></returns>
        private List<long> GetSelectedRegionList()
        {
            var selecteds = new List<long>();
            // Every root is walked with one shared list, so the IDs from all roots collect
            // together in tree order.
            if (SearchEngineType == SearchEngineType.Baidu)
            {
                foreach (RegionTreeEntity entity in BindRegionDetailList)
                {
                    selecteds = GetChildrenSelectedForBaidu(entity, selecteds);
                }
            }
            else
            {
                foreach (RegionTreeEntity entity in BindRegionDetailList)
                {
                    selecteds = GetChildrenSelectedForGoogle(entity, selecteds);
                }
            }
            return selecteds;
        }

        /// <summary>
        /// 获取选中的地域
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="regionIDList"></param>
        /// <returns></returns>
        public List<long> GetChildrenSelectedForBaidu(RegionTreeEntity entity, List<long> regionIDList)
        {
            // A Selected value of null counts as chosen, the same as true. A chosen node adds its
            // own ID and then recurses into every child that is not explicitly false, so a false
            // child prunes its whole subtree. Example: root 3 (null) with children 4 (true) and 5
            // (false) gives [3, 4] plus 4's chosen descendants.
            if (entity.Selected == null || entity.Selected.Value)
            {
                regionIDList.Add(entity.RegionID);
                if (entity.Children != null)
                {
                    foreach (RegionTreeEntity child in entity.Children)
                    {
                        if (child.Selected != null)
                        {
                            if (!child.Selected.Value)
                            {
                                continue;
                            }
                        }
                        regionIDList = GetChildrenSelectedForBaidu(child, regionIDList);
                    }
                }
            }
            return regionIDList;
        }

        /// <summary>
        /// 获取选中的地域
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="regionIDList"></param>
        /// <returns></returns>
        public List<long> GetChildrenSelectedForGoogle(RegionTreeEntity entity, List<long> regionIDList)
        {
            // Unlike the Baidu walker, this one does not add a node that has children for itself.
            // What gets added depends on whether a chosen child is disabled and where the node
            // sits. Children is read without a null check; GetRootTreeList always sets it.
            if (entity.Selected == null || entity.Selected.Value)
            {
                if (entity.Children.Count > 0)
                {
                    foreach (RegionTreeEntity child in entity.Children)
                    {
                        if (child.Selected != null)
                        {
                            if (!child.Selected.Value)
                            {
                                continue;
                            }
                        }

                        // A disabled chosen child makes a non-root node report its own ID, unless
                        // the node's parent has ID 1. The Contains check stops that node being
                        // added once per disabled child. Recursion into the child still follows,
                        // and a disabled leaf adds nothing there.
                        if (!child.Enabled)
                        {
                            if (entity.Parent != null)
                            {
                                if (entity.Parent.RegionID != 1 && !regionIDList.Contains(entity.RegionID))
                                {
                                    regionIDList.Add(entity.RegionID);
                                }
                            }
                            else
                            {
                                //中国
                                if (entity.RegionID == 44)
                                {
                                    // Under root ID 44, every child ID is added whatever its
                                    // Selected state, and the loop stops, so later children are
                                    // not walked. IDs that earlier children already added through
                                    // recursion can appear a second time.
                                    foreach (var chinaRegion in entity.Children)
                                    {
                                        regionIDList.Add(chinaRegion.RegionID);
                                    }
                                    break;
                                }
                                else
                                {
                                    //海外
                                    regionIDList.Add(entity.RegionID);
                                    // Any other root reports its own ID, and the loop stops at the
                                    // first disabled chosen child.
                                    break;
                                }
                            }
                        }
                        regionIDList = GetChildrenSelectedForGoogle(child, regionIDList);
                    }
                }
                else
                {
                    //父节点不为空则判断父节点是否为true
                    if (entity.Parent != null)
                    {
                        // A leaf under a parent counts only when both the leaf and its parent are
                        // enabled. A parentless leaf is always added, as each flat DimensionGeoid
                        // root is for a non-Baidu engine.
                        if (entity.Enabled && entity.Parent.Enabled)
                        {
                            regionIDList.Add(entity.RegionID);
                        }
                    }
                    else//取全部数据
                    {
                        regionIDList.Add(entity.RegionID);
                    }

                }
            }
            return regionIDList;
        }

        /// <summary>
        /// Maps the walker's IDs, in order, to the first RegionSearchEngine row with that RegionID.
        /// IDs without a row are skipped, and a repeated ID yields a repeated row. Returns null
        /// when nothing is selected or the list is null, and returns an empty collection when no ID
        /// matches.
        /// </summary>
        public ObservableCollection<RegionSearchEngine> InsertRegion()
        {
            var selecteds = GetSelectedRegionList();
            if (RegionSearchEngineList != null && selecteds.Count > 0)
            {
                var currentRegions = new ObservableCollection<RegionSearchEngine>();
                foreach (var id in selecteds)
                {
                    var region = RegionSearchEngineList.Where(o => o.RegionID == id).FirstOrDefault();
                    if (region != null)
                    {
                        currentRegions.Add(region);
                    }
                }
                return currentRegions;
            }
            return null;
        }

        private void BindRegionDetailList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Runs on every add, remove or clear of the constructor's collection, so bindings on
            // the property read it again.
            RaisePropertyChanged("BindRegionDetailList");
        }
    }
}
