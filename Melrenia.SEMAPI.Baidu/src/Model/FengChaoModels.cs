using System.Collections.Generic;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// A FengChao campaign as read for copying.
    /// </summary>
    public class AddCampaign
    {
        public AddCampaign()
        {
            negative = new List<string>();
            accuratenegative = new List<string>();
        }

        public string planname { get; set; }

        public double wbudget { get; set; }

        public string wregion { get; set; }

        public string showprob { get; set; }

        public double mPriceFactor { get; set; }

        public int allnegativecnt { get; set; }

        /// <summary>
        /// The plan's schedule as the console gave it.
        /// </summary>
        public object plancyc { get; set; }

        public List<string> negative { get; set; }

        public List<string> accuratenegative { get; set; }
    }

    /// <summary>
    /// A FengChao ad group as read for copying.
    /// </summary>
    public class AddAdGroup
    {
        public AddAdGroup()
        {
            negative = new List<string>();
            accuratenegative = new List<string>();
        }

        public long unitid { get; set; }

        public string unitname { get; set; }

        public string unitbid { get; set; }

        public string unitMPriceFactor { get; set; }

        public int allnegativecnt { get; set; }

        public List<string> negative { get; set; }

        public List<string> accuratenegative { get; set; }
    }

    /// <summary>
    /// A FengChao keyword as read for copying.
    /// </summary>
    public class AddKeyword
    {
        public long winfoid { get; set; }

        public long unitid { get; set; }

        public string showword { get; set; }

        public double bid { get; set; }

        public double unitbid { get; set; }

        public string wmatch { get; set; }

        public string wctrl { get; set; }

        public string wurl { get; set; }

        public string mwurl { get; set; }
    }

    /// <summary>
    /// A FengChao creative as read for copying.
    /// </summary>
    public class AddCreativeModel
    {
        public long ideaid { get; set; }

        public long unitid { get; set; }

        public string title { get; set; }

        public string desc1 { get; set; }

        public string desc2 { get; set; }

        public string url { get; set; }

        public string showurl { get; set; }

        public string miurl { get; set; }

        public string mshowurl { get; set; }

        public int deviceOpt { get; set; }
    }

    /// <summary>
    /// A change to campaigns: which ones, and the values to set.
    /// </summary>
    public class ModCampaignModel
    {
        public List<long> planid { get; set; }

        public object items { get; set; }
    }

    /// <summary>
    /// A change to ad groups: which ones, and the values to set.
    /// </summary>
    public class ModUnitModel
    {
        public List<long> unitid { get; set; }

        public object items { get; set; }
    }

    public class CampaignCyc
    {
        public string plancyc { get; set; }
    }

    public class CampaignBudget
    {
        public string wbudget { get; set; }
    }

    public class CampaignNegative
    {
        public string negative { get; set; }
    }

    public class CampaignAccuratenegative
    {
        public string accuratenegative { get; set; }
    }
}
