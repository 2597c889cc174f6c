/*
 * Resolves the region details for a campaign from its own regional nodes, falling back to the
 * account's nodes only when the campaign has none. Node codes pick the source: a code below 1
 * delegates to GetAccountRegionalDetails, a code above 31000 to GetBaiduRegionalDetails, and
 * otherwise nodes are joined to RegionDetails by RegionID.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public partial class LockKeywordBusiness : BaseBusiness
    {
        /// <summary>
        /// 通过账户ID 检索出默认地域
        /// </summary>
        /// <param name="campaignID">The campaign ID.</param>
        /// <param name="accountID">The account ID.</param>
        public List<RegionDetail> GetRegionDetails(
          Int64 campaignID, Int64 accountID)
        {
            List<RegionDetail> result;

            //查看计划节点是否存在
            var campaignNodes = _objectContext.Regionals.Where(g => g.ParentID == campaignID).ToList();
            // Any node under the campaign settles the path; if its join finds no details, the
            // account nodes are still not consulted.
            if (campaignNodes.Count() > 0)
            {
                // The below-1 test runs first, so codes {0, 32000} go to
                // GetAccountRegionalDetails; int.Parse throws on a non-integer Code.
                if (campaignNodes.Where(r => int.Parse(r.Code) < 1)
                    .Count() > 0)
                {
                    return GetAccountRegionalDetails();
                }
                else if (campaignNodes.Where(r => int.Parse(r.Code) > 31000)
                    .Count() > 0)
                {
                    return GetBaiduRegionalDetails();
                }
                else
                {
                    // Pairs each node with every RegionDetail sharing its RegionID and keeps only
                    // the details, so nodes with codes {5, 12} yield their matching detail rows.
                    result = (from r in _objectContext.Regionals
                              from rd in this._objectContext.RegionDetails
                              where r.ParentID == campaignID && rd.RegionID == r.RegionID
                              select new
                              {
                                  r = r,
                                  rds = rd
                              }).Select(rs => rs.rds).ToList();
                    if (result != null && result.Count > 0)
                    {
                        return result;
                    }
                }
            }
            else
            {
                // Reached only when no node has the campaign as its parent.
                var accountNodes = _objectContext.Regionals.Where(g => g.ParentID == accountID).ToList();
                // With no account nodes both tests fail and the join is empty, so the method ends
                // with an empty list.
                if (accountNodes.Where(r => int.Parse(r.Code) < 1)
                    .Count() > 0)
                {
                    return GetAccountRegionalDetails();
                }
                else if (accountNodes.Where(r => int.Parse(r.Code) > 31000)
                    .Count() > 0)
                {
                    return GetBaiduRegionalDetails();
                }
                else
                {
                    result = (from r in _objectContext.Regionals
                              from rd in this._objectContext.RegionDetails
                              where r.ParentID == accountID && rd.RegionID == r.RegionID
                              select new
                              {
                                  r = r,
                                  rds = rd
                              }).Select(rs => rs.rds).ToList();
                    if (result != null && result.Count > 0)
                    {
                        return result;
                    }
                }
            }

            // Reached when the chosen join matched nothing; callers get an empty list, never null.
            return new List<RegionDetail>();
        }
    }
}
