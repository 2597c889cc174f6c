/*
 * Pushes local campaign, ad group, creative and keyword changes to a remote search-marketing
 * service through an ISEMController, and reports the outcome as a list of SychroResultInfo
 * records. Each method hands the entities to a controller call together with a callback that
 * receives the remote errors. When that error list is non-empty, the callback records a single
 * result built from the first error. The update methods split their input by whether the entity
 * already has a remote ID, updating those that do and passing the rest to the matching insert
 * method. Deletes of entities with no remote ID are done only in the local store, and pending
 * changes are persisted through the shared _objectContext, directly or through SaveChanges().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using System.Data.Objects;
using System.Data.Entity;
using Melrenia.BRISAVO.Client.WPF.SEMAPI;
using Melrenia.BRISAVO.Client.WPF.SEMAPI.Common;

using System.Data;
using Melrenia.BRISAVO.Client.WPF.Logger;
using System.Data.Objects.DataClasses;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.SEMNetworkService;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
        #region Campaign

        /// <summary>
        /// delete campaign
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        private List<SychroResultInfo> DealServerDeleteCampaign(ISEMController seMController, Account localAccount, Campaign campaign)
        {
            // Collects what the caller is told about this campaign: one failure record if the
            // remote delete reports errors, or one local-delete notice; a successful remote delete
            // adds nothing.
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // A value in SECampaignID is taken to mean the campaign exists remotely, so only then
            // is a remote delete requested; otherwise the campaign is removed from the local store
            // alone.
            if (campaign.SECampaignID.HasValue)
            {
                // The local campaign is deleted through CampaignBusiness only inside the callback
                // and only when the error list is empty, so a failed remote delete leaves the
                // local campaign in place.
                seMController.DeleteCampaigns(new Campaign[] { campaign },
                    delegate(List<SEMRemoteErrorInfo> errors)
                    {
                        if (errors.Count > 0)
                        {
                            SychroResultInfo result = new SychroResultInfo();
                            result.AccountName = localAccount.AccountName;
                            result.CampaignName = campaign.CampaignName;
                            result.EntityType = EntityType.Campaign;
                            // Only errors[0] is copied into the result and logged; any further
                            // errors in the list are not recorded.
                            result.ErrorCode = errors[0].ErrorCode;
                            result.ParentID = campaign.ParentID;
                            result.Message = errors[0].Message;
                            result.Operation = SychroOperation.DeleteRemote;
                            result.API = errors[0].API;
                            returnValue.Add(result);
                            MelreniaLogger.Log_Error(this, errors[0].Message);
                        }
                        else
                        {
                            CampaignBusiness campaignBusiness = new CampaignBusiness();
                            campaignBusiness.DeleteCampaign(campaign);
                        }

                    });
            }
            else
            {
                // The campaign's ParentID is the key handed to BatchDeleteCampaignAndChild,
                // wrapped in a one-element list because that method takes a list of ids.
                List<long> ids = new List<long>();
                ids.Add(campaign.ParentID);
                CampaignBusiness campaignBusiness = new CampaignBusiness();
                campaignBusiness.BatchDeleteCampaignAndChild(ids);
                // This notice sets neither ErrorCode nor Operation, so it is told apart from
                // remote failures by its MessageResource.DeleteLocally message.
                SychroResultInfo result = new SychroResultInfo();
                result.AccountName = localAccount.AccountName;
                result.CampaignName = campaign.CampaignName;
                result.EntityType = EntityType.Campaign;
                result.ParentID = campaign.ParentID;
                result.Message = MessageResource.DeleteLocally;
                returnValue.Add(result);
                MelreniaLogger.Log_Info(this, "delete local campaign:" + campaign.ParentID);
            }
            // Runs after either branch, persisting whatever is pending on _objectContext once per
            // call.
            _objectContext.SaveChanges();
            return returnValue;
        }
        /// <summary>
        /// to upload local new campaign to remote
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        private List<SychroResultInfo> DealServerInsertCampaign(ISEMController seMController, Account localAccount, Campaign campaign)
        {
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // The Regional, DenyKeyword, IPExcluded and CampaignPeriods relations are loaded
            // explicitly before the campaign goes to the controller, so they are populated when it
            // is sent; the IsLoaded checks skip a second database read when they are already
            // present.
            if (!campaign.Regional.IsLoaded)
            {
                campaign.Regional.Load();
            }
            if (!campaign.DenyKeyword.IsLoaded)
            {
                campaign.DenyKeyword.Load();
            }
            if (!campaign.IPExcluded.IsLoaded)
            {
                campaign.IPExcluded.Load();
            }
            if (!campaign.CampaignPeriods.IsLoaded)
            {
                campaign.CampaignPeriods.Load();
            }
            // AddCampaigns takes the array by ref, so the controller may replace it. The callback
            // reads localInsertCampaignList[0] rather than the campaign parameter, so its name and
            // ParentID come from whatever array is in place at that point.
            Campaign[] localInsertCampaignList = new Campaign[] { campaign };
            seMController.AddCampaigns(ref localInsertCampaignList,
                delegate(List<SEMRemoteErrorInfo> errors)
                {

                    // There is no success branch, so a successful insert produces no result
                    // record.
                    if (errors.Count > 0)
                    {
                        SychroResultInfo result = new SychroResultInfo();
                        result.AccountName = localAccount.AccountName;
                        result.CampaignName = localInsertCampaignList[0].CampaignName;
                        result.EntityType = EntityType.Campaign;
                        result.ErrorCode = errors[0].ErrorCode;
                        result.ParentID = localInsertCampaignList[0].ParentID;
                        result.Message = errors[0].Message;
                        result.Operation = SychroOperation.AddRemote;
                        result.API = errors[0].API;
                        returnValue.Add(result);
                    }
                    

                });
            // Persists any changes that the add call made to entities tracked by _objectContext.
            _objectContext.SaveChanges();
            return returnValue;
        }
        private List<SychroResultInfo> DealServerUpdateCampaign(ISEMController seMController, Account localAccount, Campaign campaign)
        {

            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // Only a campaign that already has a remote ID is updated remotely, and only then are
            // its related collections loaded and the context saved inside this block.
            if (campaign.SECampaignID != null)
            {
                if (!campaign.Regional.IsLoaded)
                {
                    campaign.Regional.Load();
                }
                if (!campaign.DenyKeyword.IsLoaded)
                {
                    campaign.DenyKeyword.Load();
                }
                if (!campaign.IPExcluded.IsLoaded)
                {
                    campaign.IPExcluded.Load();
                }
                if (!campaign.CampaignPeriods.IsLoaded)
                {
                    campaign.CampaignPeriods.Load();
                }
                // The array is passed by ref as with AddCampaigns, but this callback reads the
                // campaign parameter, not the array, to fill in the result.
                Campaign[] seExistCampaignList = new Campaign[] { campaign };
                seMController.UpdateCampaigns(ref seExistCampaignList,
                    delegate(List<SEMRemoteErrorInfo> errors)
                    {
                        // A failed update adds one UpdateRemote record built from errors[0]; a
                        // successful update adds nothing.
                        if (errors.Count > 0)
                        {
                            SychroResultInfo result = new SychroResultInfo();
                            result.AccountName = localAccount.AccountName;
                            result.CampaignName = campaign.CampaignName;
                            result.EntityType = EntityType.Campaign;
                            result.ErrorCode = errors[0].ErrorCode;
                            result.ParentID = campaign.ParentID;
                            result.Message = errors[0].Message;
                            result.Operation = SychroOperation.UpdateRemote;
                            result.API = errors[0].API;

                            returnValue.Add(result);
                        }
                    });
                _objectContext.SaveChanges();
            }
            // This is a separate check rather than an else, and it reads SECampaignID again after
            // the update block. A campaign that was never uploaded is sent to
            // DealServerInsertCampaign, and that method's results are added to this list.
            if (campaign.SECampaignID == null)
            {
                returnValue.AddRange(DealServerInsertCampaign(seMController, localAccount, campaign));

                
            }

            return returnValue;
        }
        #endregion

        #region ADGroup
        /// <summary>
        /// delete ad group
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        /// <param name="localRemovedADGroupList"></param>
        private List<SychroResultInfo> DealServerDeleteADGroup(ISEMController seMController, Account localAccount, Campaign campaign, List<AdGroup> localRemovedADGroupList)
        {
            // Holds one record per ad group that either failed remote deletion or was deleted only
            // locally.
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // Walks the list from the last index down to zero, sending one delete call per ad
            // group; this method does not change the list itself.
            for (int i = localRemovedADGroupList.Count() - 1; i >= 0; i--)
            {
                // Ad groups with an SEAdGroupID are deleted remotely first, and removed locally
                // through ADGroupBusiness only when the callback gets an empty error list.
                if (localRemovedADGroupList[i].SEAdGroupID.HasValue)
                {
                    seMController.DeleteAdGroups(new AdGroup[] { localRemovedADGroupList[i] },
                        delegate(List<SEMRemoteErrorInfo> errors)
                        {
                            if (errors.Count > 0)
                            {
                                SychroResultInfo result = new SychroResultInfo();
                                result.AccountName = localAccount.AccountName;
                                result.CampaignName = campaign.CampaignName;
                                // The group name and ParentID are read through the loop index i,
                                // so they describe the group passed in this iteration's call.
                                result.AdGroupName = localRemovedADGroupList[i].AdGroupName;
                                result.EntityType = EntityType.AdGroup;
                                result.ErrorCode = errors[0].ErrorCode;
                                result.Message = errors[0].Message;
                                result.ParentID = localRemovedADGroupList[i].ParentID;
                                result.Operation = SychroOperation.DeleteRemote;
                                result.API = errors[0].API;
                                returnValue.Add(result);
                                MelreniaLogger.Log_Error(this, errors[0].Message);
                            }
                            else
                            {
                                ADGroupBusiness adGroupBusiness = new ADGroupBusiness();
                                adGroupBusiness.DeleteAdGroup(localRemovedADGroupList[i]);
                            }
                        });
                }
                else
                {
                    // A group never uploaded is removed locally through this class's
                    // BatchDeleteAdGroupAndChild, keyed by its ParentID, and reported with the
                    // DeleteLocally message.
                    List<long> ids = new List<long>();
                    ids.Add(localRemovedADGroupList[i].ParentID);
                    BatchDeleteAdGroupAndChild(ids);
                    SychroResultInfo result = new SychroResultInfo();
                    result.AccountName = localAccount.AccountName;
                    result.CampaignName = campaign.CampaignName;
                    result.AdGroupName = localRemovedADGroupList[i].AdGroupName;
                    result.EntityType = EntityType.AdGroup;
                    result.ParentID = localRemovedADGroupList[i].ParentID;
                    result.Message = MessageResource.DeleteLocally;
                    returnValue.Add(result);

                }
            }
            // A single save after the loop covers both the remote-path and local-path deletions of
            // every group.
            SaveChanges();
            return returnValue;
        }

        /// <summary>
        /// to upload adgroup when new
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        /// <param name="localInsertAdGroupList"></param>
        private List<SychroResultInfo> DealServerInsertADGroup(ISEMController seMController, Account localAccount, Campaign campaign, List<AdGroup> localInsertAdGroupList)
        {
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // An empty list makes no remote call and no save, and returns an empty result list.
            if (localInsertAdGroupList.Count() > 0)
            {
                // Copies the same entity instances into a new list after making sure DenyKeyword
                // is loaded on each, so the controller receives the groups with that relation
                // populated.
                List<AdGroup> newInsertAdGroup = new List<AdGroup>();
                foreach (AdGroup adgroup in localInsertAdGroupList)
                {
                    if (!adgroup.DenyKeyword.IsLoaded)
                    {
                        adgroup.DenyKeyword.Load();
                    }
                    newInsertAdGroup.Add(adgroup);
                }
                // All groups go to the controller in one call. A failure yields at most one
                // record, built from errors[0] and insertAdGroups[0]. For example, three groups
                // with an error on any of them give one AddRemote record carrying the first
                // group's name and ParentID.
                AdGroup[] insertAdGroups = newInsertAdGroup.ToArray();
                seMController.AddAdGroups(ref insertAdGroups,
                    delegate(List<SEMRemoteErrorInfo> errors)
                    {
                        if (errors.Count > 0)
                        {
                            SychroResultInfo result = new SychroResultInfo();
                            result.AccountName = localAccount.AccountName;
                            result.CampaignName = campaign.CampaignName;
                            // insertAdGroups is passed by ref, so these reads see the array as the
                            // controller left it.
                            result.AdGroupName = insertAdGroups[0].AdGroupName;
                            result.EntityType = EntityType.AdGroup;
                            result.ErrorCode = errors[0].ErrorCode;
                            result.Message = errors[0].Message;
                            result.ParentID = insertAdGroups[0].ParentID;
                            result.Operation = SychroOperation.AddRemote;
                            result.API = errors[0].API;

                            returnValue.Add(result);
                        }
                        

                    });
                // Runs only when the list was non-empty, persisting changes made during the add
                // call.
                _objectContext.SaveChanges();
            }
            return returnValue;
        }

        /// <summary>
        /// to upload modified adgroup
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        /// <param name="localModifiedAdGroupList"></param>
        private List<SychroResultInfo> DealServerUpdateADGroup(ISEMController seMController, Account localAccount, Campaign campaign, List<AdGroup> localModifiedAdGroupList)
        {
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // Splits the input by SEAdGroupID. For example, four groups of which three have a
            // remote ID give one update call for three groups, then one insert call for the
            // remaining group, with both result lists joined.
            if (localModifiedAdGroupList.Where(addgroup => addgroup.SEAdGroupID != null).Count() > 0)
            {
                List<AdGroup> newAdGroupList = new List<AdGroup>();
                // The filter is applied again here rather than reused; each matching group gets
                // DenyKeyword loaded before the batch update.
                foreach (AdGroup adgroup in localModifiedAdGroupList.Where(addgroup => addgroup.SEAdGroupID != null))
                {
                    if (!adgroup.DenyKeyword.IsLoaded)
                    {
                        adgroup.DenyKeyword.Load();
                    }
                    newAdGroupList.Add(adgroup);
                }

                // UpdateAdGroups receives the array by ref, but the callback names the failure
                // from newAdGroupList[0], the list built above, not from the array.
                AdGroup[] updatedAdGroups = newAdGroupList.ToArray();
                seMController.UpdateAdGroups(ref updatedAdGroups,
                    delegate(List<SEMRemoteErrorInfo> errors)
                    {
                        if (errors.Count > 0)
                        {
                            SychroResultInfo result = new SychroResultInfo();
                            result.AccountName = localAccount.AccountName;
                            result.CampaignName = campaign.CampaignName;
                            result.AdGroupName = newAdGroupList[0].AdGroupName;
                            result.EntityType = EntityType.AdGroup;
                            result.ErrorCode = errors[0].ErrorCode;
                            result.Message = errors[0].Message;
                            result.ParentID = newAdGroupList[0].ParentID;
                            result.Operation = SychroOperation.UpdateRemote;
                            result.API = errors[0].API;

                            returnValue.Add(result);
                        }
                    });
                // Saved only when at least one group with a remote ID was sent for update.
                _objectContext.SaveChanges();
            }
            // Groups without a remote ID are passed on as a new list to DealServerInsertADGroup,
            // which does its own load, upload and save, and its records are added to this result.
            if (localModifiedAdGroupList.Where(adgroup => adgroup.SEAdGroupID == null).Count() > 0)
            {
                returnValue.AddRange(DealServerInsertADGroup(seMController, localAccount, campaign, localModifiedAdGroupList.Where(adgroup => adgroup.SEAdGroupID == null).ToList()));
            }
            return returnValue;
        }
        #endregion ADGroup

        #region Ad
        /// <summary>
        /// delete creative
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        /// <param name="localRemovedCreativeList"></param>
        private List<SychroResultInfo> DealServerDeleteCreative(ISEMController seMController, Account localAccount, Campaign campaign, List<Creative> localRemovedCreativeList)
        {
            // Holds one record per creative that either failed remote deletion or was deleted only
            // locally.
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // Like the ad group delete, this goes backwards through the list and sends one remote
            // delete call per creative.
            for (int i = localRemovedCreativeList.Count() - 1; i >= 0; i--)
            {
                // Creatives with an SECreativeID are deleted locally through CreativeBusiness only
                // when the remote callback reports no errors.
                if (localRemovedCreativeList[i].SECreativeID.HasValue)
                {
                    seMController.DeleteCreatives(new Creative[] { localRemovedCreativeList[i] },
                        delegate(List<SEMRemoteErrorInfo> errors)
                        {
                            if (errors.Count > 0)
                            {
                                SychroResultInfo result = new SychroResultInfo();
                                result.AccountName = localAccount.AccountName;
                                // The ad group name is read through the creative's AdGroup
                                // navigation property, so that relation must be reachable for the
                                // record to be filled.
                                result.AdGroupName = localRemovedCreativeList[i].AdGroup.AdGroupName;
                                result.CampaignName = campaign.CampaignName;
                                result.CreativeName = localRemovedCreativeList[i].CreativeTitle;
                                result.EntityType = EntityType.Creative;
                                result.ErrorCode = errors[0].ErrorCode;
                                result.Message = errors[0].Message;
                                // For creatives, ParentID in the result holds the CreativeID, not
                                // a ParentID field as in the campaign and ad group records.
                                result.ParentID = localRemovedCreativeList[i].CreativeID;
                                result.Operation = SychroOperation.DeleteRemote;
                                result.API = errors[0].API;

                                returnValue.Add(result);
                                MelreniaLogger.Log_Error(this, errors[0].Message);
                            }
                            else
                            {
                                CreativeBusiness creativeBusiness = new CreativeBusiness();
                                creativeBusiness.DeleteCreative(localRemovedCreativeList[i]);
                            }
                        });
                }
                else
                {
                    // The record is filled from the creative and its AdGroup before DeleteCreative
                    // runs, so its fields are read while the entity is still in the local store.
                    SychroResultInfo result = new SychroResultInfo();
                    result.AccountName = localAccount.AccountName;
                    result.AdGroupName = localRemovedCreativeList[i].AdGroup.AdGroupName;
                    result.CampaignName = campaign.CampaignName;
                    result.CreativeName = localRemovedCreativeList[i].CreativeTitle;
                    result.EntityType = EntityType.Creative;
                    result.Message = MessageResource.DeleteLocally;
                    result.ParentID = localRemovedCreativeList[i].CreativeID;
                    returnValue.Add(result);

                    // A creative never uploaded is removed through this class's own
                    // DeleteCreative, not through the CreativeBusiness instance used after a
                    // remote success.
                    DeleteCreative(localRemovedCreativeList[i]);
                }
            }
            // A single save after the loop persists every creative deletion made in it.
            SaveChanges();
            return returnValue;
        }
        /// <summary>
        /// to upload modified creative
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        /// <param name="localModifiedCreativeList"></param>
        private List<SychroResultInfo> DealServerUpdateCreative(ISEMController seMController, Account localAccount, Campaign campaign, List<Creative> localModifiedCreativeList)
        {
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // Splits the input by SECreativeID in the same way as the ad group update. No related
            // collections are loaded for creatives before they are sent.
            if (localModifiedCreativeList.Where(creative => creative.SECreativeID != null).Count() > 0)
            {
                // The filtered list is kept separately from the array because the callback names
                // the failure from seExistCreativeList[0], whatever the controller does with the
                // by-ref array.
                List<Creative> seExistCreativeList = localModifiedCreativeList.Where(creative => creative.SECreativeID != null).ToList();
                Creative[] updatedCreatives = seExistCreativeList.ToArray();

                seMController.UpdateCreatives(ref updatedCreatives,
                    delegate(List<SEMRemoteErrorInfo> errors)
                    {
                        // A failure produces one UpdateRemote record from errors[0] and the first
                        // creative of the batch; success adds nothing.
                        if (errors.Count > 0)
                        {
                            SychroResultInfo result = new SychroResultInfo();
                            result.AccountName = localAccount.AccountName;
                            result.AdGroupName = seExistCreativeList[0].AdGroup.AdGroupName;
                            result.CampaignName = campaign.CampaignName;
                            result.CreativeName = seExistCreativeList[0].CreativeTitle;
                            result.EntityType = EntityType.Creative;
                            result.ErrorCode = errors[0].ErrorCode;
                            result.Message = errors[0].Message;
                            result.ParentID = seExistCreativeList[0].CreativeID;
                            result.Operation = SychroOperation.UpdateRemote;
                            result.API = errors[0].API;

                            returnValue.Add(result);
                        }
                    });
                // Saved only when at least one creative with a remote ID was sent.
                _objectContext.SaveChanges();
            }
            // Creatives without a remote ID go to DealServerInsertCreative, and its records are
            // added to this result.
            if (localModifiedCreativeList.Where(creative => creative.SECreativeID == null).Count() > 0)
            {
                returnValue.AddRange(DealServerInsertCreative(seMController, localAccount, campaign, localModifiedCreativeList.Where(creative => creative.SECreativeID == null).ToList()));

            }
            return returnValue;
        }
        /// <summary>
        /// to upload new creative
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        /// <param name="localInsertCreativeList"></param>
        private List<SychroResultInfo> DealServerInsertCreative(ISEMController seMController, Account localAccount, Campaign campaign, List<Creative> localInsertCreativeList)
        {
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // An empty list makes no remote call and no save, and returns an empty result list.
            if (localInsertCreativeList.Count() > 0)
            {

                // The list is copied into an array because AddCreatives takes it by ref. The
                // callback reads creativesRefrence[0] after the call, so the record reflects
                // whatever array the controller leaves in place.
                Creative[] creativesRefrence = localInsertCreativeList.ToArray();
                seMController.AddCreatives(ref creativesRefrence,
                    delegate(List<SEMRemoteErrorInfo> errors)
                    {
                        if (errors.Count > 0)
                        {
                            SychroResultInfo result = new SychroResultInfo();
                            result.AccountName = localAccount.AccountName;
                            result.AdGroupName = creativesRefrence[0].AdGroup.AdGroupName;
                            result.CampaignName = campaign.CampaignName;
                            result.CreativeName = creativesRefrence[0].CreativeTitle;
                            result.EntityType = EntityType.Creative;
                            result.ErrorCode = errors[0].ErrorCode;
                            result.Message = errors[0].Message;
                            // As with the other creative records, ParentID carries the CreativeID.
                            result.ParentID = creativesRefrence[0].CreativeID;
                            result.Operation = SychroOperation.AddRemote;
                            result.API = errors[0].API;

                            returnValue.Add(result);
                        }
                    });
                // Persists changes that the add call made to tracked creatives; runs only for a
                // non-empty list.
                _objectContext.SaveChanges();
            }
            return returnValue;
        }
        #endregion Ad

        #region Keyword
        /// <summary>
        /// delete keyword
        /// </summary>
        /// <param name="localAccount"></param>
        /// <param name="campaign"></param>
        /// <param name="localRemovedKeywordList"></param>
        private List<SychroResultInfo> DealServerDeleteKeyword(ISEMController seMController, Account localAccount, Campaign campaign, List<Keyword> localRemovedKeywordList)
        {
            // Holds one record per keyword that either failed remote deletion or was deleted only
            // locally.
            List<SychroResultInfo> returnValue = new List<SychroResultInfo>();
            // Processes keywords from last to first, one remote delete call per keyword, in the
            // same pattern as ad groups and creatives.
            for (int i = localRemovedKeywordList.Count() - 1; i >= 0; i--)
            {
                // A value in SEKeywordID means the keyword is deleted remotely first;
                // KeywordBusiness deletes it locally only after an empty error list.
                if (localRemovedKeywordList[i].SEKeywordID.HasValue)
                {
                    seMController.DeleteKeywords(new Keyword[] { localRemovedKeywordList[i] },
                        delegate(List<SEMRemoteErrorInfo> errors)
                        {
                            if (errors.Count > 0)
                            {
                                SychroResultInfo result = new SychroResultInfo();
                                result.AccountName = localAccount.AccountName;
                                result.AdGroupName = localRemovedKeywordList[i].AdGroup.AdGroupName;
                                result.CampaignName = campaign.CampaignName;
                                result.KeyWordName = localRemovedKeywordList[i].KeywordName;
                                result.EntityType = EntityType.Keyword;
                                result.ErrorCode = errors[0].ErrorCode;
                                // For keywords, ParentID in the result holds the KeywordID.
                                result.ParentID = localRemovedKeywordList[i].KeywordID;
                                result.Operation = SychroOperation.DeleteRemote;
                                result.Message = errors[0].Message;
                                result.API = errors[0].API;

                                returnValue.Add(result);
                                MelreniaLogger.Log_Error(this, errors[0].Message);
                            }
                            else
                            {
                                KeywordBusiness keywordBusiness = new KeywordBusiness();
                                keywordBusiness.DeleteKeyword(localRemovedKeywordList[i]);
                            }
                        });
                }
                else
                {
                    // The local-only notice is built before DeleteKeyword runs, reading the
                    // keyword's AdGroup name and KeywordName while the entity is still in place.
                    SychroResultInfo result = new SychroResultInfo();
                    result.AccountName = localAccount.AccountName;
                    result.AdGroupName = localRemovedKeywordList[i].AdGroup.AdGroupName;
                    result.CampaignName = campaign.CampaignName;
                    result.KeyWordName = localRemovedKeywordList[i].KeywordName;
                    result.EntityType = EntityType.Keyword;
                    result.ParentID = localRemovedKeywordList[i].KeywordID;
                    result.Message = MessageResource.DeleteLocally;
                    returnValue.Add(result);
                    // Keywords never uploaded are removed through this class's DeleteKeyword, not
                    // through KeywordBusiness.
                    DeleteKeyword(localRemovedKeywordList[i]);
                }
            }
            // A single save after the loop persists every keyword deletion made in it.
            SaveChanges();
            return returnValue;
        }
        #endregion Keyword
    }
}
