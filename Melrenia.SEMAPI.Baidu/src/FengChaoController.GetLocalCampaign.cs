/*
 * Converts a Baidu FengChao campaign list response into local Campaign objects, one per list row.
 * Each row's string fields are parsed into campaign properties, and its wregion text is resolved
 * through GetApiRegionId into Regional entries attached to that campaign.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData;
using Newtonsoft.Json;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        /// <summary>
        /// A non-numeric planid, planstat or showprob makes Parse throw, which aborts the whole
        /// conversion rather than skipping the row.
        /// </summary>
        private List<Campaign> GetLocalCampaign(IFengChaoGetListResponseData data)
        {
            List<Campaign> localCampaigns = new List<Campaign>();
            Campaign campaign;
            string wregion;
            List<long> RegionIds;
            Regional regional;

            foreach (var item in data.Params.data.listData)
            {
                campaign = new Campaign();
                campaign.SECampaignID = long.Parse(item["planid"].ToString());
                campaign.CampaignName = item["planname"].ToString();
                // Shifts the remote plan status by 21, so planstat 1 is stored as 22.
                campaign.CampaignState = int.Parse(item["planstat"].ToString()) + 21;
                // Records when the row was imported, not a remote creation time.
                campaign.CreatDateTime = DateTime.Now;
                // An empty wbudget becomes a budget of 0; "100.5" becomes 100.5.
                campaign.DailyBudget = (item["wbudget"].ToString() != "") ? double.Parse(item["wbudget"].ToString()) : 0;
                campaign.OperationStatus = 0;
                // Only pausestat "1" disables the campaign; any other value enables it.
                campaign.IsEnable = item["pausestat"].ToString() == "1" ? false : true;
                campaign.CreativeExpression = int.Parse(item["showprob"].ToString());
                campaign.SearchEngineID = (long)SearchEngineType.Baidu;

                // 将推广计划支持的区域id保存至regionIds;
                wregion = item["wregion"].ToString();
                RegionIds = GetApiRegionId(wregion);

                // 保存推广推广计划支持的区域
                if (RegionIds != null && RegionIds.Count > 0)
                {
                    foreach (var id in RegionIds)
                    {
                        regional = new Regional();
                        regional.RegionID = id;
                        regional.RegionFlag = 1;
                        campaign.Regional.Add(regional);
                    }
                }

                localCampaigns.Add(campaign);
            }

            // An empty listData yields an empty list.
            return localCampaigns;
        }
    }
}
