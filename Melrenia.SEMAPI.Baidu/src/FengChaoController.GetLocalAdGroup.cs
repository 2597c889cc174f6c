/*
 * Turns dynamic records keyed by Baidu field names into AdGroup objects stamped with the current
 * time and the Baidu engine id.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Melrenia.BRISAVO.Client.DataModels;
using Newtonsoft.Json.Linq;
using Melrenia.BRISAVO.SEMAPI;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        private List<AdGroup> GetLocalAdGroup(List<object> data)
        {
            List<AdGroup> list = new List<AdGroup>();
            foreach (dynamic item in data)
            {
                AdGroup group = new AdGroup();
                // Any value that fails to parse throws, so the whole call fails and no partial
                // list is returned.
                group.CampaignID = long.Parse(item["planid"].ToString());
                group.SEAdGroupID = long.Parse(item["unitid"].ToString());
                group.AdGroupName = item["unitname"].ToString();
                group.DefaultPrice = double.Parse(item["unitbid"].ToString());
                // A unitstat of "11" maps to 33; any other value is parsed and offset by 31, so
                // "1" gives 32.
                group.AdGroupState = item["unitstat"].ToString() == "11" ? 33 : int.Parse(item["unitstat"].ToString()) + 31;
                group.CreatDateTime = DateTime.Now;
                // Only a pausestat of "1" disables the group; any other value leaves it enabled.
                group.IsEnabled = item["pausestat"].ToString() == "1" ? false : true;
                group.SearchEngineID = (long)SearchEngineType.Baidu;
                group.OperationStatus = 0;
                list.Add(group);
            }
            return list;
        }
    }
}
