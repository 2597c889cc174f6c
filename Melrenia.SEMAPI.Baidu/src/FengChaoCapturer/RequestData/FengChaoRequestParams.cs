using System;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// Parameters of a request; they are sent as JSON.
    /// </summary>
    public class FengChaoRequestParams
    {
    }

    /// <summary>
    /// Parameters of a request for given objects: the fields wanted, their level and which ids.
    /// </summary>
    public class FengChaoGetRequestParams : FengChaoRequestParams
    {
        public string[] fields { get; set; }

        public string level { get; set; }

        public object condition { get; set; }
    }

    /// <summary>
    /// Selects campaigns by id.
    /// </summary>
    public class plancondition
    {
        public long[] planid { get; set; }
    }

    /// <summary>
    /// Selects ad groups by id.
    /// </summary>
    public class unitcondition
    {
        public long[] unitid { get; set; }
    }

    /// <summary>
    /// Selects keywords by id.
    /// </summary>
    public class winfcondition
    {
        public long[] winfoid { get; set; }
    }

    /// <summary>
    /// Parameters of a paged list request: the fields wanted, under which account or campaign, and
    /// which page.
    /// </summary>
    public class FengChaoGetListRequestParams : FengChaoRequestParams
    {
        public levelCond levelCond { get; set; }

        public string[] fields { get; set; }

        /// <summary>
        /// Fixed at 500 rows per page.
        /// </summary>
        public int pageSize
        {
            get { return 500; }
        }

        public string starttime
        {
            get { return DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"); }
        }

        public string endtime
        {
            get { return DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"); }
        }

        public int pageNo { get; set; }
    }

    public class levelCond
    {
    }

    /// <summary>
    /// Lists what is under one account.
    /// </summary>
    public class userCondition : levelCond
    {
        public long userid { get; set; }
    }

    /// <summary>
    /// Lists what is under one campaign.
    /// </summary>
    public class planCondition : levelCond
    {
        public long planid { get; set; }
    }

    /// <summary>
    /// Parameters of an add or copy request: the objects, already serialized and URL-encoded.
    /// </summary>
    public class FengchaoAddRequestParams : FengChaoRequestParams
    {
        public string param { get; set; }
    }

    /// <summary>
    /// Parameters of a keyword update: which keywords and the values to set on all of them.
    /// </summary>
    public class FengChaoUpdataRequestParams : FengChaoRequestParams
    {
        public long[] winfoid { get; set; }

        public object items { get; set; }
    }

    /// <summary>
    /// A keyword's bid.
    /// </summary>
    public class priceitems
    {
        public float bid { get; set; }
    }

    /// <summary>
    /// A keyword's PC landing page.
    /// </summary>
    public class pcurlitems
    {
        public string wurl { get; set; }
    }

    /// <summary>
    /// A keyword's mobile landing page.
    /// </summary>
    public class mobileurlitems
    {
        public string mwurl { get; set; }
    }
}
