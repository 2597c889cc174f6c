namespace Melrenia.BRISAVO.Server.Common
{
    using System.Configuration;

    /// <summary>
    /// Represents application common functions
    /// </summary>
    public class APPCommon
    {
        /// <summary>
        /// Gets the system connectionString.
        /// </summary>
        /// <param name="name">The connectionStrings name.</param>
        /// <returns>connectionString</returns>
        public static string GetConnectionString(string name)
        {
            // The name must match a connectionStrings entry; a missing name yields null and
            // reading its ConnectionString then throws NullReferenceException.
            return ConfigurationManager.ConnectionStrings[name].ConnectionString;
        }

        /// <summary>
        /// Gets the system appConfiguration.
        /// </summary>
        /// <param name="key">The appSettings key.</param>
        /// <returns>configration</returns>
        public static string GetAppString(string key)
        {
            // A missing appSettings key makes Get return null, so ToString throws
            // NullReferenceException rather than returning an empty value.
            return ConfigurationManager.AppSettings.Get(key).ToString();
        }
    }
}
