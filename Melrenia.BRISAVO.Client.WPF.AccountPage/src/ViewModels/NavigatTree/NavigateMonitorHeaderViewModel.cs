/*
 * Switches the monitor area between folder monitoring and keyword monitoring, keeping two check
 * flags in step with the choice. A header command, a folder-selection event and incoming
 * navigation all feed the same handler or flags. The handler asks the injected region manager to
 * navigate "OtherZone" and "MonitoredZone" as a pair. The constructor subscribes before MEF fills
 * RegionManager, so navigation only works once the import has been set.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    using System;
    using System.ComponentModel.Composition;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Regions;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class NavigateMonitorHeaderViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Backing flags for the two header options; the view binds to the properties, so changes
        /// must go through the setters to raise PropertyChanged.
        /// </summary>
        private bool _isMonitorFolderChecked;
        private bool _isMonitorKeywordChecked;

        private DelegateCommand<object> _navigateHeaderSelected;
        private IRegionManager regionManager;

        /// <summary>
        ///     Initializes a new instance of the NavigateMonitorHeaderViewModel class.
        /// </summary>
        public NavigateMonitorHeaderViewModel()
        {
            // The field is set first and then the property, so the initial state is stored and
            // change notification is also raised.
            _isMonitorFolderChecked = true;
            IsMonitorFolderChecked = true;
            NavigateHeaderSelectedCommand = new DelegateCommand<object>(NavigateHeaderSelectedCommandHandle);
            // From here on, every non-null folder selection published on the shared aggregator
            // re-runs the header handler.
            EventAggregator.GetEvent<SelectedFolderChangedEvent>().Subscribe(SelectedFolderChanged);
        }

        /// <summary>
        /// MEF sets this import after the constructor has run, so the constructor itself must not
        /// navigate.
        /// </summary>
        [Import]
        public IRegionManager RegionManager
        {
            get { return regionManager; }
            set { regionManager = value; }
        }

        public bool IsMonitorFolderChecked
        {
            get { return _isMonitorFolderChecked; }

            set
            {
                _isMonitorFolderChecked = value;
                RaisePropertyChanged("IsMonitorFolderChecked");
            }
        }

        public bool IsMonitorKeywordChecked
        {
            get { return _isMonitorKeywordChecked; }

            set
            {
                _isMonitorKeywordChecked = value;
                RaisePropertyChanged("IsMonitorKeywordChecked");
            }
        }

        /// <summary>
        ///     Gets or sets the NavigateHeaderSelectedCommand.
        /// </summary>
        public DelegateCommand<object> NavigateHeaderSelectedCommand
        {
            get { return _navigateHeaderSelected; }

            set
            {
                _navigateHeaderSelected = value;
                RaisePropertyChanged("NavigateHeaderSelectedCommand");
            }
        }

        private void SelectedFolderChanged(Folder selectedFolder)
        {
            if (selectedFolder != null)
            {
                // This passes 5 through the same integer-to-enum conversion as a command parameter
                // would, so it navigates only if 5 matches one of the two handled members.
                NavigateHeaderSelectedCommandHandle(5);
            }
        }

        public void NavigateHeaderSelectedCommandHandle(object navigateHeaderType)
        {
            // Convert.ToInt32 accepts a boxed int or a numeric string; a null parameter becomes 0.
            // Any value that matches neither case leaves the flags and regions unchanged.
            switch ((NavigateHeaderTypeEnum) Convert.ToInt32(navigateHeaderType))
            {
                case NavigateHeaderTypeEnum.MonitorFolder:
                    IsMonitorFolderChecked = true;
                    // Each case navigates both zones together, so the detail view and the list
                    // view always show the same monitor mode.
                    regionManager.RequestNavigate("OtherZone", new Uri("Views/Monitor/MonitorView", UriKind.Relative));
                    regionManager.RequestNavigate("MonitoredZone",
                                                  new Uri("Views/Monitor/MonitoredListView", UriKind.Relative));
                    return;

                case NavigateHeaderTypeEnum.MonitorKeyword:
                    IsMonitorKeywordChecked = true;
                    regionManager.RequestNavigate("OtherZone", new Uri("Views/Monitor/MonitorKeywordView", UriKind.Relative));
                    regionManager.RequestNavigate("MonitoredZone",
                                                  new Uri("Views/Monitor/MonitorKeywordListView", UriKind.Relative));
                    return;
            }
        }

        /// <summary>
        ///     Called to determine if this instance can handle the navigation request.
        /// </summary>
        /// <param name="navigationContext">Context of navigation.</param>
        /// <returns>True if this instance accepts the navigation request.</returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true makes Prism reuse this instance for every navigation to the view
            // instead of creating a new one.
            return true;
        }

        /// <summary>
        ///     Called when the implementer is being navigated away from.
        /// </summary>
        /// <param name="navigationContext">Context of navigation.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        ///     Called when the implementer has been navigated to.
        /// </summary>
        /// <param name="navigationContext">Context of navigation.</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Only a navigation that carries a "ChangeHeader" parameter updates the flags. This
            // method never navigates regions and only mirrors the selection that "HeaderRegion"
            // names.
            if (navigationContext != null && navigationContext.Parameters["ChangeHeader"] != null)
            {
                string region = navigationContext.Parameters["HeaderRegion"];
                if (region != null)
                {
                    // Neither branch clears the other flag, and an unrecognised "HeaderRegion"
                    // value changes nothing.
                    if (region == "MonitorFolder")
                    {
                        IsMonitorFolderChecked = true;
                        return;
                    }

                    if (region == "MonitorKeyword")
                    {
                        IsMonitorKeywordChecked = true;
                    }
                }
            }
        }
    }
}
