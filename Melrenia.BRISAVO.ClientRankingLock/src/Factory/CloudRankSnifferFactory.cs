/*
 * Builds a MelreniaRankSniffer from the shared keyword rank config dictionary and
 * Program.BaiduRegionCode, and logs the creation and a path under the application base directory.
 */
using Melrenia.BRISAVO.ClientRankingLock.Common.Log;
using Melrenia.BRISAVO.ClientRankingLock.Factory;
using Melrenia.BRISAVO.Sniffer;
using SEM.Sniffer;
using System;

namespace Melrenia.BRISAVO.ClientRankingLock.Factory
{
    class CloudRankSnifferFactory
    {
        private static object lockobj = new object();

        public static MelreniaRankSniffer Create()
        {
            // The static lock serializes concurrent Create calls, so each sniffer is built one at
            // a time.
            lock (lockobj)
            {
                LogCreator.Debug("实例化Cloud Sniffer");
                var curDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
                var regionPath = curDirectory + @"\RegionCode.txt";
                LogCreator.Debug(string.Format("FengChaoKeywordRankSnifferFactory Create方法路径——{0}", regionPath));
                var result = new MelreniaRankSniffer(LockKeyWordsHelper.RankKeyWordConfigDictionary, Program.BaiduRegionCode);
                return result;
            }
        }
    }
}
