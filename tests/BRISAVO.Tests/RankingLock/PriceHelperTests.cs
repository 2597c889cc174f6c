namespace BRISAVO.Tests.RankingLock
{
    using Melrenia.BRISAVO.ClientRankingLock.Helper;
    using Melrenia.BRISAVO.ClientRankingLock.Model;
    using Xunit;

    public class PriceHelperTests
    {
        [Theory]
        [InlineData(null, 1f, 0, 1.81f)]  // unknown gap counts as 20 places: 4x step
        [InlineData(11, 1f, 0, 1.45f)]    // 11 places or more: 4x step
        [InlineData(5, 1f, 0, 1.16f)]     // 3 to 10 places: 3x step
        [InlineData(-5, 1f, 0, 0.86f)]    // a negative gap lowers the bid
        [InlineData(2, 1f, 0, 1.05f)]     // up to 2 places: 2x step
        [InlineData(5, 1f, 5, 1.08f)]     // weight 5 halves the step
        [InlineData(1, 2f, 10, 2f)]       // weight 10 leaves the price
        public void NewPriceStepsByRankGapAndWeight(int? gap, float price, int weight, float expected)
        {
            Assert.Equal(expected, PriceHelper.GetNewPrice(gap, price, weight));
        }

        [Fact]
        public void LowerExactAndAveragePrices()
        {
            Assert.Equal(1.35f, PriceHelper.GetLowerPrices(1.5f));
            Assert.Equal(1.9f, PriceHelper.GetExactPrice(new SnifKeyword { PriceAdjustState = new PriceAdjustState { CurrentPrice = 2f } }));
            Assert.Equal(1.5f, PriceHelper.GetAveragePrice(new SnifKeyword { AverageAdjustMaxPrice = 2f, AverageAdjustMinPrice = 1f, Maxprise = 3 }));
            Assert.Equal(2f, PriceHelper.GetAveragePrice(new SnifKeyword { AverageAdjustMaxPrice = 2f, AverageAdjustMinPrice = 1.8f, Maxprise = 3 }));
        }
    }
}
