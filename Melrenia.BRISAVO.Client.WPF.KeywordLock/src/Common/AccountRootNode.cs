using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// The root of the rank-lock page's account tree: one node per account.
    /// </summary>
    public class AccountRootNode
    {
        public AccountRootNode()
        {
            Children = new ObservableCollection<NodeBase>();
        }

        public ObservableCollection<NodeBase> Children { get; private set; }

        /// <summary>
        /// Makes a node for each account (the "all" entry, ParentID -1, excepted), then calls
        /// onLoaded.
        /// </summary>
        public void LoadDataAccountTree(IEnumerable<Account> accounts, Action onLoaded)
        {
            Children.Clear();
            foreach (Account account in accounts)
            {
                if (account.ParentID != -1)
                {
                    Children.Add(new AccountNode(account, NodeType.Account, null));
                }
            }
            if (onLoaded != null)
            {
                onLoaded();
            }
        }
    }
}
