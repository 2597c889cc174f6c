using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// The keyword list of the keyword page: the keywords under the node the tree selected (or the
    /// one keyword KeywordIDListOfTree names), a page at a time, and the rows the user selected.
    /// </summary>
    [Export]
    public class KeywordListViewModel : DataErrorInfoBase, IDataPager
    {
        public const int PageSize = 50;

        private List<Keyword> allKeywords = new List<Keyword>();
        private ObservableCollection<KeywordEdit> keywordList = new ObservableCollection<KeywordEdit>();
        private ObservableCollection<KeywordEdit> selectedKeywordList = new ObservableCollection<KeywordEdit>();
        private List<long?> monitoredKeywordIDs = new List<long?>();
        private int currentIndex = 1;
        private int totalCount;

        public KeywordListViewModel()
        {
            Instance = this;
            PageChangedCommand = new PageChangeCommand(page => SetDataSourceByPageChanged(Convert.ToInt32(page)));
            AdvancePriceModifyViewModel = new AdvancePriceModifyViewModel { SelectedKeywordEditList = selectedKeywordList };
        }

        /// <summary>
        /// The advanced price edit of the selected keywords (its SendModifyPriceCommand opens it).
        /// </summary>
        public AdvancePriceModifyViewModel AdvancePriceModifyViewModel { get; private set; }

        public static KeywordListViewModel Instance { get; private set; }

        /// <summary>
        /// The node whose keywords are listed.
        /// </summary>
        public INode AccordingNode { get; set; }

        /// <summary>
        /// The node listed last; the list is read again only when the node changed.
        /// </summary>
        public INode KeywordHistoryNode { get; set; }

        /// <summary>
        /// A keyword's id from a quick navigation: only that keyword is listed (0: all).
        /// </summary>
        public long KeywordIDListOfTree { get; set; }

        public ICommand PageChangedCommand { get; private set; }

        public ObservableCollection<KeywordEdit> KeywordList
        {
            get { return keywordList; }
            set
            {
                keywordList = value;
                foreach (KeywordEdit keyword in value)
                {
                    keyword.PropertyChanged += KeywordSelectionChanged;
                }
                RaisePropertyChanged("KeywordList");
            }
        }

        public ObservableCollection<KeywordEdit> SelectedKeywordList
        {
            get { return selectedKeywordList; }
            set
            {
                selectedKeywordList = value;
                if (AdvancePriceModifyViewModel != null)
                {
                    AdvancePriceModifyViewModel.SelectedKeywordEditList = value;
                }
                RaisePropertyChanged("SelectedKeywordList");
            }
        }

        public int CurrentIndex
        {
            get { return currentIndex; }
            set
            {
                currentIndex = value;
                RaisePropertyChanged("CurrentIndex");
            }
        }

        public int TotalCount
        {
            get { return totalCount; }
            set
            {
                totalCount = value;
                RaisePropertyChanged("TotalCount");
            }
        }

        /// <summary>
        /// Search-engine ids of the account's keywords that a monitor folder holds.
        /// </summary>
        public List<long?> MonitoredKeywordIDs
        {
            get { return monitoredKeywordIDs; }
            private set
            {
                monitoredKeywordIDs = value;
                RaisePropertyChanged("MonitoredKeywordIDs");
            }
        }

        /// <summary>
        /// Reads which of the account's keywords are monitored.
        /// </summary>
        public void GetAccountMonitored()
        {
            Account account = NavigatTree.AccordingPageService.GetCurrentAccount();
            if (account == null)
            {
                MonitoredKeywordIDs = new List<long?>();
                return;
            }
            Run(() => new MonitorKeywordBusiness().GetMonitors(account.ParentID).Select(m => m.SeKeywordID).ToList(),
                ids => MonitoredKeywordIDs = ids);
        }

        /// <summary>
        /// Reads the keywords of AccordingNode and shows the first page.
        /// </summary>
        public void SetDataSource()
        {
            INode node = AccordingNode;
            long keywordID = KeywordIDListOfTree;
            KeywordHistoryNode = node;
            Run(() => ReadKeywords(node, keywordID), keywords =>
            {
                allKeywords = keywords;
                TotalCount = keywords.Count;
                SetDataSourceByPageChanged(1);
            });
        }

        /// <summary>
        /// Shows the page (from 1) of the keywords read last.
        /// </summary>
        public void SetDataSourceByPageChanged(int pageIndex)
        {
            int pages = Math.Max(1, (allKeywords.Count + PageSize - 1) / PageSize);
            CurrentIndex = Math.Min(Math.Max(1, pageIndex), pages);
            KeywordList = new ObservableCollection<KeywordEdit>(
                allKeywords.Skip((CurrentIndex - 1) * PageSize).Take(PageSize).Select(k => new KeywordEdit(k)));
            SelectedKeywordList = new ObservableCollection<KeywordEdit>();
        }

        /// <summary>
        /// Keeps SelectedKeywordList to the rows of the page whose IsSelected is set.
        /// </summary>
        private void KeywordSelectionChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            KeywordEdit keyword = (KeywordEdit)sender;
            if (e.PropertyName != "IsSelected" || !KeywordList.Contains(keyword))
            {
                return;
            }
            if (!keyword.IsSelected)
            {
                SelectedKeywordList.Remove(keyword);
            }
            else if (!SelectedKeywordList.Contains(keyword))
            {
                SelectedKeywordList.Add(keyword);
            }
        }

        /// <summary>
        /// Reads the keywords again and stays on the current page.
        /// </summary>
        public void RefreshPage()
        {
            int page = CurrentIndex;
            INode node = AccordingNode;
            long keywordID = KeywordIDListOfTree;
            Run(() => ReadKeywords(node, keywordID), keywords =>
            {
                allKeywords = keywords;
                TotalCount = keywords.Count;
                SetDataSourceByPageChanged(page);
            });
        }

        private static List<Keyword> ReadKeywords(INode node, long keywordID)
        {
            List<long> adGroupIDs = new List<long>();
            if (node != null)
            {
                var adGroups = new AdGroupBusiness();
                if (node.NodeType == NodeType.AdGroup)
                {
                    adGroupIDs.Add(((AdGroup)node.Entity).ParentID);
                }
                else if (node.NodeType == NodeType.Campaign)
                {
                    adGroupIDs.AddRange(adGroups.GetAdGroupByCampaignId(((Campaign)node.Entity).ParentID).Select(a => a.ParentID));
                }
                else if (node.NodeType == NodeType.Account)
                {
                    foreach (Campaign campaign in new CampaignBusiness().GetCampaignsByAccountId(((Account)node.Entity).ParentID))
                    {
                        adGroupIDs.AddRange(adGroups.GetAdGroupByCampaignId(campaign.ParentID).Select(a => a.ParentID));
                    }
                }
            }
            List<Keyword> keywords = adGroupIDs.Count == 0 ? new List<Keyword>() : new KeywordBusiness().BatchInputKeyword(adGroupIDs);
            // Deleted keywords (OperationStatus 3) wait for the next upload and are not listed.
            keywords = keywords.Where(k => k.OperationStatus != (int)OperationStatus.Deleted).ToList();
            if (keywordID != 0)
            {
                keywords = keywords.Where(k => k.KeywordID == keywordID).ToList();
            }
            // The header's search: the keyword equal to the text when 精确 is ticked, else containing it.
            string text = SearchBarCViewModel.Instance.KeyWord;
            bool accurate = SearchBarCViewModel.Instance.IsAccurate;
            if (!string.IsNullOrEmpty(text))
            {
                keywords = keywords.Where(k => accurate ? k.KeywordName == text : k.KeywordName != null && k.KeywordName.Contains(text)).ToList();
            }
            return keywords;
        }

        private void Run<T>(Func<T> read, Action<T> show)
        {
            GoToBusyState("正在加载关键词...");
            ThreadPool.QueueUserWorkItem(state =>
            {
                T result = default(T);
                Exception error = null;
                try
                {
                    result = read();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                Action done = () =>
                {
                    ReleaseBusyState();
                    if (error != null)
                    {
                        ExceptionCommon.ExceptionCatch(error);
                    }
                    else
                    {
                        show(result);
                    }
                };
                Application app = Application.Current;
                if (app == null)
                {
                    done();
                }
                else
                {
                    app.Dispatcher.BeginInvoke(done);
                }
            });
        }
    }
}
