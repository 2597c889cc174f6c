/*
 * Applies a schema update script to the password-protected SQLite client database stored next to
 * the executable. Main reads the script, splits it on semicolons and runs each non-blank piece in
 * file order over one shared connection. An add-column statement that fails because the column
 * already exists is ignored, so the script can be rerun. Any other error stops the run and exits
 * with code 1 after printing the error and waiting for input.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace Melrenia.BRISAVO.Client.UpdateDbScheme
{
    /// <summary>
    /// Runs every statement of UpdateSql.sql against Melrenia_Client.MN in file order; exit code 0
    /// means success or nothing to do, 1 means a statement failed.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string sqlFilePath = AppDomain.CurrentDomain.BaseDirectory + "UpdateSql.sql";
                string sqlText = "";
                // A missing or blank script falls through to exit code 0 without opening the
                // database.
                if (File.Exists(sqlFilePath))
                {
                    sqlText = File.ReadAllText(sqlFilePath).Trim();
                    if (sqlText.Trim().Length > 0)
                    {
                        //sql do
                        string[] commands = sqlText.Split(new char[] { ';' });
                        string dbFilePath = AppDomain.CurrentDomain.BaseDirectory + "Melrenia_Client.MN";
                        SQLiteConnection conn = new SQLiteConnection();
                        SQLiteConnectionStringBuilder conn_builder = new SQLiteConnectionStringBuilder();
                        conn_builder.DataSource = dbFilePath;
                        conn_builder.Password = "<database-password>";
                        conn.ConnectionString = conn_builder.ToString();
                        conn.Open();
                        // Blank pieces, such as the empty one after a trailing semicolon, are
                        // skipped by the check below.
                        foreach (string cmdText in commands)
                        {
                            if (!string.IsNullOrEmpty(cmdText.Trim()))
                            {
                                try
                                {
                                    SQLiteCommand cmd = new SQLiteCommand();
                                    cmd.CommandText = cmdText.Trim();
                                    cmd.Connection = conn;
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    // The match is case-sensitive, so only a lowercase "add
                                    // column" piece that fails with a duplicate column name is
                                    // tolerated. For example, rerunning "alter table T add column
                                    // c" after c exists moves on to the next piece.
                                    if (cmdText.IndexOf("add column") >= 0 && ex.Message.IndexOf("duplicate column name") >= 0)
                                    {
                                        // column already present
                                    }
                                    else
                                    {
                                        Console.WriteLine(cmdText);
                                        Console.WriteLine(ex.Message);
                                        // Rethrowing skips the remaining pieces and conn.Close and
                                        // lands in the outer handler.
                                        throw ex;

                                    }
                                }
                            }
                        }
                        conn.Close();
                    }
                }
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Console.WriteLine("更新数据库失败！" + ex.Message);
                // Waits for input before exiting with 1, so the printed statement and error stay
                // visible.
                Console.Read();
                Environment.Exit(1);
            }
        }
    }

}
