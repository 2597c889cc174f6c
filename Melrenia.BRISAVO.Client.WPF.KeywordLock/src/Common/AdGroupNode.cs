/*
 * Wraps an AdGroup as a NodeBase tree node. The constructor copies the search engine, ID and
 * state, while the operation status and name are read from the entity on each access.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    public class AdGroupNode : NodeBase
    {
        #region Load
        public AdGroupNode(AdGroup adGroup, NodeType nodeType, NodeBase parentNode) :
            base(adGroup, nodeType, parentNode)
        {
            SearchEngineType = adGroup.SearchEngineID;
            // ID takes the entity's ParentID, not the ad group's own identifier.
            ID = Entity.ParentID;
            State = adGroup.AdGroupState;
        }
        #endregion

        #region Implements NodeBase
        public override int EntityState
        {
            get { return (Entity as AdGroup).OperationStatus; }
        }

        public override string Name
        {
            get { return (Entity as AdGroup).AdGroupName; }
        }
        #endregion
    }
}
