using System.Collections.Generic;
using System.Configuration;

namespace Melrenia.BRISAVO.Client.WPF.Redirect
{
    /// <summary>
    /// The client's address map: every appSettings entry by name (pages of the portal, search
    /// engine patterns, prices such as QuatPrice).
    /// </summary>
    public static class RedirectUrlClass
    {
        public static readonly Dictionary<string, string> dic = Load();

        private static Dictionary<string, string> Load()
        {
            var map = new Dictionary<string, string>();
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                map[key] = ConfigurationManager.AppSettings[key];
            }
            return map;
        }

        /// <summary>
        /// The entry named key; empty when there is none.
        /// </summary>
        public static string GetUrl(string key)
        {
            string value;
            return dic.TryGetValue(key, out value) && value != null ? value : string.Empty;
        }

        /// <summary>
        /// The portal's home, ending with "/".
        /// </summary>
        public static string ShangDaoTongHome { get { return GetUrl("ShangDaoTongHome"); } }

        /// <summary>
        /// The click-fraud protection page; the token is appended.
        /// </summary>
        public static string PreventClickUrl { get { return GetUrl("PreventClickUrl"); } }

        /// <summary>
        /// Page names (separated by ';') whose navigation errors are not shown.
        /// </summary>
        public static string ErrorEliminateUrl { get { return GetUrl("ErrorEliminateUrl"); } }
    }
}
