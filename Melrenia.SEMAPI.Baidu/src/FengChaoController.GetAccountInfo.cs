/*
 * Builds an Account snapshot for the configured account from two requests sent through
 * FengChaoDataCapturer: one for the account's settings and one for its IP blacklist. Credentials
 * come from AccountInfo. Both requests also carry the shared loginCookie and dicSetting, so these
 * must be ready before the call. Region codes in the response are mapped to internal IDs through
 * dicRegion.
 */
using System;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using System.ServiceModel;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController,ISEMController
    {
        #region IBaiduController 成员

        public Account GetAccountInfo()
        {
            // SEAccountID must have a value, because its .Value is read when each request is
            // built.
            Account account = new Account { AccountName = AccountInfo.AccountName, Password = AccountInfo.Password, SEAccountID = AccountInfo.SEAccountID };
            FengChaoDataCapturer<AccountRequestData> accountInfoResponse = new FengChaoDataCapturer<AccountRequestData>();
            AccountRequestData requestData = new AccountRequestData(account.AccountName, account.Password, account.SEAccountID.Value, loginCookie, dicSetting);
            IFengChaoGetResponseData data = accountInfoResponse.GetData<IFengChaoGetResponseData>(requestData, "");
            if (data.Params.data != null)
            {
                // Each listData row overwrites balance, budget and regions, so with several rows
                // the last one decides these fields.
                foreach (var item in data.Params.data.listData)
                {
                    // An empty string counts as 0. Any other value is cast straight to the target
                    // numeric type.
                    account.Balance = item["balance"].Value.ToString() == "" ? 0 : (double)item["balance"].Value;
                    // When bgttype is 2, the weekly budget is spread over seven days, so a
                    // weekbudget of 700 gives a DailyBudget of 100.
                    if ((item["bgttype"].Value.ToString() == "" ? 0 : (int)item["bgttype"].Value) == 2)
                    {
                        //账户预算按周
                        account.DailyBudget = (item["weekbudget"].Value.ToString() == "" ? 0 : (double)item["weekbudget"].Value) / 7;
                    }
                    else
                    {
                        //账户预算按天
                        account.DailyBudget = item["wbudget"].Value.ToString() == "" ? 0 : (double)item["wbudget"].Value;
                    }
                    //清空区域数据
                    string region = item["wregion"].Value.ToString();
                    if (!string.IsNullOrEmpty(region))
                    {
                        // Trimming the trailing comma keeps Split from adding an empty entry, so
                        // "1,2," becomes ["1","2"].
                        string trimmedRegion = region.TrimEnd(',');
                        string[] arrReg = trimmedRegion.Split(',');
                        account.Regional.Clear();
                        foreach (var regionID in arrReg)
                        {
                            // Codes missing from dicRegion are skipped, so the list can end up
                            // empty.
                            if (!dicRegion.ContainsKey(regionID)) continue;
                            Regional reg = new Regional();
                            reg.RegionID = dicRegion[regionID];
                            reg.RegionFlag = 0;
                            reg.EntityParent = account;
                            account.Regional.Add(reg);
                        }
                    }
                    else
                    {
                        // An empty wregion adds a single Regional with RegionID 47. Here the
                        // existing list is not cleared first.
                        Regional reg = new Regional();
                        reg.RegionID = 47;
                        reg.RegionFlag = 0;
                        reg.EntityParent = account;
                        account.Regional.Add(reg);
                    }
                }
            }
            IPExcluded ipExcluded;

            #region 获取黑名单数据
            
            IpBlackRequestData ipBlackRequestData = new IpBlackRequestData(account.AccountName, account.Password, account.SEAccountID.Value, loginCookie, dicSetting, 0);
            FengChaoDataCapturer<IpBlackRequestData> ipBlackResponse = new FengChaoDataCapturer<IpBlackRequestData>();
            IFengChaoGetResponseData ipBlackData = ipBlackResponse.GetData<IFengChaoGetResponseData>(ipBlackRequestData, "");
            // The list is cleared even when the response has no data, which leaves the account
            // with no excluded IPs.
            account.IPExcluded.Clear();
            if (ipBlackData.Params.data != null)
            {
                foreach (var item in ipBlackData.Params.data.listData)
                {
                    // Each row becomes an IPExcluded with flag 0, linked to this account and
                    // stamped with the current local time.
                    ipExcluded = new IPExcluded { IP = item["ip"].Value, ParentID = account.ParentID, EntityParent = account, IPEccludedFlag = 0, CreatDateTime = DateTime.Now };
                    account.IPExcluded.Add(ipExcluded);
                }
            }
            #endregion
            return account;
        }

        #endregion
    }
}
