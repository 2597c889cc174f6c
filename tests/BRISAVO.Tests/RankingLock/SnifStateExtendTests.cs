namespace BRISAVO.Tests.RankingLock
{
    using Melrenia.BRISAVO.ClientRankingLock.Model;
    using Xunit;

    public class SnifStateExtendTests
    {
        [Fact]
        public void LogCarriesTheKeywordsPriceChangeAndState()
        {
            var keyword = new SnifKeyword
            {
                SEKeywordID = 42,
                Maxprise = 3,
                TargetRanking = 2,
                NextUrl = "b.example",
                PriceAdjustState = new PriceAdjustState { CurrentPrice = 2f, NewPrice = 2.5f, LockState = LockState.BaiduError, Msg = "对手不在首页" },
            };

            var log = keyword.ConvertToLockKeywordLog(5);

            Assert.Equal(42, log.KeyWordID);
            Assert.Equal(5, log.CurrentRanking);
            Assert.Equal(0.5f, log.PriceFluctuations);
            Assert.Equal(3d, log.MaxPrice);
            Assert.Equal((int)LockState.BaiduError, log.State);
            Assert.Equal("对手不在首页", log.Info);
            Assert.Equal("b.example", log.NextUrl);
        }
    }
}
