/*
 * Keeps one shared search-bar state: the entity type, the typed keyword, an enabled flag and an
 * exact-match flag. Each setter raises PropertyChanged so that bound controls refresh. The search
 * command reads the current entity type and keyword and publishes them as a SearchBarEvent through
 * the Prism event aggregator, so the searching itself is done by whoever subscribes. The
 * constructor is private, so the only way in is the static Instance.
 */
using System.ComponentModel;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    public class SearchBarCViewModel : ISearchBarViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Built once, when the class is first used, and every caller of Instance shares it, so a
        /// value set from one view is seen by all views bound to it.
        /// </summary>
        private static readonly SearchBarCViewModel instance = new SearchBarCViewModel();

        private EntityTypeEnum entityType;
        private string keyWord;
        private bool isEnable;
        private bool isAccurate;

        private SearchBarCViewModel()
        {
            // Searches start on user groups until EntityType is set.
            entityType = EntityTypeEnum.UserGroup;
            // These go through the setters, but no handler can be attached yet inside the
            // constructor, so no listener gets these first notifications.
            IsEnable = true;
            IsAccurate = false;
            // The search runs for the entity type of the open tab, with the text typed in.
            SearchCommand = new DelegateCommand(() => ServiceLocator.Current.GetInstance<IEventAggregator>()
                .GetEvent<SearchBarEvent>().Publish(new SearchObject { EntityType = EntityType, SearchText = KeyWord }));
        }

        #region ISearchBarViewModel 成员

        public EntityTypeEnum EntityType
        {
            get
            {
                return entityType;
            }
            set
            {
                entityType = value;
                NotifyPropertyChanged( "EntityType" );
            }
        }

        public ICommand SearchCommand { get; set; }

        /// <summary>
        /// Auto-implemented, so unlike the other members it raises no PropertyChanged when it
        /// changes.
        /// </summary>
        public SearchType SearchType { get; set; }

        public string KeyWord
        {
            get
            {
                return keyWord;
            }
            set
            {
                keyWord = value;
                NotifyPropertyChanged( "KeyWord" );
            }
        }

        public bool IsEnable
        {
            get
            {
                return isEnable;
            }
            set
            {
                isEnable = value;
                NotifyPropertyChanged( "IsEnable" );
            }
        }

        public bool IsAccurate 
        {
            get
            {
                return isAccurate;
            }
            set
            {
                isAccurate = value;
                NotifyPropertyChanged( "IsAccurate" );
            }
        }

        #endregion

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged( string propertyName )
        {
            // Raising with no subscribers would throw, so the event is skipped when nothing
            // listens.
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
            }
        }

        #endregion

        public static SearchBarCViewModel Instance
        {
            get
            {
                return instance; 
            }
        }
    }
}
