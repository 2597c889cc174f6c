namespace BRISAVO.Tests.KeywordLock
{
    using System.Collections.Generic;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
    using Xunit;

    public class LockSettingsFileTests
    {
        [Fact]
        public void ExportedRowsWithTheirChoicesAndPeriodsReadBack()
        {
            // What 导出设置 writes (the rows' entities) and 导入设置 reads.
            var row = new V_LockKeywordsInfo { SEKeywordID = 901, MaxPrice = 2.5, LockCustomEntity = new LockCustomEntity() };
            row.DevicePolicy = row.LockCustomEntity.DevicePolicys[1];
            row.TimeInfoList = new List<LockKeywordsTimeInfo> { new LockKeywordsTimeInfo { SeKeywordId = 901, LockCustomEntity = new LockCustomEntity() } };

            var back = Serializer.Deserialize<List<V_LockKeywordsInfo>>(Serializer.Serialize(new List<V_LockKeywordsInfo> { row }));

            Assert.Equal(2.5, back[0].MaxPrice);
            Assert.Equal("PC", back[0].DevicePolicy.Name);
            Assert.Equal(901L, back[0].TimeInfoList[0].SeKeywordId);
        }
    }
}
