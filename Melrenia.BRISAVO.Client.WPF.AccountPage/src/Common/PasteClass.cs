/*
 * Pastes the contents of SEMClipboard under a target tree node, then refreshes the account page to
 * show the result. Paste picks the target from the clipboard's entity type and the clicked node's
 * type. When that pair matches no direct rule, it falls back to an entity selector dialog.
 * GetCurrentAccountNode and GetSearchEngineID supply the account node and the engine value for the
 * direct paths. Every path stores the target node and entity type in locals captured by one
 * completion callback, raises the busy indicator, then calls SEMClipboard.Paste, which reports
 * success through that callback.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public static class PasteClass
    {
        static public void Paste(INode AccordingNode)
        {
            // Both locals are captured by onComplete and are set before SEMClipboard.Paste is
            // called on each path, because the callback reads them to choose which refresh to run.
            INode copyToNode = null;
            EntityTypeEnum EntityType = default(EntityTypeEnum);
            // This is the completion callback shared by every paste path. The busy state is
            // released whether or not the paste succeeded, and the refresh steps run only when b
            // is true.
            System.Action<bool> onComplete = delegate(bool b)//调用的Web服务
            {
                BusyManager.ReleaseBusyState();
                if (b)
                {
                    // If an entity selector view model is present, its window is closed, so the
                    // dialog path ends after a successful paste.
                    if (AccordingPageViewModel.Instance.EntitySelecterViewModel != null)
                    {
                        AccordingPageViewModel.Instance.EntitySelecterViewModel.CloseWindow = true;
                    }

                    MessageBoxInDispatcher.Show("操作成功", "提示", MessageBoxButton.OK);

                    // A pasted campaign is reloaded under its account node on the UI dispatcher.
                    // Each node handed back by LoadDatas then has its PublishCommand executed with
                    // itself as the argument.
                    if (EntityType == EntityTypeEnum.Campaign)
                    {
                        Application.Current.Dispatcher.BeginInvoke(
                            new System.Action(
                                () =>
                                {
                                    ((IDataController)AccordingNode).LoadDatas(copyToNode, true, true,
                                                                               (node) =>
                                                                               {
                                                                                   ((IPublisher)node).
                                                                                       PublishCommand.Execute(
                                                                                           node);
                                                                               });
                                }), new System.Object[] {});
                    }


                    if (EntityType == EntityTypeEnum.AdGroup)
                    {
                        Application.Current.Dispatcher.BeginInvoke(
                            new System.Action(
                                () =>
                                {
                                    // The current node's selection moves to the campaign that
                                    // received the ad group before the reload, so the reload shows
                                    // the target campaign.
                                    AccordingPageService.GetCurrentNode().SelectedValue = copyToNode;

                                    ((IDataController)AccordingNode).LoadDatas(copyToNode, true, true,
                                                                               (node) =>
                                                                               {
                                                                                   ((IPublisher)node).
                                                                                       PublishCommand.Execute(
                                                                                           node);
                                                                               });
                                }), new System.Object[] {});


                        // This runs right after the reload is queued, without waiting for the
                        // queued work to finish.
                        AdGroupListViewModel.Instance.SetDataSource();
                    }

                    if (EntityType == EntityTypeEnum.Keyword)
                    {
                        // For keywords and creatives, copyToNode is the ad group. Its parent
                        // campaign is selected first, then the ad group is selected inside it, and
                        // only then does the list view model refresh.
                        AccordingPageService.GetCurrentNode().SelectedValue = copyToNode.Parent;
                        copyToNode.Parent.SelectedValue = copyToNode;
                        KeywordListViewModel.Instance.RefreshPage();

                    }
                    if (EntityType == EntityTypeEnum.Creative)
                    {
                        // This uses the same two-level selection as for keywords, followed by a
                        // reload of the creative list.
                        AccordingPageService.GetCurrentNode().SelectedValue = copyToNode.Parent;
                        copyToNode.Parent.SelectedValue = copyToNode;
                        CreativeListViewModel.Instance.refreshCreative();

                    }
                }
            };

            // Direct paths allow keywords and creatives only onto an ad group, and ad groups only
            // onto a campaign. long.Parse round-trips the node ID through its string form, so a
            // non-numeric ID throws FormatException.
            if (SEMClipboard.Instance.EntityType == EntityTypeEnum.Keyword && AccordingNode.NodeType == NodeType.AdGroup)
            {
                BusyManager.GoToBusyState("正在粘贴关键词...");
                copyToNode = AccordingNode;
                EntityType = SEMClipboard.Instance.EntityType;

                SEMClipboard.Instance.Paste(onComplete, long.Parse(AccordingNode.ID.ToString()),
                                            (SearchEngineType) GetSearchEngineID(AccordingNode));
            }
            else if (SEMClipboard.Instance.EntityType == EntityTypeEnum.Creative && AccordingNode.NodeType == NodeType.AdGroup)
            {

                BusyManager.GoToBusyState("正在粘贴关键词创意...");
                copyToNode = AccordingNode;
                EntityType = SEMClipboard.Instance.EntityType;
                SEMClipboard.Instance.Paste(onComplete, long.Parse(AccordingNode.ID.ToString()),
                                            (SearchEngineType)GetSearchEngineID(AccordingNode));
            }
            else if (SEMClipboard.Instance.EntityType == EntityTypeEnum.AdGroup && AccordingNode.NodeType == NodeType.Campaign)
            {
                BusyManager.GoToBusyState("正在粘贴推广单元...");
                copyToNode = AccordingNode;
                EntityType = SEMClipboard.Instance.EntityType;

                SEMClipboard.Instance.Paste(onComplete, long.Parse(AccordingNode.ID.ToString()),
                                            (SearchEngineType) GetSearchEngineID(AccordingNode));
            }
            else if (SEMClipboard.Instance.EntityType == EntityTypeEnum.Campaign)
            {
                // A campaign can be pasted from any node. The target is the owning account, found
                // by walking up the tree.
                BusyManager.GoToBusyState("正在粘贴推广计划...");
                INode tmpNode = GetCurrentAccountNode(AccordingNode);
                copyToNode = tmpNode;
                EntityType = SEMClipboard.Instance.EntityType;

                SEMClipboard.Instance.Paste(onComplete, long.Parse(tmpNode.ID.ToString()),
                                            (SearchEngineType) GetSearchEngineID(tmpNode));
            }
            else
            {
                // Any other pair, for example a keyword while a campaign is selected, asks the
                // user to pick a target in the selector dialog. The callback receives the chosen
                // node and engine type directly, so no parsing or engine lookup is needed.
                AccordingPageViewModel.Instance.RaiseEntitySelecter(AccordingNode, (node, searchEngineType) =>
                {
                    copyToNode = node;

                    EntityType = SEMClipboard.Instance.EntityType;

                    string busyMessage = "";

                    // Campaigns never reach this branch, so only the three lower levels get a
                    // message text. Any other type leaves the message blank.
                    if (SEMClipboard.Instance.EntityType == EntityTypeEnum.AdGroup)
                        busyMessage = string.Format("正在粘贴{0}...", "推广单元");
                    else if (SEMClipboard.Instance.EntityType == EntityTypeEnum.Keyword)
                        busyMessage = string.Format("正在粘贴{0}...", "关键词");
                    else if (SEMClipboard.Instance.EntityType == EntityTypeEnum.Creative)
                        busyMessage = string.Format("正在粘贴{0}...", "创意");

                    BusyManager.GoToBusyState(busyMessage);

                    SEMClipboard.Instance.Paste(onComplete, node.ID,
                                                searchEngineType);

                });
            }
        }

        /// <summary>
        /// Returns the node's SearchEngineType for account, campaign and ad group nodes, and 0 for
        /// anything else, including null. Callers cast the result to SearchEngineType.
        /// </summary>
        private static long GetSearchEngineID(INode currentNode)
        {
            if (currentNode is AccountNode)
            {
                return (currentNode as AccountNode).SearchEngineType;
            }
            if (currentNode is CampaignNode)
            {
                return (currentNode as CampaignNode).SearchEngineType;
            }
            if (currentNode is AdGroupNode)
            {
                return (currentNode as AdGroupNode).SearchEngineType;
            }
            return 0;
        }

        /// <summary>
        /// Resolves the account that owns a node. A null argument falls back to the page's current
        /// node. An account then maps to itself, a campaign to its parent and an ad group to its
        /// grandparent. Any other node type, or no node at all, yields null.
        /// </summary>
        private static INode GetCurrentAccountNode(INode AccordingNode)
        {
            if (AccordingNode == null)
            {
                AccordingNode = AccordingPageService.GetCurrentNode();
            }
            INode tmpNode = null;
            if (AccordingNode != null)
            {
                if (AccordingNode.NodeType == NodeType.Account)
                {
                    tmpNode = AccordingNode;
                }
                else if (AccordingNode.NodeType == NodeType.Campaign)
                {
                    tmpNode = AccordingNode.Parent;
                }
                else if (AccordingNode.NodeType == NodeType.AdGroup)
                {
                    tmpNode = AccordingNode.Parent.Parent;
                }
            }
            return tmpNode;
        }
    }
}
