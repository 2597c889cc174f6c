/*
 * Looks up the search-result rank of stored keywords and passes one ViewRankMode per keyword to a
 * caller's callback. All three entry points follow the same path. They load keyword records
 * through bll, build a sniffer from the region file and the rank dictionary fetched from the
 * service, and attach a login cookie for the keyword's account. They then call SnifKeyword, fill
 * missing display URLs with SetLockKeyWordUrl, count left and right entries, match the rank with
 * GetRank and redraw the rank snapshot when a rank is found. They differ in where cookies come
 * from (an interactive login, a caller-supplied cookie with retries, or a shared pool) and in
 * running sequentially or up to five keywords at once. A failure on one keyword is logged and the
 * others still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Melrenia.BRISAVO.ClientRankingLock.Model;
using Melrenia.BRISAVO.ClientRankingLock.Business;
using Melrenia.BRISAVO.AsyncPipes;
using SEM.Sniffer;
using Melrenia.BRISAVO.FengChaoCapturer;
using System.Diagnostics;
using Melrenia.BRISAVO.ClientRankingLock.Common.HttpCapture;
using SEM.PSO.QueryKeyword.ResponseData;
using Melrenia.BRISAVO.ClientRankingLock.Core;
using System.Threading;
using Melrenia.BRISAVO.FengChaoCapturer.RequestData;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using BRISAVOService = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.ClientRankingLock.Common;
using Melrenia.BRISAVO.ClientRankingLock.Common.Log;
namespace Melrenia.BRISAVO.ClientRankingLock.ViewRank
{
    /// <summary>
    /// 查询排名控制类
    /// </summary>
    public static class ViewRankController
    {
        /// <summary>
        /// Created once in the static constructor and shared by every call, including the parallel
        /// workers.
        /// </summary>
        private static IRankAutoDataBusiness bll;
        /// <summary>
        /// Replaced by each call of the two pipe-taking overloads, so overlapping calls share
        /// whichever client was assigned last.
        /// </summary>
        private static NamedPipeStreamClient pipeMsgSender;
        /// <summary>
        /// Loaded once at type initialization; GetUrlFromDisplayUrl reads its IsFullDomain entry,
        /// so later changes to the stored setting are not seen by this class.
        /// </summary>
        private static Setting setting;
        /// <summary>
        /// Guards the shared keyword list in the parallel View overload.
        /// </summary>
        private static object lockobj = new object();
        /// <summary>
        /// Runs before the first use of the class; if either call throws, the type fails to
        /// initialize and every later call to this class throws as well.
        /// </summary>
        static ViewRankController()
        {
            bll = new RankAutoDataBusiness();
            setting = bll.GetSetting();
        }

        /// <summary>
        /// 批量查询
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="pipeName"></param>
        public static void View(long[] keywords, string pipeName, Action<ViewRankMode> callBack)
        {
            // Loads records with GetSnifKeywordsByKeywordID, while the other two entry points use
            // GetSnifKeywordsByID.
            pipeMsgSender = new NamedPipeStreamClient(pipeName);
            //所有关键词
            IList<SnifKeyword> AllKeyWords = bll.GetSnifKeywordsByKeywordID(keywords);
            // The region code file is expected beside the executable.
            string regionFile = AppDomain.CurrentDomain.BaseDirectory + "\\RegionCode.txt";
            Dictionary<string, string> RankKeyWordConfigDictionary = new Dictionary<string, string>();
            // Dictionary.Add throws on a repeated key, which would end the call before any keyword
            // is queried.
            foreach (var item in new BRISAVOReferences().BRISAVOService.GetRankKeyWordDictionary())
            {
                RankKeyWordConfigDictionary.Add(item.Key, item.Value);
            }
            // One sniffer is reused for every keyword; only its LoginCookies is swapped per
            // keyword.
            var sniffer = new FengChaoKeywordRankSniffer(regionFile, RankKeyWordConfigDictionary);
            sniffer.SaveSnapshot = true;
            // Per-call cache of cookies by account, so each account is logged in at most once per
            // call. For accounts A, A, B the first and third keywords log in and the second reuses
            // A's cookie.
            List<FengChaoLoginCookie> LoginCookies = new List<FengChaoLoginCookie>();
            for (int i = 0; i < keywords.Length; i++)
            {
                var keywordsid = keywords[i];
                try
                {
                    var keyword = AllKeyWords.Where(u => u.SEKeywordID == keywordsid).FirstOrDefault();
                    // A keyword ID with no stored record is skipped; the later IDs are still
                    // queried.
                    if (keyword == null)
                        continue;
                    if (LoginCookies.Where(u => u.SEAccountID == keyword.SEAccountID).Count() == 0)
                    {
                        FengChaoLoginCookie newCookie;
                        // A login that does not return OK breaks the loop: the remaining keywords
                        // are not queried and get no callback.
                        if (CreateNewCookie(keyword.AccountName, keyword.Password, keyword.SEAccountID, out newCookie) != DialogResult.OK)
                            break;
                        else
                        {
                            sniffer.LoginCookies = newCookie;
                            LoginCookies.Add(newCookie);
                        }
                    }
                    else
                        sniffer.LoginCookies = LoginCookies.Where(u => u.SEAccountID == keyword.SEAccountID).FirstOrDefault();

                    var responseState = sniffer.SnifKeyword(keyword.KeywordName, keyword.SEKeywordID, keyword.RegionalID, keyword.Device, keyword.Baiduhui);
                    ViewRankMode viewRank = new ViewRankMode();
                    // Must run before GetRank, because GetRank returns 0 while keyword.Urls is
                    // null and this call is what fills it.
                    SetLockKeyWordUrl(sniffer.LoginCookies, keyword);
                    #region 排名复制操作
                    // With no rank list, the counts and CurrentRank keep the values ViewRankMode
                    // starts with.
                    if (responseState.Ranks != null)
                    {
                        // Top and ordinary left entries are counted together; 2 top plus 3 left
                        // gives 5.
                        viewRank.Leftruank = (from u in responseState.Ranks where u.RankType == RankType.LeftRank || u.RankType == RankType.LeftTopRank select u).Count();
                        viewRank.Rightruank = (from u in responseState.Ranks where u.RankType == RankType.RightRank select u).Count();
                        viewRank.CurrentRank = GetRank(responseState, keyword, RankKeyWordConfigDictionary);
                    }
                    if (viewRank.CurrentRank != 0)
                    {
                        string path = sniffer.GetSnapPath(SnapType.Rank, keyword.KeywordName, keyword.SEKeywordID);
                        // Indexes Ranks by CurrentRank - 1, relying on Rank being the 1-based
                        // position in the list; rank 3 reads element 2.
                        string displayurl = responseState.Ranks[viewRank.CurrentRank - 1].DisplayUrl;
                        HtmlEditer.ReDrawHtml(path, displayurl, responseState.Encoding, FengChaoHelper.GetRegionName(keyword.RegionalID), false);
                    }
                    #endregion
                    viewRank.KeywordID = keywordsid;
                    // Pauses 1.5 s after each keyword before the callback fires.
                    Thread.Sleep(1500);
                    if (callBack != null)
                    {
                        callBack(viewRank);
                    }
                }
                catch (Exception ex)
                {
                    // Logged and swallowed, so the loop moves on to the next ID.
                    LogCreator.Error(new Exception("批量查询关键词排名异常", ex));
                }
            }
        }

        /// <summary>
        /// 指定账户统一查询
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="pipeName"></param>
        public static void ViewWithCookie(long[] keywords, string pipeName, Action<ViewRankMode> callBack, FengChaoLoginCookie loginCookie)
        {
            // Unlike View, the caller's cookie seeds the cache, so keywords of that cookie's
            // account skip login entirely.
            pipeMsgSender = new NamedPipeStreamClient(pipeName);
            IList<SnifKeyword> AllKeyWords = bll.GetSnifKeywordsByID(keywords);
            string regionFile = AppDomain.CurrentDomain.BaseDirectory + "\\RegionCode.txt";
            Dictionary<string, string> RankKeyWordConfigDictionary = new Dictionary<string, string>();
            foreach (var item in new BRISAVOReferences().BRISAVOService.GetRankKeyWordDictionary())
            {
                RankKeyWordConfigDictionary.Add(item.Key, item.Value);
            }
            var sniffer = new FengChaoKeywordRankSniffer(regionFile, RankKeyWordConfigDictionary);
            sniffer.SaveSnapshot = true;
            List<FengChaoLoginCookie> LoginCookies = new List<FengChaoLoginCookie>();
            LoginCookies.Add(loginCookie);
            for (int i = 0; i < keywords.Length; i++)
            {
                var keywordsid = keywords[i];
                try
                {
                    var keyword = AllKeyWords.Where(u => u.SEKeywordID == keywordsid).FirstOrDefault();
                    // As in View, a missing record skips only this ID.
                    if (keyword == null)
                    {
                        continue;
                    }
                    // Keywords of any other account still go through login, with the retries
                    // below.
                    if (LoginCookies.Where(u => u.SEAccountID == keyword.SEAccountID).Count() == 0)
                    {
                        FengChaoLoginCookie newCookie;
                        int count = 0;
                        // Up to 10 attempts 100 ms apart; after the last failure newCookie is null and is
                        // still stored and used for this account.
                        while (CreateNewCookie(keyword.AccountName, keyword.Password, keyword.SEAccountID, out newCookie) != DialogResult.OK)
                        {
                            Thread.Sleep(100);
                            count++;
                            if (count >= 10)
                                break;
                        }
                        sniffer.LoginCookies = newCookie;
                        LoginCookies.Add(newCookie);
                    }
                    else
                        sniffer.LoginCookies = LoginCookies.Where(u => u.SEAccountID == keyword.SEAccountID).FirstOrDefault();

                    var responseState = sniffer.SnifKeyword(keyword.KeywordName, keyword.SEKeywordID, keyword.RegionalID, keyword.Device, keyword.Baiduhui);
                    ViewRankMode viewRank = new ViewRankMode();
                    SetLockKeyWordUrl(sniffer.LoginCookies, keyword);
                    #region 排名复制操作
                    if (responseState.Ranks != null)
                    {
                        viewRank.Leftruank = (from u in responseState.Ranks where u.RankType == RankType.LeftRank || u.RankType == RankType.LeftTopRank select u).Count();
                        viewRank.Rightruank = (from u in responseState.Ranks where u.RankType == RankType.RightRank select u).Count();
                        viewRank.CurrentRank = GetRank(responseState, keyword, RankKeyWordConfigDictionary);
                    }
                    if (viewRank.CurrentRank != 0)
                    {
                        string path = sniffer.GetSnapPath(SnapType.Rank, keyword.KeywordName, keyword.SEKeywordID);
                        string displayurl = responseState.Ranks[viewRank.CurrentRank - 1].DisplayUrl;
                        // Passes true as the last argument, where both View overloads pass false.
                        HtmlEditer.ReDrawHtml(path, displayurl, responseState.Encoding, FengChaoHelper.GetRegionName(keyword.RegionalID), true);
                    }
                    #endregion
                    viewRank.KeywordID = keywordsid;
                    // Only this entry point also reports the keyword's region.
                    viewRank.RegionID = keyword.RegionalID;
                    // Shorter pause than the pipe-taking View overload: 500 ms per keyword.
                    Thread.Sleep(500);
                    if (callBack != null)
                    {
                        callBack(viewRank);
                    }
                }
                catch (Exception ex)
                {
                    LogCreator.Error(new Exception("批量查询关键词排名异常", ex));
                }
            }
        }
        /// <summary>
        /// 批量查询
        /// </summary>
        /// <param name="keywords"></param>
        public static void View(long[] keywords, Action<ViewRankMode> callBack)
        {
            // No pipe and no login form: cookies come from the shared CoolkieController pool
            // instead.
            IList<SnifKeyword> AllKeyWords = bll.GetSnifKeywordsByID(keywords);

            string regionFile = AppDomain.CurrentDomain.BaseDirectory + "\\RegionCode.txt";
            Dictionary<string, string> RankKeyWordConfigDictionary = new Dictionary<string, string>();
            foreach (var item in new BRISAVOReferences().BRISAVOService.GetRankKeyWordDictionary())
            {
                RankKeyWordConfigDictionary.Add(item.Key, item.Value);
            }

            // At most five workers run at once, and each iteration takes one keyword, so every
            // keyword is queried.
            int threadCount = 5;
            // The iteration count is read once from the full list; the index j is ignored because
            // each worker takes the next record from the list itself. Parallel.For returns only
            // after all iterations finish.
            System.Threading.Tasks.Parallel.For(0, AllKeyWords.Count, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = threadCount }, (j) =>
            {
                // Each worker builds its own sniffer; SaveSnapshot is not set here as it is in the
                // other two entry points.
                var sniffer = new FengChaoKeywordRankSniffer(regionFile, RankKeyWordConfigDictionary);
                try
                {
                    SnifKeyword keyword;
                    // The list is shared by all workers, so taking and removing the head must
                    // happen under the lock. Records are taken in list order but finish in any
                    // order.
                    lock (lockobj)
                    {
                        if (AllKeyWords.Count != 0)
                        {
                            keyword = AllKeyWords.FirstOrDefault();
                            AllKeyWords.Remove(keyword);
                        }
                        else
                            return;
                    }
                    // Takes a pooled cookie for the keyword's account and hands it back right
                    // after the sniff.
                    sniffer.LoginCookies = Melrenia.BRISAVO.ClientRankingLock.Core.CoolkieController.GetFreeCoolkie(keyword.AccountName, keyword.Password, keyword.SEAccountID);
                    var responseState = sniffer.SnifKeyword(keyword.KeywordName, keyword.SEKeywordID, keyword.RegionalID, keyword.Device, keyword.Baiduhui);
                    CoolkieController.ReleseCoolkie(sniffer.LoginCookies);
                    ViewRankMode viewRank = new ViewRankMode();
                    SetLockKeyWordUrl(sniffer.LoginCookies, keyword);
                    #region 排名复制操作
                    if (responseState.Ranks != null)
                    {
                        viewRank.Leftruank = (from u in responseState.Ranks where u.RankType == RankType.LeftRank || u.RankType == RankType.LeftTopRank select u).Count();
                        viewRank.Rightruank = (from u in responseState.Ranks where u.RankType == RankType.RightRank select u).Count();
                        viewRank.CurrentRank = GetRank(responseState, keyword, RankKeyWordConfigDictionary);
                    }
                    if (viewRank.CurrentRank != 0)
                    {
                        string path = sniffer.GetSnapPath(SnapType.Rank, keyword.KeywordName, keyword.SEKeywordID);
                        string displayurl = responseState.Ranks[viewRank.CurrentRank - 1].DisplayUrl;
                        HtmlEditer.ReDrawHtml(path, displayurl, responseState.Encoding, FengChaoHelper.GetRegionName(keyword.RegionalID), false);
                    }
                    #endregion
                    // Taken from the record rather than from an input array, since the loop index
                    // does not map to a keyword.
                    viewRank.KeywordID = keyword.SEKeywordID;

                    Thread.Sleep(500);
                    if (callBack != null)
                    {
                        // Called on pool worker threads, possibly several at once, so the callback
                        // must be thread-safe and marshal any UI work itself.
                        callBack(viewRank);
                    }
                }
                catch (Exception ex)
                {
                    LogCreator.Error(new Exception("批量查询关键词排名异常", ex));
                }
            });
        }

        /// <summary>
        /// Runs LoginForm.Login with the stored credentials. On OK it returns a Free cookie holding
        /// the form's cookies; otherwise the out cookie is null. Callers react only to the returned
        /// result.
        /// </summary>
        private static DialogResult CreateNewCookie(string accountName, string password, long SEAccountID, out FengChaoLoginCookie cookie)
        {
            LoginForm form = new LoginForm();
            form.AccountName = accountName;
            form.Password = password;
            form.SEAccountID = SEAccountID;
            // The process thread count is logged before and after the login.
            LogCreator.Debug(string.Format("LoginForm实例化,当前线程数量:{0}", Process.GetCurrentProcess().Threads.Count));
            DialogResult result = form.Login();
            form.Dispose();
            LogCreator.Debug(string.Format("第一次登录结束,当前线程数量:{0}", Process.GetCurrentProcess().Threads.Count));
            if (result == DialogResult.OK)
            {
                cookie = new FengChaoLoginCookie()
                {
                    SEAccountID = SEAccountID,
                    CookieCollection = form.Cookies,
                    CookieUseState = CookieUseState.Free
                };
            }
            else
            {
                cookie = null;
            }
            return result;
        }


        /// <summary>
        /// 获取关键词排名
        /// </summary>
        /// <param name="responseState"></param>
        /// <param name="keyword"></param>
        /// <param name="RankKeyWordConfigDictionary"></param>
        /// <returns></returns>
        private static int GetRank(SnifKeywordResponseState responseState, SnifKeyword keyword, Dictionary<string, string> RankKeyWordConfigDictionary)
        {
            // 0 means no match. Callers use it to skip the snapshot redraw.
            if (keyword.Urls == null)
                return 0;
            // Duplicate URLs are removed, and each remaining URL is tried in turn; the first URL
            // that matches decides the rank.
            var showUrls = keyword.Urls.Distinct().ToArray();
            foreach (var url in showUrls)
            {
                IEnumerable<RankInfo> matches = null;
                if (url.StartsWith("http://"))
                    matches = responseState.Ranks.Where(o => o.DisplayUrl.ToLower() == url.ToLower().Substring(7));
                else
                    matches = responseState.Ranks.Where(o => o.DisplayUrl.ToLower() == url.ToLower());
                if (matches != null && matches.Count() > 0)
                    return matches.FirstOrDefault().Rank;
                // Second strategy: reduce both sides to the domain captured by the configured
                // regex and compare those.
                string tempUrl = GetUrlFromDisplayUrl(url, RankKeyWordConfigDictionary);
                if (!string.IsNullOrEmpty(tempUrl))
                {
                    for (int i = 0; i < responseState.Ranks.Count; i++)
                    {
                        var u = GetUrlFromDisplayUrl(responseState.Ranks[i].DisplayUrl, RankKeyWordConfigDictionary);
                        if (!string.IsNullOrEmpty(u) && u == tempUrl)
                            return responseState.Ranks[i].Rank;
                    }
                }
                var urlParts = url.ToLower().Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                if (urlParts != null && urlParts.Count() >= 4)
                {
                    matches = responseState.Ranks.Where(o => url.ToLower().Contains(o.DisplayUrl.ToLower()));
                    if (matches != null && matches.Count() > 0)
                        return matches.FirstOrDefault().Rank;
                }
            }

            return 0;
        }

        /// <summary>
        /// The regex pattern comes from LockKeyWordsHelper.RankKeyWordConfigDictionary.
        /// FullDisplayUrlRegex is used when the IsFullDomain setting parses to 1, otherwise
        /// DisplayUrlRegex. int.Parse throws if the setting is not an integer.
        /// </summary>
        private static string GetUrlFromDisplayUrl(string DisplayUrl, Dictionary<string, string> RankKeyWordConfigDictionary)
        {
            string regexString;
            if (int.Parse(setting[Setting.IsFullDomain].ToString()) == 1)
            {
                regexString = LockKeyWordsHelper.RankKeyWordConfigDictionary["FullDisplayUrlRegex"];
            }
            else
            {
                regexString = LockKeyWordsHelper.RankKeyWordConfigDictionary["DisplayUrlRegex"];
            }
            // A new compiled Regex is built on every call, and GetRank calls this once per rank
            // entry for each URL.
            var reg = new System.Text.RegularExpressions.Regex(regexString, System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Compiled);
            if (reg.IsMatch(DisplayUrl))
            {
                // Group 0 is the whole match, lowercased before comparison.
                string url = reg.Match(DisplayUrl).Groups[0].Value.ToLower();
                if (url.StartsWith("www."))
                {
                    return url.Replace("www.", "");
                }
                else
                {
                    return url;
                }
            }
            // Null means no match; GetRank treats null or empty as no match on either side.
            return null;
        }

        /// <summary>
        /// Fills keyword.Urls in place, and only when it is still null, so the creatives are
        /// fetched at most once per record object.
        /// </summary>
        public static void SetLockKeyWordUrl(FengChaoLoginCookie cookie, SnifKeyword keyword)
        {
            try
            {
                if (keyword.Urls == null)
                {
                    FengChaoDataCapturer<CreativesRequestData> capturer = new FengChaoDataCapturer<CreativesRequestData>();
                    // Requests the creatives of the keyword's ad group, using the account ID and
                    // cookies of the given cookie. A null cookie throws here and ends in the catch
                    // below.
                    CreativesRequestData requestData = new CreativesRequestData(keyword.AccountName, keyword.Password, new long[] { keyword.SEAdgroupID }, cookie.SEAccountID, cookie.CookieCollection, LockKeyWordsHelper.RankKeyWordConfigDictionary);
                    Melrenia.BRISAVO.FengChaoCapturer.ResponseData.IFengChaoGetResponseData resultData = capturer.GetData<Melrenia.BRISAVO.FengChaoCapturer.ResponseData.IFengChaoGetResponseData>(requestData);
                    // Creative rows are read dynamically by the key names ideastat and showurl.
                    object[] list = resultData.Params.data.listData;
                    if (list != null)
                    {
                        // Only creatives with ideastat 0 supply display URLs; when none qualify
                        // Urls stays null and GetRank reports no rank.
                        if (list.Where(u => (int)((dynamic)u)["ideastat"] == 0).Count() != 0)
                        {
                            keyword.Urls = list.Where(u => (int)((dynamic)u)["ideastat"] == 0).Select(o => (string)((dynamic)o)["showurl"].ToString()).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed; Urls then stays null and GetRank reports no
                // rank.
                LogCreator.Error(new Exception("检测信息发生未知错误", ex));
            }
        }
    }
}
