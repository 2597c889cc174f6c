using System;
using System.Collections.Generic;
using System.Configuration;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.Redirect
{
    /// <summary>
    /// The client's address map: every appSettings entry by name (pages of the portal, search
    /// engine patterns, prices such as QuatPrice), then the server's settings
    /// (BRISAVOService.GetRankKeyWordDictionary: the FengChao console's paths, fields and referers
    /// that copy campaign's requests read), a repeated key keeping the server's value. Read on
    /// first use; when the server can't be reached the map holds the appSettings and the failure
    /// is logged.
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
            try
            {
                foreach (var item in new BRISAVOReferences().BRISAVOService.GetRankKeyWordDictionary())
                {
                    map[item.Key] = item.Value;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(typeof(RedirectUrlClass), ex);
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
