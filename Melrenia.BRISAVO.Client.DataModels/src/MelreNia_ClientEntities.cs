using System;
using System.Configuration;
using System.Data.EntityClient;
using System.Data.SQLite;
using System.IO;

namespace Melrenia.BRISAVO.Client.DataModels
{
    /// <summary>
    /// The client's local database: the SQLite file MelreNia_Client.MN beside the program.
    /// </summary>
    public partial class MelreNia_ClientEntities
    {
        /// <summary>
        /// Name of the local database file in the program folder.
        /// </summary>
        public const string DatabaseFileName = "MelreNia_Client.MN";

        /// <summary>
        /// Opens a context on the local database. The entity connection string (metadata,
        /// provider and password) comes from the application configuration file; its data source
        /// is pointed at MelreNia_Client.MN in the program folder, whatever the working folder is.
        /// </summary>
        public static MelreNia_ClientEntities GetEntityUseLocalDataSource()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["MelreNia_ClientEntities"];
            if (settings == null)
            {
                throw new ConfigurationErrorsException("The connection string 'MelreNia_ClientEntities' is missing from the application configuration file.");
            }
            EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder(settings.ConnectionString);
            SQLiteConnectionStringBuilder storeBuilder = new SQLiteConnectionStringBuilder(entityBuilder.ProviderConnectionString);
            storeBuilder.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DatabaseFileName);
            entityBuilder.ProviderConnectionString = storeBuilder.ToString();
            return new MelreNia_ClientEntities(entityBuilder.ToString());
        }
    }
}
