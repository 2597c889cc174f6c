/*
 * A view model for a dialog that lists URL entries and records the one the user picks. The
 * IfSowUrl flag sets which of two opposite visibilities is shown, and which field of the chosen
 * UrlModel, ShowUrl or Url, the select command copies into SelectedUrl. Selecting also sets
 * Confirmed and CloseWindow, each raised as a change a bound view can observe.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels.EntityExtend;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// MEF creates a new instance for each import because of the NonShared policy, so no selection
    /// state carries over between dialogs.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SelecteUrlVm : DataErrorInfoBase
    {
        #region Fields

        private List<UrlModel> urlList;
        /// <summary>
        /// Drives both visibilities at once, so exactly one of ShowUrlVisibility and UrlVisibility
        /// is Visible after each set.
        /// </summary>
        private bool ifSowUrl;
        private Visibility showUrlVisibility;
        private Visibility urlVisibility;
        /// <summary>
        /// A public field rather than a property, so assigning it raises no change notification.
        /// </summary>
        public string SelectedUrl;
        private DelegateCommand<UrlModel> _selectCommand;
        /// <summary>
        /// Starts as null and is only ever set to true here, by Select.
        /// </summary>
        bool? _closeWindow = null;
        #endregion Fields

        #region Construct

        public SelecteUrlVm()
        {
            SelectCommand = new DelegateCommand<UrlModel>(Select);
        }
        #endregion Construct

        #region Properties

        public List<UrlModel> UrlList
        {
            get { return urlList; }
            set
            {
                urlList = value;
                RaisePropertyChanged( "UrlList" );
            }
        }

        public bool IfSowUrl
        {
            get { return ifSowUrl; }
            set
            {
                ifSowUrl = value;
                // For example, true gives ShowUrlVisibility Visible and UrlVisibility Collapsed;
                // false swaps them.
                if(IfSowUrl)
                {
                    ShowUrlVisibility = Visibility.Visible;
                    UrlVisibility = Visibility.Collapsed;
                }
                else
                {
                    ShowUrlVisibility = Visibility.Collapsed;
                    UrlVisibility = Visibility.Visible;
                }
            }
        }

        public Visibility ShowUrlVisibility
        {
            get { return showUrlVisibility; }
            set
            {
                showUrlVisibility = value;
                RaisePropertyChanged( "ShowUrlVisibility" );
            }
        }

        public Visibility UrlVisibility
        {
            get { return urlVisibility; }
            set
            {
                urlVisibility = value;
                RaisePropertyChanged( "UrlVisibility" );
            }
        }

        public DelegateCommand<UrlModel> SelectCommand
        {
            get { return _selectCommand; }
            set
            {
                _selectCommand = value;
                RaisePropertyChanged( "SelectCommand" );
            }
        }

        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged( "CloseWindow" );
            }
        }
        #endregion Properties

        #region Functions

        /// <summary>
        /// The flag is read at click time, so the copied field follows the current mode; url must
        /// not be null, since it is dereferenced directly.
        /// </summary>
        private void Select( UrlModel url )
        {
            if(IfSowUrl)
            {
                SelectedUrl = url.ShowUrl;
            }
            else
            {
                SelectedUrl = url.Url;
            }
            // Confirmed is set before CloseWindow, so it already holds when the close is
            // signalled.
            Confirmed = true;
            CloseWindow = true;
        }
        #endregion Functions
    }
}
