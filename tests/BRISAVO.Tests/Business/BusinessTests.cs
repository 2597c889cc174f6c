using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using IPExcludedComparer = Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer.IPExcludedComparer;
using IPExcludedComparerExt = Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer.IPExcludedComparerExt;
using RegionalComparer = Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer.RegionalComparer;
using Xunit;

namespace BRISAVO.Tests.Business
{
    public class EqualityComparerTests
    {
        [Fact]
        public void IPExcludedComparer_MatchesTrimmedIPOfTheSameParent()
        {
            var stored = new List<IPExcluded> { new IPExcluded { IP = "1.2.3.4 ", ParentID = 7 }, new IPExcluded { IP = "5.6.7.8", ParentID = 7 } };
            var remote = new List<IPExcluded> { new IPExcluded { IP = "1.2.3.4", ParentID = 7 }, new IPExcluded { IP = "5.6.7.8", ParentID = 8 } };

            var onlyStored = stored.Except(remote, new IPExcludedComparer()).Select(i => i.IP).ToList();

            Assert.Equal(new[] { "5.6.7.8" }, onlyStored);
            Assert.Empty(stored.Except(remote, new IPExcludedComparerExt()));
        }

        [Fact]
        public void RegionalComparer_MatchesRegionOfTheSameParent()
        {
            var a = new Regional { RegionID = 1, ParentID = 3 };
            var comparer = new RegionalComparer();

            Assert.True(comparer.Equals(a, new Regional { RegionID = 1, ParentID = 3 }));
            Assert.False(comparer.Equals(a, new Regional { RegionID = 2, ParentID = 3 }));
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(new Regional { RegionID = 1, ParentID = 3 }));
        }

        [Fact]
        public void DenyKeywordCompare_MergesByName()
        {
            var words = new[] { new DenyKeyword { KeywordName = "free", ParentID = 1 }, new DenyKeyword { KeywordName = "free", ParentID = 2 }, new DenyKeyword { KeywordName = "cheap", ParentID = 1 } };

            Assert.Equal(new[] { "free", "cheap" }, words.Distinct(new DenyKeywordCompare()).Select(w => w.KeywordName).ToArray());
        }
    }

    public class DownloadLineParserTests
    {
        // The parsers touch no store; the business object is made without its constructor, which
        // opens the local database.
        private static readonly DataUploadDownloadBusiness business =
            (DataUploadDownloadBusiness)FormatterServices.GetUninitializedObject(typeof(DataUploadDownloadBusiness));

        private static object Call(string method, params object[] args)
        {
            MethodInfo info = typeof(DataUploadDownloadBusiness).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            return info.Invoke(info.IsStatic ? null : business, args);
        }

        [Fact]
        public void AdGroupLine_IsSplitByTabsAndParsed()
        {
            var line = (SplitLine<string, string[]>)Call("SplitLine2", "11\t22\tShoes\t1.5\t\"a;b\"\tx\t暂停推广\t3");

            Assert.True((bool)Call("HasFieldCount8A", line));
            Assert.False((bool)Call("HasFieldCount14", line));

            var adGroup = (AdGroup)Call("ParseAdGroup", line);
            Assert.Equal("Shoes", adGroup.AdGroupName);
            Assert.Equal(1.5, adGroup.DefaultPrice);
            Assert.Equal(22L, adGroup.SEAdGroupID);
            Assert.Equal(11L, adGroup.CampaignID);
            Assert.False(adGroup.IsEnabled);
            Assert.Equal(3, adGroup.AdGroupState);

            var denyOnly = (AdGroup)Call("ParseAdGroupDenyKeywords", line);
            Assert.Equal(new[] { "a", "b" }, denyOnly.DenyKeyword.Select(d => d.KeywordName).ToArray());
        }

        [Fact]
        public void CreativeLine_IsCleanedAndTheInsertedKeywordKeptInBraces()
        {
            var line = (SplitLine<string, string[]>)Call("SplitLine7", "1\t5\t9\t\"Buy {keyword:Shoes} now\"\td1\td2\thttp://a.example\ta.example\t推广中\t0\tx");

            var creative = (Creative)Call("ParseCreative", line);

            Assert.Equal("Buy {Shoes} now", creative.CreativeTitle);
            Assert.Equal(9L, creative.SECreativeID);
            Assert.Equal(5L, creative.AdGroupID);
            Assert.Equal(0, creative.CreativeState);
        }

        [Fact]
        public void ShortLine_IsDroppedByTheFieldCount()
        {
            var line = (SplitLine<string, string[]>)Call("SplitLine1", "日期\t账户");

            Assert.False((bool)Call("HasFieldCount14", line));
            Assert.False((bool)Call("HasFieldCount11A", line));
        }
    }
}
