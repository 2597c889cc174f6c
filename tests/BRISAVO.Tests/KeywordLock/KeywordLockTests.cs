namespace BRISAVO.Tests.KeywordLock
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;
    using Melrenia.BRISAVO.AsyncPipes;
    using Melrenia.BRISAVO.AsyncPipes.Message;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using Xunit;

    public class LockKeywordsViewTests
    {
        private static object Scalar(SQLiteConnection connection, string sql)
        {
            using (var command = new SQLiteCommand(sql, connection))
            {
                return command.ExecuteScalar();
            }
        }

        [SQLiteFact]
        public void AddedKeywordsShowInTheLockView()
        {
            using (var connection = new SQLiteConnection("Data Source=:memory:"))
            {
                connection.Open();
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                using (var command = new SQLiteCommand(File.ReadAllText(Path.Combine(folder, "MelreNia_Client.sql")), connection))
                {
                    command.ExecuteNonQuery();
                }
                using (var command = new SQLiteCommand(
                    "insert into Account (ParentID, AccountName, Balance, ClientID, Cost, CreatDateTime, DailyBudget, OperationStatus, SearchEngineID, UserID) values (1, 'acc', 0, x'00', 0, '2020-01-01', 0, 0, 1, x'00');"
                    + "insert into Campaign (ParentID, AccountID, CampaignName, CampaignPeriod, CampaignState, CreatDateTime, CreativeExpression, DailyBudget, IsEnable, JoinNetLeague, NetLeaguePrice, OperationStatus, SearchEngineID) values (2, 1, 'plan', 0, 0, '2020-01-01', 0, 0, 1, 0, 0, 0, 1);"
                    + "insert into AdGroup (ParentID, AdGroupName, AdGroupState, CampaignID, CreatDateTime, DefaultPrice, IsEnabled, OperationStatus, SearchEngineID) values (3, 'group', 0, 2, '2020-01-01', 1, 1, 0, 1);"
                    + "insert into Keyword (AdGroupID, CreatDateTime, IsCompetitive, IsEmphasis, IsEnabled, KeywordName, KeywordRanking, KeywordState, MatchType, OperationStatus, Price, Quality, SEKeywordID, SearchEngineID) values "
                    + "(3, '2020-01-01', 0, 0, 1, 'shoes', 0, 0, 0, 0, 1, 0, 901, 1), (3, '2020-01-01', 0, 0, 1, 'boots', 0, 0, 0, 0, 1, 0, 902, 1);", connection))
                {
                    command.ExecuteNonQuery();
                }

                Assert.Equal(2, LockKeywordBusiness.AddLockKeywords(connection, new List<long> { 901, 902, 901 }));
                Assert.Equal(0, LockKeywordBusiness.AddLockKeywords(connection, new List<long> { 902 }));

                Assert.Equal(2L, Scalar(connection, "select count(*) from V_LockKeywordsInfo"));
                using (var command = new SQLiteCommand("select KeywordName, AdGroupName, CampaignName, CampaignID, RegionID, LockKeywordFlag, IsLeftAbort, HisLock, MinPrice, BiddingPolicy, MaxPrice from V_LockKeywordsInfo where SEKeywordID = 901", connection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("shoes", reader.GetString(0));
                    Assert.Equal("group", reader.GetString(1));
                    Assert.Equal("plan", reader.GetString(2));
                    Assert.Equal(2L, reader.GetInt64(3));
                    Assert.Equal(-1L, reader.GetInt64(4));
                    Assert.Equal(1L, reader.GetInt64(5));
                    // The model reads these columns as their entity types.
                    Assert.Equal(new[] { typeof(bool), typeof(bool), typeof(double), typeof(int) },
                        new[] { reader.GetFieldType(6), reader.GetFieldType(7), reader.GetFieldType(8), reader.GetFieldType(9) });
                    Assert.Equal(0.0, reader.GetDouble(8));
                    Assert.Equal(0.0, reader.GetDouble(10));
                }
            }
        }
    }
}
