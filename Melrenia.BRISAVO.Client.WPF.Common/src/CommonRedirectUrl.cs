using System.Configuration;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The web addresses the client opens. Each is the appSettings entry of the same name; an
    /// address that is not set is empty (the callers then use their own default).
    /// </summary>
    public static class CommonRedirectUrl
    {
        private static string Setting(string name, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[name];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// Minutes a token stays valid on the web pages.
        /// </summary>
        public static string TokenTime { get { return Setting("TokenTime", string.Empty); } }

        public static string RegisteUserUrl { get { return Setting("RegisteUserUrl", string.Empty); } }

        public static string ForgetPasswordUrl { get { return Setting("ForgetPasswordUrl", string.Empty); } }

        public static string UpdatePasswordUrl { get { return Setting("UpdatePasswordUrl", string.Empty); } }

        public static string OnlineShoppingUrl { get { return Setting("OnlineShoppingUrl", string.Empty); } }

        public static string ExchangeFormUrlForActivityUrl { get { return Setting("ExchangeFormUrlForActivityUrl", string.Empty); } }

        public static string ActivityUrl { get { return Setting("ActivityUrl", string.Empty); } }

        public static string HelpUrl { get { return Setting("HelpUrl", string.Empty); } }

        public static string SemWebUrl { get { return Setting("SemWebUrl", string.Empty); } }

        public static string ReportURLSrc { get { return Setting("ReportURLSrc", string.Empty); } }

        public static string ReportServiceURLSrc { get { return Setting("ReportServiceURLSrc", string.Empty); } }

        public static string NextReportServiceURLSrc { get { return Setting("NextReportServiceURLSrc", string.Empty); } }

        public static string BigClientReportUrl { get { return Setting("BigClientReportUrl", string.Empty); } }

        public static string KeywordRateURL { get { return Setting("KeywordRateURL", string.Empty); } }

        public static string JuKeLoginUrl { get { return Setting("JuKeLoginUrl", string.Empty); } }

        public static string TiJianUrl { get { return Setting("TiJianUrl", string.Empty); } }

        public static string DataCenterUrl { get { return Setting("DataCenterUrl", string.Empty); } }

        /// <summary>
        /// The single-sign-on page of the Dorralia portal (DorraLiaInterface); this machine
        /// unless set.
        /// </summary>
        public static string DorraliaRedirectUrl { get { return Setting("DorraliaRedirectUrl", "http://localhost:1218/sys/dorralia.aspx?_isoa=0"); } }

        /// <summary>
        /// The Dorralia portal's change-password page; isDorralia tells whether one is set, so
        /// the caller goes through the portal.
        /// </summary>
        public static string GetSDTUpdatePasswordUrl(string userName, out bool isDorralia)
        {
            string url = Setting("SDTUpdatePasswordUrl", string.Empty);
            isDorralia = !string.IsNullOrEmpty(url);
            return url;
        }
    }
}
