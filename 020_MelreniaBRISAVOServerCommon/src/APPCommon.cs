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
        /// <param name="values">The values.</param>
        /// <returns>connectionString</returns>
        public static string GetConnectionString(string values)
        {
            // The name must match a connectionStrings entry; a missing name yields null and the
            // next line then throws NullReferenceException.
            ConnectionStringSettings sqlConnectString = ConfigurationManager.ConnectionStrings[values];
            
            return sqlConnectString.ConnectionString;
        }

        /// <summary>
        /// Gets the system appConfiguration.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>configration</returns>
        public static string GetAppString(string value)
        {
            // A missing appSettings key makes Get return null, so ToString throws
            // NullReferenceException rather than returning an empty value.
            string result = ConfigurationManager.AppSettings.Get(value).ToString();
            return result;
        }
    }
}
