using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Server.Common;
using Melrenia.SEMAPI.Baidu.BaiduAccountService;
using Melrenia.SEMAPI.Baidu.BaiduCampaignService;
using Melrenia.SEMAPI.Baidu.BaiduAdgroupService;
using Melrenia.SEMAPI.Baidu.BaiduKeywordService;
using Melrenia.SEMAPI.Baidu.BaiduCreativeService;
using Melrenia.SEMAPI.Baidu.BaiduReportService_V3;
using Melrenia.SEMAPI.Baidu.BaiduKRService;
using Melrenia.SEMAPI.Baidu.BaiduFolderService;
using Melrenia.SEMAPI.Baidu.Model;
using Melrenia.SEMAPI.Baidu.Common;
using System.Configuration;
using System.Data;
using Melrenia.SEMAPI.Baidu.BaiduBulkJobService;

namespace Melrenia.SEMAPI.Baidu
{
    public class BaiduV3Controller : IBaiduController, ISEMController
    {
        #region 访问百度SEM搜索引擎的SOAP Services
        /// <summary>
        /// 百度帐户服务接口
        /// </summary>
        private AccountServiceClient _accountService;
        /// <summary>
        /// 百度推广计划服务接口
        /// </summary>
        private CampaignServiceClient _campaignService;
        /// <summary>
        /// 百度推广单元服务接口
        /// </summary>
        private AdgroupServiceClient _adGroupService;
        /// <summary>
        /// 百度关键词服务接口
        /// </summary>
        private KeywordServiceClient _keywordService;
        /// <summary>
        /// 百度创意服务接口
        /// </summary>
        private CreativeServiceClient _creativeService;
        /// <summary>
        /// 百度报表服务接口
        /// </summary>
        private ReportServiceClient _reportService;
        /// <summary>
        /// 百度关键词推荐接口
        /// </summary>
        private KRServiceClient _krService;
        /// <summary>
        /// 目录相关的接口
        /// </summary>
        private FolderServiceClient _folderService;
        /// <summary>
        /// 整账户批量下载接口
        /// </summary>
        private Melrenia.SEMAPI.Baidu.BaiduBulkJobService.BulkJobServiceClient _bulkJobService;
        /// <summary>
        /// 百度搜索引擎访问者账户信息
        /// </summary>
        private Account _accountInfo;
        /// <summary>
        /// 地域ID到百度地域码的映射
        /// </summary>
        private Dictionary<long, string> _regionIdToCodeMap;
        /// <summary>
        /// 百度地域码到地域ID的映射
        /// </summary>
        private Dictionary<string, long> _regionCodeToIdMap;

        /// <summary>
        /// Each service client property creates its client on first read and keeps it in the
        /// backing field, so every later call on this controller reuses that one client instance.
        /// Changing AccountInfo does not replace any client, because credentials travel in the auth
        /// header built for each call rather than in the client.
        /// </summary>
        protected AccountServiceClient AccountService
        {
            get
            {
                if (_accountService == null)
                {
                    _accountService = new Melrenia.SEMAPI.Baidu.BaiduAccountService.AccountServiceClient();
                }
                return _accountService;
            }
        }
        protected CampaignServiceClient CampaignService
        {
            get
            {
                if (_campaignService == null)
                {
                    _campaignService = new Melrenia.SEMAPI.Baidu.BaiduCampaignService.CampaignServiceClient();
                }
                return _campaignService;
            }
        }
        protected AdgroupServiceClient AdGroupService
        {
            get
            {
                if (_adGroupService == null)
                {
                    _adGroupService = new Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AdgroupServiceClient();
                }
                return _adGroupService;
            }
        }
        protected KeywordServiceClient KeywordService
        {
            get
            {
                if (_keywordService == null)
                {
                    _keywordService = new Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordServiceClient();
                }
                return _keywordService;
            }
        }

        protected CreativeServiceClient CreativeService
        {
            get
            {
                if (_creativeService == null)
                {
                    _creativeService = new Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeServiceClient();
                }
                return _creativeService;
            }
        }

        protected ReportServiceClient ReportService
        {
            get
            {
                if (_reportService == null)
                {
                    _reportService = new Melrenia.SEMAPI.Baidu.BaiduReportService_V3.ReportServiceClient();
                }
                return _reportService;
            }
        }

        protected KRServiceClient KrService
        {
            get
            {
                if (_krService == null)
                {
                    _krService = new Melrenia.SEMAPI.Baidu.BaiduKRService.KRServiceClient();
                }
                return _krService;
            }
        }

        protected Melrenia.SEMAPI.Baidu.BaiduFolderService.FolderServiceClient FolderService
        {
            get
            {
                if (_folderService == null)
                {
                    _folderService = new Melrenia.SEMAPI.Baidu.BaiduFolderService.FolderServiceClient();
                }
                return _folderService;
            }
        }

        /// <summary>
        /// Unlike the other client properties this one is public, so code outside the controller
        /// can reach the bulk-job client directly. It is created lazily in the same way and shares
        /// the same instance with every bulk-job method here.
        /// </summary>
        public Melrenia.SEMAPI.Baidu.BaiduBulkJobService.BulkJobServiceClient BulkJobService
        {
            get
            {
                if (_bulkJobService == null)
                {
                    _bulkJobService = new Melrenia.SEMAPI.Baidu.BaiduBulkJobService.BulkJobServiceClient();
                }
                return _bulkJobService;
            }
        }
        #endregion



        #region 实体转换

        #region Campaign
        /// <summary>
        /// 将Campaign数组转换成CampaignType数组
        /// </summary>
        /// <param name="campaignArr"></param>
        /// <returns></returns>
        private CampaignType[] convertCampaignArray(Campaign[] campaignArr)
        {
            // Maps each local Campaign into a CampaignType for add and update requests. A missing
            // SECampaignID becomes 0. budgetSpecified is false only when DailyBudget is 0 and
            // OperationStatus is 1, so that one combination leaves the budget out of the request,
            // while a zero budget in any other status is still sent. Any exception in any element,
            // including one from a null input array, is caught below and makes the whole result
            // null.
            try
            {
                return campaignArr.Select((c) =>
                {
                    // Region ids become Baidu codes through GetRegionCodeByRegionId and int.Parse.
                    // An id missing from _regionIdToCodeMap yields a null code, int.Parse then
                    // throws, and the catch turns the result for every campaign into null, not
                    // only the result for that campaign. Excluded IPs are trimmed before sending,
                    // and negative words are taken from the DenyKeyword names.
                    return new CampaignType()
                    {
                        campaignId = c.SECampaignID.HasValue ? c.SECampaignID.Value : 0,
                        campaignIdSpecified = true,
                        campaignName = c.CampaignName,
                        budget = c.DailyBudget,
                        budgetSpecified = !(c.DailyBudget == 0 && c.OperationStatus == 1),
                        pause = !c.IsEnable,
                        pauseSpecified = true,
                        showProbSpecified = true,
                        showProb = c.CreativeExpression,
                        schedule = c.CampaignPeriods.Select((p) =>
                        {
                            // Schedule hours are measured against the base 2000-01-01 00:00.
                            // startHour takes only the hour component of StartDate, while endHour
                            // counts whole hours from the base, so it can reach 24. Example:
                            // StartDate 2000-01-01 08:00 and EndDate 2000-01-02 00:00 give
                            // startHour 8 and endHour 24, and the reverse conversion in the
                            // three-argument overload rebuilds the same two dates from them.
                            return new ScheduleType()
                            {
                                startHour = p.StartDate.Hour,
                                endHour = (int)(p.EndDate - DateTime.Parse("2000-01-01 00:00:00")).TotalHours,
                                weekDay = p.WeekDay
                            };
                        }).ToArray(),
                        excludeIp = c.IPExcluded.Select(ip => ip.IP.Trim()).ToArray(),
                        regionTarget = c.Regional.Select(r => int.Parse(GetRegionCodeByRegionId(r.RegionID))).ToArray(),
                        negativeWords = c.DenyKeyword.Select(kw => kw.KeywordName).ToArray(),
                    };
                }).ToArray();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCampaignArray"));
                MelreniaLogger.Log_Error(this, "将Campaign数组转换为CampaignType数组失败！", ex);
                // Null, not an empty array, is what signals a failed conversion to the add and
                // update methods.
                return null;
            }
        }

