namespace BRISAVO.Tests.RankingLock
{
    using Melrenia.BRISAVO.ClientRankingLock.Helper;
    using Melrenia.BRISAVO.ClientRankingLock.Model;
    using Xunit;

    public class KeywordFilterHelperTests
    {
        private static Setting Filter(string isOn, string filter)
        {
            var setting = new Setting();
            setting[Setting.IfKeywordFilter] = isOn;
            setting[Setting.KeywordFilter] = filter;
            return setting;
        }

        [Theory]
        [InlineData("y", true)]             // exact entry
        [InlineData("yy", false)]           // plain entries match whole names only
        [InlineData("abc flowers", true)]   // [flow] matches a part of the name
        [InlineData("ABC FLOWERS", false)]  // the part match is case-sensitive
        [InlineData("flo", false)]
        public void ExactAndBracketedEntries(string keywordName, bool expected)
        {
            var keyword = new SnifKeyword { KeywordName = keywordName };

            Assert.Equal(expected, KeywordFilterHelper.IfInKeywordFilter(keyword, Filter("True", "x;[flow];;y")));
        }

        [Fact]
        public void NothingIsFilteredWhenFilteringIsOffOrUnset()
        {
            var keyword = new SnifKeyword { KeywordName = "y" };

            Assert.False(KeywordFilterHelper.IfInKeywordFilter(keyword, Filter("False", "y")));
            Assert.False(KeywordFilterHelper.IfInKeywordFilter(keyword, new Setting()));
        }
    }
}
