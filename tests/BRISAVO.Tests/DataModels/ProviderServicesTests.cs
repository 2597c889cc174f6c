namespace BRISAVO.Tests.DataModels
{
    using System;
    using System.Data.Common;
    using System.IO;
    using Xunit;

    /// <summary>
    /// EF4 gets its SQLite provider services from the provider factory that the client's App.config
    /// registers; System.Data.SQLite hands them out from its Linq assembly, whose version differs
    /// from its own, so the App.config's binding redirects must join the two.
    /// </summary>
    public class ProviderServicesTests
    {
        [SQLiteFact]
        public void TheClientsProviderFactoryHandsOutEntityProviderServices()
        {
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melrenia.BRISAVO.Client.WPF.exe.config"),
            };
            AppDomain client = AppDomain.CreateDomain("client", null, setup);
            try
            {
                var side = (ClientSide)client.CreateInstanceAndUnwrap(typeof(ClientSide).Assembly.FullName, typeof(ClientSide).FullName);

                Assert.Equal("System.Data.SQLite.Linq.SQLiteProviderServices", side.ProviderServicesType());
            }
            finally
            {
                AppDomain.Unload(client);
            }
        }

        public class ClientSide : MarshalByRefObject
        {
            public string ProviderServicesType()
            {
                DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SQLite");
                var services = (DbProviderServices)((IServiceProvider)factory).GetService(typeof(DbProviderServices));
                // What EF asks of them first, with the store's connection (Mono's System.Data.Entity
                // can't load the manifest that follows).
                using (DbConnection connection = factory.CreateConnection())
                {
                    connection.ConnectionString = "data source=:memory:";
                    Assert.False(string.IsNullOrEmpty(services.GetProviderManifestToken(connection)));
                }
                return services.GetType().FullName;
            }
        }
    }
}
