/*
 * Builds a bindable region tree for one search engine and turns the user's selection back into
 * RegionSearchEngine records. GetRegionSearchEngines is the entry point: it loads engine records,
 * keeps those of SearchEngineType, then calls initRegionList. initRegionList loads region details,
 * filters them by RegionType and engine, builds the tree and marks regions listed in
 * CurrentRegionList. SearchEngineType and CurrentRegionList must therefore be set first. Both
 * cache loaders deliver results through the UI dispatcher, so the bound collections change on the
 * UI thread. InsertRegion later walks BindRegionDetailList with an engine-specific rule and maps
 * the selected IDs to engine records.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Message;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using System.Collections.Specialized;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using System.ComponentModel.Composition;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    [Export] [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class RegionTreeViewModel : ViewModelBase
    {
        /// <summary>
        /// Set to true before each tree build in initRegionList and cleared once the built tree is
        /// assigned to BindRegionDetailList.
        /// </summary>
        bool isFirst = true;
        #region Property

        private RegionType _regionType;
        private ObservableCollection<RegionTreeEntity> _bindRegionDetailList;
        private ObservableCollection<RegionDetail> _regionDetailList;
        private SearchEngineType _searchEngineType;
        private ObservableCollection<RegionSearchEngine> _regionSearchEngineList;

        /// <summary>
        /// Creating the collections up front lets the loaders call Clear and Add without null
        /// checks. The handler re-raises BindRegionDetailList for item changes on this initial
        /// collection.
        /// </summary>
        public RegionTreeViewModel()
        {
            RegionDetailList = new ObservableCollection<RegionDetail>();
            BindRegionDetailList = new ObservableCollection<RegionTreeEntity>();
            RegionSearchEngineList = new ObservableCollection<RegionSearchEngine>();
            BindRegionDetailList.CollectionChanged += BindRegionDetailList_CollectionChanged;
        }

        /// <summary>
        /// Must be non-null whenever the tree is built, because initRegionList projects its
        /// RegionIDs without a null check.
        /// </summary>
        private ObservableCollection<Regional> _currentRegionList;
        /// <summary>
        /// 编辑计划时的地域列表
        /// </summary>
        public ObservableCollection<Regional> CurrentRegionList
        {
            get { return _currentRegionList; }
            set
            {
                _currentRegionList = value;
                this.RaisePropertyChanged("CurrentRegionList");
            }
        }

        /// <summary>
        /// 搜索引擎
        /// </summary>
        public ObservableCollection<RegionSearchEngine> RegionSearchEngineList
        {
            get
            {
                return _regionSearchEngineList;
            }
            set
            {
                _regionSearchEngineList = value;
                RaisePropertyChanged("RegionSearchEngineList");
            }
        }
        /// <summary>
        /// 当前地域搜索引擎类型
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
        /// 地域集合
        /// </summary>
        ObservableCollection<RegionDetail> RegionDetailList
        {
            get
            {
                return _regionDetailList;
            }
            set
            {
                _regionDetailList = value;
                RaisePropertyChanged("RegionDetailList");
            }
        }
        /// <summary>
        /// 树上绑定的地域集合
        /// </summary>
        public ObservableCollection<RegionTreeEntity> BindRegionDetailList
        {
            get
            {
                return _bindRegionDetailList;
            }
            set
            {
                _bindRegionDetailList = value;
                RaisePropertyChanged("BindRegionDetailList");
            }
        }

        /// <summary>
        /// 当前的地域类型：只显示、输入、选择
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

        #endregion

        #region 公共方法

        /// <summary>
        /// 获取地域
        /// </summary>
        public static void GetRegionDetails(Action<List<RegionDetail>> callBack)
        {
            RegionDetailCache regionDetailCache = new RegionDetailCache();

            regionDetailCache.OnDataLoaded += (e, o) =>
            {
                Application.Current.Dispatcher.BeginInvoke(
                    new System.Threading.ThreadStart(() =>
                        {
                            callBack(RegionDetailCache.ListRegionDetail);
                        }));
            };
            regionDetailCache.LoadRegionDetailCache();
        }


        /// <summary>
        /// Runs asynchronously: the filtering and tree building happen inside the callback after
        /// region details arrive.
        /// </summary>
        private void initRegionList(RegionType regionType, RegionFlagType regionFlagType)
        {
            GetRegionDetails(regionDetails =>
            {
                List<RegionDetail> list = regionDetails;

                // Show mode, Baidu: keeps only level-0 regions. Other engines keep parentless
                // regions that are not level 0 and not region 44.
                if (regionType == RegionType.Show)
                {
                    //百度
                    if (SearchEngineType == SearchEngineType.Baidu)
                    {
                        list = regionDetails.Where(r => (r.RegoinLevel == 0)).ToList();
                    }
                    else
                    {
                        list = regionDetails.Where(r => (r.RegionID != 44 && r.RegoinLevel != 0 && (!r.ParentRegionDetail_RegionID.HasValue))).ToList();
                    }
                }
                else if (regionType == RegionType.Input)
                {
                    if (SearchEngineType == SearchEngineType.Baidu)
                    {
                        list = regionDetails.Where(r => (((RegionSearchEngineList.FirstOrDefault(re => re.RegionID == r.RegionID)) != null && r.RegoinLevel != 0 && r.RegoinLevel != 1) || (r.RegionID == 44 || r.RegionID == 1) || (r.RegoinLevel == 4))).ToList();
                    }
                    else
                    {
                        list = regionDetails.Where(r => (((RegionSearchEngineList.FirstOrDefault(re => re.RegionID == r.RegionID)) != null && r.RegoinLevel != 0) || (r.RegionID == 44) || (r.RegoinLevel == 4 && r.RegionID != 45 && r.RegionID != 46 && r.RegionID != 9))).ToList();
                    }
                }
                else
                {
                    // Any other RegionType leaves both collections untouched, because the block
                    // below is skipped.
                    list = null;
                }

                if (list != null)
                {
                    // Clearing first stops repeated calls from piling up items. Clearing the bound
                    // list also raises its property change through the CollectionChanged handler.
                    RegionDetailList.Clear();
                    BindRegionDetailList.Clear();
                    foreach (var item in list)
                    {
                        RegionDetailList.Add(item);
                    }
                    // The tree is built only when engine records were loaded. With none,
                    // RegionDetailList is refilled but the bound tree stays empty.
                    if (RegionSearchEngineList.Count > 0)
                    {
                        isFirst = true;
                        var tempList = buildReginTree(null, RegionDetailList, regionType);
                        var currentRegionList = CurrentRegionList.Select(c=>c.RegionID).ToList();
                        //循环绑定
                        foreach (var r in tempList)
                        {
                            foreach (var c in r.Children)
                            {
                                if (c.Children.Count > 0)
                                {
                                    foreach (var cc in c.Children)
                                    {
                                        if (currentRegionList.Contains(cc.RegionID))
                                        {
                                            cc.Selected = true;
                                        }
                                        else if (cc.Children != null)
                                        {
                                            foreach (var ccc in cc.Children)
                                            {
                                                if (currentRegionList.Contains(ccc.RegionID))
                                                {
                                                    ccc.Selected = true;
                                                }
                                            }
                                        }
                                    }
                                    // Skips the direct check below, so a parent node is selected
                                    // only through its descendants.
                                    continue;
                                }
                                if (currentRegionList.Contains(c.RegionID))
                                {
                                    c.Selected = true;
                                }
                            }
                        }

                        if (isFirst)
                        {
                            // Replaces the whole collection, so the view sees the new tree through
                            // one property change.
                            BindRegionDetailList = tempList;
                            isFirst = false;
                        }
                        
                    }
                }
            });
        }

        /// <summary>
        /// Recursive: roots are regions whose parent ID is null or 0, and each level rescans all of
        /// Regions for children of the current node. The cost therefore grows with the square of
        /// the region count. A region whose parent ID is absent from the list never appears.
        /// </summary>
        private ObservableCollection<RegionTreeEntity> buildReginTree(RegionTreeEntity parent, ObservableCollection<RegionDetail> Regions, RegionType regionType)
        {
            var result = new ObservableCollection<RegionTreeEntity>();
            IList<RegionDetail> childeRegions;
            if (parent == null)
            {
                childeRegions = Regions.Where(o => o.ParentRegionDetail_RegionID == null || o.ParentRegionDetail_RegionID == 0).ToList();
            }
            else
            {
                childeRegions = Regions.Where(o => o.ParentRegionDetail_RegionID == parent.RegionID).ToList();
            }
            foreach (var r in childeRegions)
            {
                RegionTreeEntity entity = new RegionTreeEntity()
                {
                    RegionID = r.RegionID,
                    RegionName = r.RegionName,
                    Parent = parent,
                    Children = new ObservableCollection<RegionTreeEntity>()
                };

                // The new node is passed as parent, so each child gets a back-reference before it
                // is attached.
                var childrenTemp = buildReginTree(entity, Regions, regionType);
                foreach (var i in childrenTemp)
                {
                    entity.Children.Add(i);
                }           
                
                result.Add(entity);

                // Show mode makes every node selected and disabled, giving a read-only tree.
                if (regionType == RegionType.Show)
                {
                    entity.Selected = true;
                    entity.Enabled = false;
                }
            }
            return result;
        }
        /// <summary>
        /// 加载默认地域
        /// </summary>
        public void GetRegionSearchEngines(RegionType regionType, RegionFlagType regionFlagType)
        {
            GetRegionSearchEngineList(regionSearchEngineList =>
            {               
                RegionSearchEngineList.Clear();
                // Matches records whose SearchEngineID equals the enum's integer value.
                var searchEngineList = regionSearchEngineList.Where(r => r.SearchEngineID == (int)this.SearchEngineType);
                foreach (var item in searchEngineList)
                {
                    RegionSearchEngineList.Add(item);
                }
                this.initRegionList(regionType, regionFlagType);
            });
        }

        /// <summary>
        /// Same load-then-dispatch pattern as GetRegionDetails, handing over the static
        /// ListRegionSearchEngine.
        /// </summary>
        public static void GetRegionSearchEngineList(Action<List<RegionSearchEngine>> callBack)
        { 
            RegionSearchEngineCache regionSEraCache = new RegionSearchEngineCache();
            regionSEraCache.OnDataLoaded += (e, o) =>
            {
                Application.Current.Dispatcher.BeginInvoke(
                    new System.Threading.ThreadStart(() =>
                    {
                        callBack.Invoke(RegionSearchEngineCache.ListRegionSearchEngine);
                    }));
            };

            regionSEraCache.LoadRegionSearchEngineCache();
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 获取ID
        /// </summary>
        private List<long> getRegionID()
        {
            var List = new List<long>();

            if (SearchEngineType == SearchEngineType.Baidu)
            {
                foreach (var b in BindRegionDetailList)
                {
                    List = GetChildrenSelectedForBaidu(b, List);
                }
            }
            else
            {
                foreach (var b in BindRegionDetailList)
                {
                    List = GetChildrenSelectedForGoogle(b, List);
                }
            }
            return List;
        }

        /// <summary>
        /// 获取选择的地域ID
        /// </summary>
        public List<long> GetChildrenSelectedForBaidu(RegionTreeEntity entity, List<long> regionIDList)
        {   
            if (entity.Selected != false)
            {
                regionIDList.Add(entity.RegionID);
                if (entity.Children != null)
                {
                    foreach (var c in entity.Children)
                    {
                        if (c.Selected != false)
                        {
                            regionIDList = GetChildrenSelectedForBaidu(c, regionIDList);
                        }
                    }
                }
            }         
            return regionIDList;
        }

        /// <summary>
        /// For a selected node with children, each selected but disabled child causes the node
        /// itself to be collected. Under a parent other than region 1, the node is added once and
        /// recursion continues. Under region 44 at the root, all direct children are added and the
        /// loop stops. Any other root is added and the loop stops.
        /// </summary>
        public List<long> GetChildrenSelectedForGoogle(RegionTreeEntity entity, List<long> regionIDList)
        {
            if (entity.Selected != false)
            {
                if (entity.Children.Count > 0)
                {
                    foreach (var c in entity.Children)
                    {
                        if (c.Selected != false)
                        {
                            if (c.Enabled == false)
                            { 
                                if (entity.Parent != null)
                                {
                                    if(entity.Parent.RegionID != 1 && !regionIDList.Contains(entity.RegionID))
                                    {
                                        regionIDList.Add(entity.RegionID);
                                    }
                                }
                                else if (entity.RegionID == 44)//中国
                                {
                                    foreach (var rsr in entity.Children)
                                    {
                                        regionIDList.Add(rsr.RegionID);
                                    }
                                    break;
                                }
                                else
                                {
                                    regionIDList.Add(entity.RegionID);
                                    break;
                                }
                                
                            }
                            // Enabled selected children, and disabled ones not stopped by a break,
                            // are walked further.
                            regionIDList = GetChildrenSelectedForGoogle(c, regionIDList);
                        }
                    }
                }
                else if (entity.Parent != null)            
                {
                    // A leaf is collected only when both it and its parent are enabled.
                    if (entity.Enabled == true && (entity.Parent.Enabled == true))
                    {
                        regionIDList.Add(entity.RegionID);
                    }
                }
                else//第一层：海外
                {
                    // A parentless leaf is added without checking Enabled.
                    regionIDList.Add(entity.RegionID);
                }
            }
            return regionIDList;
        }
        /// <summary>
        /// 插入地域返回数据
        /// </summary>
        public ObservableCollection<RegionSearchEngine> InsertRegion()
        {
            var list = getRegionID();
            if (RegionSearchEngineList != null && list.Count > 0)
            {
                ObservableCollection<RegionSearchEngine> regionSearchEngineList = new ObservableCollection<RegionSearchEngine>();
                foreach (var id in list)
                {
                    var rse = RegionSearchEngineList.Where(o => o.RegionID == id).FirstOrDefault();
                    if (rse != null)
                    {
                        regionSearchEngineList.Add(rse);
                    }
                }

                return regionSearchEngineList;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Re-raises the whole property on any add, remove or reset, so bindings on
        /// BindRegionDetailList refresh.
        /// </summary>
        private void BindRegionDetailList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.RaisePropertyChanged("BindRegionDetailList");
        }
    }
}
