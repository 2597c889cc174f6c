/*
 * Turns a list of dynamic records read by lowercase keys into Baidu Creative objects, one per
 * record and in input order. Text fields are copied as is, ids and status are parsed into numbers,
 * and the creation time and search engine are set here rather than read from the record.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using Melrenia.BRISAVO.Client.DataModels;
using Newtonsoft.Json;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController
    {
        private List<Creative> GetLocalCreative(List<object> data)
        {
            List<Creative> list = new List<Creative>();

            Creative creative;
            foreach (dynamic item in data)
            {
                creative = new Creative();
                
               
                // long.Parse throws on text that is not a number or is out of range, which ends
                // the whole conversion with no partial list returned.
                creative.SECreativeID = long.Parse(item["ideaid"].ToString());
                
               
                creative.AdGroupID = long.Parse(item["unitid"].ToString());
                
               
                creative.CreativeTitle = item["title"].ToString();
                
               
                // Only the exact string "1" marks the creative as disabled; any other value,
                // including an empty one, leaves it enabled.
                creative.IsEnabled = "1" == item["pausestat"].ToString() ? false : true;
                
               
                // Stamped with local time at conversion, not taken from the record.
                creative.CreatDateTime = DateTime.Now;
                
                
                creative.OperationStatus = 0;
                
               
                creative.SearchEngineID = (long)SearchEngineType.Baidu;
                
              
                creative.URL = item["url"].ToString();

                creative.ShowURL = item["showurl"].ToString();
               
                creative.Description1 = item["desc1"].ToString();
                
               
                creative.Description2 = item["desc2"].ToString();

                // An empty status maps to 0; otherwise the parsed value is offset by 51, so "2"
                // becomes 53.
                creative.CreativeState = ("" != item["ideastat"].ToString() ? int.Parse(item["ideastat"].ToString()) + 51 : 0);

                list.Add(creative);
            }
            return list;
        }
    }
}