        /// <summary>
        /// 将CampaignType数组转换成Campaign数组
        /// </summary>
        /// <param name="campaignTypeArr"></param>
        /// <returns></returns>
        private Campaign[] convertCampaignArray(CampaignType[] campaignTypeArr)
        {
            // Builds one fresh Campaign per CampaignType and lets the three-argument overload fill
            // them with bOnlyCopySeID false. The returned objects therefore carry only the fields
            // that overload copies, and have no local keys. Because both arrays are built with the
            // same length here, the overload's length check always passes.
            try
            {
                if (campaignTypeArr != null)
                {
                    Campaign[] campaignArr = new Campaign[campaignTypeArr.Length];
                    for (int i = 0; i < campaignTypeArr.Length; i++)
                    {
                        campaignArr[i] = new Campaign();
                    }
                    this.convertCampaignArray(campaignTypeArr, ref campaignArr, false);
                    return campaignArr;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCampaignArray"));
                MelreniaLogger.Log_Error(this, "CampaignType数组转换为Campaign数组失败！", ex);
            }
            // Reached for a null input or a caught exception, so callers get an empty array and
            // never null from this overload.
            return new Campaign[0];
        }

        /// <summary>
        /// 保留原数组中的一些特定值，将CampaignType数组转换成Campaign数组
        /// </summary>
        /// <param name="campaignTypeArr"></param>
        /// <param name="campaignArr"></param>
        private void convertCampaignArray(CampaignType[] campaignTypeArr, ref Campaign[] campaignArr, bool bOnlyCopySeID)
        {
            // Copies reply data into existing Campaign objects in place, pairing elements by
            // index, so both arrays must be in the same order and of the same length. A length
            // mismatch throws ArrayConvertLengthException, which the catch at the end of this
            // method logs, so callers are not told and their array is left unchanged. Null arrays
            // are silently ignored.
            try
            {
                if (campaignTypeArr != null && campaignArr != null)
                {
                    if (campaignTypeArr.Length == campaignArr.Length)
                    {
                        for (int i = 0; i < campaignArr.Length; i++)
                        {
                            // Reply entries with status 0 are skipped, and the matching local
                            // Campaign keeps exactly the values it already had, including a null
                            // SECampaignID after an add.
                            if (campaignTypeArr[i].status != 0)
                            {
                                // With bOnlyCopySeID true, as AddCampaigns and
                                // AddCampaignsForTwoRegion pass, only the Baidu id is written
                                // back, so every other field of the caller's Campaign keeps the
                                // value it was sent with.
                                if (bOnlyCopySeID == true)
                                {
                                    campaignArr[i].SECampaignID = campaignTypeArr[i].campaignId;
                                }
                                else
                                {
                                    // Full copy: scalar fields are overwritten from the reply,
                                    // CreatDateTime is stamped with the current time and
                                    // SearchEngineID is set to 1. The child lists filled below are
                                    // appended to, not cleared first.
                                    campaignArr[i].CampaignName = campaignTypeArr[i].campaignName;
                                    campaignArr[i].DailyBudget = campaignTypeArr[i].budget;
                                    campaignArr[i].SECampaignID = campaignTypeArr[i].campaignId;
                                    campaignArr[i].IsEnable = !campaignTypeArr[i].pause;
                                    campaignArr[i].CampaignState = campaignTypeArr[i].status;
                                    campaignArr[i].CreatDateTime = DateTime.Now;
                                    campaignArr[i].SearchEngineID = 1;
                                    campaignArr[i].CreativeExpression = campaignTypeArr[i].showProb;
                                    // Each excluded IP from the reply becomes a new IPExcluded
                                    // child, stamped with the current time.
                                    if (campaignTypeArr[i].excludeIp != null)
                                    {
                                        foreach (var _Excluded in campaignTypeArr[i].excludeIp)
                                        {
                                            campaignArr[i].IPExcluded.Add(new IPExcluded
                                            {
                                                IP = _Excluded,
                                                CreatDateTime = DateTime.Now
                                            });
                                        }
                                    }
                                    // Each negative word from the reply becomes a new DenyKeyword
                                    // child, stamped with the current time.
                                    if (campaignTypeArr[i].negativeWords != null)
                                    {
                                        foreach (var _Kword in campaignTypeArr[i].negativeWords)
                                        {
                                            campaignArr[i].DenyKeyword.Add(new DenyKeyword
                                            {
                                                KeywordName = _Kword,
                                                CreatDateTime = DateTime.Now
                                            });
                                        }
                                    }
                                    // Region codes come back as integers and are looked up as
                                    // strings through GetRegionIdByRegionCode. An unknown code
                                    // makes that lookup throw, the catch at the end of this method
                                    // logs it and the loop stops, so later campaigns in the array
                                    // stay unconverted. Campaign regions are written with
                                    // RegionFlag 1, while GetAccountInfo writes account regions
                                    // with 0.
                                    if (campaignTypeArr[i].regionTarget != null)
                                    {
                                        foreach (var _Region in campaignTypeArr[i].regionTarget)
                                        {
                                            campaignArr[i].Regional.Add(new Regional
                                            {
                                                RegionID = this.GetRegionIdByRegionCode(_Region.ToString()),
                                                RegionFlag = 1
                                            });
                                        }
                                    }
                                    if (campaignTypeArr[i].schedule != null)
                                    {
                                        foreach (var _Tolist in campaignTypeArr[i].schedule)
                                        {
                                            // Hour offsets are added to the same base date the
                                            // forward conversion subtracts, 2000-01-01 00:00.
                                            // Example: startHour 9 and endHour 24 become
                                            // 2000-01-01 09:00 and 2000-01-02 00:00.
                                            campaignArr[i].CampaignPeriods.Add(new CampaignPeriod
                                            {
                                                StartDate = DateTime.Parse("2000-01-01 00:00:00").AddHours(_Tolist.startHour),
                                                EndDate = DateTime.Parse("2000-01-01 00:00:00").AddHours(_Tolist.endHour),
                                                WeekDay = (int)_Tolist.weekDay
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Thrown only to be caught and logged just below; the caller's array is
                        // left as it was.
                        throw new ArrayConvertLengthException(this, campaignTypeArr, campaignArr);
                    }
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCampaignArray"));
                MelreniaLogger.Log_Error(this, "将CampaignType数组转换为Campaign数组失败！", ex);
            }
        }
        #endregion

        #region AdGroup
        /// <summary>
        /// 将AdGroup数组转换成Baidu.SEMAPI.AdGroupService.AdgroupType数组
        /// </summary>
        /// <param name="adGroupArr"></param>
        /// <returns></returns>
        private Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AdgroupType[] convertAdGroupArray(Melrenia.BRISAVO.Client.DataModels.AdGroup[] adGroupArr)
        {
            try
            {
                // Maps each local AdGroup to an AdgroupType. The parent campaign id is read from
                // g.Campaign, so every AdGroup must have its Campaign loaded; a null Campaign
                // throws and the catch returns null for the whole array. A missing SEAdGroupID or
                // SECampaignID becomes 0, DefaultPrice is sent as maxPrice and IsEnabled is
                // inverted into pause.
                return adGroupArr.Select((g) =>
                {
                    return new Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AdgroupType()
                    {
                        adgroupId = g.SEAdGroupID.HasValue ? g.SEAdGroupID.Value : 0,
                        adgroupIdSpecified = true,
                        campaignId = g.Campaign.SECampaignID.HasValue ? g.Campaign.SECampaignID.Value : 0,
                        campaignIdSpecified = true,
                        adgroupName = g.AdGroupName,
                        maxPrice = g.DefaultPrice,
                        maxPriceSpecified = true,
                        negativeWords = g.DenyKeyword.Select(kw => kw.KeywordName).ToArray(),
                        pause = !g.IsEnabled,
                        pauseSpecified = true
                    };
                }).ToArray();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertAdGroupArray"));
                MelreniaLogger.Log_Error(this, "将AdGroup数组转换为AdgroupType数组失败！", ex);
                return null;
            }
        }

        /// <summary>
        /// 将Baidu.SEMAPI.AdGroupService.AdgroupType数组转换为AdGroup数组
        /// </summary>
        /// <param name="adGroupTypeArr"></param>
        /// <returns></returns>
        private AdGroup[] convertAdGroupArray(Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AdgroupType[] adGroupTypeArr)
        {
            // Same pattern as the campaign overload: fresh AdGroup objects are filled by the
            // two-argument overload, and an empty array is returned for null input or failure.
            try
            {
                if (adGroupTypeArr != null)
                {
                    AdGroup[] adGroupArr = new AdGroup[adGroupTypeArr.Length];
                    for (int i = 0; i < adGroupTypeArr.Length; i++)
                    {
                        adGroupArr[i] = new AdGroup();
                    }
                    this.convertAdGroupArray(adGroupTypeArr, ref adGroupArr);
                    return adGroupArr;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertAdGroupArray"));
                MelreniaLogger.Log_Error(this, "将AdgroupType数组转换为AdGroup数组失败！", ex);
            }
            return new AdGroup[0];
        }

        /// <summary>
        /// 保留原数组中的一些特定值，将百度的AdgroupType数组转换为AdGroup数组
        /// </summary>
        /// <param name="adGroupTypeArr"></param>
        /// <param name="adGroupArr"></param>
        private void convertAdGroupArray(Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AdgroupType[] adGroupTypeArr, ref AdGroup[] adGroupArr)
        {
            // Index-paired in-place copy for ad groups. Unlike campaigns there is no id-only mode,
            // so AddAdGroups gets names, prices, state and ids written back. A length mismatch is
            // thrown and then swallowed by the catch below, leaving the caller's array unchanged.
            try
            {
                if (adGroupTypeArr != null && adGroupArr != null)
                {
                    if (adGroupTypeArr.Length == adGroupArr.Length)
                    {
                        for (int i = 0; i < adGroupArr.Length; i++)
                        {
                            // Status 0 entries are skipped. Every other entry gets OperationStatus
                            // reset to 0, SearchEngineID 1 and a fresh CreatDateTime, and the
                            // reply's negative words are appended to DenyKeyword.
                            if (adGroupTypeArr[i].status != 0)
                            {
                                adGroupArr[i].AdGroupName = adGroupTypeArr[i].adgroupName;
                                adGroupArr[i].DefaultPrice = adGroupTypeArr[i].maxPrice;
                                adGroupArr[i].SEAdGroupID = adGroupTypeArr[i].adgroupId;
                                adGroupArr[i].IsEnabled = !adGroupTypeArr[i].pause;
                                adGroupArr[i].CreatDateTime = DateTime.Now;
                                adGroupArr[i].AdGroupState = adGroupTypeArr[i].status;
                                adGroupArr[i].OperationStatus = 0;
                                adGroupArr[i].SearchEngineID = 1;
                                if (adGroupTypeArr[i].negativeWords != null)
                                {
                                    foreach (var _Kword in adGroupTypeArr[i].negativeWords)
                                    {
                                        adGroupArr[i].DenyKeyword.Add(new DenyKeyword
                                        {
                                            KeywordName = _Kword,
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
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertAdGroupArray"));
                MelreniaLogger.Log_Error(this, "将AdGroupType数组转换为AdGroup数组失败！", ex);
            }
        }
        #endregion

        #region Keyword
        /// <summary>
        /// 将keyword数组转换为R.KeywordType数组
        /// </summary>
        /// <param name="keywordArr"></param>
        /// <returns></returns>
        private Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] convertKeywordArray(Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr)
        {
            try
            {
                // A missing SEKeywordID becomes 0, and the ad group id is read from k.AdGroup,
                // which must not be null. priceSpecified is false when Price is 0, so a zero price
                // is left out of add requests; UpdateKeywords forces it on afterwards for updates.
                // Any failure makes the whole result null.
                return keywordArr.Select((k) =>
                {
                    return new Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType()
                    {
                        keywordId = k.SEKeywordID.HasValue ? k.SEKeywordID.Value : 0,
                        keywordIdSpecified = true,
                        adgroupId = k.AdGroup.SEAdGroupID.HasValue ? k.AdGroup.SEAdGroupID.Value : 0,
                        adgroupIdSpecified = true,
                        keyword = k.KeywordName,
                        price = k.Price,
                        priceSpecified = k.Price != 0,
                        pcDestinationUrl = k.URL,
                        matchType = k.MatchType,
                        matchTypeSpecified = true,
                        pause = !k.IsEnabled,
                        pauseSpecified = true
                    };
                }).ToArray();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKeywordArray"));
                MelreniaLogger.Log_Error(this, "将Keyword数组转换为KeywordType数组失败！", ex);
                return null;
            }
        }

        /// <summary>
        /// 将keyword数组转换为R.KeywordType数组---关键词锁定专用
        /// </summary>
        /// <param name="keywordArr"></param>
        /// <returns></returns>
        private Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] convertKeywordPriceArray(Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr)
        {
            try
            {
                // Price-only mapping for UpdateKeywordPrice: only keywordId and price are filled
                // and the ad group id is marked unspecified, so the update carries nothing else. A
                // Price of 0 leaves price unspecified as well, so such an entry goes out with only
                // its id.
                return keywordArr.Select((k) =>
                {
                    return new Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType()
                    {
                        keywordId = k.SEKeywordID.HasValue ? k.SEKeywordID.Value : 0,
                        keywordIdSpecified = true,
                        adgroupIdSpecified = false,
                        price = k.Price,
                        priceSpecified = k.Price != 0,
                    };
                }).ToArray();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKeywordArray"));
                MelreniaLogger.Log_Error(this, "将Keyword数组转换为KeywordType数组失败！", ex);
                return null;
            }
        }

        /// <summary>
        /// 将Baidu.SEMAPI.KeywordService.KeywordType数组转换为Keyword数组
        /// </summary>
        /// <param name="keywordTypeArr"></param>
        /// <returns></returns>
        private Melrenia.BRISAVO.Client.DataModels.Keyword[] convertKeywordArray(Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] keywordTypeArr)
        {
            // Same pattern as the other array overloads: fresh Keyword objects are filled in
            // place, and an empty array is returned for null input or failure.
            try
            {
                if (keywordTypeArr != null)
                {
                    Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr = new Melrenia.BRISAVO.Client.DataModels.Keyword[keywordTypeArr.Length];
                    for (int i = 0; i < keywordTypeArr.Length; i++)
                    {
                        keywordArr[i] = new Melrenia.BRISAVO.Client.DataModels.Keyword();
                    }
                    this.convertKeywordArray(keywordTypeArr, ref keywordArr);
                    return keywordArr;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKeywordArray"));
                MelreniaLogger.Log_Error(this, "将KeywordType数组转换为Keyword数组失败！", ex);
            }

            return new Melrenia.BRISAVO.Client.DataModels.Keyword[0];
        }

        /// <summary>
        /// 保留原数组中的一些特定值，将baidu.SEMAPI.KeywordService.KeywordType数组转换为Keyword数组
        /// </summary>
        /// <param name="keywordTypeArr"></param>
        /// <param name="keywordArr"></param>
        private void convertKeywordArray(Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] keywordTypeArr, ref Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr)
        {
            // Index-paired in-place copy for keywords. Unlike campaigns and ad groups, entries are
            // filtered on keywordId rather than status: a reply entry with id 0 is skipped and its
            // local Keyword keeps its current values. A length mismatch is logged and otherwise
            // ignored.
            try
            {
                if (keywordTypeArr != null && keywordArr != null)
                {
                    if (keywordTypeArr.Length == keywordArr.Length)
                    {
                        for (int i = 0; i < keywordArr.Length; i++)
                        {
                            if (keywordTypeArr[i].keywordId != 0)
                            {
                                keywordArr[i].KeywordName = keywordTypeArr[i].keyword;
                                // Price falls back to 0 whenever the reply did not specify one, so
                                // "no price" and a zero price look the same locally.
                                keywordArr[i].Price = keywordTypeArr[i].priceSpecified ? keywordTypeArr[i].price : 0;
                                keywordArr[i].SEKeywordID = keywordTypeArr[i].keywordId;
                                keywordArr[i].MatchType = keywordTypeArr[i].matchType;
                                keywordArr[i].IsEnabled = keywordTypeArr[i].pause;
                                keywordArr[i].URL = string.IsNullOrEmpty(keywordTypeArr[i].pcDestinationUrl) ? "" : ((keywordTypeArr[i].pcDestinationUrl.Contains("http://") || keywordTypeArr[i].pcDestinationUrl.Contains("https://")) ? keywordTypeArr[i].pcDestinationUrl : "http://" + keywordTypeArr[i].pcDestinationUrl);
                                keywordArr[i].IsEnabled = !keywordTypeArr[i].pause;
                                keywordArr[i].KeywordState = keywordTypeArr[i].status;
                                keywordArr[i].CreatDateTime = DateTime.Now;
                                keywordArr[i].SearchEngineID = 1;
                            }
                        }
                    }
                    else
                    {
                        throw new ArrayConvertLengthException(this, keywordTypeArr, keywordArr);
                    }
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKeywordArray"));
                MelreniaLogger.Log_Error(this, "将KeywordType数组转换为Keyword数组失败！", ex);
            }
        }

        #endregion

        #region Creative
        /// <summary>
        /// 将Creative数组转换为Ebooom.SEMAPI.CreativeService.CreativeType数组
        /// </summary>
        /// <param name="CreativeArr"></param>
        /// <returns></returns>
        private Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeType[] convertCreativeArray(Melrenia.BRISAVO.Client.DataModels.Creative[] CreativeArr)
        {
            try
            {
                // A creative without an AdGroup is sent with ad group id 0 rather than failing,
                // and a null Description2 is sent as an empty string. URL goes out as
                // pcDestinationUrl and ShowURL as pcDisplayUrl; any other exception makes the
                // whole result null.
                return CreativeArr.Select((k) =>
                {
                    return new Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeType()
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
                    };
                }).ToArray();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCreativeArray"));
                MelreniaLogger.Log_Error(this, "将Creative数组转换为CreativeType数组失败！", ex);
                return null;
            }
        }

        /// <summary>
        /// 将baidu.SEMAPI.CreativeService.CreativeType数组转换为Creative数组
        /// </summary>
        /// <param name="CreativeTypeArr"></param>
        /// <returns></returns>
        private Melrenia.BRISAVO.Client.DataModels.Creative[] convertCreativeArray(Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeType[] CreativeTypeArr)
        {
            // Same pattern: fresh Creative objects are filled by the in-place overload, and an
            // empty array is returned for null input or failure.
            try
            {
                if (CreativeTypeArr != null)
                {
                    Melrenia.BRISAVO.Client.DataModels.Creative[] CreativeArr = new Melrenia.BRISAVO.Client.DataModels.Creative[CreativeTypeArr.Length];
                    for (int i = 0; i < CreativeTypeArr.Length; i++)
                    {
                        CreativeArr[i] = new Melrenia.BRISAVO.Client.DataModels.Creative();
                    }
                    this.convertCreativeArray(CreativeTypeArr, ref CreativeArr);
                    return CreativeArr;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCreativeArray"));
                MelreniaLogger.Log_Error(this, "将CreativeType数组转换为Creative数组失败！", ex);
            }
            return new Melrenia.BRISAVO.Client.DataModels.Creative[0];
        }

        /// <summary>
        /// 保留原数组中的一些特定值，将baidu.SEMAPI.CreativeService.CreativeType数组转换为Creative数组
        /// </summary>
        /// <param name="CreativeTypeArr"></param>
        /// <param name="CreativeArr"></param>
        private void convertCreativeArray(Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeType[] CreativeTypeArr, ref Melrenia.BRISAVO.Client.DataModels.Creative[] CreativeArr)
        {
            // Index-paired in-place copy for creatives, filtered like keywords on a non-zero
            // creativeId; entries with id 0 keep their local values, and a length mismatch is
            // logged and otherwise ignored.
            try
            {
                if (CreativeTypeArr != null && CreativeArr != null)
                {
                    if (CreativeTypeArr.Length == CreativeArr.Length)
                    {
                        for (int i = 0; i < CreativeArr.Length; i++)
                        {
                            if (CreativeTypeArr[i].creativeId != 0)
                            {
                                CreativeArr[i].CreativeTitle = CreativeTypeArr[i].title;
                                CreativeArr[i].SECreativeID = CreativeTypeArr[i].creativeId;
                                CreativeArr[i].Description1 = CreativeTypeArr[i].description1;
                                CreativeArr[i].Description2 = CreativeTypeArr[i].description2;
                                CreativeArr[i].URL = CreativeTypeArr[i].pcDestinationUrl;
                                CreativeArr[i].IsEnabled = !CreativeTypeArr[i].pause;
                                CreativeArr[i].ShowURL = CreativeTypeArr[i].pcDisplayUrl;
                                CreativeArr[i].CreativeState = CreativeTypeArr[i].status;
                                CreativeArr[i].CreatDateTime = DateTime.Now;
                                CreativeArr[i].SearchEngineID = 1;
                            }
                        }
                    }
                    else
                    {
                        throw new ArrayConvertLengthException(this, CreativeTypeArr, CreativeArr);
                    }
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertCreativeArray"));
                MelreniaLogger.Log_Error(this, "将CreativeType数组转换为Creative数组失败！", ex);
            }
        }
        #endregion

        #region Folder
        private Melrenia.SEMAPI.Baidu.BaiduFolderService.Folder[] convertFolderArray(List<Melrenia.BRISAVO.Client.DataModels.Folder> folders)
        {
            try
            {
                if (folders != null && folders != null)
                {
                    // Local folders become Baidu folders. folderIdSpecified is true only for
                    // SeFolderID above 0, so a folder not yet known to Baidu is sent by name
                    // alone. A null list or a caught exception gives null.
                    return folders.Select((r) =>
                    {
                        return new Melrenia.SEMAPI.Baidu.BaiduFolderService.Folder()
                        {
                            folderId = r.SeFolderID,
                            folderIdSpecified = r.SeFolderID > 0,
                            folderName = r.FolderName
                        };
                    }).ToArray();
                }
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertFolderArray"));
                MelreniaLogger.Log_Error(this, "Folder数组转换失败！", ex);
                return null;
            }
        }
        /// <summary>
        /// Matches each returned Baidu folder to the first local folder with the same FolderName
        /// and writes the Baidu id onto that local object, so entries of the caller's list are
        /// changed in place as well as returned. Returned folders with no name match are dropped.
        /// If list is null the Where call throws and the catch returns the entries gathered so far.
        /// </summary>
        private List<Melrenia.BRISAVO.Client.DataModels.Folder> convertBaiduFolderArray(Melrenia.SEMAPI.Baidu.BaiduFolderService.Folder[] folders, List<Melrenia.BRISAVO.Client.DataModels.Folder> list)
        {
            List<Melrenia.BRISAVO.Client.DataModels.Folder> rtnlist = new List<Melrenia.BRISAVO.Client.DataModels.Folder>();
            try
            {
                if (folders != null && folders.Count() > 0)
                {
                    foreach (var item in folders)
                    {
                        var folder = list.Where(o => o.FolderName == item.folderName).FirstOrDefault();
                        if (folder != null)
                        {
                            folder.SeFolderID = item.folderId;
                            folder.FolderName = item.folderName;
                            rtnlist.Add(folder);
                        }
                    }
                }
                return rtnlist;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertBaiduFolderArray"));
                MelreniaLogger.Log_Error(this, "百度Folder数组转换失败！", ex);
            }
            return rtnlist;
        }
        /// <summary>
        /// Builds a new local Folder for every Baidu folder, each with a new Guid string as
        /// FolderID, OperationStatus 0 and AccountID taken from AccountInfo.ParentID. AccountInfo
        /// must be set; otherwise the NullReferenceException is caught and the folders converted so
        /// far are returned.
        /// </summary>
        private List<Melrenia.BRISAVO.Client.DataModels.Folder> convertBaiduFolderArray(Melrenia.SEMAPI.Baidu.BaiduFolderService.Folder[] folders)
        {
            List<Melrenia.BRISAVO.Client.DataModels.Folder> rtnlist = new List<Melrenia.BRISAVO.Client.DataModels.Folder>();
            try
            {
                if (folders != null && folders != null)
                {
                    foreach (var item in folders)
                    {
                        Melrenia.BRISAVO.Client.DataModels.Folder folder = new Melrenia.BRISAVO.Client.DataModels.Folder();
                        folder.AccountID = AccountInfo.ParentID;
                        folder.FolderID = Guid.NewGuid().ToString();
                        folder.FolderName = item.folderName;
                        folder.OperationStatus = 0;
                        folder.SeFolderID = item.folderId;
                        rtnlist.Add(folder);
                    }
                }
                return rtnlist;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertBaiduFolderArray"));
                MelreniaLogger.Log_Error(this, "百度Folder数组转换失败！", ex);
            }
            return rtnlist;
        }

        private Melrenia.SEMAPI.Baidu.BaiduFolderService.Monitor[] convertMonitorArray(List<Melrenia.BRISAVO.Client.DataModels.Monitor> monitors)
        {
            try
            {
                // The local-to-Baidu folder id lookup runs before the null check, so a null
                // monitors list throws in Select and the catch returns null. Each distinct local
                // FolderID is looked up once, and monitors whose FolderID is not found in the
                // store are sent with folderId 0.
                var dic = GetBaiduFolderID(monitors.Select(o => o.FolderID).Distinct().ToList());
                if (monitors != null && monitors != null)
                {
                    return monitors.Select((r) =>
                    {
                        // Id fields are marked specified only when positive, so a monitor not yet
                        // created on Baidu goes out without monitorId. The keyword id is always
                        // sent in the id field, and type is always marked specified.
                        return new Melrenia.SEMAPI.Baidu.BaiduFolderService.Monitor()
                        {
                            adgroupId = r.SeAdGroupID,
                            adgroupIdSpecified = r.SeAdGroupID > 0,
                            campaignId = r.SeCampaignID,
                            campaignIdSpecified = r.SeCampaignID > 0,
                            folderId = dic.ContainsKey(r.FolderID) ? dic[r.FolderID] : 0,
                            monitorId = r.SeMonitorID,
                            monitorIdSpecified = r.SeMonitorID > 0,
                            type = r.Type,
                            typeSpecified = true,
                            id = r.SeKeywordID
                        };
                    }).ToArray();
                }
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertFolderArray"));
                MelreniaLogger.Log_Error(this, "Folder数组转换失败！", ex);
                return null;
            }
        }
        /// <summary>
        /// Reads the local store for folders whose FolderID is in the given list and maps each
        /// FolderID to its SeFolderID. Dictionary.Add throws if two rows share a FolderID, and that
        /// exception reaches the caller's catch.
        /// </summary>
        private Dictionary<string, long> GetBaiduFolderID(List<string> folderId)
        {
            Dictionary<string, long> fdic = new Dictionary<string, long>();
            using (MelreNia_ClientEntities Context = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                var folders = from o in Context.Folders
                              where folderId.Contains(o.FolderID)
                              select o;
                foreach (var item in folders)
                {
                    fdic.Add(item.FolderID, item.SeFolderID);
                }
            }
            return fdic;
        }
        /// <summary>
        /// Reverse of GetBaiduFolderID: maps each Baidu folder id to the local FolderID, read from
        /// the local store. Several local folders with the same SeFolderID make Add throw, which
        /// convertBaiduMonitorArray catches and answers with an empty list.
        /// </summary>
        private Dictionary<long, string> GetFolderID(List<long> seFolderId)
        {
            Dictionary<long, string> fdic = new Dictionary<long, string>();
            using (MelreNia_ClientEntities Context = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                var folders = from o in Context.Folders
                              where seFolderId.Contains(o.SeFolderID)
                              select o;
                foreach (var item in folders)
                {
                    fdic.Add(item.SeFolderID, item.FolderID);
                }
            }
            return fdic;
        }
        private List<Melrenia.BRISAVO.Client.DataModels.Monitor> convertBaiduMonitorArray(Melrenia.SEMAPI.Baidu.BaiduFolderService.Monitor[] monitors, List<Melrenia.BRISAVO.Client.DataModels.Monitor> list)
        {
            List<Melrenia.BRISAVO.Client.DataModels.Monitor> rtnlist = new List<Melrenia.BRISAVO.Client.DataModels.Monitor>();
            try
            {
                // Translates the returned Baidu folder ids into local ones before matching. A null
                // monitors array throws here, and the catch returns an empty list.
                var dic = GetFolderID(monitors.Select(o => o.folderId).Distinct().ToList());
                if (monitors != null && monitors != null)
                {
                    Melrenia.BRISAVO.Client.DataModels.Monitor folder;
                    foreach (var item in monitors)
                    {
                        string folderid = dic.ContainsKey(item.folderId) ? dic[item.folderId] : "";
                        // A local monitor matches when its FolderID equals the translated folder
                        // id and its SeKeywordID equals the returned id; only the first match is
                        // updated. Matched objects are changed in the caller's list and also
                        // returned, while returned monitors with no local match are dropped.
                        folder = list.Where(o => o.FolderID == folderid && o.SeKeywordID == item.id).FirstOrDefault();
                        if (folder != null)
                        {
                            folder.SeMonitorID = item.monitorId;
                            folder.SeAdGroupID = item.adgroupId;
                            folder.SeCampaignID = item.campaignId;
                            rtnlist.Add(folder);
                        }
                    }
                }
                return rtnlist;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertBaiduFolderArray"));
                MelreniaLogger.Log_Error(this, "百度Folder数组转换失败！", ex);
            }
            return rtnlist;
        }
        /// <summary>
        /// Builds new local Monitor entities from Baidu's per-folder monitor groups. Each gets a
        /// new Guid MonitorID and the FolderID of the first listFolder entry whose SeFolderID
        /// equals the group's folderId. If no local folder matches, FirstOrDefault returns null,
        /// reading FolderID throws, and the catch returns the monitors built before that point.
        /// Groups with a null monitors array are skipped.
        /// </summary>
        private List<Melrenia.BRISAVO.Client.DataModels.Monitor> convertBaiduMonitorArray(Melrenia.SEMAPI.Baidu.BaiduFolderService.FolderMonitor[] monitors, List<Melrenia.BRISAVO.Client.DataModels.Folder> listFolder)
        {
            List<Melrenia.BRISAVO.Client.DataModels.Monitor> rtnlist = new List<Melrenia.BRISAVO.Client.DataModels.Monitor>();
            try
            {
                if (monitors != null && monitors != null)
                {
                    Melrenia.BRISAVO.Client.DataModels.Monitor folder;
                    foreach (var item in monitors)
                    {
                        if (item.monitors != null)
                        {
                            foreach (var mitem in item.monitors)
                            {
                                folder = new Melrenia.BRISAVO.Client.DataModels.Monitor();
                                folder.FolderID = listFolder.Where(o => o.SeFolderID == item.folderId).FirstOrDefault().FolderID;
                                folder.MonitorID = Guid.NewGuid().ToString();
                                folder.OperationStatus = 0;
                                folder.SeAdGroupID = mitem.adgroupId;
                                folder.SeCampaignID = mitem.campaignId;
                                folder.SeKeywordID = mitem.id;
                                folder.SeMonitorID = mitem.monitorId;
                                folder.Type = mitem.type;
                                rtnlist.Add(folder);
                            }
                        }
                    }
                }
                return rtnlist;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertBaiduFolderArray"));
                MelreniaLogger.Log_Error(this, "百度Folder数组转换失败！", ex);
                return rtnlist;
            }
        }
        #endregion

        #endregion


        #region 百度SEM搜索引擎Controller的接口实现
        /// <summary>
        /// BaiduController专用
        /// </summary>
        public SearchEngineType SearchEngineType
        {
            get { return SearchEngineType.Baidu; }
        }

        /// <summary>
        /// 百度搜索引擎访问者账户信息
        /// </summary>
        public Account AccountInfo
        {
            // AccountInfo is the controller's per-account state: every auth header getter reads it
            // on each call, so setting it switches the account for all later calls without
            // recreating the service clients.
            get
            {
                return _accountInfo;
            }
            set
            {
                _accountInfo = value;
            }
        }

        /// <summary>
        /// 根据地域Id取得百度地域Code
        /// </summary>
        /// <param name="regionId"></param>
        /// <returns></returns>
        public string GetRegionCodeByRegionId(long regionId)
        {
            // Callers handle a missing code differently: UpdateAccountInfo skips a null result,
            // SeedFilterConvert turns it into 0 through its own catch, and the campaign converter
            // lets int.Parse fail and so returns null for the whole array.
            try
            {
                if (!_regionIdToCodeMap.ContainsKey(regionId))
                {
                    throw new InvalidRegionIdException(this, regionId);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "GetRegionCodeByRegionId"));
                MelreniaLogger.Log_Error(this, "根据地域ID取得地域码失败！", ex);

            }
            // The lookup runs outside the try block. For an unknown ID the exception above is only
            // logged, and null is then returned to the caller.
            return _regionIdToCodeMap.ContainsKey(regionId) ? _regionIdToCodeMap[regionId] : null;
        }

        /// <summary>
        /// 根据百度的地域Code取得地域Id
        /// </summary>
        /// <param name="regionCode"></param>
        /// <returns></returns>
        public long GetRegionIdByRegionCode(string regionCode)
        {
            // Unlike GetRegionCodeByRegionId there is no fallback. A code missing from
            // _regionCodeToIdMap is logged inside the try, and then the indexer on the return line
            // throws KeyNotFoundException to the caller. A null code throws ArgumentNullException
            // from ContainsKey, is logged, and throws again from the indexer.
            try
            {
                if (!_regionCodeToIdMap.ContainsKey(regionCode))
                {
                    throw new InvalidRegionCodeException(this, regionCode);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "GetRegionIdByRegionCode"));
                MelreniaLogger.Log_Error(this, "根据地域码取得地域ID失败！", ex);

            }
            return _regionCodeToIdMap[regionCode];
        }

        /// <summary>
        /// 获取账户信息
        /// </summary>
        /// <returns></returns>
        public Account GetAccountInfo()
        {
            // Reads the account with a null field list and a 0 flag and builds a new, unsaved
            // Account from the reply. The reply header is checked only after the Account is built,
            // and with no callback, so Baidu failures are only logged. Any exception, including
            // one from an unknown region code, ends in the catch and a null result.
            try
            {
                AccountInfoType accountInfoType = new AccountInfoType();
                Baidu.BaiduAccountService.ResHeader resHeader = this.AccountService.getAccountInfo(this.BaiduAccountAuthHeader, null, 0, out accountInfoType);
                if (accountInfoType != null)
                {
                    Account account = new Account();
                    // Budget type 2 is divided by 7 and truncated to an int; e.g. a budget of 1000
                    // becomes 142. Every other budget type is copied unchanged.
                    if (accountInfoType.budgetType == 2) // 周预算
                    {
                        account.DailyBudget = (int)(accountInfoType.budget / 7.0);
                    }
                    else
                    {
                        account.DailyBudget = accountInfoType.budget;
                    }
                    account.SEAccountID = accountInfoType.userid;
                    account.SearchEngineID = (int)this.SearchEngineType;
                    account.Cost = accountInfoType.cost;
                    account.Balance = accountInfoType.balance;
                    // The IPByType app setting chooses which IP list is copied: "0" excludeIp, "1"
                    // excludeIp2, "2" includeIp, "3" includeIp2. Any other value, or no setting at
                    // all, matches none of the conditions, and no IP rows are added.
                    string ipType = System.Configuration.ConfigurationManager.AppSettings["IPByType"];
                    // The null check is made only on excludeIp or includeIp. For types "1" and "3"
                    // the list actually read is excludeIp2 or includeIp2, and that list is only
                    // checked at the loop below.
                    if (((ipType == "0" || ipType == "1") && accountInfoType.excludeIp != null)
                        || ((ipType == "2" || ipType == "3") && accountInfoType.includeIp != null)
                        )
                    {
                        string[] ips = ipType == "0" ? accountInfoType.excludeIp : (ipType == "1" ? accountInfoType.excludeIp2 : (ipType == "2" ? accountInfoType.includeIp : accountInfoType.includeIp2));
                        foreach (var _Excluded in ips ?? new string[0])
                        {
                            // Each IP becomes an IPExcluded child with IPEccludedFlag 0, linked
                            // back to the new account through EntityParent.
                            IPExcluded _temp = new IPExcluded();
                            _temp.IP = _Excluded;
                            _temp.ParentID = account.ParentID;
                            _temp.EntityParent = account;
                            _temp.IPEccludedFlag = 0;
                            _temp.CreatDateTime = DateTime.Now;
                            account.IPExcluded.Add(_temp);
                        }
                    }

                    if (accountInfoType.regionTarget != null)
                    {
                        // Account-level regions are written with RegionFlag 0, the flag
                        // UpdateAccountInfo filters on when it sends regions back. An unknown code
                        // throws from GetRegionIdByRegionCode and the whole call returns null.
                        foreach (var _Tolist in accountInfoType.regionTarget)
                        {
                            Regional _region = new Regional();
                            _region.RegionID = this.GetRegionIdByRegionCode(_Tolist.ToString());
                            _region.RegionFlag = 0;
                            _region.EntityParent = account;
                            account.Regional.Add(_region);
                        }
                    }
                    else
                    {
                        //需求调整需要存在全国的数据，这样才能和其他点击大区匹配，所以需要新增一个默认项目
                        try
                        {
                            // The empty catch around this block means that when the fixed code has
                            // no mapping, Regional simply stays empty instead of failing the call.
                            Regional _region = new Regional();
                            _region.RegionID = this.GetRegionIdByRegionCode("9999999");
                            _region.RegionFlag = 0;
                            _region.EntityParent = account;
                            account.Regional.Add(_region);
                        }
                        catch { }
                    }
                    // Called with no callback, so Baidu failures on a successful read are only
                    // logged, and the account is still returned.
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAccountService.Failure>(resHeader.failures, null, resHeader.status != 0);
                    return account;
                }

                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAccountService.Failure>(resHeader.failures, null, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户信息失败！", ex));
            }
            return null;
        }

        /// <summary>
        ///  获取账户信息继承DAL方法
        /// </summary>
        /// <returns></returns>
        public Melrenia.SEMAPI.Baidu.Model.ResHeader GetAccountInfoForAlarm(out AccountModel account)
        {
            // Alarm variant: passes 1 instead of 0 as the third argument and returns the reply
            // converted with ConvertToJson into the Model types instead of building an Account,
            // leaving failure handling to the caller. On exception it logs and returns null, and
            // account keeps whatever value it had reached.
            account = null;
            try
            {
                AccountInfoType accountInfoType = new AccountInfoType();
                Baidu.BaiduAccountService.ResHeader resHeader = this.AccountService.getAccountInfo(this.BaiduAccountAuthHeader, null, 1, out accountInfoType);
                account = accountInfoType.ConvertToJson<AccountModel>();
                return resHeader.ConvertToJson<Melrenia.SEMAPI.Baidu.Model.ResHeader>();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户信息失败！", ex));
                return null;
            }
        }

        /// <summary>
        ///  获取账户信息继承DAL方法
        /// </summary>
        /// <returns></returns>
        public Account GetAccountInfoForLockKeyword(Action<List<SEMRemoteErrorInfo>> action)
        {
            // Keyword-lock variant of GetAccountInfo. It reads no IP list and adds no default
            // region when regionTarget is null, sends failures to the caller's action, and logs
            // then rethrows exceptions with throw so the lock flow sees them with their original
            // stack.
            try
            {
                AccountInfoType accountInfoType = new AccountInfoType();
                Baidu.BaiduAccountService.ResHeader resHeader = this.AccountService.getAccountInfo(this.BaiduAccountAuthHeader, null, 0, out accountInfoType);
                if (accountInfoType != null)
                {
                    Account account = new Account();
                    if (accountInfoType.budgetType == 2) // 周预算
                    {
                        account.DailyBudget = (int)(accountInfoType.budget / 7.0);
                    }
                    else
                    {
                        account.DailyBudget = accountInfoType.budget;
                    }
                    account.SEAccountID = accountInfoType.userid;
                    account.SearchEngineID = (int)this.SearchEngineType;
                    account.Cost = accountInfoType.cost;
                    account.Balance = accountInfoType.balance;

                    if (accountInfoType.regionTarget != null)
                    {
                        foreach (var _Tolist in accountInfoType.regionTarget)
                        {
                            Regional _region = new Regional();
                            _region.RegionID = this.GetRegionIdByRegionCode(_Tolist.ToString());
                            _region.RegionFlag = 0;
                            _region.EntityParent = account;
                            account.Regional.Add(_region);
                        }
                    }
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAccountService.Failure>(resHeader.failures, action, resHeader.status != 0);
                    return account;
                }

                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAccountService.Failure>(resHeader.failures, action, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户信息失败！", ex));
                throw;
            }
            return null;
        }

        /// <summary>
        /// 更新账户信息
        /// </summary>
        public void UpdateAccountInfo(Account account, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Sends the account's budget, excluded IPs and account-level regions to Baidu. Budget
            // type 0 is sent when DailyBudget is 0 and type 1 otherwise, the budget value being
            // DailyBudget in both cases. IPs and regions are read from the local store by
            // account.ParentID, not from the Account object's collections, so only rows already in
            // the store are sent.
            try
            {
                AccountInfoType accountInfoType = new AccountInfoType();
                // SEAccountID must have a value; a null id throws here, and the catch logs it
                // without calling callBackError.
                accountInfoType.userid = account.SEAccountID.Value;
                accountInfoType.useridSpecified = true;
                if (account.DailyBudget == 0)
                {
                    accountInfoType.budget = account.DailyBudget;
                    accountInfoType.budgetSpecified = true;
                    accountInfoType.budgetType = 0;
                    accountInfoType.budgetTypeSpecified = true;
                }
                else
                {
                    accountInfoType.budget = account.DailyBudget;
                    accountInfoType.budgetSpecified = true;
                    accountInfoType.budgetType = 1;
                    accountInfoType.budgetTypeSpecified = true;
                }
                ///账户级IP
                using (var Context = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
                {
                    var _excludeIp = from i in Context.IPExcludeds where i.ParentID == account.ParentID select i;
                    if (_excludeIp != null)
                    {
                        accountInfoType.excludeIp = _excludeIp.Select(i => i.IP.Trim()).ToArray();
                        // An empty IP list is replaced by a one-element array holding "$", so the
                        // request always carries at least one IP entry.
                        if (accountInfoType.excludeIp.Count() == 0)
                        {
                            accountInfoType.excludeIp = new string[1] { "$" };
                        }
                    }
                    // Only RegionFlag 0 rows are sent, matching the flag GetAccountInfo writes for
                    // account regions; campaign regions use 1 and are left out.
                    var _tolist = from r in Context.Regionals where r.ParentID == account.ParentID && r.RegionFlag == 0 select r;
                    if (_tolist != null)
                    {
                        List<int> tmpt = new List<int>();
                        foreach (var _Exculded in _tolist)
                        {
                            String tmp = this.GetRegionCodeByRegionId(_Exculded.RegionID);
                            if (tmp != null)
                            {
                                tmpt.Add(int.Parse(tmp));
                            }
                        }
                        accountInfoType.regionTarget = tmpt.ToArray();
                        // An empty region list is replaced by a single 0 entry in the same way.
                        // Region ids with no Baidu code were already skipped by the null check
                        // above.
                        if (accountInfoType.regionTarget.Count() == 0)
                        {
                            accountInfoType.regionTarget = new int[1] { 0 };
                        }
                    }
                }

                // The values written back into accountInfoType through ref are not read
                // afterwards; only the header is used.
                Melrenia.SEMAPI.Baidu.BaiduAccountService.ResHeader resHeader = this.AccountService.updateAccountInfo(this.BaiduAccountAuthHeader, ref accountInfoType, 0);

                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAccountService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户信息失败！", ex));
            }
        }

        /// <summary>
        /// 增加推广计划
        /// </summary>
        /// <param name="campaignArr">有id,是增加;无id,是修改</param>
        public void AddCampaigns(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Adds campaigns on Baidu, then writes only the returned Baidu ids back into the
            // caller's Campaign objects (bOnlyCopySeID true), leaving their other local fields as
            // they were. Entries whose reply status is 0 get no id. The last addCampaign argument
            // is 0 here and 4 in AddCampaignsForTwoRegion.
            try
            {
                if (campaignArr != null)
                {
                    CampaignType[] campaignTypeArr = this.convertCampaignArray(campaignArr);
                    Melrenia.SEMAPI.Baidu.BaiduCampaignService.ResHeader resHeader = this.CampaignService.addCampaign(this.BaiduCampaignAuthHeader, ref campaignTypeArr, 0);
                    this.convertCampaignArray(campaignTypeArr, ref campaignArr, true);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCampaignService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加推广计划失败！", ex));
            }
        }

        /// <summary>
        /// 增加推广计划
        /// </summary>
        /// <param name="campaignArr">有id,是增加;无id,是修改</param>
        public void AddCampaignsForTwoRegion(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Same as AddCampaigns except for the last argument to addCampaign, 4 instead of 0;
            // results are copied back and failures reported the same way.
            try
            {
                if (campaignArr != null)
                {
                    CampaignType[] campaignTypeArr = this.convertCampaignArray(campaignArr);
                    Melrenia.SEMAPI.Baidu.BaiduCampaignService.ResHeader resHeader = this.CampaignService.addCampaign(this.BaiduCampaignAuthHeader, ref campaignTypeArr, 4);
                    this.convertCampaignArray(campaignTypeArr, ref campaignArr, true);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCampaignService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加推广计划失败！", ex));
            }
        }

        /// <summary>
        /// 删除推广计划
        /// </summary>
        /// <param name="campaignArr"></param>
        public void DeleteCampaigns(Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Every campaign must have SECampaignID. One null id throws while the id array is
            // built, before any request is sent, and the failure is only logged. The deleted-row
            // count is not used.
            try
            {
                if (campaignArr != null)
                {
                    long[] campaignIdarr = campaignArr.Select(c => c.SECampaignID.Value).ToArray();
                    int rowDelCampaignNum = 0;
                    Melrenia.SEMAPI.Baidu.BaiduCampaignService.ResHeader resHeader = this.CampaignService.deleteCampaign(this.BaiduCampaignAuthHeader, campaignIdarr, out rowDelCampaignNum);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCampaignService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除推广计划失败！", ex));
            }
        }

        /// <summary>
        ///修改推广计划
        /// </summary>
        /// <param name="campaignArr"></param>
        public void UpdateCampaigns(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (campaignArr != null)
                {
                    // Campaigns whose schedule converted to an empty array get a single entry
                    // (weekDay 0, hours 0 to 1) before the update is sent. A schedule is never
                    // null here, because the converter always builds an array from
                    // CampaignPeriods.
                    CampaignType[] campaignTypeArr = this.convertCampaignArray(campaignArr);
                    foreach (var item in campaignTypeArr)
                    {
                        if (item.schedule != null && item.schedule.Count() == 0)
                        {
                            var sss = new ScheduleType();
                            sss.weekDay = 0;
                            sss.startHour = 0;
                            sss.endHour = 1;
                            item.schedule = new ScheduleType[] { sss };
                        }
                    }
                    Melrenia.SEMAPI.Baidu.BaiduCampaignService.ResHeader resHeader = this.CampaignService.updateCampaign(this.BaiduCampaignAuthHeader, ref campaignTypeArr, 0);
                    // campaignArr is replaced by new Campaign objects rebuilt from the reply, so
                    // the caller's variable no longer points at its original entities, and the new
                    // ones hold only the fields the converter copies. If conversion failed and
                    // campaignTypeArr is null, the foreach above throws and only a log entry
                    // results.
                    campaignArr = this.convertCampaignArray(campaignTypeArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCampaignService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改推广计划失败！", ex));
            }
        }

        /// <summary>
        /// 通过推广计划Id获取对应的推广计划
        /// </summary>
        /// <param name="seCampaignIds"></param>
        /// <returns></returns>
        public Campaign[] GetCampaignsByCampaignID(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                // A null id array returns an empty array without calling Baidu. Failures are
                // reported before conversion, and the converted campaigns are returned even when
                // some ids failed.
                if (seCampaignIds != null)
                {
                    CampaignType[] campaignTypeArr;
                    Melrenia.SEMAPI.Baidu.BaiduCampaignService.ResHeader resHeader = this.CampaignService.getCampaignByCampaignId(this.BaiduCampaignAuthHeader, seCampaignIds, 0, out campaignTypeArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCampaignService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                    return convertCampaignArray(campaignTypeArr);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过推广计划Id获取对应的推广计划失败！", ex));
            }
            return new Melrenia.BRISAVO.Client.DataModels.Campaign[0];
        }

        /// <summary>
        /// 通过推广计划Id获取对应的推广计划
        /// </summary>
        /// <param name="seCampaignIds"></param>
        /// <returns></returns>
        public Campaign[] GetCampaignsByCampaignIDByKeywordLock(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Same as GetCampaignsByCampaignID, except that exceptions are logged and then
            // rethrown to the keyword-lock caller instead of ending in an empty array.
            try
            {
                if (seCampaignIds != null)
                {
                    CampaignType[] campaignTypeArr;
                    Melrenia.SEMAPI.Baidu.BaiduCampaignService.ResHeader resHeader = this.CampaignService.getCampaignByCampaignId(this.BaiduCampaignAuthHeader, seCampaignIds, 0, out campaignTypeArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCampaignService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                    return convertCampaignArray(campaignTypeArr);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过推广计划Id获取对应的推广计划失败！", ex));
                throw ex;
            }
            return new Melrenia.BRISAVO.Client.DataModels.Campaign[0];
        }

        /// <summary>
        /// 获取所有的推广计划
        /// </summary>
        /// <returns></returns>
        public Campaign[] GetAllCampaigns()
        {
            // Reports failures without a callback, so they are only logged. Null comes back only
            // when an exception occurs; a reply with no campaigns converts to an empty array.
            try
            {
                CampaignType[] campaignTypeArr;
                Melrenia.SEMAPI.Baidu.BaiduCampaignService.ResHeader resHeader = this.CampaignService.getAllCampaign(this.BaiduCampaignAuthHeader, 0, out campaignTypeArr);
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCampaignService.Failure>(resHeader.failures, null, resHeader.status != 0);
                return convertCampaignArray(campaignTypeArr);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的推广计划失败！", ex));
            }
            return null;
        }

        /// <summary>
        /// 获取所有的推广计划(告警自用)
        /// </summary>
        /// <returns></returns>
        public CampaignModel[] GetAllCampaignsForAlarm()
        {
            // The reply header is ignored, so Baidu-reported failures are neither logged nor
            // passed on; only exceptions are logged, and null is returned for them.
            try
            {
                CampaignType[] campaignTypeArr;
                this.CampaignService.getAllCampaign(this.BaiduCampaignAuthHeader, 0, out campaignTypeArr);
                return campaignTypeArr.ConvertToJson<CampaignModel>();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的推广计划失败！", ex));
            }
            return null;
        }


        /// <summary>
        /// 获取所有推广计划的ID
        /// </summary>
        /// <returns></returns>
        public long[] GetAllCampaignId()
        {
            // Returns the id array exactly as Baidu sent it, null on exception; failures are only
            // logged.
            try
            {
                long[] campaignIdArr;
                Melrenia.SEMAPI.Baidu.BaiduCampaignService.ResHeader resHeader = this.CampaignService.getAllCampaignId(this.BaiduCampaignAuthHeader, out campaignIdArr);
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCampaignService.Failure>(resHeader.failures, null, resHeader.status != 0);
                return campaignIdArr;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有推广计划的ID失败！", ex));
            }
            return null;
        }

        #endregion

        #region AdGroup

        /// <summary>
        /// 添加推广单元
        /// </summary>
        /// <param name="adGroupArr"></param>
        public void AddAdGroups(ref AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Adds ad groups and, unlike AddCampaigns, copies the whole reply back into the
            // caller's objects through the in-place overload. Names and prices are therefore
            // replaced by Baidu's values, and the reply's negative words are appended to
            // DenyKeyword.
            try
            {
                if (adGroupArr != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AdgroupType[] adGroupTypeArr = this.convertAdGroupArray(adGroupArr);
                    Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.addAdgroup(this.BaiduAdGroupAuthHeader, ref adGroupTypeArr, 0);
                    this.convertAdGroupArray(adGroupTypeArr, ref adGroupArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加推广单元失败！", ex));
            }
        }

        /// <summary>
        /// 修改推广单元
        /// </summary>
        /// <param name="adGroupArr"></param>
        public void UpdateAdGroups(ref AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Like UpdateCampaigns, the caller's array is replaced by new AdGroup objects built
            // from the reply, which carry only the converted fields.
            try
            {
                if (adGroupArr != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AdgroupType[] adGroupTypeArr = this.convertAdGroupArray(adGroupArr);
                    Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.updateAdgroup(this.BaiduAdGroupAuthHeader, ref adGroupTypeArr, 0);
                    adGroupArr = this.convertAdGroupArray(adGroupTypeArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改推广单元失败！", ex));
            }
        }

        /// <summary>
        /// 删除推广单元
        /// </summary>
        /// <param name="adGroupArr">推广单元数组</param>
        public void DeleteAdGroups(AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (adGroupArr != null)
                {

                    // Same null-id rule as DeleteCampaigns; the deleted-row count comes back as a
                    // string and is not used.
                    long[] seAdGroupIds = adGroupArr.Select(c => c.SEAdGroupID.Value).ToArray();
                    string rowDelAdgroupNum = null;
                    Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.deleteAdgroup(this.BaiduAdGroupAuthHeader, seAdGroupIds, out rowDelAdgroupNum);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除推广单元失败！", ex));
            }
        }

        /// <summary>
        /// 根据推广单元Id获取对应的推广单元
        /// </summary>
        /// <param name="seAdGroupIds"></param>
        /// <returns></returns>
        public AdGroup[] GetAdGroupsByAdGroupID(long[] seAdGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                // A null id array returns an empty array without calling Baidu; failures are
                // reported before conversion.
                if (seAdGroupIds != null)
                {
                    AdgroupType[] adGroupTypeArr;
                    Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.getAdgroupByAdgroupId(this.BaiduAdGroupAuthHeader, seAdGroupIds, 0, out adGroupTypeArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                    return convertAdGroupArray(adGroupTypeArr);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过推广单元Id获取对应的推广单元失败！", ex));
            }
            return new Melrenia.BRISAVO.Client.DataModels.AdGroup[0];
        }

        /// <summary>
        /// 根据推广单元Id获取对应的推广单元----------只用于关键词锁定
        /// </summary>
        /// <param name="seAdGroupIds"></param>
        /// <returns></returns>
        public AdGroup[] GetAdGroupsByAdGroupIDByKeywordLock(long[] seAdGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Same as GetAdGroupsByAdGroupID, except that exceptions are logged and rethrown for
            // the keyword-lock caller.
            try
            {
                if (seAdGroupIds != null)
                {
                    AdgroupType[] adGroupTypeArr;
                    Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.getAdgroupByAdgroupId(this.BaiduAdGroupAuthHeader, seAdGroupIds, 0, out adGroupTypeArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                    return convertAdGroupArray(adGroupTypeArr);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过推广单元Id获取对应的推广单元失败！", ex));
                throw ex;
            }
            return new Melrenia.BRISAVO.Client.DataModels.AdGroup[0];
        }

        /// <summary>
        /// 获取所有的推广单元(计划ID,推广单元列表)
        /// </summary>
        /// <returns></returns>
        public Dictionary<long, Melrenia.BRISAVO.Client.DataModels.AdGroup[]> GetAllAdGroups()
        {
            // Lists every campaign's ad group ids, then fetches full ad groups with one
            // GetAdGroupsByAdGroupID request per campaign. A campaign that appears twice keeps
            // only its first entry, and campaigns with no ad groups returned are left out. A null
            // id list throws in the foreach, and the dictionary gathered so far is returned.
            Dictionary<long, Melrenia.BRISAVO.Client.DataModels.AdGroup[]> dic = new Dictionary<long, Melrenia.BRISAVO.Client.DataModels.AdGroup[]>();
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduAdgroupService.CampaignAdgroupId[] cardIdArr;
                Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.getAllAdgroupId(this.BaiduAdGroupAuthHeader, out cardIdArr);
                foreach (var item in cardIdArr)
                {
                    if (!dic.ContainsKey(item.campaignId))
                    {
                        var temp = this.GetAdGroupsByAdGroupID(item.adgroupIds, null);
                        if (temp.Length > 0)
                        {
                            dic.Add(item.campaignId, temp);
                        }
                    }
                }
                // The header of the id listing is checked only after every per-campaign fetch has
                // run, and only logged, since no callback is passed.
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, null, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的推广单元失败！", ex));
            }
            return dic;
        }

        /// <summary>
        /// Same per-campaign fetch as GetAllAdGroups, limited to seCampaignIds. callBackError is
        /// passed to every inner fetch and again at the end, and HandleException calls it even when
        /// there is no error, so it runs once per campaign plus once more.
        /// </summary>
        public Dictionary<long, Melrenia.BRISAVO.Client.DataModels.AdGroup[]> GetAdGroupsByCampaignId(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Dictionary<long, Melrenia.BRISAVO.Client.DataModels.AdGroup[]> dic = new Dictionary<long, Melrenia.BRISAVO.Client.DataModels.AdGroup[]>();
            try
            {
                CampaignAdgroupId[] seAdGroupIds;
                Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.getAdgroupIdByCampaignId(this.BaiduAdGroupAuthHeader, seCampaignIds, out seAdGroupIds);
                if (seAdGroupIds != null)
                {
                    foreach (var item in seAdGroupIds)
                    {
                        if (!dic.ContainsKey(item.campaignId))
                        {
                            var temp = this.GetAdGroupsByAdGroupID(item.adgroupIds, callBackError);
                            if (temp.Length > 0)
                            {
                                dic.Add(item.campaignId, temp);
                            }
                        }
                    }
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取指定推广计划下的所有的推广单元失败！", ex));
            }
            return dic;
        }
        /// <summary>
        /// 获取指定推广计划下所有推广单元的ID
        /// </summary>
        /// <param name="campaignIdArr"></param>
        /// <returns></returns>
        public Dictionary<long, long[]> GetAllAdGroupIdByCampaignId(long[] campaignIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Returns campaign id to ad group ids without fetching details, keeping the first
            // entry for a repeated campaign. A null reply array throws in the foreach, so the
            // header is never checked and the callback is not called.
            Dictionary<long, long[]> dic = new Dictionary<long, long[]>();
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduAdgroupService.CampaignAdgroupId[] cardIdArr;
                Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.getAdgroupIdByCampaignId(this.BaiduAdGroupAuthHeader, campaignIdArr, out cardIdArr);
                foreach (var item in cardIdArr)
                {
                    if (!dic.ContainsKey(item.campaignId))
                    {
                        dic.Add(item.campaignId, item.adgroupIds);
                    }
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取指定推广计划下所有推广单元的ID失败！", ex));
            }
            return dic;
        }

        /// <summary>
        /// 获取所有推广单元的ID(搜索推广计划ID,推广单元的ID列表)
        /// </summary>
        /// <returns></returns>
        public Dictionary<long, long[]> GetAllAdGroupId()
        {
            // Same as GetAllAdGroupIdByCampaignId for the whole account, with failures only
            // logged.
            Dictionary<long, long[]> dic = new Dictionary<long, long[]>();
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduAdgroupService.CampaignAdgroupId[] cardIdArr;
                Melrenia.SEMAPI.Baidu.BaiduAdgroupService.ResHeader resHeader = this.AdGroupService.getAllAdgroupId(this.BaiduAdGroupAuthHeader, out cardIdArr);
                foreach (var item in cardIdArr)
                {
                    if (!dic.ContainsKey(item.campaignId))
                    {
                        dic.Add(item.campaignId, item.adgroupIds);
                    }
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduAdgroupService.Failure>(resHeader.failures, null, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有推广单元的ID失败！", ex));
            }
            return dic;
        }
        #endregion

        #region Keyword
        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="keywordArr"></param>
        public void AddKeywords(ref Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Adds keywords and copies the reply back into the caller's objects through the
            // in-place overload; entries that came back with id 0 keep the values they were sent
            // with.
            try
            {
                if (keywordArr != null)
                {
                    Baidu.BaiduKeywordService.KeywordType[] keywordTypeArr = this.convertKeywordArray(keywordArr);
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeader = this.KeywordService.addKeyword(this.BaiduKeywordAuthHeader, ref keywordTypeArr, 0);
                    this.convertKeywordArray(keywordTypeArr, ref keywordArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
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
        /// <param name="keywordArr"></param>
        public void UpdateKeywords(ref Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (keywordArr != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] keywordTypeArr = this.convertKeywordArray(keywordArr);
                    // The converter omits a zero price; for updates the flag is forced on so an
                    // explicit 0 is sent. Example: Price 0 gives priceSpecified false from the
                    // converter and true after this loop, while Price 1.5 is already true.
                    foreach (var item in keywordTypeArr)
                    {
                        if (item.price == 0)
                        {
                            item.priceSpecified = true;
                        }
                    }
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeader = this.KeywordService.updateKeyword(this.BaiduKeywordAuthHeader, ref keywordTypeArr, 0);
                    this.convertKeywordArray(keywordTypeArr, ref keywordArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改关键词失败！", ex));
            }
        }

        /// <summary>
        ///修改关键词(只修改价格)
        /// </summary>
        /// <param name="keywordArr"></param>
        public void UpdateKeywordPrice(Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Sends ids and prices only, from convertKeywordPriceArray. The reply is not copied
            // back, and a keyword with price 0 goes out with its id alone.
            try
            {
                if (keywordArr != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] keywordTypeArr = this.convertKeywordPriceArray(keywordArr);
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeader = this.KeywordService.updateKeyword(this.BaiduKeywordAuthHeader, ref keywordTypeArr, 0);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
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
        /// <param name="keywordArr"></param>
        public void DeleteKeywords(Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (keywordArr != null)
                {
                    // Same null-id rule as the other delete methods; the deleted-row count is not
                    // used.
                    long[] seKeywordIds = keywordArr.Select(c => c.SEKeywordID.Value).ToArray();
                    int rowDelKeywordNum = 0;
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeader = this.KeywordService.deleteKeyword(this.BaiduKeywordAuthHeader, seKeywordIds, out rowDelKeywordNum);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除关键词失败！", ex));
            }
        }

        /// <summary>
        /// 通过关键词Id获取对应的关键词
        /// </summary>
        /// <param name="seKeywordIds"></param>
        /// <returns></returns>
        public Melrenia.BRISAVO.Client.DataModels.Keyword[] GetKeywordsByKeywordID(long[] seKeywordIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (seKeywordIds != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] keywordTypeArrPause;
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] keywordTypeArrNoPause;
                    // Keywords are fetched twice, with 1 and then 0 as the third argument, into
                    // keywordTypeArrPause and keywordTypeArrNoPause, and the two converted lists
                    // are concatenated in that order.
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeaderPause = this.KeywordService.getKeywordByKeywordId(this.BaiduKeywordAuthHeader, seKeywordIds, 1, 0, out keywordTypeArrPause);
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeaderNoPause = this.KeywordService.getKeywordByKeywordId(this.BaiduKeywordAuthHeader, seKeywordIds, 0, 0, out keywordTypeArrNoPause);
                    List<Melrenia.BRISAVO.Client.DataModels.Keyword> rtnkeywordArr = new List<Keyword>();
                    rtnkeywordArr.AddRange(convertKeywordArray(keywordTypeArrPause).ToList());
                    rtnkeywordArr.AddRange(convertKeywordArray(keywordTypeArrNoPause).ToList());
                    List<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure> failList = new List<Baidu.BaiduKeywordService.Failure>();
                    // Failures from either call are gathered, but hasError is true only when both
                    // calls fail. If just one fails, its failures are neither logged nor reported
                    // and the callback receives an empty list. A failing status with a null
                    // failures array makes AddRange throw, and an empty array is returned.
                    if (resHeaderPause.status != 0)
                    {
                        failList.AddRange(resHeaderPause.failures);
                    }
                    if (resHeaderNoPause.status != 0)
                    {
                        failList.AddRange(resHeaderNoPause.failures);
                    }
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure>(failList.ToArray(), callBackError, resHeaderPause.status != 0 && resHeaderNoPause.status != 0);
                    return rtnkeywordArr.ToArray();
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过关键词Id获取对应的关键词失败！", ex));
            }
            return new Melrenia.BRISAVO.Client.DataModels.Keyword[0];
        }

        /// <summary>
        /// 通过关键词Id获取对应的关键词
        /// </summary>
        /// <param name="seKeywordIds"></param>
        /// <returns></returns>
        public Melrenia.BRISAVO.Client.DataModels.Keyword[] GetKeywordsByKeywordIDByKeywordLock(long[] seKeywordIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (seKeywordIds != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.KeywordType[] keywordTypeArr;
                    // Keyword-lock variant: a single request with 0 as the third argument, with
                    // exceptions logged and rethrown instead of swallowed.
                    Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeader = this.KeywordService.getKeywordByKeywordId(this.BaiduKeywordAuthHeader, seKeywordIds, 0, 0, out keywordTypeArr);
                    List<Melrenia.BRISAVO.Client.DataModels.Keyword> rtnkeywordArr = new List<Keyword>();
                    rtnkeywordArr.AddRange(convertKeywordArray(keywordTypeArr).ToList());
                    List<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure> failList = new List<Baidu.BaiduKeywordService.Failure>();
                    if (resHeader.status != 0)
                    {
                        failList.AddRange(resHeader.failures);
                    }
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure>(failList.ToArray(), callBackError, resHeader.status != 0);
                    return rtnkeywordArr.ToArray();
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过关键词Id获取对应的关键词失败！", ex));
                throw ex;
            }
            return new Melrenia.BRISAVO.Client.DataModels.Keyword[0];
        }
        /// <summary>
        /// 获取所有的关键词
        /// </summary>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Keyword[]> GetKeywordsByAdGroupId(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Keyword[]> dic = new Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Keyword[]>();
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.GroupKeyword[] groupKeywordArrPause;
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.GroupKeyword[] groupKeywordArrNoPause;
                // Same two-request scheme, grouped by ad group. Groups from the first reply are
                // inserted first, and groups from the second reply are added, or appended to an
                // existing entry. Within the first reply a repeated adgroupId keeps only its first
                // list. Failures count only when both requests fail.
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeaderPause = this.KeywordService.getKeywordByAdgroupId(this.BaiduKeywordAuthHeader, adGroupIds, 1, 0, out groupKeywordArrPause);
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeaderNoPause = this.KeywordService.getKeywordByAdgroupId(this.BaiduKeywordAuthHeader, adGroupIds, 0, 0, out groupKeywordArrNoPause);
                if (groupKeywordArrPause != null)
                {
                    foreach (var item in groupKeywordArrPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, convertKeywordArray(item.keywordTypes));
                        }
                    }
                }
                if (groupKeywordArrNoPause != null)
                {
                    foreach (var item in groupKeywordArrNoPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, convertKeywordArray(item.keywordTypes));
                        }
                        else
                        {
                            var temp = dic[item.adgroupId].ToList();
                            temp.AddRange(convertKeywordArray(item.keywordTypes).ToList());
                            dic[item.adgroupId] = temp.ToArray();

                        }
                    }
                }
                List<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure> failList = new List<Baidu.BaiduKeywordService.Failure>();

                if (resHeaderPause.status != 0)
                {
                    failList.AddRange(resHeaderPause.failures);
                }
                if (resHeaderNoPause.status != 0)
                {
                    failList.AddRange(resHeaderNoPause.failures);
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure>(failList.ToArray(), callBackError, resHeaderPause.status != 0 && resHeaderNoPause.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的关键词失败！", ex));
            }
            return dic;
        }


        /// <summary>
        /// 获取所有关键词的ID
        /// </summary>
        /// <param name="adGroupIdArr"></param>
        /// <returns></returns>
        public Dictionary<long, long[]> GetKeywordIdByAdGroupId(long[] adGroupIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Dictionary<long, long[]> dic = new Dictionary<long, long[]>();
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.GroupKeywordId[] groupKeywordIdArrPause;
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.GroupKeywordId[] groupKeywordIdArrNoPause;
                // Ids only, merged the same way. Example: a first reply of {7: [1,2]} and a second
                // of {7: [3], 8: [4]} give {7: [1,2,3], 8: [4]}.
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeaderPause = this.KeywordService.getKeywordIdByAdgroupId(this.BaiduKeywordAuthHeader, adGroupIdArr, 1, out groupKeywordIdArrPause);
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.ResHeader resHeaderNoPause = this.KeywordService.getKeywordIdByAdgroupId(this.BaiduKeywordAuthHeader, adGroupIdArr, 0, out groupKeywordIdArrNoPause);
                if (groupKeywordIdArrPause != null)
                {
                    foreach (var item in groupKeywordIdArrPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, item.keywordIds);
                        }
                    }
                }
                if (groupKeywordIdArrNoPause != null)
                {
                    foreach (var item in groupKeywordIdArrNoPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, item.keywordIds);
                        }
                        else
                        {
                            var temp = dic[item.adgroupId].ToList();
                            temp.AddRange(item.keywordIds.ToList());
                            dic[item.adgroupId] = temp.ToArray();
                        }
                    }
                }
                List<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure> failList = new List<Baidu.BaiduKeywordService.Failure>();

                if (resHeaderPause.status != 0)
                {
                    failList.AddRange(resHeaderPause.failures);
                }
                if (resHeaderNoPause.status != 0)
                {
                    failList.AddRange(resHeaderNoPause.failures);
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduKeywordService.Failure>(failList.ToArray(), callBackError, resHeaderPause.status != 0 && resHeaderNoPause.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有关键词的ID失败！", ex));
            }
            return dic;
        }
        #endregion

        #region Creative

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="creativeArr"></param>
        public void AddCreatives(ref Melrenia.BRISAVO.Client.DataModels.Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (creativeArr != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeType[] creativeTypeArr = this.convertCreativeArray(creativeArr);
                    // addCreative takes no trailing flag. The reply is copied back in place, and
                    // entries returned with creativeId 0 keep their sent values.
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeader = this.CreativeService.addCreative(this.BaiduCreativeAuthHeader, ref creativeTypeArr);
                    this.convertCreativeArray(creativeTypeArr, ref creativeArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加创意失败！", ex));
            }
        }

        /// <summary>
        /// 修改创意
        /// </summary>
        /// <param name="creativeArr"></param>
        public void UpdateCreatives(ref Melrenia.BRISAVO.Client.DataModels.Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (creativeArr != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeType[] creativeTypeArr = this.convertCreativeArray(creativeArr);
                    // Unlike UpdateCampaigns and UpdateAdGroups, the reply is written into the
                    // caller's existing objects instead of replacing the array.
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeader = this.CreativeService.updateCreative(this.BaiduCreativeAuthHeader, ref creativeTypeArr);
                    this.convertCreativeArray(creativeTypeArr, ref creativeArr);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改创意失败！", ex));
            }
        }

        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="creativeArr"></param>
        public void DeleteCreatives(Melrenia.BRISAVO.Client.DataModels.Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (creativeArr != null)
                {
                    // Same null-id rule as the other delete methods; the deleted-row count is not
                    // used.
                    long[] seCreativeIds = creativeArr.Select(c => c.SECreativeID.Value).ToArray();
                    int rowDelCreativeNum = 0;
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeader = this.CreativeService.deleteCreative(this.BaiduCreativeAuthHeader, seCreativeIds, out rowDelCreativeNum);
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure>(resHeader.failures, callBackError, resHeader.status != 0);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除创意失败！", ex));
            }
        }

        /// <summary>
        /// 通过创意Id获取对应的创意
        /// </summary>
        /// <param name="seCreativeIds"></param>
        /// <returns></returns>
        public Melrenia.BRISAVO.Client.DataModels.Creative[] GetCreativesByCreativeID(long[] seCreativeIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (seCreativeIds != null)
                {
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeType[] creativeTypeArrPause;
                    // Two requests with 1 and 0. Unlike the keyword version, failures are handled
                    // before conversion, still counting as an error only when both requests fail,
                    // and the converted lists are then concatenated.
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeaderPause = this.CreativeService.getCreativeByCreativeId(this.BaiduCreativeAuthHeader, seCreativeIds, 1, out creativeTypeArrPause);
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.CreativeType[] creativeTypeArrNoPause;
                    Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeaderNoPause = this.CreativeService.getCreativeByCreativeId(this.BaiduCreativeAuthHeader, seCreativeIds, 0, out creativeTypeArrNoPause);
                    List<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure> failList = new List<Baidu.BaiduCreativeService.Failure>();
                    if (resHeaderPause.status != 0)
                    {
                        failList.AddRange(resHeaderPause.failures);
                    }
                    if (resHeaderNoPause.status != 0)
                    {
                        failList.AddRange(resHeaderNoPause.failures);
                    }
                    this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure>(failList.ToArray(), callBackError, resHeaderPause.status != 0 && resHeaderNoPause.status != 0);
                    List<Melrenia.BRISAVO.Client.DataModels.Creative> rtnCreativeArr = new List<Creative>();
                    rtnCreativeArr.AddRange(convertCreativeArray(creativeTypeArrPause));
                    rtnCreativeArr.AddRange(convertCreativeArray(creativeTypeArrNoPause));
                    return rtnCreativeArr.ToArray();

                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过创意Id获取对应的创意失败！", ex));
            }
            return new Melrenia.BRISAVO.Client.DataModels.Creative[0];
        }

        /// <summary>
        /// 获取所有的创意
        /// </summary>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Creative[]> GetCreativesByAdGroupId(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Creative[]> dic = new Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Creative[]>();
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.GroupCreative[] groupCreativeArrPause;
                // Creatives per ad group from two requests, merged like GetKeywordsByAdGroupId:
                // the first reply's groups are inserted, and the second's are added or appended.
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeaderPause = this.CreativeService.getCreativeByAdgroupId(this.BaiduCreativeAuthHeader, adGroupIds, 1, out groupCreativeArrPause);
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.GroupCreative[] groupKeywordArrNoPause;
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeaderNoPause = this.CreativeService.getCreativeByAdgroupId(this.BaiduCreativeAuthHeader, adGroupIds, 0, out groupKeywordArrNoPause);
                if (groupCreativeArrPause != null)
                {
                    foreach (var item in groupCreativeArrPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, convertCreativeArray(item.creativeTypes));
                        }
                    }
                }
                if (groupKeywordArrNoPause != null)
                {
                    foreach (var item in groupKeywordArrNoPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, convertCreativeArray(item.creativeTypes));
                        }
                        else
                        {
                            List<Melrenia.BRISAVO.Client.DataModels.Creative> rtnlist = new List<Creative>();
                            rtnlist.AddRange(dic[item.adgroupId]);
                            rtnlist.AddRange(convertCreativeArray(item.creativeTypes));
                            dic[item.adgroupId] = rtnlist.ToArray();
                        }
                    }
                }
                List<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure> failList = new List<Baidu.BaiduCreativeService.Failure>();
                if (resHeaderPause.status != 0)
                {
                    failList.AddRange(resHeaderPause.failures);
                }
                if (resHeaderNoPause.status != 0)
                {
                    failList.AddRange(resHeaderNoPause.failures);
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure>(failList.ToArray(), callBackError, resHeaderPause.status != 0 && resHeaderNoPause.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的创意失败！", ex));
            }
            return dic;
        }

        /// <summary>
        /// 获取所有的创意
        /// </summary>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Creative[]> GetCreativesByAdGroupIdByKeywordLock(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Creative[]> dic = new Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Creative[]>();
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.GroupCreative[] groupCreativeArrPause;
                // Keyword-lock variant: a single request with 0 only, despite the Pause in the
                // variable name, and exceptions are rethrown.
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeaderPause = this.CreativeService.getCreativeByAdgroupId(this.BaiduCreativeAuthHeader, adGroupIds, 0, out groupCreativeArrPause);
                if (groupCreativeArrPause != null)
                {
                    foreach (var item in groupCreativeArrPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, convertCreativeArray(item.creativeTypes));
                        }
                    }
                }
                List<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure> failList = new List<Baidu.BaiduCreativeService.Failure>();
                if (resHeaderPause.status != 0)
                {
                    failList.AddRange(resHeaderPause.failures);
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure>(failList.ToArray(), callBackError, resHeaderPause.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的创意失败！", ex));
                throw ex;
            }
            return dic;
        }

        /// <summary>
        /// Fetches one ad group's creatives with a single request passing 0. The loop reassigns the
        /// list for each returned group, so only the last group's creatives come back. Only the
        /// first Baidu failure is formatted into error, with no callback and no log, while
        /// exceptions are both logged and returned in error.
        /// </summary>
        public List<Melrenia.BRISAVO.Client.DataModels.Creative> GetCreativeBySeAdGroupID(long adGroupID, out string error)
        {
            List<Melrenia.BRISAVO.Client.DataModels.Creative> dic = new List<Melrenia.BRISAVO.Client.DataModels.Creative>();
            error = "";
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.GroupCreative[] groupCreativeArrPause;
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeaderPause = this.CreativeService.getCreativeByAdgroupId(this.BaiduCreativeAuthHeader, new long[] { adGroupID }, 0, out groupCreativeArrPause);
                if (groupCreativeArrPause != null)
                {
                    foreach (var item in groupCreativeArrPause)
                    {
                        dic = convertCreativeArray(item.creativeTypes).ToList();
                    }
                }
                if (resHeaderPause.status != 0)
                {
                    if (resHeaderPause.failures.Count() > 0)
                    {
                        error = "获取创意失败！code:" + resHeaderPause.failures[0].code + ";message:" + resHeaderPause.failures[0].message;
                    }
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取创意失败！", ex));
                error = "获取创意失败！" + ex.Message;
            }
            return dic;
        }

        /// <summary>
        /// 获取所有创意的ID
        /// </summary>
        /// <param name="adGroupIdArr"></param>
        /// <returns></returns>
        public Dictionary<long, long[]> GetCreativeIdByAdGroupId(long[] adGroupIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Dictionary<long, long[]> dic = new Dictionary<long, long[]>();
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.GroupCreativeId[] groupCreativeIdArrPause;
                // Creative ids per ad group, from two requests merged as in
                // GetKeywordIdByAdGroupId.
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeaderPause = this.CreativeService.getCreativeIdByAdgroupId(this.BaiduCreativeAuthHeader, adGroupIdArr, 1, out groupCreativeIdArrPause);
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.GroupCreativeId[] groupCreativeIdArrNoPause;
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.ResHeader resHeaderNoPause = this.CreativeService.getCreativeIdByAdgroupId(this.BaiduCreativeAuthHeader, adGroupIdArr, 0, out groupCreativeIdArrNoPause);
                if (groupCreativeIdArrPause != null)
                {
                    foreach (var item in groupCreativeIdArrPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, item.creativeIds);
                        }
                    }
                }
                if (groupCreativeIdArrNoPause != null)
                {
                    foreach (var item in groupCreativeIdArrNoPause)
                    {
                        if (!dic.ContainsKey(item.adgroupId))
                        {
                            dic.Add(item.adgroupId, item.creativeIds);
                        }
                        else
                        {
                            List<long> temp = new List<long>();
                            temp.AddRange(dic[item.adgroupId]);
                            temp.AddRange(item.creativeIds);
                            dic[item.adgroupId] = temp.ToArray();
                        }
                    }
                }
                List<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure> failList = new List<Baidu.BaiduCreativeService.Failure>();
                if (resHeaderPause.status != 0)
                {
                    failList.AddRange(resHeaderPause.failures);
                }
                if (resHeaderNoPause.status != 0)
                {
                    failList.AddRange(resHeaderNoPause.failures);
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduCreativeService.Failure>(failList.ToArray(), callBackError, resHeaderPause.status != 0 && resHeaderNoPause.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的创意失败！", ex));
            }
            return dic;
        }
        #endregion

        #region SEMKR
        /// <summary>
        /// 辅助函数，由LocalDataTypes.SeedFilter转换成KRServiceReference.SeedFilter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        private Melrenia.SEMAPI.Baidu.BaiduKRService.SeedFilter SeedFilterConvert(Melrenia.BRISAVO.Client.DataModels.SeedFilter filter)
        {
            //根据设计文档，需存储到数据库的过滤条件只有：高级匹配方式，搜索区域,搜索区域拓展,热月过滤,反词，fiter，pvLow and pvHigh

            Melrenia.SEMAPI.Baidu.BaiduKRService.SeedFilter _filter = new Baidu.BaiduKRService.SeedFilter();
            // Most filter settings are fixed instead of taken from filter: matchType 1, a
            // search-volume range from 1 to UInt32.MaxValue, competition from 0 to 100 and
            // hotMonth true. Only negativeWord, searchRegion and regionExtend come from the
            // caller.
            _filter.matchType = 1;
            _filter.matchTypeSpecified = true;
            _filter.negativeWord = filter.negativeWord;
            _filter.pvLow = 1;
            _filter.pvLowSpecified = true;
            _filter.pvHigh = UInt32.MaxValue;
            _filter.pvHighSpecified = true;
            _filter.competeLow = 0;
            _filter.competeLowSpecified = true;
            _filter.competeHigh = 100;
            _filter.competeHighSpecified = true;
            _filter.removeDuplicate = true;
            _filter.removeDuplicateSpecified = true;
            if (filter.searchRegion != null && filter.searchRegion.Count() > 0)
            {
                _filter.searchRegion = new int[filter.searchRegion.Count()];
                for (int i = 0; i < filter.searchRegion.Count(); i++)
                {
                    // Local region ids become Baidu codes. An unmapped id gives a null code,
                    // int.Parse throws, and the catch stores 0 in that slot, so the array keeps
                    // its length.
                    string regioncode = this.GetRegionCodeByRegionId(filter.searchRegion[i]);
                    try
                    {
                        _filter.searchRegion[i] = int.Parse(regioncode);
                    }
                    catch
                    {
                        _filter.searchRegion[i] = 0;
                    }
                }
            }
            _filter.regionExtend = filter.regionExtend;
            _filter.regionExtendSpecified = true;
            _filter.hotMonth = true;
            _filter.hotMonthSpecified = true;
            // This last assignment decides what is sent: removeDuplicate goes out as false, and
            // the earlier true is overwritten.
            _filter.removeDuplicate = false;
            _filter.removeDuplicateSpecified = true;

            return _filter;
        }

        /// <summary>
        /// Returns 0 on exception, which is the same value the caller would see if Baidu reported a
        /// state of 0.
        /// </summary>
        public int GetKRFileState(string krFileId)
        {
            try
            {
                int status;
                this.KrService.getKRFileState(this.BaiduKRAuthHeader, krFileId, out status);
                return status;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("查询关键词推荐结果文件是否生成失败！", ex));
            }
            return 0;
        }

        /// <summary>
        /// Returns null on exception; a reply without a path leaves the empty string.
        /// </summary>
        public string GetKRFilePath(string krFileId)
        {
            try
            {
                string krFilePath = string.Empty;
                this.KrService.getKRFilePath(this.BaiduKRAuthHeader, krFileId, out krFilePath);
                return krFilePath;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取关键词推荐结果文件的下载路径失败！", ex));
            }
            return null;
        }

        /// <summary>
        /// The caller's filter passes through SeedFilterConvert first, so only its region,
        /// region-extension and negative-word settings take effect. Returns null on exception.
        /// </summary>
        public string GetKRFileIdbySeedWord(string[] seedWord, Melrenia.BRISAVO.Client.DataModels.SeedFilter seedFilter)
        {
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduKRService.SeedFilter _filter = SeedFilterConvert(seedFilter);
                string krfileid;
                this.KrService.getKRFileIdbySeedWord(this.BaiduKRAuthHeader, seedWord, _filter, 1, out krfileid);
                return krfileid;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("异步接口返回推荐词失败！", ex));
            }
            return null;
        }

        public Melrenia.BRISAVO.Client.DataModels.KRResult[] GetKRCustom(long id, int type, Melrenia.BRISAVO.Client.DataModels.SeedFilter filter)
        {
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduKRService.SeedFilter _filter = SeedFilterConvert(filter);
                Melrenia.SEMAPI.Baidu.BaiduKRService.KRResult[] krResults;
                //固定返回广泛匹配的粗粒度数 据,KRResultInfo设置为1
                this.KrService.getKRCustom(this.BaiduKRAuthHeader, id, type, _filter, 1, out krResults);
                // A null reply converts to an empty array; null comes back only from the catch
                // below.
                Melrenia.BRISAVO.Client.DataModels.KRResult[] rtnKRResults = convertKRArray(krResults);
                return rtnKRResults;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("返回用户量身定制的推荐词失败！", ex));
            }
            return null;
        }

        public Melrenia.BRISAVO.Client.DataModels.KRResult[] GetKRbySeedWord(string seedWord, Melrenia.BRISAVO.Client.DataModels.SeedFilter filter)
        {
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduKRService.SeedFilter _filter = SeedFilterConvert(filter);
                Melrenia.SEMAPI.Baidu.BaiduKRService.KRResult[] krResults;
                //固定返回广泛匹配的粗粒度数 据,KRResultInfo设置为1
                this.KrService.getKRbySeedWord(this.BaiduKRAuthHeader, seedWord, _filter, 1, out krResults);
                Melrenia.BRISAVO.Client.DataModels.KRResult[] rtnKRResults = convertKRArray(krResults);
                return rtnKRResults;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("根据输入的种子词返回推荐的扩展词失败！", ex));
            }
            return null;
        }

        public Melrenia.BRISAVO.Client.DataModels.KRResult[] GetKRbySeedWords(string[] seedWord, Melrenia.BRISAVO.Client.DataModels.SeedFilter filter)
        {
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduKRService.SeedFilter _filter = SeedFilterConvert(filter);
                Melrenia.SEMAPI.Baidu.BaiduKRService.KRResult[] krResults;
                //固定返回广泛匹配的粗粒度数 据,KRResultInfo设置为1
                this.KrService.getKRByMultiSeedWord(this.BaiduKRAuthHeader, seedWord, _filter, 1, out krResults);
                Melrenia.BRISAVO.Client.DataModels.KRResult[] rtnKRResults = convertKRArray(krResults);
                return rtnKRResults;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("根据输入的种子词返回推荐的扩展词失败！", ex));
            }
            return null;
        }

        /// <summary>
        /// 将百度的krlist数组装换成我们自己定义的KRResult数组
        /// </summary>
        /// <param name="BaiduKRResultArr"></param>
        /// <returns></returns>
        private Melrenia.BRISAVO.Client.DataModels.KRResult[] convertKRArray(Melrenia.SEMAPI.Baidu.BaiduKRService.KRResult[] BaiduKRResultArr)
        {
            // Same pattern as the entity converters: fresh KRResult objects filled in place, and
            // an empty array for null input or failure.
            try
            {
                if (BaiduKRResultArr != null)
                {
                    BRISAVO.Client.DataModels.KRResult[] KRResultArr = new BRISAVO.Client.DataModels.KRResult[BaiduKRResultArr.Length];
                    for (int i = 0; i < BaiduKRResultArr.Length; i++)
                    {
                        KRResultArr[i] = new BRISAVO.Client.DataModels.KRResult();
                    }
                    this.convertKRArray(BaiduKRResultArr, ref KRResultArr);
                    return KRResultArr;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKRArray"));
                MelreniaLogger.Log_Error(this, "将百度KRResult数组转换为本地KRResult数组失败！", ex);
            }
            return new BRISAVO.Client.DataModels.KRResult[0];
        }

        /// <summary>
        /// 将百度的krlist数组装换成我们自己定义的KRResult数组
        /// </summary>
        /// <param name="BaiduKRResultArr"></param>
        /// <param name="KRResultArr"></param>
        private void convertKRArray(Melrenia.SEMAPI.Baidu.BaiduKRService.KRResult[] BaiduKRResultArr, ref Melrenia.BRISAVO.Client.DataModels.KRResult[] KRResultArr)
        {
            // Copies every field by index with no filtering; a length mismatch is thrown and then
            // only logged.
            try
            {
                if (BaiduKRResultArr != null && KRResultArr != null)
                {
                    if (BaiduKRResultArr.Length == KRResultArr.Length)
                    {
                        for (int i = 0; i < KRResultArr.Length; i++)
                        {
                            KRResultArr[i].word = BaiduKRResultArr[i].word;
                            KRResultArr[i].exactPV = BaiduKRResultArr[i].exactPV;
                            KRResultArr[i].phrasePV = BaiduKRResultArr[i].phrasePV;
                            KRResultArr[i].broadPV = BaiduKRResultArr[i].broadPV;
                            KRResultArr[i].competition = BaiduKRResultArr[i].competition;
                            KRResultArr[i].hotMonth = BaiduKRResultArr[i].hotMonth;
                            KRResultArr[i].hotMonthPV = BaiduKRResultArr[i].hotMonthPV;
                            KRResultArr[i].flag1 = BaiduKRResultArr[i].flag1;
                            KRResultArr[i].flag2 = BaiduKRResultArr[i].flag2;
                            KRResultArr[i].group = BaiduKRResultArr[i].group;
                        }
                    }
                    else
                    {
                        throw new ArrayConvertLengthException(this, BaiduKRResultArr, KRResultArr);
                    }

                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Info(this, string.Format("文件名：{0}， 方法名：{1}", "BaiduAdapter", "convertKRArray"));
                MelreniaLogger.Log_Error(this, "将百度KRResult数组转换为本地KRResult数组失败！", ex);
            }
        }

        /// <summary>
        /// BaiduController专用
        /// </summary>
        public ISEMGoogleController SEMGoogleController
        {
            // Every read throws NotSupportedException.
            get { throw new NotSupportedException(); }
        }
        #endregion

        #region 推动自动化操作
        /// <summary>
        /// The bulk-job call sits outside the try, so an exception from the call or from building
        /// the auth header reaches the caller. Only mapping and HandleException failures are caught
        /// and logged. outChangedCampaignIds starts as an empty array, so callers never get null.
        /// </summary>
        private void GetChangedCampaignId(DateTime startTime, bool campaignLevel, bool adgroupLevel, bool itemLevel, out DateTime outEndTime, out ChangedCampaignId[] outChangedCampaignIds)
        {
            outChangedCampaignIds = new ChangedCampaignId[0];
            ChangedCampaignIdType[] outChangedCampaignIdsBaidu;
            var resHeader = this.BulkJobService.getChangedCampaignId(this.BaiduBulkJobAuthHeader, startTime, campaignLevel, adgroupLevel, itemLevel, 0, out outChangedCampaignIdsBaidu, out outEndTime);
            try
            {
                if (outChangedCampaignIdsBaidu != null)
                {
                    outChangedCampaignIds = new ChangedCampaignId[outChangedCampaignIdsBaidu.Length];
                    for (int i = 0; i < outChangedCampaignIdsBaidu.Length; i++)
                    {
                        outChangedCampaignIds[i] = new ChangedCampaignId();
                        outChangedCampaignIds[i].CampaignID = outChangedCampaignIdsBaidu[i].campaignId;
                        ChangedType chang;
                        // Each operator is converted through its text into ChangedType. A value
                        // Enum.TryParse cannot parse throws UnKnownEnumException, caught below, so
                        // the array keeps the entries filled so far and null slots after them.
                        if (Enum.TryParse(outChangedCampaignIdsBaidu[i].@operator.ToString(), out chang))
                            outChangedCampaignIds[i].ChangedType = chang;
                        else
                            throw new UnKnownEnumException(this, typeof(ChangedType), outChangedCampaignIdsBaidu[i].@operator);
                    }
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduBulkJobService.Failure>(resHeader.failures, null, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取从指定时间到当前时间段内有变化的计划id失败！", ex));
            }
        }

        /// <summary>
        /// Same structure as GetChangedCampaignId for ad groups under the given campaigns: the
        /// service call is outside the try, and operators are parsed the same way.
        /// </summary>
        private void GetChangedAdgroupId(DateTime startTime, long[] campaignIds, bool adgroupLevel, bool itemLevel, out DateTime outEndTime, out ChangedAdGroupId[] outChangedAdGroupIds)
        {
            outChangedAdGroupIds = new ChangedAdGroupId[0];
            ChangedAdgroupIdType[] outChangedAdGroupIdsBaidu;
            var resHeader = this.BulkJobService.getChangedAdgroupId(this.BaiduBulkJobAuthHeader, startTime, campaignIds, adgroupLevel, itemLevel, 0, out outEndTime, out outChangedAdGroupIdsBaidu);
            try
            {
                if (outChangedAdGroupIdsBaidu != null)
                {
                    outChangedAdGroupIds = new ChangedAdGroupId[outChangedAdGroupIdsBaidu.Length];
                    for (int i = 0; i < outChangedAdGroupIdsBaidu.Length; i++)
                    {
                        outChangedAdGroupIds[i] = new ChangedAdGroupId();
                        outChangedAdGroupIds[i].AdGroupID = outChangedAdGroupIdsBaidu[i].adgroupId;
                        outChangedAdGroupIds[i].CampaignID = outChangedAdGroupIdsBaidu[i].campaignId;
                        ChangedType chang;
                        if (Enum.TryParse(outChangedAdGroupIdsBaidu[i].@operator.ToString(), out chang))
                            outChangedAdGroupIds[i].ChangedType = chang;
                        else
                            throw new UnKnownEnumException(this, typeof(ChangedType), outChangedAdGroupIdsBaidu[i].@operator);
                    }
                }
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduBulkJobService.Failure>(resHeader.failures, null, resHeader.status != 0);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取指定计划下有变化的单元id失败！", ex));
            }
        }

        private void GetChangedItemId(DateTime startTime, long[] ides, int type, out DateTime outEndTime, out ChangedItemId[] outChangedKeywordIds, out ChangedItemId[] outChangedCreativeIds)//本地ides为选中计划下的单元或者推广单元下的关键词、创意id列表，用于限定输出
        {
            outChangedKeywordIds = new ChangedItemId[0];
            outChangedCreativeIds = new ChangedItemId[0];
            ChangedItemType[] outChangedKeywordIdsBaidu;
            ChangedItemType[] outChangedCreativeIdsBaidu;
            var resHeader = this.BulkJobService.getChangedItemId(this.BaiduBulkJobAuthHeader, startTime, type, ides, out outEndTime, out outChangedKeywordIdsBaidu, out outChangedCreativeIdsBaidu);
            try
            {
                // Here the header failures are logged before mapping, the opposite order from the
                // two methods above, so they are logged even when the mapping later fails.
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduBulkJobService.Failure>(resHeader.failures, null, resHeader.status != 0);
                if (outChangedKeywordIdsBaidu != null)
                {
                    outChangedKeywordIds = new ChangedItemId[outChangedKeywordIdsBaidu.Length];
                    for (int i = 0; i < outChangedKeywordIdsBaidu.Length; i++)
                    {
                        outChangedKeywordIds[i] = new ChangedItemId();
                        outChangedKeywordIds[i].AdGroupID = outChangedKeywordIdsBaidu[i].adgroupId;
                        outChangedKeywordIds[i].CampaignID = outChangedKeywordIdsBaidu[i].campaignId;
                        outChangedKeywordIds[i].ItemID = outChangedKeywordIdsBaidu[i].id;
                        ChangedType chang;
                        if (Enum.TryParse(outChangedKeywordIdsBaidu[i].@operator.ToString(), out chang))
                            outChangedKeywordIds[i].ChangedType = chang;
                        else
                            throw new UnKnownEnumException(this, typeof(ChangedType), outChangedKeywordIdsBaidu[i].@operator);
                    }
                }
                if (outChangedCreativeIdsBaidu != null)
                {
                    outChangedCreativeIds = new ChangedItemId[outChangedCreativeIdsBaidu.Length];
                    for (int i = 0; i < outChangedCreativeIdsBaidu.Length; i++)
                    {
                        outChangedCreativeIds[i] = new ChangedItemId();
                        outChangedCreativeIds[i].AdGroupID = outChangedCreativeIdsBaidu[i].adgroupId;
                        outChangedCreativeIds[i].CampaignID = outChangedCreativeIdsBaidu[i].campaignId;
                        outChangedCreativeIds[i].ItemID = outChangedCreativeIdsBaidu[i].id;
                        ChangedType chang;
                        if (Enum.TryParse(outChangedCreativeIdsBaidu[i].@operator.ToString(), out chang))
                            outChangedCreativeIds[i].ChangedType = chang;
                        else
                            throw new UnKnownEnumException(this, typeof(ChangedType), outChangedCreativeIdsBaidu[i].@operator);
                    }
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("按计划、或按单元获取有变化的关键词和创意id失败！", ex));
            }
        }

        private void GetChangedId(DateTime startTime, out DateTime outEndTime, out ChangedCampaignId[] outChangedCampaignIds, out ChangedAdGroupId[] outChangedAdGroupIds, out ChangedItemId[] outChangedKeywordIds, out ChangedItemId[] outChangedCreativeIds)
        {
            outChangedCampaignIds = new ChangedCampaignId[0];
            outChangedAdGroupIds = new ChangedAdGroupId[0];
            outChangedKeywordIds = new ChangedItemId[0];
            outChangedCreativeIds = new ChangedItemId[0];
            ChangedCampaignIdType[] outChangedCampaignIdsBaidu;
            ChangedAdgroupIdType[] outChangedAdGroupIdsBaidu;
            ChangedItemIdType[] outChangedKeywordIdsBaidu;
            ChangedItemIdType[] outChangedCreativeIdsBaidu;
            ChangedNewCreativeType[] outChangedNewCreativeBaidu;
            // One request returns changed campaigns, ad groups, keywords and creatives together.
            // Each array starts empty, failures are logged before mapping, and the request itself
            // sits outside the try, so its exceptions reach the caller.
            var resHeader = this.BulkJobService.getChangedId(this.BaiduBulkJobAuthHeader, startTime, 0, out outEndTime, out outChangedCampaignIdsBaidu, out outChangedAdGroupIdsBaidu, out outChangedKeywordIdsBaidu, out outChangedCreativeIdsBaidu, out outChangedNewCreativeBaidu);
            try
            {
                this.HandleException<Melrenia.SEMAPI.Baidu.BaiduBulkJobService.Failure>(resHeader.failures, null, resHeader.status != 0);
                if (outChangedCampaignIdsBaidu != null)
                {
                    outChangedCampaignIds = new ChangedCampaignId[outChangedCampaignIdsBaidu.Length];
                    for (int i = 0; i < outChangedCampaignIdsBaidu.Length; i++)
                    {
                        outChangedCampaignIds[i] = new ChangedCampaignId();
                        outChangedCampaignIds[i].CampaignID = outChangedCampaignIdsBaidu[i].campaignId;
                        ChangedType chang;
                        if (Enum.TryParse(outChangedCampaignIdsBaidu[i].@operator.ToString(), out chang))
                            outChangedCampaignIds[i].ChangedType = chang;
                        else
                            throw new UnKnownEnumException(this, typeof(ChangedType), outChangedCampaignIdsBaidu[i].@operator);
                    }
                }
                if (outChangedAdGroupIdsBaidu != null)
                {
                    outChangedAdGroupIds = new ChangedAdGroupId[outChangedAdGroupIdsBaidu.Length];
                    for (int i = 0; i < outChangedAdGroupIdsBaidu.Length; i++)
                    {
                        outChangedAdGroupIds[i] = new ChangedAdGroupId();
                        outChangedAdGroupIds[i].AdGroupID = outChangedAdGroupIdsBaidu[i].adgroupId;
                        outChangedAdGroupIds[i].CampaignID = outChangedAdGroupIdsBaidu[i].campaignId;
                        ChangedType chang;
                        if (Enum.TryParse(outChangedAdGroupIdsBaidu[i].@operator.ToString(), out chang))
                            outChangedAdGroupIds[i].ChangedType = chang;
                        else
                            throw new UnKnownEnumException(this, typeof(ChangedType), outChangedAdGroupIdsBaidu[i].@operator);
                    }
                }
                if (outChangedKeywordIdsBaidu != null)
                {
                    outChangedKeywordIds = new ChangedItemId[outChangedKeywordIdsBaidu.Length];
                    for (int i = 0; i < outChangedKeywordIdsBaidu.Length; i++)
                    {
                        outChangedKeywordIds[i] = new ChangedItemId();
                        outChangedKeywordIds[i].AdGroupID = outChangedKeywordIdsBaidu[i].adgroupId;
                        outChangedKeywordIds[i].CampaignID = outChangedKeywordIdsBaidu[i].campaignId;
                        outChangedKeywordIds[i].ItemID = outChangedKeywordIdsBaidu[i].itemId;
                        ChangedType chang;
                        if (Enum.TryParse(outChangedKeywordIdsBaidu[i].@operator.ToString(), out chang))
                            outChangedKeywordIds[i].ChangedType = chang;
                        else
                            throw new UnKnownEnumException(this, typeof(ChangedType), outChangedKeywordIdsBaidu[i].@operator);
                    }
                }
                if (outChangedCreativeIdsBaidu != null)
                {
                    outChangedCreativeIds = new ChangedItemId[outChangedCreativeIdsBaidu.Length];
                    for (int i = 0; i < outChangedCreativeIdsBaidu.Length; i++)
                    {
                        outChangedCreativeIds[i] = new ChangedItemId();
                        outChangedCreativeIds[i].AdGroupID = outChangedCreativeIdsBaidu[i].adgroupId;
                        outChangedCreativeIds[i].CampaignID = outChangedCreativeIdsBaidu[i].campaignId;
                        outChangedCreativeIds[i].ItemID = outChangedCreativeIdsBaidu[i].itemId;
                        ChangedType chang;
                        if (Enum.TryParse(outChangedCreativeIdsBaidu[i].@operator.ToString(), out chang))
                            outChangedCreativeIds[i].ChangedType = chang;
                        else
                            throw new UnKnownEnumException(this, typeof(ChangedType), outChangedCreativeIdsBaidu[i].@operator);
                    }
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户内有变化的计划id，单元id，关键词id和创意id失败！", ex));
            }
        }
        #endregion

        #region 获取报告

        /// <summary>
        /// Only RPT_IMPRESSION_PER_ADGROUP_TOTAL is handled. For any other value reportRequestType
        /// becomes null, the assignments after the switch throw NullReferenceException, and the
        /// catch logs it and returns null.
        /// </summary>
        private ReportRequestType getReportType(ESEMDataFormatType eSEMDataFormatType, DateTime startdate, DateTime endDate, int terminalType)
        {
            ReportRequestType reportRequestType = new ReportRequestType();
            try
            {
                switch (eSEMDataFormatType)
                {
                    case ESEMDataFormatType.RPT_IMPRESSION_PER_ADGROUP_TOTAL:
                        //推广单元展现数、点击数、花费
                        reportRequestType.performanceData = new string[4] { "impression", "click", "cost", "position" };
                        break;
                    default:
                        reportRequestType = null;
                        break;
                }

                reportRequestType.reportType = 14;//推广单元效果报告day
                reportRequestType.levelOfDetails = 11;
                reportRequestType.levelOfDetailsSpecified = true;
                reportRequestType.unitOfTime = 5;//总计
                reportRequestType.device = terminalType;
                reportRequestType.idOnly = false;
                reportRequestType.deviceSpecified = true;
                reportRequestType.startDate = startdate;
                reportRequestType.endDate = endDate;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取报告类型失败！", ex));
            }

            return reportRequestType;
        }

        /// <summary>
        /// 获取账户当日实时数据
        /// </summary>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public RealTimeResultModel[] getAccountReport(DateTime dtBegin, DateTime dtEnd)
        {
            // No try block: exceptions reach the caller, and the reply header is not read, so
            // Baidu failures go unreported. The request covers the account level, returns at most
            // 100 rows and has order set to true.
            Melrenia.SEMAPI.Baidu.BaiduReportService_V3.RealTimeResultType[] outRealTimeResultType;
            Melrenia.SEMAPI.Baidu.BaiduReportService_V3.RealTimeRequestType realtimerequestType = new Melrenia.SEMAPI.Baidu.BaiduReportService_V3.RealTimeRequestType();
            realtimerequestType.performanceData = new string[3] { "cost", "impression", "click" };
            realtimerequestType.startDate = dtBegin;
            realtimerequestType.endDate = dtEnd;
            realtimerequestType.levelOfDetails = 2; //账户级别
            realtimerequestType.levelOfDetailsSpecified = true;
            realtimerequestType.reportType = 2; //实时数据
            realtimerequestType.statIds = null;
            realtimerequestType.attributes = null;
            realtimerequestType.statRange = 2;      // 统计区间，2-当日数据
            realtimerequestType.statRangeSpecified = true;
            realtimerequestType.device = 0;   // 样式，0-综合
            realtimerequestType.deviceSpecified = true;
            realtimerequestType.unitOfTime = 8; // 不细分
            realtimerequestType.unitOfTimeSpecified = true;
            realtimerequestType.number = 100;
            realtimerequestType.numberSpecified = true;
            realtimerequestType.order = true;
            realtimerequestType.orderSpecified = true;
            this.ReportService.getRealTimeData(this.BaiduReportAuthHeader, realtimerequestType, out outRealTimeResultType);
            return outRealTimeResultType.ConvertToJson<RealTimeResultModel>();

        }
        
        /// <summary>
        ///请求整账户数据文件
        /// </summary>
        /// <param name="campaignIds"></param>
        /// <param name="includeQuality"></param>
        /// <param name="includeTemp"></param>
        /// <param name="format"></param>
        /// <param name="response"></param>
        public void getAllObjects(long[] campaignIds, bool includeQuality, bool includeTemp, int format, out string response)
        {
            // The reply header is ignored; response holds whatever Baidu returns. getAllObjectsNew
            // differs only in passing 2 as the last numeric argument and returning the header.
            BulkJobService.getAllObjects(BaiduBulkJobAuthHeader, campaignIds, includeQuality, includeTemp, format, null, 0, 0, 0, 0, out response);
        }

        /// <summary>
        ///整账户
        /// </summary>
        /// <param name="campaignIds"></param>
        /// <param name="includeQuality"></param>
        /// <param name="includeTemp"></param>
        /// <param name="format"></param>
        /// <param name="response"></param>
        public Melrenia.SEMAPI.Baidu.Model.ResHeader getAllObjectsNew(long[] campaignIds, bool includeQuality, bool includeTemp, int format, out string response)
        {
            var resHeader = BulkJobService.getAllObjects(BaiduBulkJobAuthHeader, campaignIds, includeQuality, includeTemp, format, null, 0, 0, 0, 2, out response);
            return resHeader.ConvertToJson<Melrenia.SEMAPI.Baidu.Model.ResHeader>();
        }


        public void getFileState(string fileId, out bool flag)
        {
            flag = false;
            int statu = 0;
            // This polls every 10 seconds until the state is 3. It stops early only when the
            // header carries a non-empty failures array, and the loop has no time
            // limit.
            while (statu != 3)
            {
                System.Threading.Thread.Sleep(10000);
                var resHeader = BulkJobService.getFileState(BaiduBulkJobAuthHeader, fileId, out statu);
                if (resHeader.failures != null && resHeader.failures.Count() > 0)
                {
                    break;
                }
            }
            // flag becomes true only when the loop ended on state 3. Because there is no try, an
            // exception from getFileState ends the polling and reaches the caller.
            if (statu == 3)
            {
                flag = true;
            }
        }

        /// <summary>
        /// Same polling as getFileState but every 2 seconds, with the first failure's code and
        /// message copied out before stopping; there is no time limit. Exceptions are logged and
        /// rethrown.
        /// </summary>
        public void getFileStateNew(string fileId, out bool flag, out int errorCode, out string errorDesc)
        {
            errorCode = 0;
            errorDesc = "";
            flag = false;
            try
            {
                int statu = 0;
                while (statu != 3)
                {
                    System.Threading.Thread.Sleep(2000);
                    var resHeader = BulkJobService.getFileState(BaiduBulkJobAuthHeader, fileId, out statu);
                    if (resHeader.failures != null && resHeader.failures.Count() > 0)
                    {
                        errorCode = resHeader.failures[0].code;
                        errorDesc = resHeader.failures[0].message;
                        break;
                    }
                }
                if (statu == 3)
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取文件状态失败！", ex));
                throw ex;
            }
        }

        public FilePathModel getAllObjectsPath(string fileId)
        {
            try
            {
                Melrenia.SEMAPI.Baidu.BaiduBulkJobService.getFilePathRequest getFilePathRequest = new Baidu.BaiduBulkJobService.getFilePathRequest();
                getFilePathRequest.AuthHeader = BaiduBulkJobAuthHeader;
                getFilePathRequest.fileId = fileId;
                FilePathType filepath;
                var resHeader = BulkJobService.getFilePath(BaiduBulkJobAuthHeader, fileId, out filepath);
                // Any failure is turned into an exception carrying the first failure's message,
                // which the catch logs and rethrows; otherwise the file path is converted to
                // FilePathModel.
                if (resHeader.failures != null && resHeader.failures.Count() >= 1)
                {
                    throw new Exception(resHeader.failures[0].message);
                }
                else
                {
                    return filepath.ConvertToJson<FilePathModel>();
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("请求的整账户文件下载路径失败！", ex));
                throw;
            }
        }


        public void getProfessionalReportId(ReportRequestModel rrt, out string response)
        {
            // The request model is converted with ConvertToJson into the V3 ReportRequestType; the
            // header is not checked and nothing is caught.
            this.ReportService.getProfessionalReportId(this.BaiduReportAuthHeader, rrt.ConvertToJson<Melrenia.SEMAPI.Baidu.BaiduReportService_V3.ReportRequestType>(), out response);
        }

        /// <summary>
        /// Same unbounded 10-second polling as getFileState, on the report service; flag becomes
        /// true only when state 3 is reached.
        /// </summary>
        public void getReportState(string reportId, out bool flag)
        {
            flag = false;
            int statu = 0;
            while (statu != 3)
            {
                System.Threading.Thread.Sleep(10000);
                var resHeader = this.ReportService.getReportState(this.BaiduReportAuthHeader, reportId, out statu);
                if (resHeader.failures != null && resHeader.failures.Count() > 0)
                {
                    break;
                }
            }
            if (statu == 3)
            {
                flag = true;
            }
        }

        public string getReportFileUrl(string reportId)
        {
            string url;
            // The reply header is ignored, so a failure shows up only as whatever url Baidu
            // returned.
            this.ReportService.getReportFileUrl(this.BaiduReportAuthHeader, reportId, out url);
            return url;
        }
        #endregion

        #region 百度质量度
        #region 批量关键词状态
        /// <summary>
        /// 批量关键词状态
        /// </summary>
        /// <param name="keywordIds"></param>
        /// <returns></returns>
        public Melrenia.SEMAPI.Baidu.Model.StatusType[] GetKeywordStatusZip(List<long> keywordIds)
        {
            Melrenia.SEMAPI.Baidu.BaiduKeywordService.StatusType[] keywordStatus;
            // No try: a null list or a service exception reaches the caller, and Baidu failures in
            // the header are not read.
            KeywordService.getKeywordStatus(BaiduKeywordAuthHeader, keywordIds.ToArray(), 11, out keywordStatus);
            return keywordStatus.ConvertToJson<Melrenia.SEMAPI.Baidu.Model.StatusType>();
        }
        #endregion

        #region 批量创意状态
        /// <summary>
        /// 批量创意状态
        /// </summary>
        /// <param name="adGroupId"></param>
        /// <returns></returns>
        public Melrenia.SEMAPI.Baidu.Model.StatusType[] GetCreativeStatusZip(List<long> adGroupId)
        {
            Melrenia.SEMAPI.Baidu.BaiduCreativeService.StatusType[] creativeStatus;
            // Same as GetKeywordStatusZip for creatives, keyed by ad group ids; exceptions reach
            // the caller and the header is ignored.
            CreativeService.getCreativeStatus(BaiduCreativeAuthHeader, adGroupId.ToArray(), 5, out creativeStatus);
            return creativeStatus.ConvertToJson<Melrenia.SEMAPI.Baidu.Model.StatusType>();
        }
        #endregion

        #region 批量关键词质量度
        /// <summary>
        /// 批量关键词质量度
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Melrenia.SEMAPI.Baidu.Model.QualityType[] GetKeywordQuality(List<long> list)
        {
            Melrenia.SEMAPI.Baidu.BaiduKeywordService.QualityType[] keywordQuality;
            KeywordService.getKeywordQuality(BaiduKeywordAuthHeader, list.ToArray(), 11, out keywordQuality);
            return keywordQuality.ConvertToJson<Melrenia.SEMAPI.Baidu.Model.QualityType>();
        }

        /// <summary>
        /// 批量关键词质量度
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Melrenia.SEMAPI.Baidu.Model.Quality10Type[] GetKeywordQuality10(List<long> list)
        {
            Melrenia.SEMAPI.Baidu.BaiduKeywordService.Quality10Type[] keywordQuality;
            // Like GetKeywordQuality but through getKeyword10Quality, which takes the extra
            // arguments 2 and false; the header is ignored.
            KeywordService.getKeyword10Quality(BaiduKeywordAuthHeader, list.ToArray(), 11, 2, false, out keywordQuality);
            return keywordQuality.ConvertToJson<Melrenia.SEMAPI.Baidu.Model.Quality10Type>();
        }
        #endregion
        #endregion

        #region 为适应WCF服务进行的特别开发
        /// <summary>
        /// 取得BaiduAccountService的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduAccountService.AuthHeader BaiduAccountAuthHeader
        {
            // Each read builds a fresh header, so credentials are re-read on every service call.
            // It throws NoAccountInfoException when no account is set, and
            // InvalidAccountInfoException when AccountName, Password or TokenID is an empty
            // string. TokenID is only checked here; the token actually sent comes from
            // AuthHeaderInfo.getToken().
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduAccountService.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduAccountService.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }

        /// <summary>
        /// 取得BaiduCampaignService的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduCampaignService.AuthHeader BaiduCampaignAuthHeader
        {
            // Same checks and fields as BaiduAccountAuthHeader. The getter is repeated per service
            // because each generated service proxy declares its own AuthHeader type.
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduCampaignService.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduCampaignService.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }

        /// <summary>
        /// 取得BaiduAdGroupService的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AuthHeader BaiduAdGroupAuthHeader
        {
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduAdgroupService.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }

        /// <summary>
        /// 取得BaiduKeywordService的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduKeywordService.AuthHeader BaiduKeywordAuthHeader
        {
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduKeywordService.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduKeywordService.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }

        /// <summary>
        /// 取得BaiduCreativeService的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduCreativeService.AuthHeader BaiduCreativeAuthHeader
        {
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduCreativeService.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduCreativeService.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }

        /// <summary>
        /// 取得BaiduReportService_V3的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduReportService_V3.AuthHeader BaiduReportAuthHeader
        {
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduReportService_V3.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduReportService_V3.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }

        /// <summary>
        /// 取得BaiduKRService的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduKRService.AuthHeader BaiduKRAuthHeader
        {
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduKRService.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduKRService.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }
        /// <summary>
        /// 取得BaiduBulkJobService的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduBulkJobService.AuthHeader BaiduBulkJobAuthHeader
        {
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduBulkJobService.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduBulkJobService.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }

        /// <summary>
        /// 取得Baidu目录的用户认证信息
        /// </summary>
        protected Melrenia.SEMAPI.Baidu.BaiduFolderService.AuthHeader BaiduFolderAuthHeader
        {
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                if ("".Equals(_accountInfo.AccountName) || "".Equals(_accountInfo.Password) || "".Equals(_accountInfo.TokenID))
                {
                    throw new InvalidAccountInfoException(this, _accountInfo);
                }
                Melrenia.SEMAPI.Baidu.BaiduFolderService.AuthHeader authHeader = new Melrenia.SEMAPI.Baidu.BaiduFolderService.AuthHeader();
                authHeader.username = _accountInfo.AccountName;
                authHeader.password = _accountInfo.Password;
                authHeader.token = AuthHeaderInfo.getToken();

                return authHeader;
            }
        }
        /// <summary>
        /// 处理百度接口返回的错误信息
        /// 如果有回调，则由回调对错误信息做出反应；没有错误时回调收到空列表
        /// 如果有错误，则记录错误日志
        /// </summary>
        /// <param name="failurs">百度返回的错误列表</param>
        /// <param name="callBackError">相应端的回调，当有错误时，由这个回调来对错误信息做出反应，常规用途是弹出错误对话框。</param>
        /// <param name="hasError">是否有错误</param>
        protected void HandleException<TFailure>(TFailure[] failurs, System.Action<List<SEMRemoteErrorInfo>> callBackError, bool hasError)
        {
            //如果有回调，则回调的处理错误提示
            if (callBackError != null)
            {
                // When a callback is given it always runs: with an empty list when hasError is
                // false, with a single generic message when hasError is true but Baidu sent no
                // failures, and otherwise with the converted failure list. Example: hasError true
                // with two failures gives the callback two entries and writes two log lines.
                if (hasError)
                {
                    if (failurs == null || failurs.Count() <= 0)
                    {
                        callBackError(new List<SEMRemoteErrorInfo>()
                    {
                        new BRISAVO.SEMAPI.SEMRemoteErrorInfo()
                        {
                             Message = "百度无返回错误提示！请下载最新数据进行重试！"
                        }
                    });
                    }
                    else
                    {
                        callBackError(this.GetErrorList<TFailure>(failurs));
                    }
                }
                else
                {
                    callBackError(new List<SEMRemoteErrorInfo>());
                }
            }
            // Logging does not depend on the callback and happens only when hasError is true, one
            // line per failure with the account name. Any exception while logging, for example
            // with AccountInfo null, is swallowed by the empty catch, so error handling never
            // throws to the caller.
            if (hasError)
            {
                try
                {
                    var temp = this.GetErrorList<TFailure>(failurs);
                    foreach (var item in temp)
                    {
                        string msgDes = string.Format("AccountName:{0}", this.AccountInfo.AccountName);
                        string msgLog = string.Format("对百度搜索引擎的操作失败(错误代码{0}):{1}", item.Code, item.ToString());
                        MelreniaLogger.Log_Error(this, msgDes, new Exception(msgLog));
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 处理返回错误提示信息的函数
        /// </summary>
        /// <param name="failurs"></param>
        /// <returns></returns>
        protected List<SEMRemoteErrorInfo> GetErrorList<TFailure>(TFailure[] failurs)
        {
            // The conversion from raw Baidu failures to SEMRemoteErrorInfo is left to
            // BaiduRemoteException; only its ErrorList is used.
            return new BaiduRemoteException<TFailure>(this, failurs).ErrorList;
        }

        #endregion
    }
}
