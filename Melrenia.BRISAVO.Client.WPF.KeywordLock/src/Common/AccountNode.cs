/*
 * Wraps an Account as a NodeBase tree node. The search engine is recorded once at construction,
 * while the operation status and name are read from the account whenever they are asked for.
 */
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    public class AccountNode : NodeBase
    {
        #region Load
        public AccountNode(Account account, NodeType nodeType, NodeBase parentNode)
            : base(account, nodeType, parentNode)
        {
            SearchEngineType = account.SearchEngineID;
        }
        #endregion

        #region Implements from NodeBase
        public override int EntityState
        {
            // Evaluated from Entity, cast to Account, on every access, so it follows the account's
            // current status.
            get { return (Entity as Account).OperationStatus; }
        }

        public override string Name
        {
            get { return (Entity as Account).AccountName; }
        }

        #endregion
    }
}
