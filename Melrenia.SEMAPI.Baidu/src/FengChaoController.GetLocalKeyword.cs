/*
 * Converts dynamic keyword records, read by string field keys, into Baidu-tagged Keyword objects
 * by parsing each field from its string form.
 */
namespace Melrenia.SEMAPI.Baidu
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.SEMAPI;

    /// <summary>
    /// Service for Controlling the Baidu SEMSitem from bottom
    /// </summary>
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        /// <summary>
        /// A missing key or a non-numeric id, unit or quality score throws, which stops the whole
        /// conversion.
        /// </summary>
        private List<Keyword> GetLocalKeyword(List<object> data)
        {
            var listReKW = new List<Keyword>();
            foreach (dynamic kwItem in data)
            {
                // Pausestat "1" disables the keyword; wmatch "63" maps to 1, "15" to 3, any other
                // value to 2; wordstat empty gives 0, "13" gives 49, "14" gives 50, otherwise
                // value plus 41, so "5" gives 46; an empty bid becomes 0.
                var kwobj = new Keyword
                {
                    SEKeywordID = long.Parse(kwItem["winfoid"].ToString()), 
                    AdGroupID = long.Parse(kwItem["unitid"].ToString()), 
                    KeywordName = kwItem["showword"].ToString(), 
                    Price = kwItem["bid"].ToString() == "" ? 0 : double.Parse(kwItem["bid"].ToString()), 
                    IsEnabled = kwItem["pausestat"].ToString() == "1" ? false : true, 
                    CreatDateTime = DateTime.Now, 
                    MatchType = kwItem["wmatch"].ToString() == "63" ? 1 : (kwItem["wmatch"].ToString() == "15" ? 3 : 2), 
                    OperationStatus = 0, 
                    SearchEngineID = (long)SearchEngineType.Baidu, 
                    Quality = int.Parse(kwItem["pcqscore"].ToString()), 
                    MobileQuality = int.Parse(kwItem["mqscore"].ToString()), 
                    URL = kwItem["wurl"].ToString(), 
                    KeywordState = kwItem["wordstat"].ToString() == "" ? 0 : (kwItem["wordstat"].ToString() == "13" ? 49 : (kwItem["wordstat"].ToString() == "14" ? 50 : (int.Parse(kwItem["wordstat"].ToString()) + 41)))
                };
                listReKW.Add(kwobj);
            }

            // Keeps input order; empty input returns an empty list.
            return listReKW;
        }
    }
}
