/*
 * Base view-model holding copy, cut and paste commands that notify bindings whenever they are
 * assigned, plus a helper that reads the search engine type from a tree node.
 */
using System.Windows.Input;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class CopyCutPasteModelBase : DataErrorInfoBase
    {
        #region Commands

        private ICommand _copyCommand;
        public ICommand CopyCommand
        {
            get { return _copyCommand; }
            set
            {
                _copyCommand = value;
                // The literal name must match the property so bound controls pick up a command
                // assigned after binding; renaming the property means updating this string.
                RaisePropertyChanged("CopyCommand");
            }
        }

        private ICommand _cutCommand;
        public ICommand CutCommand
        {
            get { return _cutCommand; }
            set
            {
                _cutCommand = value;
                RaisePropertyChanged("CutCommand");
            }
        }

        private ICommand _pasteCommand;
        public ICommand PasteCommand
        {
            get { return _pasteCommand; }
            set
            {
                _pasteCommand = value;
                RaisePropertyChanged("PasteCommand");
            }
        }

        #endregion

        /// <summary>
        /// Checks the three node kinds in turn; any other node, and null, falls through to 0.
        /// </summary>
        public long GetSearchEngineID(INode currentNode)
        {
            if (currentNode is AccountNode)
                return (currentNode as AccountNode).SearchEngineType;

            if (currentNode is CampaignNode)
                return (currentNode as CampaignNode).SearchEngineType;

            if (currentNode is AdGroupNode)
                return (currentNode as AdGroupNode).SearchEngineType;

            return 0L;
        }
    }
}
