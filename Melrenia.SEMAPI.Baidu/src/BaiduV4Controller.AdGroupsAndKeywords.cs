/*
 * Maps the program's AdGroup and Keyword objects to and from the remote ad group and keyword
 * models, and runs insert, update, delete and select calls against the remote service. Each method
 * converts its input, makes one or two remote calls that each return a response header, then
 * passes that header's failures to HandleException with a flag that is true when status is
 * anything other than 0, including missing. Exceptions are logged through MelreniaLogger and
 * swallowed, so callers get null, an empty array or a partly filled dictionary. The two
 * ByKeywordLock methods log and rethrow instead. Keyword lookups by id query twice, with a third
 * argument of 1 and then 0, and merge the two results.
 */
using Melrenia.SEMAPI.Baidu;
using Melrenia.SEMAPI.Baidu.Model;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
namespace Melrenia.SEMAPI.Baidu
{
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {
        public long[] GetAllCampaignId()
        {
            long[] campaignIdArray;
            try
            {
                // selectCampaign fills campaignIdArray through the out parameter and returns the
                // header. Errors go to HandleException with a null callback, so only that method
                // and the catch below can report them.
                var resHeader = this.selectCampaign(out campaignIdArray);
                this.HandleException(resHeader.failures, null, resHeader.status != 0 || !resHeader.status.HasValue);
                return campaignIdArray;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有推广计划的ID失败！", ex));
                // Any exception, from the remote call or from HandleException, turns into a null
                // result, not an empty array, so callers must check for null.
                return null;
            }
        }

        public void AddAdGroups(ref AdGroup[] adGroupArr, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                // A null array is ignored and no remote call is made; no error is reported.
                if (adGroupArr != null)
                {
                    // The caller's AdGroup objects are converted to remote models, which
                    // insertAdgroup takes by ref so the call can replace or fill them.
                    var adGroup = convertAdGroupArray(adGroupArr);
                    var resHeader = this.insertAdgroup(ref adGroup);
                    // The two-argument overload receives the returned models and the caller's
                    // array by ref, so data the insert wrote into the models can reach the caller.
                    // This runs before HandleException, so it happens even when the header reports
                    // failures.
                    convertAdGroupArray(adGroup, ref adGroupArr);
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加推广单元失败！", ex));
            }
        }

        public void UpdateAdGroups(ref AdGroup[] adGroupArr, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (adGroupArr != null)
                {
                    var adGroup = convertAdGroupArray(adGroupArr);
                    var resHeader = this.updateAdgroup(ref adGroup);
                    // Unlike AddAdGroups, the caller's variable is replaced with a new array built
                    // from the models updateAdgroup returned.
                    adGroupArr = convertAdGroupArray(adGroup);
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改推广单元失败！", ex));
            }
        }

        public void DeleteAdGroups(AdGroup[] adGroupArr, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (adGroupArr != null)
                {
                    // Every element must have SEAdGroupID set. One null id makes Value throw
                    // before deleteAdgroup runs, so nothing is deleted and the exception is only
                    // logged.
                    long[] adGroupIdArr = adGroupArr.Select(c => c.SEAdGroupID.Value).ToArray();
                    var resHeader = this.deleteAdgroup(adGroupIdArr);                    
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除推广单元失败！", ex));
            }
        }

        /// <summary>
        /// 自行判断 seAdGroupIds 是否有值才当做参数
        /// </summary>
        /// <param name="seAdGroupIds">可以为null</param>
        public AdGroup[] GetAdGroupsByAdGroupID(long[] seAdGroupIds, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                // A null id array skips the remote call and falls through to the empty result
                // below. The same empty array is returned when an exception is caught.
                if (seAdGroupIds != null)
                {
                    AdgroupModel[] adgroupModelArr;
                    var resHeader = this.selectAdgroup(out adgroupModelArr, seAdGroupIds);
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                    return convertAdGroupArray(adgroupModelArr);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过推广单元Id获取对应的推广单元失败！", ex));
            }
            return new AdGroup[0];
        }

        /// <summary>
        /// 自行判断 seAdGroupIds 是否有值才当做参数
        /// </summary>
        /// <param name="seAdGroupIds">可以为null</param>
        public AdGroup[] GetAdGroupsByAdGroupIDByKeywordLock(long[] seAdGroupIds, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (seAdGroupIds != null)
                {
                    AdgroupModel[] adgroupModelArr;
                    var resHeader = this.selectAdgroup(out adgroupModelArr, seAdGroupIds);
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                    // The result is converted even when the header reports failures.
                    // HandleException runs first, so if it throws, nothing is returned.
                    return convertAdGroupArray(adgroupModelArr);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过推广单元Id获取对应的推广单元失败！", ex));
                // After logging, the exception goes back to the caller, unlike
                // GetAdGroupsByAdGroupID, which swallows it and returns an empty array.
                throw ex;
            }
            return new AdGroup[0];
        }

        /// <summary>
        /// 获取服务器上所有的推广单元
        /// </summary>
        public System.Collections.Generic.Dictionary<long, AdGroup[]> GetAllAdGroups()
        {
            var retDic = new System.Collections.Generic.Dictionary<long, AdGroup[]>();
            try
            {
                CampaignAdgroupId[] modelArr;
                // This overload, with no ids, returns one entry per campaign, each with that
                // campaign's ad group ids.
                var resHeader = this.selectAdgroup(out modelArr);
                foreach (var item in modelArr)
                {
                    // Only the first entry for a campaign is used; later entries with the same
                    // campaignId are skipped, not merged.
                    if (!retDic.ContainsKey(item.campaignId.Value))
                    {
                        // The nested lookup gets a null callback, so its failures are not reported
                        // to any caller. It also swallows its own exceptions and returns an empty
                        // array. For example, entries {c1,[10,11]}, {c1,[12]}, {c2,[20]} give c1
                        // the ad groups 10 and 11. c2 is added only if its lookup returns at least
                        // one ad group.
                        var adGroups = GetAdGroupsByAdGroupID(item.adgroupIds, null);
                        if (adGroups.Length > 0)
                        {
                            retDic.Add(item.campaignId.Value, adGroups);
                        }
                    }
                }
                // Failures of the outer select are handled only after the loop, so ad groups
                // gathered before HandleException runs are still returned if it throws.
                this.HandleException(resHeader.failures, null, resHeader.status != 0 || !resHeader.status.HasValue);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的推广单元失败！", ex));
            }
            return retDic;
        }

        /// <summary>
        /// 获取指定计划Id下的所有推广单元
        /// </summary>
        /// <param name="seCampaignIds">字典传出来的Key就是CampaignId</param>
        public System.Collections.Generic.Dictionary<long, AdGroup[]> GetAdGroupsByCampaignId(long[] seCampaignIds, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            var retDic = new System.Collections.Generic.Dictionary<long, AdGroup[]>();
            try
            {
                CampaignAdgroupId[] modelArr;
                var resHeader = this.selectAdgroup(out modelArr, seCampaignIds);
                // Here a null result array is tolerated and simply yields an empty dictionary.
                if(modelArr != null)
                {
                    foreach (var item in modelArr)
                    {
                        if (!retDic.ContainsKey(item.campaignId.Value))
                        {
                            // The caller's callback is passed down, so failures of each
                            // per-campaign lookup are reported through it as well as the outer
                            // failures.
                            var adGroups = GetAdGroupsByAdGroupID(item.adgroupIds, callBackError);
                            if (adGroups.Length > 0)
                            {
                                retDic.Add(item.campaignId.Value, adGroups);
                            }
                        }
                    }
                }
                this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取指定推广计划下的所有的推广单元失败！", ex));
            }
            return retDic;
        }

        public Dictionary<long, long[]> GetAllAdGroupIdByCampaignId(long[] campaignIdArr, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            var retDic = new System.Collections.Generic.Dictionary<long, long[]>();
            try
            {
                CampaignAdgroupId[] modelArr;
                var resHeader = this.selectAdgroup(out modelArr, campaignIdArr);
                foreach (var item in modelArr)
                {
                    if (!retDic.ContainsKey(item.campaignId.Value))
                    {
                        // Only ids are returned, with no ad group lookup. The id array is stored
                        // exactly as the service returned it, so it may be null or empty, and a
                        // repeated campaignId keeps its first list.
                        retDic.Add(item.campaignId.Value, item.adgroupIds);
                    }
                }
                this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取指定推广计划下所有推广单元的ID失败！", ex));
            }
            return retDic;
        }

        /// <summary>
        /// 获取所有推广单元的ID
        /// </summary>
        /// <returns>返回Key指的就是CampaignId，要做循环</returns>
        public Dictionary<long, long[]> GetAllAdGroupId()
        {
            var retDic = new System.Collections.Generic.Dictionary<long, long[]>();
            try
            {
                CampaignAdgroupId[] modelArr;
                var resHeader = selectAdgroup(out modelArr);
                foreach (var item in modelArr)
                {
                    if (!retDic.ContainsKey(item.campaignId.Value))
                    {
                        retDic.Add(item.campaignId.Value, item.adgroupIds);
                    }
                }
                this.HandleException(resHeader.failures, null, resHeader.status != 0 || !resHeader.status.HasValue);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有推广单元的ID失败！", ex));
            }
            return retDic;
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="keywordArr">被添加的关键词数组</param>
        public void AddKeywords(ref Keyword[] keywordArr, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (keywordArr != null)
                {
                    var keyword = convertKeywordArray(keywordArr);
                    var resHeader = this.insertKeyword(ref keyword);
                    // As with AddAdGroups, the returned models are written back through the ref
                    // overload before failures are handled.
                    convertKeywordArray(keyword, ref keywordArr);
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加关键词失败！", ex));
            }
        }

        /// <summary>
        /// 修改关键词
        /// </summary>
        /// <param name="keywordArr">被修改的关键词数组</param>
        public void UpdateKeywords(ref Keyword[] keywordArr, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (keywordArr != null)
                {
                    var keyword = convertKeywordArray(keywordArr);
                    foreach (var item in keyword)
                    {
                        // Only a price that is present and exactly 0 is flagged. Null prices and
                        // non-zero prices keep whatever priceSpecified the conversion set, so an
                        // explicit zero is not treated as "not set".
                        if (item.price == 0 && item.price.HasValue)
                        {
                            item.priceSpecified = true;
                        }
                    }
                    var resHeader = this.updateKeyword(ref keyword);
                    convertKeywordArray(keyword, ref keywordArr);
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改关键词失败！", ex));
            }
        }


        public void UpdateKeywordPrice(Keyword[] keywordArr, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (keywordArr != null)
                {
                    // A separate converter is used for price-only updates. The updated models are
                    // not mapped back, and keywordArr is not passed by ref, so the caller's
                    // objects do not change.
                    var keyword = convertKeywordPriceArray(keywordArr);
                    var resHeader = this.updateKeyword(ref keyword);
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改关键词失败！", ex));
            }
        }

        /// <summary>
        /// 删除关键词
        /// </summary>
        /// <param name="keywordArr">被删除的关键词数组</param>
        public void DeleteKeywords(Keyword[] keywordArr, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (keywordArr != null)
                {
                    // As in DeleteAdGroups, a single keyword without SEKeywordID throws here, and
                    // the whole delete is skipped and logged.
                    long[] idArr = keywordArr.Select(c => c.SEKeywordID.Value).ToArray();
                    var resHeader = this.deleteKeyword(idArr);
                    this.HandleException(resHeader.failures, callBackError, resHeader.status != 0 || !resHeader.status.HasValue);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除关键词失败！", ex));
            }
        }

        public Keyword[] GetKeywordsByKeywordID(long[] seKeywordIds, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (seKeywordIds != null)
                {
                    KeywordModel[] arr1, arr0;
                    // The same ids are queried twice, with 1 and then 0 as the third argument. The
                    // results are concatenated in that order, with no removal of duplicates.
                    var resHeader_1 = this.selectKeyword(out arr1, seKeywordIds, 1);
                    var resHeader_0 = this.selectKeyword(out arr0, seKeywordIds, 0);

                    List<Keyword> keywords = new List<Keyword>();
                    keywords.AddRange(convertKeywordArray(arr1).ToList());
                    keywords.AddRange(convertKeywordArray(arr0).ToList());
                    List<Failures> failureList = new List<Failures>();
                    // Failures are collected only from a header whose status is non-zero or
                    // missing. Failures from a successful call are ignored.
                    if (resHeader_1.status != 0 || !resHeader_1.status.HasValue)
                    {
                        failureList.AddRange(resHeader_1.failures);
                    }
                    if (resHeader_0.status != 0 || !resHeader_0.status.HasValue)
                    {
                        failureList.AddRange(resHeader_0.failures);
                    }

                    // The flag is true only when both calls failed. For example, statuses 0 and 5
                    // give false, but the failures from the second call are still passed on in the
                    // list.
                    this.HandleException(failureList.ToArray(), callBackError, (resHeader_1.status != 0 || !resHeader_1.status.HasValue) && (resHeader_0.status != 0 || !resHeader_0.status.HasValue));
                    return keywords.ToArray();
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过关键词Id获取对应的关键词失败！", ex));
            }
            return new Keyword[0];
        }

        public Keyword[] GetKeywordsByKeywordIDByKeywordLock(long[] seKeywordIds, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (seKeywordIds != null)
                {
                    KeywordModel[] arr0;
                    // Only the query with 0 is made here, so keywords that only the query with 1
                    // would return are not included.
                    var resHeader_0 = this.selectKeyword(out arr0, seKeywordIds, 0);

                    List<Keyword> keywords = new List<Keyword>();
                    keywords.AddRange(convertKeywordArray(arr0).ToList());
                    List<Failures> failureList = new List<Failures>();
                    
                    if (resHeader_0.status != 0 || !resHeader_0.status.HasValue)
                    {
                        failureList.AddRange(resHeader_0.failures);
                    }

                    this.HandleException(failureList.ToArray(), callBackError, resHeader_0.status != 0 || !resHeader_0.status.HasValue);
                    return keywords.ToArray();
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过关键词Id获取对应的关键词失败！", ex));
                // As in GetAdGroupsByAdGroupIDByKeywordLock, the logged exception is rethrown
                // instead of yielding an empty array.
                throw ex;
            }
            return new Keyword[0];
        }

        /// <param name="adGroupIds">可以为null</param>
        public System.Collections.Generic.Dictionary<long, Keyword[]> GetKeywordsByAdGroupId(long[] adGroupIds, Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError)
        {
            var retDic = new System.Collections.Generic.Dictionary<long, Keyword[]>();
            try
            {
                GroupKeyword[] arr1, arr0;
                // adGroupIds goes to both queries unchanged, including when it is null. Each
                // result entry holds one adgroupId and its keywords.
                var resHeader_1 = this.selectKeyword(out arr1, adGroupIds, 1);
                var resHeader_0 = this.selectKeyword(out arr0, adGroupIds, 0);

                if (arr1 != null)
                {
                    foreach (var item in arr1)
                    {
                        // For the query with 1, a repeated adgroupId keeps only its first entry.
                        if (!retDic.ContainsKey(item.adgroupId.Value))
                        {
                            retDic.Add(item.adgroupId.Value, convertKeywordArray(item.keywordTypes));
                        }
                    }
                }
                if (arr0 != null)
                {
                    foreach (var item in arr0)
                    {
                        // Entries from the query with 0 are appended to any existing list for the
                        // same ad group. For example, arr1 {g5:[k1]} and arr0 {g5:[k2], g6:[k3]}
                        // give g5 → [k1,k2] and g6 → [k3].
                        if (!retDic.ContainsKey(item.adgroupId.Value))
                        {
                            retDic.Add(item.adgroupId.Value, convertKeywordArray(item.keywordTypes));
                        }
                        else
                        {
                            var merged = retDic[item.adgroupId.Value].ToList();
                            merged.AddRange(convertKeywordArray(item.keywordTypes).ToList());
                            retDic[item.adgroupId.Value] = merged.ToArray();
                        }
                    }
                }
                List<Failures> failureList = new List<Failures>();
                if (resHeader_1.status != 0 || !resHeader_1.status.HasValue)
                {
                    failureList.AddRange(resHeader_1.failures);
                }
                if (resHeader_0.status != 0 || !resHeader_0.status.HasValue)
                {
                    failureList.AddRange(resHeader_0.failures);
                }
                // As in GetKeywordsByKeywordID, the flag needs both queries to fail, while
                // failures from either one are passed on.
                this.HandleException(failureList.ToArray(), callBackError, (resHeader_1.status != 0 || !resHeader_1.status.HasValue) && (resHeader_0.status != 0 || !resHeader_0.status.HasValue));
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的关键词失败！", ex));
            }
            // After a caught exception, whatever was added to the dictionary before the exception
            // is returned.
            return retDic;
        }
    }
}
