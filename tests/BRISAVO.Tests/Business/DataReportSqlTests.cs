namespace BRISAVO.Tests.Business
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Melrenia.BRISAVO.Client.DataModels;
    using Xunit;

    /// <summary>
    /// DataReportBusiness's statements, built as its code builds them, run against a database made
    /// from the schema script, with the GETDATE() that the local context registers.
    /// </summary>
    public class DataReportSqlTests
    {
        [SQLiteFact]
        public void ReportStatementsRunAgainstTheSchemaScript()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MelreNia_ClientEntities).TypeHandle);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".MN");
            long SeAccountId = 9;
            DateTime dtBegin = new DateTime(2026, 12, 1), dtEnd = new DateTime(2026, 12, 7), i = new DateTime(2026, 12, 3);
            try
            {
                using (var connection = new SQLiteConnection("Data Source=" + file))
                {
                    connection.Open();
                    Execute(connection, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MelreNia_Client.sql")));
                    foreach (long keyword in new long[] { 1, 2 })
                    {
                        using (var insert = new SQLiteCommand("INSERT INTO SEMReportDataInfo (SEKeywordID, ScheduleDate, TerminalType, SEAccountID, SEAccountName, Click, Impression, Cost, AveRanking) VALUES (@k, @d, 0, @a, 'acc', 2, 100, 3.5, 2)", connection))
                        {
                            insert.Parameters.AddWithValue("@k", keyword);
                            insert.Parameters.Add("@d", DbType.DateTime).Value = i;
                            insert.Parameters.AddWithValue("@a", SeAccountId);
                            insert.ExecuteNonQuery();
                        }
                    }

                    DataTable byDay = Query(connection, "SELECT ScheduleDate"
                                                                                + ",  SEAccountID"
                                                                                + ",  SEAccountName"
                                                                                + ",  SUM(Click) as Click"
                                                                                + ",  SUM(Impression) as Impression"
                                                                                + ",  SUM(Cost) as Cost"
                                                                                + ",  SUM(AveRanking * Impression) / SUM(Impression) as AveRanking"
                                                                                + ",  CPC"
                                                                                + ",  CPM"
                                                                                + ",  CTR"
                                                                                + " FROM SEMReportDataInfo WHERE SEAccountID =" + SeAccountId
                                                                                + " AND ScheduleDate BETWEEN '" + dtBegin.ToString("yyyy-MM-dd") + "' AND '" + dtEnd.ToString("yyyy-MM-dd") + "'"
                                                                                + " GROUP BY ScheduleDate,  SEAccountID, SEAccountName");
                    Assert.Equal(1, byDay.Rows.Count);
                    Assert.Equal(4m, Convert.ToDecimal(byDay.Rows[0]["Click"]));
                    Assert.Equal(2, Query(connection, "SELECT * FROM SEMReportDataInfo WHERE SEAccountID =" + SeAccountId + " AND ScheduleDate BETWEEN '" + dtBegin.ToString("yyyy-MM-dd") + "' AND '" + dtEnd.ToString("yyyy-MM-dd") + "'").Rows.Count);
                    Assert.Equal(1, Query(connection, $"SELECT distinct ScheduleDate as scheduledate FROM SEMReportDataInfo WHERE SEAccountID = {SeAccountId} AND ScheduleDate BETWEEN '{dtBegin.ToString("yyyy-MM-dd")}' AND '{dtEnd.ToString("yyyy-MM-dd")}'").Rows.Count);

                    Execute(connection, "delete from runLog where ParentID = " + SeAccountId + " and ParentType = 0 and ScheduleDate = '" + i.ToString("yyyy-MM-dd") + "'");
                    Execute(connection, "insert into runLog(ParentID, ParentType, ScheduleDate, RunTime)values(" + SeAccountId + "," + 0 + ",'" + i.ToString("yyyy-MM-dd") + "',GETDATE())");
                    DataTable runLog = Query(connection, "SELECT RunTime FROM runLog");
                    Assert.Equal(1, runLog.Rows.Count);
                    Assert.InRange((DateTime)runLog.Rows[0]["RunTime"], DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
                }
            }
            finally
            {
                SQLiteConnection.ClearAllPools();
                File.Delete(file);
            }
        }

        private static void Execute(SQLiteConnection connection, string sql)
        {
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        private static DataTable Query(SQLiteConnection connection, string sql)
        {
            var table = new DataTable();
            using (var adapter = new SQLiteDataAdapter(sql, connection))
            {
                adapter.Fill(table);
            }

            return table;
        }
    }
}
