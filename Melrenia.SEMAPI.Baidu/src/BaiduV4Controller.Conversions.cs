/*
 * Converts campaigns, ad groups, keywords and creatives between the program's stored entities and
 * the Baidu API model types, in both directions. Outbound methods project each entity with LINQ,
 * put 0 where a search-engine ID is missing and set the matching Specified flags. Inbound wrappers
 * allocate one blank entity per model and hand the array to a ref overload that copies fields
 * index by index. Region IDs and region codes are translated through the two region dictionaries,
 * which have to be filled before any campaign conversion that carries regions. Each method catches
 * and logs its own exceptions, so callers get null, an empty array or a partly filled array rather
 * than an exception.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using System.Collections.Generic;
using Melrenia.SEMAPI.Baidu.Model;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {
        #region ---------------- 成员变量，成员属性 --------------------

        public const string apiUrl = "https://api.baidu.com/json/sms/service/";
        private Account _accountInfo;
        /// <summary>
        /// 地域ID --> 地域代码
        /// </summary>
        private Dictionary<long, string> _regionIdToCodeMap;
        /// <summary>
        /// 地域代码 --> 地域ID
        /// </summary>
        private Dictionary<string, long> _regionCodeToIdMap;

        #endregion

        #region ---------------- 将数组对象在数据结构和SEAPI结构之间转换 --------------------
        #region --- Convert something. ---

        /// <summary>
        /// Builds one CampaignModel per Campaign, in the same order. A null input array makes
        /// Select throw, which lands in the catch and yields null rather than an empty array.
        /// </summary>
        private CampaignModel[] convertCampaignArray(Campaign[] campaignArr)
        {
            try
            {
                // budgetSpecified is false only when DailyBudget is 0 and OperationStatus is 1;
                // any other zero budget is still flagged as specified. Schedule hours are measured
                // from midnight of 2000-01-01. StartDate contributes just its Hour, while endHour
                // is the total hours since that base, so an EndDate of 2000-01-02 00:00 gives 24
                // instead of the 0 that Hour would give. Excluded IPs are trimmed. Each region ID
                // is turned into its code and parsed as an int, so a code that int.Parse cannot
                // read throws and the whole conversion returns null.
                return campaignArr.Select(c => new CampaignModel()
                {
                    campaignId = c.SECampaignID.HasValue ? c.SECampaignID.Value : 0,
                    campaignIdSpecified = true,
                    campaignName = c.CampaignName,
                    budget = c.DailyBudget,
                    budgetSpecified = (c.DailyBudget == 0 && c.OperationStatus == 1) ? false : true,
                    pause = !c.IsEnable,
                    pauseSpecified = true,
                    showProbSpecified = true,
                    showProb = c.CreativeExpression,
                    schedule = c.CampaignPeriods.Select(p => new ScheduleType
                    {
                        startHour = p.StartDate.Hour,
                        endHour = (int)(p.EndDate - DateTime.Parse("2000-01-01 00:00:00")).TotalHours,
                        weekDay = p.WeekDay
                    }).ToArray(),
                    excludeIp = c.IPExcluded.Select(ip => ip.IP.Trim()).ToArray(),
                    regionTarget = c.Regional.Select(r => int.Parse(GetRegionCodeByRegionId(r.RegionID))).ToArray(),
                    negativeWords = c.DenyKeyword.Select(kw => kw.KeywordName).ToArray()
                }).ToArray();
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCampaignArray"));
                MelreniaLogger.Log_Error(this, "将Campaign数组转换为CampaignType数组失败！", e);
                // Returning null instead of an empty array means callers of this overload have to
                // check for null before using the result.
                return null;
            }
        }

        /// <summary>
        /// Convert CampaignType[] to Campaign[].
        /// </summary>
        /// <param name="campaignTypeArr"></param>
        /// <returns></returns>
        private Campaign[] convertCampaignArray(CampaignModel[] campaignTypeArr)
        {
            try
            {
                if (null != campaignTypeArr)
                {
                    // Every slot gets a fresh Campaign first because the ref overload only writes
                    // into existing objects. Entries it skips remain these blank objects, so the
                    // result length always equals the input length.
                    Campaign[] campaignArr = new Campaign[campaignTypeArr.Length];
                    for (int index = 0; index < campaignTypeArr.Length; index++)
                        campaignArr[index] = new Campaign();
                    // Passing false asks for the full field copy, not just the search-engine ID.
                    // Exceptions raised inside the ref overload are logged there and not rethrown,
                    // so this method can return an array in which only the entries before the
                    // failing one were filled.
                    convertCampaignArray(campaignTypeArr, ref campaignArr, false);
                    return campaignArr;
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCampaignArray"));
                MelreniaLogger.Log_Error(this, "CampaignType数组转换为Campaign数组失败！", e);
            }
            // Reached on null input or on an exception in this method, so the caller gets an empty
            // array instead of null.
            return new Campaign[] { };
        }

        /// <summary>
        /// Convert CampaignType[] to Campaign[].
        /// </summary>
        /// <param name="campaignTypeArr"></param>
        /// <param name="campaignArr"></param>
        private void convertCampaignArray(CampaignModel[] campaignTypeArr, ref Campaign[] campaignArr, bool bOnlyCopySeID)
        {
            try
            {
                // Either array being null makes the method return without touching anything or
                // logging.
                if (null != campaignTypeArr && null != campaignArr)
                {
                    // The two arrays are paired by index, so their lengths must match. Otherwise
                    // the length exception below is thrown and then caught by this same method's
                    // catch, leaving the target array unchanged.
                    if (campaignTypeArr.Length == campaignArr.Length)
                    {
                        for (int index = 0; index < campaignArr.Length; index++)
                        {
                            // Entries whose status is 0 are skipped, so the matching Campaign
                            // stays the blank object created by the caller. An entry with no
                            // status at all also enters this branch and keeps the campaign's state.
                            if (campaignTypeArr[index].status != 0 || null == campaignTypeArr[index].status)
                            {
                                // With bOnlyCopySeID set, only the search-engine campaign ID is
                                // written and every other field of the existing Campaign is kept.
                                if (bOnlyCopySeID)
                                {
                                    campaignArr[index].SECampaignID = campaignTypeArr[index].campaignId;
                                }
                                else
                                {
                                    campaignArr[index].CampaignName = campaignTypeArr[index].campaignName;
                                    // budget, pause and showProb are read with .Value, so a model
                                    // lacking any of them throws InvalidOperationException. The
                                    // catch then ends the whole loop, leaving later campaigns
                                    // untouched.
                                    campaignArr[index].DailyBudget = campaignTypeArr[index].budget.Value;
                                    campaignArr[index].SECampaignID = campaignTypeArr[index].campaignId;
                                    campaignArr[index].IsEnable = !campaignTypeArr[index].pause.Value;
                                    // A missing status keeps whatever CampaignState the Campaign
                                    // already had.
                                    campaignArr[index].CampaignState = campaignTypeArr[index].status ?? campaignArr[index].CampaignState;
                                    campaignArr[index].CreatDateTime = DateTime.Now;
                                    campaignArr[index].SearchEngineID = (long)SearchEngineType.Baidu;
                                    campaignArr[index].CreativeExpression = campaignTypeArr[index].showProb.Value;

                                    // IPs, negative words, regions and periods are appended with
                                    // Add, so a target campaign whose collections already hold
                                    // items keeps them and gains the new ones.
                                    if (null != campaignTypeArr[index].excludeIp)
                                    {
                                        foreach (string ip in campaignTypeArr[index].excludeIp)
                                        {
                                            campaignArr[index].IPExcluded.Add(new IPExcluded()
                                            {
                                                IP = ip,
                                                CreatDateTime = DateTime.Now
                                            });
                                        }
                                    }

                                    if (null != campaignTypeArr[index].negativeWords)
                                    {
                                        foreach (string kw in campaignTypeArr[index].negativeWords)
                                        {
                                            campaignArr[index].DenyKeyword.Add(new DenyKeyword()
                                            {
                                                KeywordName = kw,
                                                CreatDateTime = DateTime.Now
                                            });
                                        }
                                    }

                                    if (null != campaignTypeArr[index].regionTarget)
                                    {
                                        foreach (int regionCode in campaignTypeArr[index].regionTarget)
                                        {
                                            // Region codes with no entry in _regionCodeToIdMap are
                                            // dropped silently, so the stored campaign can target
                                            // fewer regions than the model lists. If the map
                                            // itself is null, this line throws and the catch ends
                                            // the conversion.
                                            if (!_regionCodeToIdMap.ContainsKey(regionCode.ToString()))
                                                continue;
                                            campaignArr[index].Regional.Add(new Regional()
                                            {
                                                RegionID = GetRegionIdByRegionCode(regionCode.ToString()),
                                                Code = regionCode.ToString(),
                                                RegionFlag = 1
                                            });
                                        }
                                    }

                                    if (null != campaignTypeArr[index].schedule)
                                    {
                                        foreach (ScheduleType sche in campaignTypeArr[index].schedule)
                                        {
                                            // Hours become DateTimes offset from the same
                                            // 2000-01-01 base used by the outbound overload. For
                                            // example, startHour 8 and endHour 24 become 08:00
                                            // that day and 00:00 the next, and convert back to the
                                            // same 8 and 24.
                                            campaignArr[index].CampaignPeriods.Add(new CampaignPeriod()
                                            {
                                                StartDate = DateTime.Parse("2000-01-01 00:00:00").AddHours(sche.startHour),
                                                EndDate = DateTime.Parse("2000-01-01 00:00:00").AddHours(sche.endHour),
                                                WeekDay = sche.weekDay
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new ArrayConvertLengthException(this, campaignTypeArr, campaignArr);
                    }
                }
            }
            catch (Exception e)
            {
                // The length exception and any failure during copying both end here. Nothing is
                // rethrown, so the caller receives the array in whatever state the loop reached.
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCampaignArray"));
                MelreniaLogger.Log_Error(this, "将CampaignType数组转换为Campaign数组失败！", e);
            }
        }

        /// <summary>
        /// Builds one AdgroupModel per AdGroup with its own and its parent campaign's search-engine
        /// IDs, each 0 when unset. An ad group whose Campaign is null, or a null input array,
        /// throws inside Select and the method returns null.
        /// </summary>
        private AdgroupModel[] convertAdGroupArray(AdGroup[] adGroupArr)
        {
            try
            {
                return adGroupArr.Select(g => new AdgroupModel()
                {
                    adgroupId = g.SEAdGroupID ?? default(long),
                    adgroupIdSpecified = true,
                    campaignId = g.Campaign.SECampaignID ?? default(long),
                    campaignIdSpecified = true,
                    adgroupName = g.AdGroupName,
                    maxPrice = g.DefaultPrice,
                    maxPriceSpecified = true,
                    negativeWords = g.DenyKeyword.Select(kw => kw.KeywordName).ToArray(),
                    pause = !g.IsEnabled,
                    pauseSpecified = true
                }).ToArray();
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertAdGroupArray"));
                MelreniaLogger.Log_Error(this, "将AdGroup数组转换为AdgroupType数组失败！", e);
                return null;
            }
        }

        /// <summary>
        /// Convert AdgroupType[] to AdGroup[].
        /// </summary>
        /// <param name="adGroupTypeArr"></param>
        /// <returns></returns>
        private AdGroup[] convertAdGroupArray(AdgroupModel[] adGroupTypeArr)
        {
            try
            {
                // As with campaigns, a null input returns an empty array. Otherwise each slot
                // starts as a blank AdGroup that the ref overload fills in place, and skipped
                // entries stay blank.
                if (null != adGroupTypeArr)
                {
                    AdGroup[] adGroupArr = new AdGroup[adGroupTypeArr.Length];
                    for (int index = 0; index < adGroupTypeArr.Length; index++)
                        adGroupArr[index] = new AdGroup();
                    convertAdGroupArray(adGroupTypeArr, ref adGroupArr);
                    return adGroupArr;
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertAdGroupArray"));
                MelreniaLogger.Log_Error(this, "将AdgroupType数组转换为AdGroup数组失败！", e);
            }
            return new AdGroup[] { };
        }

        /// <summary>
        /// Convert AdgroupType[] to AdGroup[].
        /// </summary>
        /// <param name="adGroupTypeArr"></param>
        /// <param name="adGroupArr"></param>
        private void convertAdGroupArray(AdgroupModel[] adGroupTypeArr, ref AdGroup[] adGroupArr)
        {
            try
            {
                // Null arrays are ignored. Mismatched lengths throw the length exception, which
                // this method's own catch logs.
                if (null != adGroupTypeArr && null != adGroupArr)
                {
                    if (adGroupTypeArr.Length == adGroupArr.Length)
                    {
                        for (int index = 0; index < adGroupArr.Length; index++)
                        {
                            // A status of 0 skips the entry and leaves the blank AdGroup. A null
                            // status enters, because a null int? compares unequal to 0.
                            if (adGroupTypeArr[index].status != 0 || null == adGroupTypeArr[index].status)
                            {
                                adGroupArr[index].AdGroupName = adGroupTypeArr[index].adgroupName;
                                // maxPrice and pause are read with .Value, so a model missing
                                // either throws and the catch stops the loop at that ad group.
                                adGroupArr[index].DefaultPrice = adGroupTypeArr[index].maxPrice.Value;
                                adGroupArr[index].SEAdGroupID = adGroupTypeArr[index].adgroupId;
                                adGroupArr[index].IsEnabled = !adGroupTypeArr[index].pause.Value;
                                adGroupArr[index].CreatDateTime = DateTime.Now;
                                // A missing status keeps the existing AdGroupState.
                                adGroupArr[index].AdGroupState = adGroupTypeArr[index].status ?? adGroupArr[index].AdGroupState;
                                // OperationStatus is set to 0 for every copied ad group, whatever
                                // its previous value.
                                adGroupArr[index].OperationStatus = 0;
                                adGroupArr[index].SearchEngineID = (long)SearchEngineType.Baidu;

                                // Negative words are appended, so any DenyKeyword entries the
                                // AdGroup already had remain.
                                if (null != adGroupTypeArr[index].negativeWords)
                                {
                                    foreach (string kw in adGroupTypeArr[index].negativeWords)
                                    {
                                        adGroupArr[index].DenyKeyword.Add(new DenyKeyword()
                                        {
                                            KeywordName = kw,
                                            CreatDateTime = DateTime.Now
                                        });
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new ArrayConvertLengthException(this, adGroupTypeArr, adGroupArr);
                    }
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertAdGroupArray"));
                MelreniaLogger.Log_Error(this, "将AdGroupType数组转换为AdGroup数组失败！", e);
            }
        }

        /// <summary>
        /// Convert Keyword[] to KeywordType[].
        /// </summary>
        /// <param name="keywordArr"></param>
        /// <returns></returns>
        private KeywordModel[] convertKeywordArray(Keyword[] keywordArr)
        {
            try
            {
                // Keyword IDs and the parent ad group's ID default to 0 when unset. A keyword
                // whose AdGroup is null throws, and the method returns null. matchTypeSpecified
                // and pauseSpecified are always true.
                return keywordArr.Select(k => new KeywordModel()
                {
                    keywordId = k.SEKeywordID.HasValue ? k.SEKeywordID.Value : 0,
                    keywordIdSpecified = true,
                    adgroupId = k.AdGroup.SEAdGroupID.HasValue ? k.AdGroup.SEAdGroupID.Value : 0,
                    adgroupIdSpecified = true,
                    keyword = k.KeywordName,
                    price = k.Price,
                    priceSpecified = !(k.Price == 0),                        //价格为0时，priceSpecified为false
                    pcDestinationUrl = k.URL,
                    matchType = k.MatchType,
                    matchTypeSpecified = true,
                    pause = !k.IsEnabled,
                    pauseSpecified = true
                }).ToArray();
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKeywordArray"));
                MelreniaLogger.Log_Error(this, "将Keyword数组转换为KeywordType数组失败！", e);
                return null;
            }
        }

        /// <summary>
        /// Convert Keyword[] to KeywordType[].
        /// </summary>
        /// <param name="keywordArr"></param>
        /// <returns></returns>
        private KeywordModel[] convertKeywordPriceArray(Keyword[] keywordArr)
        {
            try
            {
                // Builds a reduced model that carries only the keyword ID and price, with
                // adgroupIdSpecified false. The other fields are left unset by this method. A
                // Price of 0 gets priceSpecified false, as in convertKeywordArray.
                return keywordArr.Select(k => new KeywordModel()
                {
                    keywordId = k.SEKeywordID.HasValue ? k.SEKeywordID.Value : 0,
                    keywordIdSpecified = true,
                    adgroupIdSpecified = false,
                    price = k.Price,
                    priceSpecified = !(k.Price == 0)
                }).ToArray();
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKeywordArray"));
                MelreniaLogger.Log_Error(this, "将Keyword数组转换为KeywordType数组失败！", e);
                return null;
            }
        }

        /// <summary>
        /// Convert KeywordType[] to Keyword[].
        /// </summary>
        /// <param name="keywordTypeArr"></param>
        /// <returns></returns>
        private Keyword[] convertKeywordArray(KeywordModel[] keywordTypeArr)
        {
            try
            {
                // A null input returns an empty array. Otherwise each slot is a blank Keyword that
                // the ref overload fills, and entries it skips stay blank.
                if (null != keywordTypeArr)
                {
                    Keyword[] keywordArr = new Keyword[keywordTypeArr.Length];
                    for (int index = 0; index < keywordTypeArr.Length; index++)
                        keywordArr[index] = new Keyword();
                    convertKeywordArray(keywordTypeArr, ref keywordArr);
                    return keywordArr;
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKeywordArray"));
                MelreniaLogger.Log_Error(this, "将KeywordType数组转换为Keyword数组失败！", e);
            }
            return new Keyword[] { };
        }

        /// <summary>
        /// Convert KeywordType[] to Keyword[].
        /// </summary>
        /// <param name="keywordTypeArr"></param>
        /// <param name="keywordArr"></param>
        private void convertKeywordArray(KeywordModel[] keywordTypeArr, ref Keyword[] keywordArr)
        {
            try
            {
                // Null arrays are ignored, and a length mismatch throws the length exception into
                // this method's own catch.
                if (null != keywordTypeArr && null != keywordArr)
                {
                    if (keywordTypeArr.Length == keywordArr.Length)
                    {
                        for (int index = 0; index < keywordArr.Length; index++)
                        {
                            // Here the filter is the keyword ID, not the status. An ID of 0 leaves
                            // the blank Keyword in place, while a null ID is let through because
                            // null compares unequal to 0.
                            if (keywordTypeArr[index].keywordId != 0 || null == keywordTypeArr[index].keywordId)
                            {
                                keywordArr[index].KeywordName = keywordTypeArr[index].keyword;
                                // A priceSpecified of false stores price 0 without reading price;
                                // when it is true, price.Value is read. priceSpecified, matchType
                                // and pause are all read with .Value, so a model missing one of
                                // them throws and the loop stops there.
                                keywordArr[index].Price = (keywordTypeArr[index].priceSpecified.Value == false ? 0 : keywordTypeArr[index].price.Value);
                                keywordArr[index].SEKeywordID = keywordTypeArr[index].keywordId;
                                keywordArr[index].MatchType = keywordTypeArr[index].matchType.Value;
                                keywordArr[index].IsEnabled = keywordTypeArr[index].pause.Value;
                                keywordArr[index].URL = string.IsNullOrEmpty(keywordTypeArr[index].pcDestinationUrl) ? "" : ((keywordTypeArr[index].pcDestinationUrl.Contains("http://") || keywordTypeArr[index].pcDestinationUrl.Contains("https://")) ? keywordTypeArr[index].pcDestinationUrl : "http://" + keywordTypeArr[index].pcDestinationUrl);
                                keywordArr[index].IsEnabled = !keywordTypeArr[index].pause.Value;
                                // A missing status keeps the existing KeywordState.
                                keywordArr[index].KeywordState = keywordTypeArr[index].status ?? keywordArr[index].KeywordState;
                                keywordArr[index].CreatDateTime = DateTime.Now;
                                keywordArr[index].SearchEngineID = (long)SearchEngineType.Baidu;
                            }
                        }
                    }
                    else
                    {
                        throw new ArrayConvertLengthException(this, keywordTypeArr, keywordArr);
                    }
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKeywordArray"));
                MelreniaLogger.Log_Error(this, "将KeywordType数组转换为Keyword数组失败！", e);
            }
        }

        /// <summary>
        /// Convert Creative[] to CreativeType[].
        /// </summary>
        /// <param name="CreativeArr"></param>
        /// <returns></returns>
        private CreativeModel[] convertCreativeArray(Creative[] CreativeArr)
        {
            try
            {
                // Creative and ad group IDs default to 0 when unset, including when the creative
                // has no AdGroup at all. A null Description2 is sent as an empty string. A null
                // input array throws inside Select and the method returns null.
                return CreativeArr.Select(k => new CreativeModel()
                {
                    creativeId = k.SECreativeID.HasValue ? k.SECreativeID.Value : 0,
                    creativeIdSpecified = true,
                    adgroupId = k.AdGroup == null ? 0 : (k.AdGroup.SEAdGroupID.HasValue ? k.AdGroup.SEAdGroupID.Value : 0),
                    adgroupIdSpecified = true,
                    title = k.CreativeTitle,
                    description1 = k.Description1,
                    description2 = k.Description2 == null ? "" : k.Description2,
                    pcDestinationUrl = k.URL,
                    pause = !k.IsEnabled,
                    pauseSpecified = true,
                    pcDisplayUrl = k.ShowURL
                }).ToArray();
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCreativeArray"));
                MelreniaLogger.Log_Error(this, "将Creative数组转换为CreativeType数组失败！", e);
                return null;
            }
        }

        /// <summary>
        /// Convert CreativeType[] array to Creative[] array.
        /// </summary>
        /// <param name="CreativeTypeArr"></param>
        /// <returns></returns>
        private Creative[] convertCreativeArray(CreativeModel[] CreativeTypeArr)
        {
            try
            {
                // A null input returns an empty array. Otherwise each slot starts as a blank
                // Creative that the ref overload writes into.
                if (null != CreativeTypeArr)
                {
                    Creative[] CreativeArr = new Creative[CreativeTypeArr.Length];
                    for (int index = 0; index < CreativeTypeArr.Length; index++)
                        CreativeArr[index] = new Creative();
                    convertCreativeArray(CreativeTypeArr, ref CreativeArr);
                    return CreativeArr;
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCreativeArray"));
                MelreniaLogger.Log_Error(this, "将CreativeType数组转换为Creative数组失败！", e);
            }
            return new Creative[] { };
        }
        #endregion
        #endregion
    }
}
