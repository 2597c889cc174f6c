/*
 * Builds the rows for a batch keyword-rank estimate: the caller assigns SelectedKeywordList and
 * ResultKeywordRankList, then calls MetaDataResult, which wraps each keyword and copies each
 * matching rank interval onto its wrapper. Every change to the wrapper collection is re-announced
 * as a property change. The cancel command clears Confirmed and then sets CloseWindow to true,
 * which raises a change notification for CloseWindow.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// 批量估计关键字排名视图模型
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EstimateKeywordRankViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// One wrapper per selected keyword, filled by MetaDataResult; the CollectionChanged
        /// handler is attached only to the instance created in the constructor, not to one assigned
        /// later through the setter.
        /// </summary>
        private ObservableCollection<KeywordRankWarp<Keyword>> _keywordRankWarpList;
        private List<Keyword> _selectedKeywordList;
        private List<KeywordRankInterval> _resultKeywordRankList;
        /// <summary>
        /// Three-state close signal: it stays null until the cancel command runs, then becomes
        /// true.
        /// </summary>
        private bool? _closeWindow;
        private DelegateCommand _windowsCancelCommand;
        [ImportingConstructor]
        public EstimateKeywordRankViewModel()
        {
            _closeWindow = null;
            ResultKeywordRankList =new List<KeywordRankInterval>();
            KeywordRankWarpList = new ObservableCollection<KeywordRankWarp<Keyword>>();
            KeywordRankWarpList.CollectionChanged += OnKeyRankWarplistCollectionChange;

            WindowsCancelCommand = new DelegateCommand(OnWindowsCancleCommand);
        }

        public ObservableCollection<KeywordRankWarp<Keyword>> KeywordRankWarpList
        {
            get
            {
                return _keywordRankWarpList;
            }
            set
            {
                _keywordRankWarpList = value;
                RaisePropertyChanged("KeywordRankWarpList");
            }
        }

        public List<Keyword> SelectedKeywordList
        {
            get { return _selectedKeywordList; }
            set
            {

                _selectedKeywordList = value;
                RaisePropertyChanged("SelectedKeywordList");
            }
        }


        /// <summary>
        /// 查询返回关键字排名结果集
        /// </summary>
        public List<KeywordRankInterval> ResultKeywordRankList
        {
            get
            {
                return _resultKeywordRankList;
            }
            set
            {
                _resultKeywordRankList = value;
                RaisePropertyChanged("ResultKeywordRankList");
            }
        }

        private void OnKeyRankWarplistCollectionChange(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The notified name is not a property of this class; it fires once per change, so
            // MetaDataResult adding three keywords raises it three times.
            RaisePropertyChanged("KRankWarpListCollectionChange");
        }

        /// <summary>
        /// 处理组装数据
        /// </summary>
        public void MetaDataResult()
        {
           // SelectedKeywordList must be assigned before this call because the constructor leaves
           // it null; wrappers are appended, so rows already in the list remain.
           foreach (Keyword keyword in SelectedKeywordList)
            {
                var kRankWarp = new KeywordRankWarp<Keyword>();
                kRankWarp.TEntity = keyword;
                KeywordRankWarpList.Add(kRankWarp);
            }

            foreach (KeywordRankInterval result in ResultKeywordRankList)
            {
               // Results are matched to wrappers by SEKeywordID, and only the first matching
               // wrapper gets the interval; RankState true marks that row as having a result,
               // while rows with no result keep the values the wrapper starts with.
               var warp= KeywordRankWarpList.Where(k => k.TEntity.SEKeywordID == result.SEKeywordID).FirstOrDefault();
                warp.RankInterval = result.RankInterval;
                warp.RankState = true;
            } 
        }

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
        /// 定义取消按钮
        /// </summary>
        public DelegateCommand WindowsCancelCommand
        {
            get { return _windowsCancelCommand; }
            set
            {
                _windowsCancelCommand = value;
                RaisePropertyChanged("WindowsCancelCommand");
            }
        }


        private void OnWindowsCancleCommand()
        {
            // Confirmed is cleared before CloseWindow is raised, so anything reacting to the
            // CloseWindow notification already sees the cancelled state.
            Confirmed = false;
            CloseWindow = true;
        }
    }
}
