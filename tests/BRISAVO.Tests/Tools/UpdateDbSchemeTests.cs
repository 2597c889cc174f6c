namespace BRISAVO.Tests.Tools
{
    using System;
    using System.Data.SQLite;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Runs the schema updater in a folder of its own, beside its script and its database, as the
    /// update package lays it out.
    /// </summary>
    public class UpdateDbSchemeTests
    {
        private const string ExeName = "Melrenia.BRISAVO.Client.UpdateDbScheme.exe";

        [Fact]
        public void NoScriptIsNothingToDo()
        {
            string folder = LayOut(null);
            string output;
            Assert.Equal(0, ProgramRunner.Run(Path.Combine(folder, ExeName), "", out output));
            Assert.False(File.Exists(Path.Combine(folder, "Melrenia_Client.MN")));
        }

        [SQLiteFact(NeedsCodec: true)]
        public void AppliesTheScriptSkippingColumnsAlreadyThereAndStopsAtAFailure()
        {
            string folder = LayOut("create table t(a int);\nalter table t add column b int;\nalter table t add column b int;\ninsert into t(a, b) values (1, 2);");
            string output;
            Assert.Equal(0, ProgramRunner.Run(Path.Combine(folder, ExeName), "", out output));

            File.WriteAllText(Path.Combine(folder, "UpdateSql.sql"), "insert into t(a, b) values (3, 4);\ninsert into missing values (1);\ninsert into t(a, b) values (5, 6);");
            Assert.Equal(1, ProgramRunner.Run(Path.Combine(folder, ExeName), "", out output));
            Assert.Contains("insert into missing", output);
        }

        private static string LayOut(string script)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { ExeName, "System.Data.SQLite.dll", "SQLite.Interop.dll" })
            {
                File.Copy(Path.Combine(bin, file), Path.Combine(folder, file));
            }

            if (script != null)
            {
                File.WriteAllText(Path.Combine(folder, "UpdateSql.sql"), script);
            }

            return folder;
        }
    }
}
