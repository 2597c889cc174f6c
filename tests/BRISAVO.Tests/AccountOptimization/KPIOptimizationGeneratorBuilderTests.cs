namespace BRISAVO.Tests.AccountOptimization
{
    using Melrenia.BRISAVO.Client.WPF.AccountOptimization.Common;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
    using Xunit;

    /// <summary>
    /// The warning text and suggested handling of the optimization centre's keyword warnings.
    /// </summary>
    [Collection("Common")]
    public class KPIOptimizationGeneratorBuilderTests
    {
        private static KPIOptimizationGeneratorBuilder Builder(string property, KPIWarningDataClient data, double min, double max)
        {
            var kpiBase = new KPIBases { KPIID = 1, KPIName = property, KPIProperty = property };
            var kpi = new KPI { KPIID = 1, MinValue = min, MaxValue = max, IsEnabled = true };
            return new KPIOptimizationGeneratorBuilder(data, kpiBase, kpi);
        }

        [Fact]
        public void LowClickRateBelowTheTopPositionsSuggestsAHigherBid()
        {
            var builder = Builder("CTR", new KPIWarningDataClient { CTR = 0.5, AveRanking = 5 }, 1, 0);
            string message = builder.Build();
            Assert.Equal(WarnLevel.HigherBidByCTR, builder.WarnLevel);
            Assert.True(builder.WarnImage);
            Assert.Contains("低于", message);
        }

        [Fact]
        public void LowClickRateAtTheTopSuggestsBetterCreatives()
        {
            var builder = Builder("CTR", new KPIWarningDataClient { CTR = 0.5, AveRanking = 2 }, 1, 0);
            builder.Build();
            Assert.Equal(WarnLevel.CreativeOptimization, builder.WarnLevel);
        }

        [Fact]
        public void RankingBelowTheTargetSuggestsABidByRank()
        {
            var builder = Builder("AveRanking", new KPIWarningDataClient { AveRanking = 6 }, 1, 3);
            builder.Build();
            Assert.Equal(WarnLevel.HigherBidByRank, builder.WarnLevel);
        }

        [Fact]
        public void DearClicksSuggestCreativesAndPopularWords()
        {
            var builder = Builder("CPC", new KPIWarningDataClient { CPC = 5 }, 0, 2);
            builder.Build();
            Assert.Equal(WarnLevel.CreativeOptimizationAndPopularKeywords, builder.WarnLevel);
        }

        [Fact]
        public void LowReturnSuggestsCheckingTheTrackingCode()
        {
            var builder = Builder("Score", new KPIWarningDataClient { Score = 1 }, 2, 0);
            builder.Build();
            Assert.Equal(WarnLevel.AddMonitorCode, builder.WarnLevel);
        }

        [Fact]
        public void AMaximumOfZeroSetsNoUpperLimit()
        {
            var builder = Builder("CPC", new KPIWarningDataClient { CPC = 100 }, 0, 0);
            builder.Build();
            Assert.Equal(WarnLevel.None, builder.WarnLevel);
            Assert.False(builder.WarnImage);
        }
    }
}
