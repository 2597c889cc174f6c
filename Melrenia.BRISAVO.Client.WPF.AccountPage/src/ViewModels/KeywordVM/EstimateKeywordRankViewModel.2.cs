/*
 * View model for a dialog that shows estimated rank intervals next to selected keywords. The
 * caller sets SelectedKeywordList and ResultKeywordRankList, then calls MetaDataResult, which
 * wraps each keyword and copies the matching intervals onto the wrappers by SEKeywordID. The
 * cancel command sets Confirmed to false and CloseWindow to true, and each change raises a
 * property notification the bound view can react to.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// NonShared creation means each MEF import of this view model receives its own instance, so
    /// lists and close state are not shared between dialogs.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EstimateKeywordRankViewModel : DataErrorInfoBase
    {
        private ObservableCollection<KeywordRankWarp<Keyword>> _keywordRankWarpList;
        private List<Keyword> _selectedKeywordList;
        private List<KeywordRankInterval> _resultKeywordRankList;
        private bool? _closeWindow = null;
        private DelegateCommand _windowsCancelCommand;

        [ImportingConstructor]
        public EstimateKeywordRankViewModel()
        {
            // Starts with an empty result list, so MetaDataResult's second loop does nothing until
            // a caller assigns results.
            this.ResultKeywordRankList = new List<KeywordRankInterval>();
            this.KeywordRankWarpList =new ObservableCollection<KeywordRankWarp<Keyword>>();
            // Every add to the wrapper collection raises a property change through this handler,
            // one per keyword added in MetaDataResult.
            this.KeywordRankWarpList.CollectionChanged +=
                     new System.Collections.Specialized.NotifyCollectionChangedEventHandler(KeywordRankIntervalList_CollectionChanged);

            this.WindowsCancelCommand = new DelegateCommand(this.WindowsCancel);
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
            get
            {
                return _selectedKeywordList;
            }

            set
            {
                _selectedKeywordList = value;
                RaisePropertyChanged("SelectedKeywordList");
            }
        }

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

        private void KeywordRankIntervalList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.RaisePropertyChanged("KeywordRankIntervalList");
        }

        /// <summary>
        /// SelectedKeywordList must be assigned first; wrappers are appended without clearing, so
        /// calling this twice adds each keyword again. Example: keywords with IDs 1 and 2 and one
        /// result for ID 2 give two wrappers, where only the second gets an interval and RankState
        /// true.
        /// </summary>
        public void MetaDataResult()
        {
            foreach (var item in SelectedKeywordList)
            {
                KeywordRankWarp<Keyword> keywordRankingWarp = new KeywordRankWarp<Keyword>();
                keywordRankingWarp.TEntity = item;
                this.KeywordRankWarpList.Add(keywordRankingWarp);
            }

            foreach (var item in ResultKeywordRankList)
            {
                // Matches on SEKeywordID and takes the first wrapper with that ID.
                KeywordRankWarp<Keyword> keywordRankingWarp =
                    this.KeywordRankWarpList.Where(p => p.TEntity.SEKeywordID == item.SEKeywordID).FirstOrDefault();
                keywordRankingWarp.RankInterval = item.RankInterval;
                keywordRankingWarp.RankState = true;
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

        public DelegateCommand WindowsCancelCommand
        {
            get
            {
                return _windowsCancelCommand;
            }
            set
            {
                _windowsCancelCommand = value;
                RaisePropertyChanged("WindowsCancelCommand");
            }
        }

        /// <summary>
        /// Setting Confirmed before CloseWindow puts the cancelled state in place before the close
        /// notification is raised.
        /// </summary>
        private void WindowsCancel()
        {
            this.Confirmed = false;
            CloseWindow = true;
        }
    }
}
