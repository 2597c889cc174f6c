using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// Whether the signed-in user may change data (the operation buttons bind to it): the
    /// permission service's preloaded permissions of the user, asked for once per user.
    /// </summary>
    public class SEMRightService
    {
        private static readonly SEMRightService instance = new SEMRightService();

        private Guid loadedFor;

        private bool isOperateEnable;

        private SEMRightService()
        {
        }

        public static SEMRightService Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// True when the server grants the signed-in user any of its preloaded permissions;
        /// false before sign-in and when the permissions can't be had.
        /// </summary>
        public bool IsOperateEnable
        {
            get
            {
                Guid userId = UserInfo.Instance.UserID;
                if (userId != Guid.Empty && userId != loadedFor)
                {
                    loadedFor = userId;
                    isOperateEnable = LoadOperateRight(userId);
                }
                return isOperateEnable;
            }
            set
            {
                isOperateEnable = value;
            }
        }

        private bool LoadOperateRight(Guid userId)
        {
            var client = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService.PermissionServiceClient();
            try
            {
                bool granted = client.PreLoadPermissions(userId).Any(p => p.HavePermissionk__BackingField);
                client.Close();
                return granted;
            }
            catch (Exception ex)
            {
                client.Abort();
                this.Log_Error("获取用户权限出错", ex);
                return false;
            }
        }
    }

    /// <summary>
    /// The rights an account has been granted, as the server's permission list gives them;
    /// asked for when made, OnLoadComplete is raised (on a worker thread) when they have
    /// arrived. Loaded rights are cached by the account's ParentID.
    /// </summary>
    public class SEMAccountRightService
    {
        /// <summary>
        /// The permission for keyword bidding (the ranking lock).
        /// </summary>
        public static readonly Guid LockedKeywordPermission = new Guid("05ACD443-4208-4CA2-A6ED-5C13EE879651");

        public SEMAccountRightService(Account account)
            : this(account, null)
        {
        }

        public SEMAccountRightService(Account account, EventHandler onLoadComplete)
        {
            Account = account;
            if (onLoadComplete != null)
            {
                OnLoadComplete += onLoadComplete;
            }
            ThreadPool.QueueUserWorkItem(state => Load());
        }

        public event EventHandler OnLoadComplete;

        public Account Account { get; private set; }

        public bool IsLoad { get; private set; }

        /// <summary>
        /// The account has any SEM right at all.
        /// </summary>
        public bool HasSemBaseRight { get; private set; }

        public bool HasLockedKeywordRight { get; private set; }

        public bool IsBigClient { get; set; }

        private void Load()
        {
            try
            {
                long seAccountId = Account.SEAccountID ?? 0;
                Dictionary<long, List<Guid>> permissions = new BRISAVOReferences().BRISAVOService
                    .GetPermissionByAccountIDList(UserInfo.Instance.UserID, new List<long> { seAccountId });
                List<Guid> granted;
                if (permissions != null && permissions.TryGetValue(seAccountId, out granted) && granted != null)
                {
                    HasSemBaseRight = granted.Count > 0;
                    HasLockedKeywordRight = granted.Contains(LockedKeywordPermission);
                }
                IsLoad = true;
                SEMRightServiceCache.SetAccountRight(Account.ParentID, this);
            }
            catch (Exception ex)
            {
                this.Log_Error("获取账户权限出错", ex);
            }
            EventHandler handler = OnLoadComplete;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The accounts' loaded rights, by ParentID.
    /// </summary>
    public static class SEMRightServiceCache
    {
        private static readonly Dictionary<long, SEMAccountRightService> rights = new Dictionary<long, SEMAccountRightService>();

        /// <summary>
        /// The account's rights, or null when they have not been loaded.
        /// </summary>
        public static SEMAccountRightService GetAccountRight(long parentId)
        {
            lock (rights)
            {
                SEMAccountRightService right;
                return rights.TryGetValue(parentId, out right) ? right : null;
            }
        }

        internal static void SetAccountRight(long parentId, SEMAccountRightService right)
        {
            lock (rights)
            {
                rights[parentId] = right;
            }
        }
    }
}
