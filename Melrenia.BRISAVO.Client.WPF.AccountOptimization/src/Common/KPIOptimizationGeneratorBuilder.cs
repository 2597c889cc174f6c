using System;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Common
{
    /// <summary>
    /// Builds a keyword warning's message and the handling it suggests, from the keyword's value of
    /// the KPI's property (CTR, CPC, AveRanking or Score) and the user's target range for it.
    /// </summary>
    public class KPIOptimizationGeneratorBuilder
    {
        /// <summary>
        /// Rankings above this position are the top of the page, where the click rate is high.
        /// </summary>
        private const double TopRanking = 3;

        private readonly KPIWarningDataClient warningData;
        private readonly KPIBases kpiBase;
        private readonly KPI kpi;

        public KPIOptimizationGeneratorBuilder(KPIWarningDataClient warningData, KPIBases kpiBase, KPI kpi)
        {
            this.warningData = warningData;
            this.kpiBase = kpiBase;
            this.kpi = kpi;
        }

        /// <summary>
        /// The suggested handling; set by Build.
        /// </summary>
        public WarnLevel WarnLevel { get; private set; }

        /// <summary>
        /// Whether the value is out of the target range; set by Build.
        /// </summary>
        public bool WarnImage { get; private set; }

        /// <summary>
        /// The warning's message; also sets WarnLevel and WarnImage.
        /// </summary>
        public string Build()
        {
            WarnLevel = WarnLevel.None;
            WarnImage = false;
            if (warningData == null || kpiBase == null || kpi == null)
            {
                return string.Empty;
            }
            double? value = Value(kpiBase.KPIProperty);
            if (!value.HasValue)
            {
                return string.Format("{0}：暂无数据", kpiBase.KPIName);
            }
            // A MaxValue of 0 means the range has no upper limit.
            bool belowMin = value.Value < kpi.MinValue;
            bool aboveMax = kpi.MaxValue != 0 && value.Value > kpi.MaxValue;
            WarnImage = belowMin || aboveMax;
            if (!WarnImage)
            {
                return string.Format("{0}为{1}，在期望范围内", kpiBase.KPIName, Format(value.Value));
            }
            string message = string.Format("{0}为{1}，{2}期望值{3}", kpiBase.KPIName, Format(value.Value),
                belowMin ? "低于" : "高于", Format(belowMin ? kpi.MinValue : kpi.MaxValue));
            switch (kpiBase.KPIProperty)
            {
                case "CTR":
                    if (belowMin)
                    {
                        // Below the top positions a higher bid raises the click rate; at the top,
                        // only the creatives can.
                        if (warningData.AveRanking.HasValue && warningData.AveRanking.Value > TopRanking)
                        {
                            WarnLevel = WarnLevel.HigherBidByCTR;
                            return message + "，建议提高出价以提升排名";
                        }
                        WarnLevel = WarnLevel.CreativeOptimization;
                        return message + "，建议优化创意";
                    }
                    break;
                case "AveRanking":
                    if (aboveMax)
                    {
                        WarnLevel = WarnLevel.HigherBidByRank;
                        return message + "，建议提高出价";
                    }
                    break;
                case "CPC":
                    if (aboveMax)
                    {
                        // A better quality lowers the price per click, and popular words show
                        // other ways to reach the same searches.
                        WarnLevel = WarnLevel.CreativeOptimizationAndPopularKeywords;
                        return message + "，建议优化创意并参考热搜词";
                    }
                    break;
                case "Score":
                    if (belowMin)
                    {
                        WarnLevel = WarnLevel.AddMonitorCode;
                        return message + "，建议检查转化代码是否成功统计";
                    }
                    break;
            }
            return message;
        }

        private double? Value(string property)
        {
            switch (property)
            {
                case "CTR":
                    return warningData.CTR;
                case "CPC":
                    return warningData.CPC;
                case "AveRanking":
                    return warningData.AveRanking;
                case "Score":
                    return warningData.Score;
                default:
                    return null;
            }
        }

        private static string Format(double value)
        {
            return Math.Round(value, 2).ToString();
        }
    }
}
