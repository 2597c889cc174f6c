/*
 * Defines the list request body: a level filter, the requested fields, a fixed page size and a
 * date window.
 */
using System;

namespace Melrenia.BRISAVO.FengChaoCapturer.RequestData
{
    public class FengChaoGetListRequestParams : FengChaoRequestParams
    {
        //
        // 摘要:
        //     层级筛选，对计划、单元有效
        public levelCond levelCond { get; set; }
        public string[] fields { get; set; }
        public int pageSize
        {
            get
            {
                // Every page holds 500 rows, so callers change only pageNo to move through the
                // list.
                return 500;
            }
        }
        public string starttime
        {
            get
            {
                // Start and end both evaluate to the previous local day on each read, so the
                // window covers a single day.
                return DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            }
        }
        public string endtime
        {
            get
            {
                return DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            }
        }
        public int pageNo { get; set; }
    }

    public class levelCond
    {
    }

    public class userCondition : levelCond
    {
        public long userid { get; set; }
    }
}
