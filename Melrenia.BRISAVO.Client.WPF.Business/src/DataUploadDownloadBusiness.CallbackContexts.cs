/*
 * Small predicates, selectors and closure-like context classes that filter and reconcile local
 * campaign entities against remote search-engine data during upload and download. The static
 * predicates screen entities by operation status or by whether a search-engine ID is present. The
 * context classes carry state between calls: CampaignSyncContext collects remote and local
 * creatives and keywords per ad group, then flags local entities whose search-engine IDs no longer
 * appear remotely. AccountErrorContext and CampaignDeleteContext turn remote error lists into
 * SychroResultInfo rows appended to a shared returnValue list, which must be assigned before their
 * methods run.
 */
namespace Melrenia.BRISAVO.Client.WPF.Business
{
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.SEMAPI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsActiveIPExcluded(IPExcluded a)
        {
            // True for any status other than Delete and Syn, so entries marked for deletion or
            // with status Syn are left out.
            return ((a.OperationStatus != MelreniaOperationStatus.Delete) && (a.OperationStatus != MelreniaOperationStatus.Syn));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsActiveDenyKeyword(DenyKeyword a)
        {
            return ((a.OperationStatus != MelreniaOperationStatus.Delete) && (a.OperationStatus != MelreniaOperationStatus.Syn));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNewAdGroup(AdGroup a)
        {
            // Matches only a status whose numeric value is zero.
            return (a.OperationStatus == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasAdGroupSEID(AdGroup a)
        {
            return (a.SEAdGroupID != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long GetAdGroupSEID(AdGroup a)
        {
            // Casting the nullable ID throws InvalidOperationException when SEAdGroupID is null,
            // so filter with an ID-present check such as HasAdGroupSEID first.
            return (long) a.SEAdGroupID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasAdGroupSEID2(AdGroup a)
        {
            // Same test as HasAdGroupSEID; a null SEAdGroupID gives false.
            return (a.SEAdGroupID != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasAdGroupSEID3(AdGroup a)
        {
            return (a.SEAdGroupID != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasAdGroupSEID4(AdGroup a)
        {
            return (a.SEAdGroupID != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNotRemovedAdGroup(AdGroup a)
        {
            // Keeps ad groups in every status except Syn, including Delete.
            return (a.OperationStatus != MelreniaOperationStatus.Syn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNewCreative(Creative a)
        {
            return (a.OperationStatus == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long GetKeywordSEID(Keyword a)
        {
            // Throws InvalidOperationException when SEKeywordID is null; callers must only pass
            // keywords that have an ID.
            return (long) a.SEKeywordID;
        }

        /// <summary>
        /// Holds a single target ID, and each predicate compares it against a different parent
        /// field depending on the entity type.
        /// </summary>
        private sealed class CopyEntityContext
        {
            public List<long> entityList;
            public long copyToID;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsCampaignOutsideTarget(Campaign o)
            {
                // For campaigns the target is matched against AccountID; true means the campaign
                // belongs to some other account.
                return (o.AccountID != this.copyToID);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsAdGroupOutsideTarget(AdGroup o)
            {
                // For ad groups the same copyToID is read as a campaign ID.
                return (o.CampaignID != this.copyToID);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsCreativeOutsideTarget(Creative o)
            {
                // For creatives and keywords copyToID is read as an ad group ID.
                return (o.AdGroupID != this.copyToID);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsKeywordOutsideTarget(Keyword o)
            {
                return (o.AdGroupID != this.copyToID);
            }
        }

        private sealed class AccountContext
        {
            public Account account;
        }

        private sealed class AccountErrorContext
        {
            /// <summary>
            /// Must be set, and its account assigned, before AddAccountErrors runs, since every
            /// result copies AccountName and ParentID from it.
            /// </summary>
            public DataUploadDownloadBusiness.AccountContext accountContext;
            public List<SychroResultInfo> returnValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddAccountErrors(List<SEMRemoteErrorInfo> remoteErrorList)
            {
                // Adds one result per remote error; an empty list adds nothing, and a null list
                // throws.
                foreach (SEMRemoteErrorInfo info in remoteErrorList)
                {
                    SychroResultInfo result = new SychroResultInfo {
                        AccountName = this.accountContext.account.AccountName
                    };
                    result.EntityType = (int)SynEntityType.Account;
                    result.ParentID = this.accountContext.account.ParentID;
                    result.Message = info.Message;
                    result.SeErrorCode = info.Code;
                    this.returnValue.Add(result);
                }
            }
        }

        private sealed class CampaignContext
        {
            public DataUploadDownloadBusiness business;
            public long campaignID;
        }

        private sealed class CampaignSyncContext
        {
            public DataUploadDownloadBusiness.CampaignContext campaignContext;
            public Campaign campaign;
            public AdGroup[] seAdGroupList;
            public List<Creative> seCreativeList;
            public List<Creative> localCreativeList;
            public List<Keyword> seKeywordList;
            public List<Keyword> localKeywordList;
            /// <summary>
            /// Selectors are created lazily on first use and cached in static fields, so every
            /// instance of this context shares them.
            /// </summary>
            private static Func<AdGroup, long?> adGroupIDSelector;
            private static Func<Creative, long?> creativeIDSelector;
            private static Func<Keyword, long?> keywordIDSelector;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsCampaignEntry(KeyValuePair<long, AdGroup[]> p)
            {
                long key = p.Key;
                long? sECampaignID = this.campaign.SECampaignID;
                // Checks HasValue as well as the value, so a campaign with no search-engine ID
                // never matches. Example: key 0 and SECampaignID null gives GetValueOrDefault() 0,
                // which equals the key, but the null check makes the result false.
                return ((key == sECampaignID.GetValueOrDefault()) && (sECampaignID != null));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsAdGroupMissingRemotely(AdGroup p)
            {
                AdGroup[] seAdGroupList = this.seAdGroupList;
                if (adGroupIDSelector == null)
                {
                    adGroupIDSelector = new Func<AdGroup, long?>(SelectSEAdGroupID);
                }
                // Each call scans all of seAdGroupList. A local ad group with no SEAdGroupID is
                // never reported as missing, even though a null would also fail the Contains test.
                return (!seAdGroupList.Select<AdGroup, long?>(adGroupIDSelector).Contains<long?>(p.SEAdGroupID) && (p.SEAdGroupID != null));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddRemoteCreatives(Creative[] p)
            {
                // Appends to seCreativeList, which must be created beforehand; calling once per ad
                // group gathers every remote creative of the campaign into one list.
                this.seCreativeList.AddRange(p.ToArray<Creative>());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddLocalCreatives(AdGroup p)
            {
                // Matches creatives whose AdGroupID equals the ad group's ParentID and skips
                // status Syn. Each call appends, so passing the same ad group twice adds its
                // creatives twice.
                this.localCreativeList.AddRange((from creative in this.campaignContext.business._objectContext.Creatives
                    where (creative.AdGroupID == p.ParentID) && (creative.OperationStatus != MelreniaOperationStatus.Syn)
                    select creative).ToList<Creative>());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsCreativeMissingRemotely(Creative p)
            {
                // Creatives never sent to the search engine have no ID to compare, so they are
                // never treated as missing remotely.
                if (p.SECreativeID == null)
                {
                    return false;
                }
                List<Creative> seCreativeList = this.seCreativeList;
                if (creativeIDSelector == null)
                {
                    creativeIDSelector = new Func<Creative, long?>(SelectSECreativeID);
                }
                // Linear search over every collected remote creative, repeated for each local
                // creative checked.
                return !seCreativeList.Select<Creative, long?>(creativeIDSelector).Contains<long?>(p.SECreativeID);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddRemoteKeywords(Keyword[] p)
            {
                this.seKeywordList.AddRange(p.ToArray<Keyword>());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddLocalKeywords(AdGroup p)
            {
                // Mirrors AddLocalCreatives for keywords: matched by ParentID, status Syn
                // excluded, results appended without removing duplicates.
                this.localKeywordList.AddRange((from keyWord in this.campaignContext.business._objectContext.Keywords
                    where (keyWord.AdGroupID == p.ParentID) && (keyWord.OperationStatus != MelreniaOperationStatus.Syn)
                    select keyWord).ToList<Keyword>());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsKeywordMissingRemotely(Keyword p)
            {
                if (p.SEKeywordID == null)
                {
                    return false;
                }
                List<Keyword> seKeywordList = this.seKeywordList;
                if (keywordIDSelector == null)
                {
                    keywordIDSelector = new Func<Keyword, long?>(SelectSEKeywordID);
                }
                // True only when the keyword has an ID and no collected remote keyword carries
                // that ID.
                return !seKeywordList.Select<Keyword, long?>(keywordIDSelector).Contains<long?>(p.SEKeywordID);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static long? SelectSEAdGroupID(AdGroup sec)
            {
                return sec.SEAdGroupID;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static long? SelectSECreativeID(Creative scP)
            {
                return scP.SECreativeID;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static long? SelectSEKeywordID(Keyword scP)
            {
                return scP.SEKeywordID;
            }
        }

        private sealed class CampaignDeleteContext
        {
            public List<SychroResultInfo> returnValue;
            public DataUploadDownloadBusiness business;
            public Account localAccount;
            public Campaign campaign;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void HandleCampaignDeleteResult(List<SEMRemoteErrorInfo> remoteErrorList)
            {
                // An empty error list counts as a successful remote delete; only then is the local
                // campaign removed.
                if (remoteErrorList.Count > 0)
                {
                    foreach (SEMRemoteErrorInfo info in remoteErrorList)
                    {
                        // One result row per remote error, carrying account and campaign names so
                        // the row can be shown without further lookups.
                        SychroResultInfo result = new SychroResultInfo {
                            AccountName = this.localAccount.AccountName,
                            CampaignName = this.campaign.CampaignName
                        };
                        result.EntityType = (int)SynEntityType.Campaign;
                        result.ParentID = this.campaign.ParentID;
                        result.Message = info.Message;
                        result.SeErrorCode = info.Code;
                        this.returnValue.Add(result);
                    }
                }
                else
                {
                    List<long> item = new List<long>();
                    item.Add(this.campaign.ParentID);
                    // Wraps the single campaign ID in a list to reuse the batch delete, which
                    // removes the campaign together with its children locally.
                    new CampaignBusiness().BatchDeleteCampaignAndChild(item);
                    SychroResultInfo result = new SychroResultInfo {
                        AccountName = this.localAccount.AccountName,
                        CampaignName = this.campaign.CampaignName
                    };
                    result.EntityType = (int)SynEntityType.Campaign;
                    result.ParentID = this.campaign.ParentID;
                    // The success row has a fixed message and no SeErrorCode, which is how it
                    // differs from the error rows above.
                    result.Message = "已删除本地计划";
                    this.returnValue.Add(result);
                    // Logs with the owning business object as the source, so business must be
                    // assigned along with localAccount and campaign.
                    MelreniaLogger.Log_Info(this.business, "删除远程计划 ID: " + this.campaign.ParentID);
                }
            }
        }

        private sealed partial class CampaignInsertContext
        {
            public List<SychroResultInfo> returnValue;
            public Campaign[] localInsertCampaignList;
            public Account localAccount;
            /// <summary>
            /// Static and therefore shared by all instances; it maps a remote error to its integer
            /// code.
            /// </summary>
            private static Func<SEMRemoteErrorInfo, int> errorCodeSelector;
        }
    }
}
