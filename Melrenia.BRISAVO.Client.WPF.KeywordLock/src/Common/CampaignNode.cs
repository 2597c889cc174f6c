/*
 * Wraps a Campaign as a NodeBase tree node, in the same way as the ad-group node: the search
 * engine, ID and state are set once in the constructor, and the status and name are read when
 * accessed.
 */
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    public class CampaignNode : NodeBase
    {
        #region Load
        public CampaignNode(Campaign campaign, NodeType nodeType, NodeBase parentNode)
            : base(campaign, nodeType, parentNode)
        {
            SearchEngineType = campaign.SearchEngineID;
            // ID holds the entity's ParentID rather than the campaign's own identifier.
            ID = Entity.ParentID;
            State = campaign.CampaignState;
        }
        #endregion

        #region Implements from NodeBase
        public override int EntityState
        {
            get { return (Entity as Campaign).OperationStatus; }
        }

        public override string Name
        {
            get { return (Entity as Campaign).CampaignName; }
        }

        #endregion
    }
}
