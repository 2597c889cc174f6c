/*
 * Asks the remote BRISAVO service which permission GUIDs the user holds on each given account,
 * then splits the account IDs into two lists by whether one fixed GUID is among them.
 * GetSeAccountIDByPermisson calls getPermission for the dictionary and passes it to
 * distinguishPermission, which builds the result; nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.ClientRankingLock.Business;
using Melrenia.BRISAVO.ClientRankingLock.Core;

namespace Melrenia.BRISAVO.ClientRankingLock
{
    public class RightService
    {
        /// <summary>
        /// 根据userID，解封权限
        /// </summary>
        /// <param name="userID"></param>
        /// <returns>0锁竞价，1锁默认账</returns>
        public List<List<long>> GetSeAccountIDByPermisson(Guid userID, List<long> seAccountIDList)
        {
            Dictionary<long, List<Guid>> accountIDAndPermissionList = getPermission(userID,seAccountIDList);
            return distinguishPermission(accountIDAndPermissionList);
        }

        private Dictionary<long, List<Guid>> getPermission(Guid userID, List<long> seAccountIDList)
        {
                BRISAVOReferences references = new BRISAVOReferences();

                // The service returns a dictionary keyed by account ID whose values list
                // permission GUIDs; the call waits for the remote reply.
                Dictionary<long, List<Guid>> accountIDAndPermissionList = references.
                     BRISAVOService.GetPermissionByAccountIDList(userID, seAccountIDList);

                return accountIDAndPermissionList;
        }

        /// <summary>
        /// 区分权限
        /// </summary>
        /// <param name="accountIDAndPermissionList">（账号id，权限）键值对</param>
        /// <returns>0，竞价的，1，默认账户的</returns>
        private List<List<long>> distinguishPermission(Dictionary<long, List<Guid>> accountIDAndPermissionList)
        {
            List<List<long>> accountIDList = new List<List<long>>(); ;
            accountIDList.Clear();

            // An empty dictionary returns an empty outer list, not two empty lists, so callers
            // must check Count before indexing 0 or 1.
            if (accountIDAndPermissionList.Count > 0)
            {
                //解锁竞价的
                List<long> jingjiaAccountIDList = new List<long>();
                //解锁默认账户的
                List<long> acquiesceAccountIDList = new List<long>();
                jingjiaAccountIDList.Clear();
                acquiesceAccountIDList.Clear();
                //区分权限
                foreach (KeyValuePair<long, List<Guid>> item in accountIDAndPermissionList)
                {
                    // An account goes into the first list when its permissions contain this GUID
                    // and into the second otherwise, so each account lands in exactly one list;
                    // for example {7: [this GUID], 9: []} gives [[7], [9]].
                    if (item.Value.Contains(new Guid("05ACD443-4208-4CA2-A6ED-5C13EE879651")))
                    {
                        jingjiaAccountIDList.Add(item.Key);
                    }
                    else
                    {
                        acquiesceAccountIDList.Add(item.Key);
                    }
                }
                //添加进最终的二维集合中去
                accountIDList.Add(jingjiaAccountIDList);
                // Order matters: index 0 holds the accounts with the GUID and index 1 the rest,
                // even when either list is empty.
                accountIDList.Add(acquiesceAccountIDList);
            }
            return accountIDList;


        }
    }
}
