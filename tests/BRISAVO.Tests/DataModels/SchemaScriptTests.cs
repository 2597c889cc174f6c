namespace BRISAVO.Tests.DataModels
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Melrenia.BRISAVO.Client.DataModels;
    using Xunit;

    /// <summary>
    /// The entity model's storage part (.ssdl) must match the empty database shipped beside the
    /// program.
    /// </summary>
    public class SchemaScriptTests
    {
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Table name → column names, as the embedded .ssdl declares them.
        /// </summary>
        private static Dictionary<string, List<string>> MappedTables()
        {
            using (Stream stream = typeof(OperationResult).Assembly.GetManifestResourceStream("MelreNia_ClientModel.ssdl"))
            {
                Assert.NotNull(stream);
                XDocument ssdl = XDocument.Load(stream);
                XNamespace ns = ssdl.Root.Name.Namespace;
                // A store set names its table (its Table attribute, else its own name) and its
                // entity type the columns.
                var types = ssdl.Root.Elements(ns + "EntityType").ToDictionary(t => (string)t.Attribute("Name"));
                return ssdl.Root.Element(ns + "EntityContainer").Elements(ns + "EntitySet").ToDictionary(
                    set => (string)set.Attribute("Table") ?? (string)set.Attribute("Name"),
                    set => types[((string)set.Attribute("EntityType")).Split('.').Last()]
                        .Elements(ns + "Property").Select(p => (string)p.Attribute("Name")).ToList());
            }
        }

        private static void AssertHasEveryMappedColumn(SQLiteConnection connection)
        {
            Dictionary<string, List<string>> tables = MappedTables();
            Assert.NotEmpty(tables);
            foreach (KeyValuePair<string, List<string>> table in tables)
            {
                var columns = new List<string>();
                using (var command = new SQLiteCommand("PRAGMA table_info(\"" + table.Key + "\")", connection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add((string)reader["name"]);
                    }
                }

                Assert.True(columns.Count > 0, "no table " + table.Key);
                foreach (string column in table.Value)
                {
                    Assert.True(columns.Contains(column), "no column " + table.Key + "." + column);
                }
            }
        }

        [SQLiteFact]
        public void ShippedDatabaseHasEveryMappedTableAndColumn()
        {
            string shipped = Path.Combine(Folder, MelreNia_ClientEntities.DatabaseFileName);
            using (var connection = new SQLiteConnection("Data Source=" + shipped + ";Read Only=True;FailIfMissing=True"))
            {
                connection.Open();
                AssertHasEveryMappedColumn(connection);
            }
        }
    }
}
