namespace BRISAVO.Tests
{
    using System;
    using System.Data.SQLite;
    using System.Runtime.InteropServices;
    using Xunit;

    /// <summary>
    /// A test that opens SQLite through System.Data.SQLite 1.0.111, whose package holds a native
    /// library for linux-x64 only; with <see cref="NeedsCodec"/>, one that opens a database with a
    /// password, which that library's build can't do (it has no encryption codec).
    /// </summary>
    public sealed class SQLiteFactAttribute : FactAttribute
    {
        public SQLiteFactAttribute(bool NeedsCodec = false)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix && RuntimeInformation.ProcessArchitecture != Architecture.X64)
            {
                Skip = "System.Data.SQLite 1.0.111 has a native SQLite library for linux-x64 only";
            }
            else if (NeedsCodec && !HasCodec())
            {
                Skip = "this machine's native SQLite library of System.Data.SQLite 1.0.111 has no encryption codec (sqlite3_key), so a database with a password can't be opened";
            }
        }

        private static bool HasCodec()
        {
            try
            {
                using (var connection = new SQLiteConnection("Data Source=:memory:;Password=x"))
                {
                    connection.Open();
                }

                return true;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
