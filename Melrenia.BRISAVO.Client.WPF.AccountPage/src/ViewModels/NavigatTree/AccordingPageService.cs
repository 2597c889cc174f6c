/*
 * Static helpers that let other code read the tree state of one shared navigation view model.
 * Constructing an instance with a non-null view model stores it in a static field, which every
 * static method then reads. The node lookups return null while none is stored, but the folder
 * methods read it directly and so need a prior construction. The account lookups climb from a
 * selected campaign or ad group node through Parent links to the owning account.
 */
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using System.Windows;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using System.ServiceModel;
using Melrenia.BRISAVO.Client.WPF.Business;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    public class AccordingPageService
    {
        #region Fields
        /// <summary>
        /// Shared by all instances, so the most recently constructed instance with a non-null view
        /// model decides what every caller sees.
        /// </summary>
        private static AccordingPageViewModel _accordingPageViewModel;
        #endregion

        #region CommunicationMethod

        public AccordingPageService(AccordingPageViewModel vm)
        {
            // A null argument leaves any earlier view model in place.
            if (vm != null)
            {
                _accordingPageViewModel = vm;
            }
        }

        public static INode GetCurrentNode()
        {
            if (_accordingPageViewModel != null)
            {
                return _accordingPageViewModel.AccountListViewModel.CurrentNode;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取当前选择的账户
        /// </summary>
        /// <returns>当前账户对象</returns>
        public static DataModels.Account GetCurrentAccount()
        {
            INode currentNode = GetCurrentNode();
            if (currentNode != null)
            {
                if (currentNode is CampaignNode)
                {
                    return ((INodeBase)currentNode).Parent.Entity as DataModels.Account;
                }
                if (currentNode is AdGroupNode)
                {
                    // An ad group sits two levels below its account. For an ad group under a
                    // campaign under account A, the first Parent is the campaign and the second is
                    // A, whose entity is cast to Account. The cast yields null if the entity is
                    // another type.
                    return ((INodeBase)((INodeBase)currentNode).Parent).Parent.Entity as DataModels.Account;
                }
                // Any node that is not a campaign, ad group or account node yields null.
                if (currentNode is AccountNode)
                {
                    return currentNode.Entity as DataModels.Account;
                }
                else
                { return null; }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 取得当前账户Node
        /// </summary>
        /// <returns></returns>
        public static INode GetCurrentAccountNode()
        {
            // Same walk as GetCurrentAccount, but returns the account node itself rather than its
            // entity.
            INode currentNode = GetCurrentNode();
            if (currentNode != null)
            {
                if (currentNode is CampaignNode)
                {
                    return ((INodeBase)currentNode).Parent;
                }
                if (currentNode is AdGroupNode)
                {
                    return ((INodeBase)((INodeBase)currentNode).Parent).Parent;
                }
                if (currentNode is AccountNode)
                {
                    return currentNode;
                }
                else
                { return null; }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sums the keyword counts over all monitor folders, e.g. folders holding 3 and 5 keywords
        /// give 8. A missing folder list gives 0.
        /// </summary>
        public static int GetAccountMonitorKeywordCount()
        {
            int intCount = 0;
            if (_accordingPageViewModel.MonitorFolderList != null && _accordingPageViewModel.MonitorFolderList.Folders!=null)
            {
                foreach (var item in _accordingPageViewModel.MonitorFolderList.Folders)
                {
                    intCount += item.FolderKeywordsCount;
                }
            }
            return intCount;
        }

        public static int GetAccountFolderCount()
        {
            if (_accordingPageViewModel.MonitorFolderList != null && _accordingPageViewModel.MonitorFolderList.Folders != null)
            {
                return _accordingPageViewModel.MonitorFolderList.Folders.Count;
            }
            return 0;
        }

        public static bool IfFolderSelected()
        {
            return _accordingPageViewModel.isFolderSelected;
        }

        /// <summary>
        /// Deselects the folder only by switching the view model back to the first tab; the flag
        /// read by IfFolderSelected is not written here.
        /// </summary>
        public static void SetFolderUnSelected()
        {
            _accordingPageViewModel.SelectedTabIndex = 0;
        }
        #endregion

    }
}
