using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using DenyKeywordCompareExt = Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer.DenyKeywordCompare;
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
            Assert.Equal(new[] { "free", "cheap" }, words.Distinct(new DenyKeywordCompareExt()).Select(w => w.KeywordName).ToArray());
        }
    }
}
