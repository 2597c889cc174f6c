/*
 * Translates between the program's own records (Account, Campaign, Creative, Regional, IPExcluded)
 * and the Baidu API models (AccountModel, CampaignModel, CreativeModel) for account and campaign
 * operations. Each public operation converts its input, calls one private request helper such as
 * selectAccount, updateAccount, insertCampaign, updateCampaign, deleteCampaign or selectCampaign,
 * and passes the returned ResHeader failures and a status-not-zero flag to HandleException along
 * with any caller callback. Region ids and Baidu region codes are translated through the two
 * shared dictionaries _regionIdToCodeMap and _regionCodeToIdMap. Most methods log exceptions and
 * return null or an empty result. GetAccountInfoForLockKeyword and
 * GetCampaignsByCampaignIDByKeywordLock log and then rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.SEMAPI.Baidu;
using System.ServiceModel;
using Melrenia.BRISAVO.Client.DataModels;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.Model;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// 百度V4 api
    /// </summary>
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {
        #region 私有方法

        /// <summary>
        /// Copies API creative fields into the Creative objects already in CreativeArr, matched by
        /// index, so both arrays must have the same length. A length mismatch raises
        /// ArrayConvertLengthException, which the catch below logs rather than propagating. If
        /// either array is null, nothing happens. The ref array itself is never reassigned; only
        /// its elements are changed.
        /// </summary>
        private void convertCreativeArray(CreativeModel[] CreativeTypeArr, ref Creative[] CreativeArr)
        {
            try
            {
                if (CreativeTypeArr != null && CreativeArr != null)
                {
                    if (CreativeTypeArr.Length == CreativeArr.Length)
                    {
                        for (int i = 0; i < CreativeArr.Length; i++)
                        {
                            // An entry whose creativeId is 0 leaves the Creative at the same index
                            // unchanged.
                            if (CreativeTypeArr[i].creativeId != 0)
                            {
                                CreativeArr[i].CreativeTitle = CreativeTypeArr[i].title;
                                CreativeArr[i].SECreativeID = CreativeTypeArr[i].creativeId;
                                CreativeArr[i].Description1 = CreativeTypeArr[i].description1;
                                CreativeArr[i].Description2 = CreativeTypeArr[i].description2;
                                CreativeArr[i].URL = CreativeTypeArr[i].pcDestinationUrl;
                                // IsEnabled is the inverse of pause. If pause has no value, .Value
                                // throws and the catch ends the loop, so entries after that index
                                // stay unconverted.
                                CreativeArr[i].IsEnabled = !CreativeTypeArr[i].pause.Value;
                                CreativeArr[i].ShowURL = CreativeTypeArr[i].pcDisplayUrl;
                                CreativeArr[i].CreativeState = CreativeTypeArr[i].status;
                                // The timestamp is the local time of conversion, not a time taken
                                // from the API.
                                CreativeArr[i].CreatDateTime = DateTime.Now;
                                CreativeArr[i].SearchEngineID = (long)SearchEngineType.Baidu;
                            }
                        }
                    }
                    else { throw new ArrayConvertLengthException(this, CreativeTypeArr, CreativeArr); }
                }
            }
            catch (Exception exection)
            {
                // The file and method names are logged at info level just before the error, so the
                // two log lines can be read together.
                MelreniaLogger.Log_Info(this, String.Format("文件名：{0}， 方法名：{1}",
                    "BaiduAdapter", "convertCreativeArray"));
                MelreniaLogger.Log_Error(this, "将CreativeType数组转换为Creative数组失败！", exection);
            }

        }

        #endregion

        #region IBaiduController 成员

        /// <summary>
        /// Always Baidu. The account readers cast this value to set Account.SearchEngineID.
        /// </summary>
        public SearchEngineType SearchEngineType
        {
            get { return SearchEngineType.Baidu; }
        }

        public Account AccountInfo
        {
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
        /// UpdateAccountInfo relies on the null returned for an unknown id to drop that region from
        /// the targets it sends.
        /// </summary>
        public string GetRegionCodeByRegionId(long regionId)
        {
            try
            {
                // The catch below only logs an unknown id, and null is then returned to the
                // caller.
                if (!_regionIdToCodeMap.ContainsKey(regionId))
                {
                    throw new InvalidRegionIdException(this, regionId);
                }
            }
            catch (Exception exection)
            {
                MelreniaLogger.Log_Info(this, String.Format("文件名：{0}， 方法名：{1}",
                    "BaiduAdapter", "GetRegionCodeByRegionId"));
                MelreniaLogger.Log_Error(this, "根据地域ID取得地域码失败！", exection);
            }
            // Reached after a logged miss too, so an unknown regionId yields null from this line.
            return _regionIdToCodeMap.ContainsKey(regionId) ? _regionIdToCodeMap[regionId] : null;
        }

        public long GetRegionIdByRegionCode(string regionCode)
        {
            try
            {
                // The miss is logged here, but the return below still throws KeyNotFoundException
                // for an unknown code. Callers that loop over remote regions skip unknown codes
                // first.
                if (!_regionCodeToIdMap.ContainsKey(regionCode))
                {
                    throw new InvalidRegionCodeException(this, regionCode);
                }
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Info(this, String.Format("文件名：{0}， 方法名：{1}",
                    "BaiduAdapter", "GetRegionIdByRegionCode"));
                MelreniaLogger.Log_Error(this, "根据地域码取得地域ID失败！", exception);
            }
            return _regionCodeToIdMap[regionCode];
        }
        /// <summary>
        /// 获取账户信息
        /// </summary>
        public Account GetAccountInfo()
        {
            try
            {
                //获取账户
                AccountModel accountType = new AccountModel();
                // accountType is passed by ref, so selectAccount can fill or replace it. The null
                // check below covers a replacement with null.
                ResHeader result = selectAccount(ref accountType);

                if (accountType != null)
                {
                    //转换账户对象
                    Account account = new Account();
                    // For budgetType 2 the budget is divided by 7 and truncated to an int. For
                    // example, a budget of 1000 gives 1000 / 7 = 142.86, stored as 142. A null
                    // budgetType fails the == 2 test and takes the else branch.
                    if (accountType.budgetType == 2 && accountType.budgetType != null)
                    {
                        account.DailyBudget = (int)(accountType.budget / 7);
                    }
                    else
                    {
                        // Every other budget type copies the budget unchanged.
                        account.DailyBudget = (double)accountType.budget;
                    }
                    // userId, cost and balance are read with .Value. A missing value throws, the
                    // outer catch logs it, and the method returns null.
                    account.SEAccountID = accountType.userId.Value;
                    account.SearchEngineID = (int)this.SearchEngineType;
                    account.Cost = accountType.cost.Value;
                    account.Balance = accountType.balance.Value;

                    //排除IP列表
                    if (accountType.excludeIp != null)
                    {
                        foreach (string excludeIP in accountType.excludeIp)
                        {
                            // Each excluded IP becomes an IPExcluded row that is tied to the new
                            // account through both ParentID and EntityParent, with IPEccludedFlag
                            // 0.
                            IPExcluded ip = new IPExcluded();
                            ip.IP = excludeIP;
                            ip.ParentID = account.ParentID;
                            ip.EntityParent = account;
                            ip.IPEccludedFlag = 0;
                            ip.CreatDateTime = DateTime.Now;
                            account.IPExcluded.Add(ip);
                        }
                    }
                    //地域定向
                    if (accountType.regionTarget != null)
                    {
                        // Region codes arrive as ints and are looked up as strings. A code not in
                        // _regionCodeToIdMap is skipped, so the lookup below cannot miss.
                        foreach (int regionID in accountType.regionTarget)
                        {
                            if (!_regionCodeToIdMap.ContainsKey(regionID.ToString()))
                                continue;
                            Regional region = new Regional();
                            region.RegionID = this.GetRegionIdByRegionCode(regionID.ToString());
                            region.Code = regionID.ToString();
                            // RegionFlag 0 is the value UpdateAccountInfo filters on when it
                            // gathers regions to send back.
                            region.RegionFlag = 0;
                            region.EntityParent = account;
                            account.Regional.Add(region);
                        }
                    }

                    else
                    {
                        // When the account has no region target, a single region with code
                        // "9999999" is added instead. If that code is not in the map, the lookup
                        // throws, the empty catch swallows it, and the account has no region.
                        try
                        {
                            Regional region = new Regional();
                            region.RegionID = this.GetRegionIdByRegionCode("9999999");
                            region.Code = "9999999";
                            region.RegionFlag = 0;
                            region.EntityParent = account;
                            account.Regional.Add(region);
                        }
                        catch
                        {

                        }
                    }

                    // Failures are reported only after the account is fully built. If
                    // HandleException throws, the outer catch logs it and null is returned in
                    // place of the account.
                    this.HandleException(result.failures, null, result.status != 0);
                    return account;
                }
                else
                {
                    // The no-account path still reports failures, then falls through to return
                    // null.
                    this.HandleException(result.failures, null, result.status != 0);
                }
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户信息失败！", exception));
            }

            return null;
        }

        /// <summary>
        /// Returns the raw AccountModel with no conversion. On an exception the out parameter stays
        /// null and the method returns null.
        /// </summary>
        public ResHeader GetAccountInfoForAlarm(out AccountModel account)
        {
            account = null;
            try
            {
                AccountModel accountModel = new AccountModel();
                ResHeader result = selectAccount(ref accountModel);
                account = accountModel;
                return result;
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户信息失败！", exception));
                return null;
            }
        }

        /// <summary>
        /// Performs the same conversion as GetAccountInfo, but it reads no excluded IPs and adds no
        /// default region when regionTarget is null. Failures go to action. Exceptions are logged
        /// and then rethrown.
        /// </summary>
        public Account GetAccountInfoForLockKeyword(Action<List<SEMRemoteErrorInfo>> action)
        {
            //获取账户
            AccountModel accountType;
            ResHeader result;
            try
            {
                accountType = new AccountModel();
                result = selectAccount(ref accountType);

                if (accountType != null)
                {
                    //转换账户对象
                    Account account = new Account();
                    if (accountType.budgetType == 2 && accountType.budgetType != null)
                    {
                        account.DailyBudget = (int)(accountType.budget / 7);
                    }
                    else
                    {
                        account.DailyBudget = (double)accountType.budget;
                    }
                    account.SEAccountID = accountType.userId.Value;
                    account.SearchEngineID = (int)this.SearchEngineType;
                    account.Cost = accountType.cost.Value;
                    account.Balance = accountType.balance.Value;

                    //地域定向
                    if (accountType.regionTarget != null)
                    {
                        foreach (int regionID in accountType.regionTarget)
                        {
                            if (!_regionCodeToIdMap.ContainsKey(regionID.ToString()))
                                continue;
                            Regional region = new Regional();
                            region.RegionID = this.GetRegionIdByRegionCode(regionID.ToString());
                            region.Code = regionID.ToString();
                            region.RegionFlag = 0;
                            region.EntityParent = account;
                            account.Regional.Add(region);
                        }
                    }
                    this.HandleException(result.failures, action, result.status != 0);
                    return account;
                }
                else
                {
                    this.HandleException(result.failures, action, result.status != 0);
                }
                return null;
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户信息失败！", exception));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// 更新账户
        /// </summary>
        public void UpdateAccountInfo(Account account, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Fetches the current AccountModel first, so any field not overwritten below is sent
            // back as the API returned it. The first ResHeader is replaced by the update's result,
            // so only update failures reach HandleException.
            try
            {
                AccountModel accountType = new AccountModel();
                ResHeader result = selectAccount(ref accountType);
                // Throws if SEAccountID has no value. The catch logs it and nothing is sent.
                accountType.userId = account.SEAccountID.Value;
                accountType.useridSpecified = true;
                //更新客户预算
                if (account.DailyBudget == 0)
                {
                    // A zero DailyBudget is sent as budget 0 with budgetType 0.
                    accountType.budget = account.DailyBudget;
                    accountType.budgetSpecified = true;
                    accountType.budgetType = 0;
                    accountType.budgetTypeSpecified = true;
                }
                else
                {
                    // Any nonzero DailyBudget is sent as budgetType 1. For example, an account
                    // read with type 2 and budget 1000 holds 142 and is written back as type 1
                    // with budget 142.
                    accountType.budget = account.DailyBudget;
                    accountType.budgetSpecified = true;
                    accountType.budgetType = 1;
                    accountType.budgetTypeSpecified = true;
                }
                //IP排除
                MelreNia_ClientEntities entities = MelreNia_ClientEntities.GetEntityUseLocalDataSource();
                // Excluded IPs come from the local data source, filtered by the account's
                // ParentID, not from the Account object passed in.
                List<IPExcluded> IPList = entities.IPExcludeds.Where(i => i.ParentID == account.ParentID).ToList();
                if (IPList != null)
                {
                    // IPs are trimmed before sending.
                    accountType.excludeIp = IPList.Select(c => c.IP.Trim()).ToArray();
                    if (accountType.excludeIp.Count() == 0)
                    {
                        // An empty exclusion list is sent as the single entry "$" rather than as
                        // an empty array.
                        accountType.excludeIp = new string[] {"$" };
                    }
                }
                //地域定向
                List<Regional> regionList = entities.Regionals.Where(r => r.ParentID == account.ParentID && r.RegionFlag == 0).ToList();
                if (regionList != null)
                {
                    List<int> intList = new List<int>();
                    // Only local regions with RegionFlag 0 are sent. Each id is translated to its
                    // code, and ids with no code are dropped.
                    foreach (Regional region in regionList)
                    {
                        string regionCode = GetRegionCodeByRegionId(region.RegionID);
                        if (regionCode != null)
                        {
                            // int.Parse throws on a non-numeric code. The outer catch then logs
                            // the failure and no update is sent.
                            intList.Add(int.Parse(regionCode));
                        }
                    }
                    accountType.regionTarget = intList.ToArray();
                    if (accountType.regionTarget.Count() == 0)
                    {
                        // An empty region list is sent as the single code 0 rather than as an
                        // empty array.
                        accountType.regionTarget = new int[] { 0};
                    }
                }
                //写账户模型
                result = updateAccount(accountType);

                this.HandleException(result.failures, callBackError, result.status != 0);
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取账户信息失败！", exception));
            }

        }

        /// <summary>
        /// 添加百度推广计划
        /// </summary>
        /// <param name="campaignArr"></param>
        public void AddCampaigns(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                // A null array does nothing. Otherwise the campaigns are converted to API models
                // and inserted. insertCampaign takes the array by ref, and the models it leaves
                // are mapped back into the caller's existing Campaign objects by the
                // three-argument convertCampaignArray.
                if (campaignArr != null)
                {
                    CampaignModel[] campaignTypeArray = convertCampaignArray(campaignArr);
                    ResHeader result = insertCampaign(ref campaignTypeArray);
                    //将修改后是否被百度接受的返回值赋给原来的campaign对象
                    convertCampaignArray(campaignTypeArray, ref campaignArr, true);
                    // Failures are reported after the results have been copied back, so accepted
                    // campaigns keep their values even when others failed.
                    this.HandleException(result.failures, callBackError, result.status != 0);
                }
            }
            catch (Exception exection)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加推广计划失败！", exection));
            }
        }

        /// <summary>
        /// 添加与两个以上地域关联的推广计划
        /// </summary>
        /// <param name="campaignArr">推广计划集合</param>
        /// <param name="callBackError">回调</param>
        public void AddCampaignsForTwoRegion(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                // Runs the same steps as AddCampaigns. Nothing in this body treats campaigns with
                // several regions differently.
                if (campaignArr != null)
                {
                    CampaignModel[] campaignTypeArray = convertCampaignArray(campaignArr);
                    ResHeader result = insertCampaign(ref campaignTypeArray);
                    //将修改后是否被百度接受的返回值赋给原来的campaign对象
                    convertCampaignArray(campaignTypeArray, ref campaignArr, true);
                    this.HandleException(result.failures, callBackError, result.status != 0);
                }
            }
            catch (Exception exection)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加推广计划失败！", exection));
            }
        }

        /// <summary>
        /// 删除百度推广计划
        /// </summary>
        /// <param name="campaignArr"></param>
        public void DeleteCampaigns(Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (campaignArr != null)
                {
                    // Every campaign must have an SECampaignID. A missing one throws before the
                    // request is made, the catch logs it, and nothing is deleted.
                    long[] seCampaignIdArr = campaignArr.Select(c => c.SECampaignID.Value).ToArray();
                    ResHeader result = deleteCampaign(seCampaignIdArr);
                    this.HandleException(result.failures, callBackError, result.status != 0);
                }
            }
            catch (Exception exection)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除推广计划失败！", exection));
            }
        }

        /// <summary>
        /// 更新百度推广计划
        /// </summary>
        /// <param name="campaignArr"></param>
        public void UpdateCampaigns(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (campaignArr != null)
                {
                    CampaignModel[] campaignTypeArray = convertCampaignArray(campaignArr);
                    foreach (var item in campaignTypeArray)
                    {
                        // A non-null but empty schedule is replaced with one entry of weekDay 0,
                        // startHour 0, endHour 1 before sending. A null schedule is sent as null.
                        if (item.schedule != null && item.schedule.Count() == 0)
                        {
                            ScheduleType scheduleType = new ScheduleType();
                            scheduleType.weekDay = 0;
                            scheduleType.startHour = 0;
                            scheduleType.endHour = 1;
                            item.schedule = new ScheduleType[] { scheduleType }; 
                        }
                    }


                    // updateCampaign takes the array by ref. The models it leaves are converted
                    // into new Campaign objects that replace the caller's campaignArr, so Campaign
                    // instances the caller still holds from before are not updated, unlike in
                    // AddCampaigns.
                    ResHeader result = updateCampaign(ref campaignTypeArray);

                    //将修改后是否被百度接受的返回值赋给原来的campaign对象
                    campaignArr = convertCampaignArray(campaignTypeArray);

                    this.HandleException(result.failures, callBackError, result.status != 0);

                }
            }
            catch (Exception exection)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改推广计划失败！", exection));
            }
        }

        /// <summary>
        /// 根据推广计划在搜索引擎中的ID获取对应的推广计划
        /// </summary>
        /// <param name="seCampaignIds">推广计划的SE id集合</param>
        public Campaign[] GetCampaignsByCampaignID(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            CampaignModel[] campaignTypeArr = null;
            try
            {
                // A null id array skips the request and returns an empty array. An exception is
                // logged and also ends in an empty array.
                if (seCampaignIds != null)
                {
                    ResHeader result = selectCampaign(out campaignTypeArr, seCampaignIds);
                    this.HandleException(result.failures, callBackError, result.status != 0);

                    // Failures are reported before conversion, so a partial result is still
                    // returned when some ids failed.
                    return convertCampaignArray(campaignTypeArr);
                }
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过推广计划Id获取对应的推广计划失败！", exception));
            }
            return new Campaign[0];
        }

        /// <summary>
        /// 根据推广计划在搜索引擎中的ID获取对应的推广计划（开启了关键词检测时，会自动锁定非正常状态的关键词）
        /// </summary>
        /// <param name="seCampaignIds"></param>
        /// <returns></returns>
        public Campaign[] GetCampaignsByCampaignIDByKeywordLock(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            CampaignModel[] campaignTypeArr = null;
            try
            {
                if (seCampaignIds != null)
                {
                    // Performs the same lookup as GetCampaignsByCampaignID, but an exception is
                    // rethrown instead of being turned into an empty array.
                    ResHeader result = selectCampaign(out campaignTypeArr, seCampaignIds);
                    this.HandleException(result.failures, callBackError, result.status != 0);
                    return convertCampaignArray(campaignTypeArr);
                }
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过推广计划Id获取对应的推广计划失败！", exception));
                // throw exception rethrows the same object, but its stack trace then starts at
                // this line.
                throw exception;
            }
            return new Campaign[0];
        }

        /// <summary>
        /// 获取当前用户所有未删除的推广计划
        /// </summary>
        /// <returns></returns>
        public Campaign[] GetAllCampaigns()
        {
            try
            {
                CampaignModel[] campaignModelArray;
                // The selectCampaign overload without ids is used here. Its failures go to
                // HandleException with no callback.
                ResHeader result = selectCampaign(out campaignModelArray);
                this.HandleException(result.failures, null, result.status != 0);
                // On an exception this method returns null, not the empty array the by-id lookups
                // return, so callers must check for null.
                return convertCampaignArray(campaignModelArray);
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的推广计划失败！", exception));
                return null; ;
            }
        }

        /// <summary>
        /// 用于预警
        /// </summary>
        /// <returns></returns>
        public CampaignModel[] GetAllCampaignsForAlarm()
        {
            try
            {
                CampaignModel[] campaignModelArray;
                // The ResHeader is discarded, so failures are neither reported nor passed on. The
                // raw API models are returned without conversion.
                selectCampaign(out campaignModelArray);
                return campaignModelArray;
            }
            catch (Exception exception)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取所有的推广计划失败！", exception));
                return null; ;
            }
        }

        #endregion
    }
}
