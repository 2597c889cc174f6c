/*
 * Leaf node for a campaign that stores the campaign entity and its parent node and shows the
 * campaign's name. It adds no selection handling of its own.
 */
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload
{
    public class CampaignTreeNode : AbsBaseTreeNode
    {
        public CampaignTreeNode(AbsBaseTreeNode parent,Campaign entity)
        {
            Entity = entity;
            Parent = parent; 
        }
        public override string Name
        {
            get
            {
                return (Entity as Campaign).CampaignName;
            }
        }
    }
}
