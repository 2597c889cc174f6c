namespace BRISAVO.Tests.ServerCommon
{
    using System;
    using Melrenia.BRISAVO.Server.Common;
    using Xunit;

    public class DateTimeConvertTests
    {
        [Fact]
        public void CountsSecondsFromTheEpochInUtcPlus8()
        {
            Assert.Equal(0, DateTimeConvert.Convert(new DateTime(1970, 1, 1, 8, 0, 0)));
            Assert.Equal(86400, DateTimeConvert.Convert(new DateTime(1970, 1, 2, 8, 0, 0, 900)));
        }

        [Fact]
        public void EndOfADateIsItsLastSecond()
        {
            Assert.Equal(DateTimeConvert.Convert(new DateTime(2020, 1, 1, 23, 59, 59)), DateTimeConvert.StringToDateTimeEnd("2020-01-01"));
        }
    }
}
