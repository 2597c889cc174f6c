/*
 * Scrapes ad creatives from a search results page. BaseCreative builds a keyword query URL for a
 * chosen engine, sends an uncached GET and reads the whole body as a string. SogouCreative runs
 * that for the Sogou engine and mines the HTML with regular expressions.
 * SogouCreative.SnifCreativeInfo is the entry point: it first calls GetRegex, which loads the
 * pattern strings by key and rebuilds the Regex fields that getCreativeInfoList reads, so those
 * fields must be set before any parse. Network failures are retried, and every failure ends in an
 * empty list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Commands;
using System.ServiceModel;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.DataModels;
using System.Web;

using System.Text.RegularExpressions;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// 创意抓取基类
    /// </summary>
    public class BaseCreative
    {
        /// <summary>
        /// 生成webRequest对象,超时时间默认10秒
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <returns></returns>
        public WebRequest createWebRequest(string requestUrl)
        {
            // Timeout is in milliseconds, so 10000 gives a 10-second limit.
            return createWebRequest(requestUrl, 10000);
        }
        /// <summary>
        /// 生成webRequest对象
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="timeout">超时</param>
        /// <returns></returns>
        public WebRequest createWebRequest(string requestUrl, int timeout)
        {
            // The as cast yields null for a URL whose scheme does not create an HttpWebRequest;
            // all URLs from getRequestUrl are http.
            HttpWebRequest wr = WebRequest.Create(requestUrl) as HttpWebRequest;
            wr.Timeout = timeout;
            // NoCacheNoStore sends every request to the server and keeps no copy, so each scrape
            // sees the live results page.
            wr.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            wr.Method = "GET";
            wr.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
            return wr;
        }
        /// <summary>
        /// 查询关键词映射到搜索引擎的URL
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <param name="et">EngineType对象，搜索引擎</param>
        /// <returns></returns>
        public  string getRequestUrl(string keyword, EngineType et)
        {
            // The keyword is URL-encoded before insertion, so "red roses" becomes "red+roses"; any
            // engine value not listed falls back to the Baidu URL.
            switch (et)
            {
                case EngineType.Baidu:
                    return String.Format("http://www.baidu.com/s?wd={0}", HttpUtility.UrlEncode(keyword));
                case EngineType.Soso:
                    return String.Format("http://www.soso.com/q?w={0}", HttpUtility.UrlEncode(keyword));
                case EngineType.Sougou:
                    return String.Format("http://www.sogou.com/web?query={0}", HttpUtility.UrlEncode(keyword));
                case EngineType.S360:
                    return String.Format("http://www.so.com/s?q={0}", HttpUtility.UrlEncode(keyword));
                default:
                    return String.Format("http://www.baidu.com/s?wd={0}", HttpUtility.UrlEncode(keyword));
            }
        }
        /// <summary>
        /// 获取返回内容
        /// </summary>
        /// <param name="response">HttpWebResponse</param>
        /// <param name="e">回去内容采用的编码</param>
        /// <returns></returns>
        public string getHtmlFromResponse(WebResponse response, Encoding e)
        {
            string html = String.Empty;
            using (Stream sm = response.GetResponseStream())
            {
                // The body is decoded with the caller's encoding, not any charset the response
                // declares; a null encoding makes the StreamReader constructor throw.
                StreamReader sr = new StreamReader(sm, e);
                html = sr.ReadToEnd();
                sr.Close();
            }

            return html;
        }
        /// <summary>
        /// 根据关键词和搜索引擎获取html
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <param name="et">搜索引擎</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="e">html内容编码</param>
        /// <returns></returns>
        public string getHtmlbyKeyword(string keyword, EngineType et, int timeout, Encoding e)
        {
            // GetResponse waits up to timeout and throws WebException on a timeout or an error
            // status, which SogouCreative uses as its retry trigger.
            return getHtmlFromResponse(createWebRequest(this.getRequestUrl(keyword, et), timeout).GetResponse(), e);
        }
    }

    class SogouCreative : BaseCreative, ICreative
    {
        /// <summary>
        /// Number of extra attempts after a WebException, so one scrape makes at most four
        /// requests.
        /// </summary>
        private const int MaxRetryCount = 3;

        /// <summary>
        /// Milliseconds, passed through to createWebRequest.
        /// </summary>
        public int RequestTimeOut { get; set; }

        /// <summary>
        /// Decodes the results page; a null value ends the scrape with an empty list through the
        /// general catch.
        /// </summary>
        public Encoding Encoding { get; set; }

        /// <summary>
        /// Every Regex field stays null until GetRegex runs and is rebuilt on each call to it.
        /// </summary>
        private Regex topRegex = null;

        private Regex topSingleRegex = null;

        private Regex topCiteRegex = null;

        private Regex rightRegex = null;

        private Regex rightSingleRegex = null;

        private Regex ScriptRegex = null;

        private Regex NoTagRegex = null;

        #region 正则表达式

        /// <summary>
        /// Initial pattern text; GetRegex overwrites this and the other pattern fields, except
        /// SCRIPTREPLACE, with fetched values before any Regex is built.
        /// </summary>
        private string TOP_PATTERN = @"<li (.*?)class=""sit"" id=""ad_leftresult_\d{1,2}"">(.*?)</li>";

        private string TOP_PATTERN_SINGLE = @"<h3 class=""pt "" style=""margin-bottom:1px;"">(?<title>.*?)</h3>(?<desc>.*?)</li>";

        private string TOP_PATTERN_CITE = @"<cite>.*</cite>";

        /// <summary>
        /// The only pattern GetRegex does not reload; it strips script elements from each ad block
        /// before fields are extracted.
        /// </summary>
        private string SCRIPTREPLACE = @"<script[^>]*>.*?</script>";

        private string RIGHT_PATTERN = @"<div id=""bdfs0"" class=""rb"">(.*?)</div>";

        private string RIGHT_PATTERN_SINGLE = @"<h3 class=""pt "">(?<title>.*?)</h3>(.*?)<div class=""ft"">(?<desc>.*?)</div>";

        private string NOTAG_PATTERN = @"<[^>]*>";

        #endregion

        /// <summary>
        /// 抓取页面的创意
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <returns>IList<CreativeInfo></returns>
        public IList<CreativeInfo> SnifCreativeInfo(string keyword)
        {
            return SnifCreativeInfo(keyword, MaxRetryCount);
        }

        private IList<CreativeInfo> SnifCreativeInfo(string keyword, int retries)
        {
            try
            {
                // Regexes are rebuilt on every attempt, retries included, so the patterns are
                // fetched again each time; a pattern that cannot be compiled lands in the general
                // catch.
                GetRegex();

                return getCreativeInfoList(this.getHtmlbyKeyword(keyword, EngineType.Sougou, RequestTimeOut, Encoding), keyword);
            }
            catch (WebException)
            {
                // Trace with retries = 3: failures step through 2, 1 and 0, and the fourth
                // WebException returns an empty list.
                if (retries > 0)
                    return this.SnifCreativeInfo(keyword, retries - 1);
                return new List<CreativeInfo>();
            }
            catch (Exception)
            {

                // Any failure other than WebException returns an empty list at once, without
                // retrying.
                return new List<CreativeInfo>();
            }
        }

        /// <summary>
        /// 获取抓取的html的创意信息
        /// </summary>
        /// <param name="html"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public IList<CreativeInfo> getCreativeInfoList(string html, string keyword)
        {
            // Requires GetRegex to have run, since every Regex field read here starts out null.
            // Top ads are parsed before right-side ads, and a creative is added only if no earlier
            // one has the same highlighted title, so the first occurrence across both sections
            // wins.
            List<CreativeInfo> result = new List<CreativeInfo>();

            // url is never reassigned, so every CreativeInfo gets an empty URL.
            String url = "";
            String title = "";
            String desc = "";

            if (topRegex.IsMatch(html))
            {
                MatchCollection mca = topRegex.Matches(html);
                foreach (Match m in mca)
                {
                    // Only blocks containing a title/desc match are processed; script elements are
                    // removed before the pass that extracts the groups.
                    if (topSingleRegex.IsMatch(m.Groups[0].Value))
                    {

                        MatchCollection matchSingle = topSingleRegex.Matches(ScriptRegex.Replace(m.Groups[0].Value, ""));
                        foreach (Match m2 in matchSingle)
                        {

                            // Removes cite blocks, tags, tabs, line breaks and &nbsp;, then wraps
                            // each case-sensitive occurrence of the keyword in braces: keyword
                            // "flowers" turns "Buy flowers now" into "Buy {flowers} now".
                            title = NoTagRegex.Replace(topCiteRegex.Replace((m2.Groups["title"].Value), ""), string.Empty).Replace("\t", "").Replace("\n", "").Replace("\r", "").Replace("&nbsp;", "").Trim();
                            // Unlike the title, the description keeps lone &nbsp; entities and
                            // drops only the "&nbsp;-&nbsp;" sequence.
                            desc = NoTagRegex.Replace(topCiteRegex.Replace((m2.Groups["desc"].Value), string.Empty), "").Replace("\t", "").Replace("\n", "").Replace("\r", "").Replace("&nbsp;-&nbsp;", "").Trim();
                            // A keyword of "" makes string.Replace throw once any ad matches,
                            // which SnifCreativeInfo turns into an empty list.
                            if (!result.Exists(r => (r.CreativeTitle == title.Replace(keyword, "{" + keyword + "}"))))
                                result.Add(new CreativeInfo() { CreativeTitle = title.Replace(keyword, "{" + keyword + "}"), Description = desc.Replace(keyword, "{" + keyword + "}"), URL = url });

                        }
                    }
                }
            }

            if (rightRegex.IsMatch(html))
            {
                MatchCollection mcra = rightRegex.Matches(html);
                foreach (Match m in mcra)
                {
                    if (rightSingleRegex.IsMatch(m.Groups[0].Value))
                    {

                        MatchCollection matchSingle = rightSingleRegex.Matches(ScriptRegex.Replace(m.Groups[0].Value, ""));
                        foreach (Match m2 in matchSingle)
                        {
                            // Right-side ads skip cite removal and &nbsp; handling; the
                            // description is only tag-stripped and trimmed, so it keeps its inner
                            // tabs and line breaks.
                            title = NoTagRegex.Replace(m2.Groups["title"].Value, string.Empty).Replace("\t", "").Replace("\n", "").Replace("\r", "").Trim();
                            desc = NoTagRegex.Replace(m2.Groups["desc"].Value, string.Empty).Trim();
                            if (!result.Exists(r => (r.CreativeTitle == title.Replace(keyword, "{" + keyword + "}"))))
                                result.Add(new CreativeInfo() { CreativeTitle = title.Replace(keyword, "{" + keyword + "}"), Description = desc.Replace(keyword, "{" + keyword + "}"), URL = url });
                        }
                    }
                }
            }
            return result;
        }


        private void GetRegex()
        {
            TOP_PATTERN = Redirect.RedirectUrlClass.GetUrl("SouGou_topRegex");
            TOP_PATTERN_SINGLE = Redirect.RedirectUrlClass.GetUrl("SouGou_topSingleRegex");
            TOP_PATTERN_CITE = Redirect.RedirectUrlClass.GetUrl("SouGou_topCiteRegex");
            RIGHT_PATTERN = Redirect.RedirectUrlClass.GetUrl("SouGou_rightRegex");
            RIGHT_PATTERN_SINGLE = Redirect.RedirectUrlClass.GetUrl("SouGou_rightSingleRegex");
            NOTAG_PATTERN = Redirect.RedirectUrlClass.GetUrl("SouGou_NoTagRegex");

            // Singleline lets '.' match newlines so one match can span a multi-line block;
            // Compiled builds IL for each Regex on every call.
            topRegex = new Regex(TOP_PATTERN, RegexOptions.Compiled | RegexOptions.Singleline);
            topSingleRegex = new Regex(TOP_PATTERN_SINGLE, RegexOptions.Compiled | RegexOptions.Singleline);
            // Without Singleline, '.' in this pattern stops at line breaks, so a cite block
            // spanning lines is left in place.
            topCiteRegex = new Regex(TOP_PATTERN_CITE, RegexOptions.Compiled | RegexOptions.Multiline);
            rightRegex = new Regex(RIGHT_PATTERN, RegexOptions.Compiled | RegexOptions.Singleline);
            rightSingleRegex = new Regex(RIGHT_PATTERN_SINGLE, RegexOptions.Compiled | RegexOptions.Singleline);
            NoTagRegex = new Regex(NOTAG_PATTERN, RegexOptions.Compiled | RegexOptions.Singleline);
            ScriptRegex = new Regex(SCRIPTREPLACE, RegexOptions.Compiled | RegexOptions.Singleline);


        }
    }
}
