/*
 * Scrapes ad creatives for a keyword from a search results page: SnifCreativeInfo fetches the HTML
 * through getHtmlbyKeyword with EngineType.S360 and the configured timeout and encoding, then
 * hands it to getCreativeInfoList. That parser first cuts the top and right result blocks out of
 * the page with one regex each. It then pulls title and description pairs from each block with a
 * second regex and strips their tags. Results from both blocks go into one list in page order, top
 * first, with repeated titles dropped.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    class S360Creative : BaseCreative, ICreative
    {
        #region 公有成员

        public int RequestTimeOut { get; set; }
        public Encoding Encoding { get; set; }
        
        private const int MaxRetryCount = 3;

        /// <summary>
        /// On any exception an empty list is returned, so callers never receive null.
        /// </summary>
        public IList<CreativeInfo> SnifCreativeInfo(string keyword)
        {
            // Starts with MaxRetryCount, so a caller gets up to four attempts in all (retries 3,
            // 2, 1 and 0); a WebException on the last one yields an empty list.
            return SnifCreativeInfo(keyword, MaxRetryCount);
        }

        /// <summary>
        /// A WebException is retried at most MaxRetryCount times, so a request that keeps failing
        /// ends with an empty list.
        /// </summary>
        private IList<CreativeInfo> SnifCreativeInfo(string keyword, int retries)
        {
            try
            {
                // Any other exception from fetching or parsing, such as a regex or Replace
                // failure, lands in the general catch below without a retry.
                return getCreativeInfoList(getHtmlbyKeyword(keyword, EngineType.S360,RequestTimeOut,Encoding),keyword);
            }
            catch (WebException)
            {
                if (retries > 0)
                    return SnifCreativeInfo(keyword, retries - 1);
                return new List<CreativeInfo>();
            }
            catch (Exception)
            {
                return new List<CreativeInfo>();
            }
        }

        #endregion

        #region 重载方法
        public IList<CreativeInfo> getCreativeInfoList(string html,string keyword)
        {
            List<CreativeInfo> listResult = new List<CreativeInfo>();
            string url = string.Empty;
            string title = string.Empty;
            string desc = string.Empty;

            // Singleline lets the lazy pattern span lines, and it stops at the first closing ul
            // tag, so each match is one top block; the titles and descriptions taken from it have
            // every tag removed and are trimmed.
            if (topRegex.IsMatch(html))
            {
                MatchCollection mcc = topRegex.Matches(html);
                foreach (Match m in mcc)
                {
                    if (topSingleRegex.IsMatch(m.Groups[0].Value))
                    {
                        foreach (Match mm in topSingleRegex.Matches(m.Groups[0].Value))
                        {
                            title = NoTagRegex.Replace(mm.Groups["title"].Value, string.Empty).Trim();
                            desc = NoTagRegex.Replace(mm.Groups["desc"].Value, string.Empty).Trim();

                            //过滤已存在的创意
                            if (!listResult.Exists(r => r.CreativeTitle == title.Replace(keyword, "{" + keyword + "}")))
                                listResult.Add(new CreativeInfo
                                {
                                    CreativeTitle = title.Replace(keyword, "{" + keyword + "}"),
                                    Description = desc.Replace(keyword, "{" + keyword + "}"),
                                    URL = url
                                });
                        }
                    }
                }
            }

            // The right block is parsed the same way but after the top one, so top entries win any
            // title clash.
            if (rightRegex.IsMatch(html))
            {
                MatchCollection mcc = rightRegex.Matches(html);
                foreach (Match m in mcc)
                {
                    if (rightSingleRegex.IsMatch(m.Groups[0].Value))
                    {
                        foreach (Match mm in rightSingleRegex.Matches(m.Groups[0].Value))
                        {
                            title = NoTagRegex.Replace(mm.Groups["title"].Value, string.Empty).Trim();
                            desc = NoTagRegex.Replace(mm.Groups["desc"].Value, string.Empty).Trim();

                            //过滤已存在的创意
                            if (!listResult.Exists(r => r.CreativeTitle == title.Replace(keyword, "{" + keyword + "}")))
                                listResult.Add(new CreativeInfo
                                {
                                    CreativeTitle = title.Replace(keyword, "{" + keyword + "}"),
                                    Description = desc.Replace(keyword, "{" + keyword + "}"),
                                    URL = url
                                });
                        }
                    }
                }
            }
            return listResult;
        }
        #endregion

        #region 成员属性
        private const string TOP_PATTERN = "<ul id=\"djbox\" class=\"result\">(.*?)</ul>";
        /// <summary>
        /// Each item needs an h3 link holding the title and a paragraph whose text up to
        /// "&lt;br/&gt;&lt;cite&gt;" becomes the description; an item without that layout yields
        /// nothing.
        /// </summary>
        private const string TOP_PATTERN_SINGLE = "<li>(.*?)<h3><a[^>]*>(?<title>.*?)</a></h3>(.*?)<p>(?<desc>.*?)<br/><cite>";
        private const string RIGHT_PATTERN = "<ul id=\"rightbox\" class=\"result\">(.*?)</ul>";
        private const string RIGHT_PATTERN_SINGLE = "<li>(.*?)<h3><a[^>]*>(?<title>.*?)</a></h3>(.*?)<p>(?<desc>.*?)<br/><cite>";
        private const string NOTAG_PATTERN = "<[^>]*>";

        /// <summary>
        /// These compiled Singleline regexes carry the same patterns as the constants above and are
        /// the ones the parser uses; getCreativeInfoList reads their named groups title and desc.
        /// </summary>
        private Regex topRegex = new Regex("<ul id=\"djbox\" class=\"result\">(.*?)</ul>", RegexOptions.Compiled | RegexOptions.Singleline);
        private Regex topSingleRegex = new Regex("<li>(.*?)<h3><a[^>]*>(?<title>.*?)</a></h3>(.*?)<p>(?<desc>.*?)<br/><cite>", RegexOptions.Compiled | RegexOptions.Singleline);
        private Regex rightRegex = new Regex("<ul id=\"rightbox\" class=\"result\">(.*?)</ul>", RegexOptions.Compiled | RegexOptions.Singleline);
        private Regex rightSingleRegex = new Regex("<li>(.*?)<h3><a[^>]*>(?<title>.*?)</a></h3>(.*?)<p>(?<desc>.*?)<br/><cite>", RegexOptions.Compiled | RegexOptions.Singleline);
        private Regex NoTagRegex = new Regex("<[^>]*>", RegexOptions.Compiled | RegexOptions.Singleline);
        
        
        #endregion
    }
}
