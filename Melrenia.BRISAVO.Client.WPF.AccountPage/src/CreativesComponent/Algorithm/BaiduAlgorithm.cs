/*
 * Fetches a search results page for a keyword and turns it into a list of CreativeInfo entries.
 * SnifCreativeInfo builds the request through the base-class helpers and calls resolveWebResponse,
 * which reads the body with the Encoding property and hands it to FilterResultHandler.
 * FilterResultHandler first calls InitRegex, which reloads every pattern setting and rebuilds the
 * shared Regex fields, so those fields are usable only after that call. Every pass then appends to
 * one list, skipping titles already present. A WebException leads to a limited number of repeat
 * requests, and any failure, there or in parsing, ends in an empty list instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Redirect;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.CreativesComponent.Algorithm
{
    /// <summary>
    /// Reads ad entries from a results page in five passes: title blocks, a second title pattern,
    /// realtime blocks, summary blocks and link blocks. Every pattern comes from configuration.
    /// Entries are returned in pass order, with each keyword occurrence wrapped in &lt;melrenia&gt;
    /// tags.
    /// </summary>
    class BaiduAlgorithm : BaseCreative,ICreative
    {
        #region Properties

        /// <summary>
        /// 标题默认正则
        /// </summary>
        #region 百度标题默认正则
        string TitleDefaultPattern1 = "<TABLE(.*?)class=\"realtime\"((.[\n\r\t])*)</TABLE>";
        /// <summary>
        /// InitRegex replaces this string and each of the others in this region with the setting
        /// whose key is the field name prefixed with BaiduAlgorithm, before any Regex is built from
        /// it.
        /// </summary>
        string TitleDefaultPattern2 = "<H3\\s+class=\"t\">(((.[\n\r\t])*)|(.*))</H3>";
        string DescriptionDefaultPattern1 = "<FONT\\s+size=\"-1\">(((.[\n\r\t])*)|(.*))";
        string TitleDefaultPattern3 = "<H3\\s+class=\"t\">(.*/>|((.[\n\r\t])*))</H3>";
        string TitleDefaultSplit1 = "<H3\\s+class=\"t\">(((.[\n\r\t])*)|(.*))</H3>";
        string TitleDefaultSplit2 = "<H3\\s+class=\"t\">(?<title>.*)</H3>";
        string DescriptionDefaultSplit1 = "<FONT\\s+size=\"-1\">(((.[\n\r\t])*)|(.*))";
        string DescriptionDefaultSplit2 = "<FONT\\s+size=\"-1\">(((.[\n\r\t])*)|(.*))</FONT>";
        /// <summary>
        /// Pass five reads the URL by group number (Groups[2]) from the configured version of this
        /// pattern, so adding or removing a group before the link changes which text becomes the
        /// URL.
        /// </summary>
        string URLDefaultSplit = "NAME=\"tj_realtime\"(.[\n\r\t])*?href=\"((?<href>http://(.[\n\r\t])*?)\")>";
        /// <summary>
        /// TemHtmlSplit1 is compiled into RegexTemHtmlSplit1, which supplies pass-five titles; the
        /// tag-stripping RegexJunk is built from TemHtmlSplit2 instead.
        /// </summary>
        string TemHtmlSplit1 = "<(.[\n\r\t])*?>";
        #endregion

        /// <summary>
        /// 描述默认正则
        /// </summary>
        #region 百度描述默认正则
        string DescriptionDefaultPattern2 = "<FONT size=\"-1\">(((.[\n\r\t])*)|(.*))";


        #endregion

        /// <summary>
        /// 摘要默认正则
        /// </summary>
        #region 百度摘要默认正则
        string SummaryDefaultPattern1 = "<FONT\\s+size=\"-1\">(((.[\n\r\t])*)|(.*))</FONT>";
        string SummaryDefaultPattern2 = "<FONT\\s+size=\"-1\">(((.[\n\r\t])*)|(.*))";
        #endregion

        /// <summary>
        /// URL默认正则
        /// </summary>
        #region 百度URL默认正则
        string URLDefaultPattern1 = "<font color=\"#008000\">(((.[\n\r\t])*)|(.*))</font>";
        #endregion

        /// <summary>
        /// 实时默认正则
        /// </summary>
        #region 实时默认正则
        string LineRealTimePattern = "<DIV\\s+class=\"realtime\">((.[\n\r\t])*)";
        #endregion

        /// <summary>
        /// 默认正则过滤无用字符
        /// </summary>
        #region 默认正则过滤无用字符
        string TemHtmlSplit2 = "<(((.[\n\r\t])*)|(.*)|(\"(.)*\")([a-zA-Z]+))>";
        #endregion

        /// <summary>
        /// 请求超时时间
        /// </summary>
        public int RequestTimeOut { get; set; }

        /// <summary>
        /// 页面编码
        /// </summary>
        public Encoding Encoding { get; set; }

        /// <summary>
        /// 网络异常时的最大重试次数
        /// </summary>
        const int MaxRetryCount = 3;
        #endregion

        #region ServicesLogic 获取写真


        #region 实现接口方法
        /// <summary>
        /// 嗅探页面信息
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public IList<CreativeInfo> SnifCreativeInfo(string keyword)
        {
            // Starts with MaxRetryCount (3) retries left, so a keyword that keeps failing with
            // WebException is requested at most four times: once, plus three retries.
            return SnifCreativeInfo(keyword, MaxRetryCount);
        }

        /// <summary>
        /// 嗅探页面信息,网络异常时按剩余次数重试
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="retries">剩余重试次数</param>
        /// <returns></returns>
        private IList<CreativeInfo> SnifCreativeInfo(string keyword, int retries)
        {
            // The try covers both the request and the parsing, so exceptions raised while reading
            // the body or building and running the regexes also end up in the catch blocks below.
            try
            {
                //根据Url与TimeOut生成WebRequest

                WebRequest webReuqest = createWebRequest(getRequestUrl(keyword, EngineType.Baidu), RequestTimeOut);

                //从webRequest请求最终的WebResponse.
                WebResponse webResponse = webReuqest.GetResponse();

                return resolveWebResponse(keyword, webResponse);
            }
            catch (WebException)
            {
                // Traced with MaxRetryCount 3: attempts run with retries at 3, 2, 1 and 0, and
                // only the failure at 0 stops the recursion.
                if (retries > 0)
                {
                    return SnifCreativeInfo(keyword, retries - 1);
                }
                // After the last retry the caller gets an empty list, which it sees exactly as it
                // would a page with no entries.
                return new List<CreativeInfo>();
            }
            catch (Exception)
            {
                // Any other exception returns an empty list without retrying, for example an
                // ArgumentException from string.Replace when keyword is empty and some pass finds
                // a block to add.
                return new List<CreativeInfo>();
            }
        }

        #endregion


        /// <summary>
        /// 解析百度结果集
        /// </summary>
        /// <param name="keyword">keyword</param>
        /// <param name="webResponse">WebResponse</param>
        /// <returns>List[CreativeInfo]</returns>
        private IList<CreativeInfo> resolveWebResponse(string keyword, WebResponse webResponse)
        {
            IList<CreativeInfo> items = new List<CreativeInfo>();
            using (Stream s = webResponse.GetResponseStream())
            {
                // Reads the entire body into memory with the Encoding property, because every pass
                // runs its regexes over the full page text rather than over a stream.
                string str = new StreamReader(s, Encoding).ReadToEnd();
                items = FilterResultHandler(str, keyword);
            }

            return items;
        }


        #region ServicesDAL


        /// <summary>
        /// 过滤获取创意DataTable
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="keyword">keyword</param>
        /// <returns>IList[CreativeInfo]</returns>
        private IList<CreativeInfo> FilterResultHandler(string result, string keyword)
        {

            // One list is shared by all passes; each pass appends only titles not already present,
            // so the order is the order in which blocks are met, pass by pass.
            List<CreativeInfo> creativeInfos = new List<CreativeInfo>();

            // Wrapping keyword in an anonymous object gives the Exists lambdas a captured value;
            // search.keyword is the same string as keyword.
            var search = new { keyword };
            // Must run before any Regex field is used. It reloads all sixteen pattern settings and
            // compiles sixteen fresh Regex objects on every call of this method.
            InitRegex();
            #region 标题默认正则
            // Pass one: each whole match of RegexTitleDefaultPattern1 is a block, and the title
            // and description are searched for only inside that block's text (Groups[0]).
            if (RegexTitleDefaultPattern1.IsMatch(result))
            {
                // These values are declared once per pass, outside the loop, and URL is never
                // reassigned in this pass, so every entry it adds has an empty URL.
                String descripition = "";
                string titlex = "";
                string URL = "";
                MatchCollection blockMatches = RegexTitleDefaultPattern1.Matches(result);

                foreach (Match m in blockMatches)
                {
                    #region 匹配title

                    if (RegexTitleDefaultSplit1.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection titleMatches = RegexTitleDefaultSplit1.Matches(m.Groups[0].Value);
                        // When a block holds several title matches, each one overwrites titlex, so
                        // the last match in the block is the one kept.
                        foreach (Match titleMatch in titleMatches)
                        {
                            // Cleanup order: RegexJunk removes whatever the configured
                            // TemHtmlSplit2 pattern matches, then the literal lower-case font open
                            // and close tags are removed, then whitespace is trimmed.
                            // string.Replace is ordinal and case-sensitive, so an upper-case <FONT
                            // size="-1"> survives this step unless RegexJunk already removed it.
                            titlex = RegexJunk.Replace(titleMatch.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">",
                                                                                                 string.Empty).
                                Replace("</font>", string.Empty).Trim();
                        }
                    }

                    #endregion
                    #region 匹配描述
                    if (RegexDescriptionDefaultSplit1.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection descriptionMatches = RegexDescriptionDefaultSplit1.Matches(m.Groups[0].Value);
                        foreach (Match descriptionMatch in descriptionMatches)
                        {
                            // Unlike the title cleanup, this removes the upper-case <FONT
                            // size="-1"> opening tag together with the lower-case </font> closing
                            // tag; as with titles, the last description match in the block is
                            // kept.
                            descripition = RegexJunk.Replace(descriptionMatch.Groups[0].Value, string.Empty).Replace
                                ("<FONT size=\"-1\">", string.Empty).Replace("</font>", string.Empty).Trim();
                        }
                    }

                    #endregion

                    // Stored titles already carry the highlight tags, so the candidate title is
                    // tagged the same way before comparing. With keyword "shoe", "red shoe" is
                    // both stored and compared as "red <melrenia>shoe</melrenia>". The check
                    // covers the whole list, so a title found by an earlier pass wins and later
                    // copies are dropped.
                    if (!creativeInfos.Exists(r => r.CreativeTitle == titlex.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>")))
                    {
                        creativeInfos.Add(new CreativeInfo()
                                              {
                                                  CreativeTitle =
                                                      titlex.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>"),
                                                  Description =
                                                      descripition.Replace(search.keyword,
                                                                           "<melrenia>" + search.keyword + "</melrenia>"), URL = URL
                                              });
                    }
                }
            }

            #endregion

            #region 默认正则特殊处理
            // Pass two works like pass one but finds blocks with RegexTitleDefaultPattern3 and
            // reads titles and descriptions with the Split2 regexes; a title already added by pass
            // one is skipped here.
            if (RegexTitleDefaultPattern3.IsMatch(result))
            {
                String descripition = "";
                string titlex = "";
                string URL = "";
                MatchCollection blockMatches = RegexTitleDefaultPattern3.Matches(result);

                foreach (Match m in blockMatches)
                {
                    #region 匹配title

                    if (RegexTitleDefaultSplit2.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection titleMatches = RegexTitleDefaultSplit2.Matches(m.Groups[0].Value);
                        foreach (Match titleMatch in titleMatches)
                        {
                            titlex = RegexJunk.Replace(titleMatch.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">",
                                                                                                 string.Empty).
                                Replace("</font>", string.Empty).Trim();
                        }
                    }

                    #endregion

                    #region 匹配描述
                    if (RegexDescriptionDefaultSplit2.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection descriptionMatches = RegexDescriptionDefaultSplit2.Matches(m.Groups[0].Value);
                        foreach (Match descriptionMatch in descriptionMatches)
                        {
                            descripition = RegexJunk.Replace(descriptionMatch.Groups[0].Value, string.Empty).Replace("<FONT size=\"-1\">", string.Empty)
                                .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

                    // Same duplicate check as in pass one, run over the list as it stands after
                    // pass one and the earlier blocks of this pass.
                    if (!creativeInfos.Exists(r => r.CreativeTitle == titlex.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>")))
                    {
                        creativeInfos.Add(new CreativeInfo()
                                              {
                                                  CreativeTitle =
                                                      titlex.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>"),
                                                  Description =
                                                      descripition.Replace(search.keyword,
                                                                           "<melrenia>" + search.keyword + "</melrenia>"), URL = URL
                                              });
                    }
                }
            }
            #endregion
            #region 实时展现
            // Pass three: blocks come from RegexLineRealTimePattern. Here the description lookup
            // and the add both sit inside the title check, so a block without a
            // RegexTitleDefaultPattern2 match adds nothing.
            if (RegexLineRealTimePattern.IsMatch(result))
            {
                string URL = "";
                string titlex = "";
                String descripition = "";

                MatchCollection blockMatches = RegexLineRealTimePattern.Matches(result);


                foreach (Match m in blockMatches)
                {
                    #region 匹配title
                    // Titles in this pass come from RegexTitleDefaultPattern2, not from the Split
                    // regexes used by passes one and two.
                    if (RegexTitleDefaultPattern2.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection titleMatches = RegexTitleDefaultPattern2.Matches(m.Groups[0].Value);
                        foreach (Match titleMatch in titleMatches)
                        {
                            titlex = RegexJunk.Replace(titleMatch.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                    .Replace("</font>", string.Empty).Trim();
                        }

                        // RegexDescriptionDefaultPattern1 runs on the whole block, not on the
                        // title text. Its cleanup removes only the lower-case font tags after
                        // RegexJunk.
                        if (RegexDescriptionDefaultPattern1.IsMatch(m.Groups[0].Value))
                        {
                            MatchCollection descriptionMatches = RegexDescriptionDefaultPattern1.Matches(m.Groups[0].Value);
                            foreach (Match descriptionMatch in descriptionMatches)
                            {
                                descripition = RegexJunk.Replace(descriptionMatch.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">"
                                    , string.Empty)
                                    .Replace("</font>", string.Empty).Trim();
                            }
                        }

                        if (!creativeInfos.Exists(r => r.CreativeTitle == titlex.Replace(search.keyword, "<melrenia>" +
                            search.keyword + "</melrenia>")))
                        {
                            creativeInfos.Add(new CreativeInfo()
                            {
                                CreativeTitle =
                                    titlex.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>"),
                                Description =
                                    descripition.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>"),
                                URL = URL
                            });
                        }
                    }
                    #endregion
                }

            }

            #endregion

            #region 摘要展现
            // Pass four: blocks are the matches of RegexDescriptionDefaultPattern2 over the page.
            // Inside each block, RegexSummaryDefaultPattern1 supplies the title and
            // RegexSummaryDefaultPattern2 the description.
            if (RegexDescriptionDefaultPattern2.IsMatch(result))
            {
                string URL = "";
                string titlex = "";
                String descripition = "";

                MatchCollection mySummary = RegexDescriptionDefaultPattern2.Matches(result);

                foreach (Match m in mySummary)
                {
                    #region 匹配title
                    if (RegexSummaryDefaultPattern1.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection titleMatches = RegexSummaryDefaultPattern1.Matches(m.Groups[0].Value);
                        foreach (Match titleMatch in titleMatches)
                        {
                            titlex = RegexJunk.Replace(titleMatch.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                    .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

                    #region 匹配描述
                    if (RegexSummaryDefaultPattern2.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection descriptionMatches = RegexSummaryDefaultPattern2.Matches(m.Groups[0].Value);
                        foreach (Match descriptionMatch in descriptionMatches)
                        {
                            descripition = RegexJunk.Replace(descriptionMatch.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

                    // When titlex is empty its tagged form is empty too, so once any pass has
                    // added an entry with an empty title, every later empty-title entry is dropped
                    // here.
                    if (!creativeInfos.Exists(r => r.CreativeTitle == titlex.Replace(search.keyword, "<melrenia>" +
                        search.keyword + "</melrenia>")))
                    {
                        creativeInfos.Add(new CreativeInfo()
                        {
                            CreativeTitle =
                                titlex.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>"),
                            Description =
                                descripition.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>"),
                            URL = URL
                        });
                    }
                }
            }
            #endregion

            #region 链接展现
            // Pass five: each RegexURLDefaultSplit match is a link block. It is the only pass that
            // assigns URL, and within each block it reads the description before the title.
            if (RegexURLDefaultSplit.IsMatch(result))
            {
                string URL = "";
                string titlex = "";
                String descripition = "";

                MatchCollection myUrl = RegexURLDefaultSplit.Matches(result);

                foreach (Match m in myUrl)
                {
                    #region 匹配描述
                    // RegexURLDefaultPattern1 searches only the text of the link match, so a
                    // description lying outside that match is not found.
                    if (RegexURLDefaultPattern1.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection descriptionMatches = RegexURLDefaultPattern1.Matches(m.Groups[0].Value);
                        foreach (Match descriptionMatch in descriptionMatches)
                        {
                            descripition = RegexJunk.Replace(descriptionMatch.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

                    #region 匹配title
                    // The title in this pass comes from RegexTemHtmlSplit1, which is built from the
                    // BaiduAlgorithmTemHtmlSplit1 setting.
                    if (RegexTemHtmlSplit1.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection titleMatches = RegexTemHtmlSplit1.Matches(m.Groups[0].Value);
                        // As in the other passes, the last RegexTemHtmlSplit1 match in the link
                        // block becomes the title, after the same junk and font-tag cleanup.
                        foreach (Match titleMatch in titleMatches)
                        {
                            titlex = RegexJunk.Replace(titleMatch.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                    .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

                    // The URL is taken from group 2 as it is, with no cleanup or keyword tagging,
                    // unlike the title and description. If the configured pattern has fewer than
                    // two groups, Groups[2] is an unsuccessful group and its Value is an empty
                    // string.
                    URL = m.Groups[2].Value;

                    // A link whose tagged title matches an entry from passes one to four is
                    // dropped, so its URL is not merged into the earlier entry.
                    if (!creativeInfos.Exists(r => r.CreativeTitle == titlex.Replace(search.keyword, "<melrenia>" +
                        search.keyword + "</melrenia>")))
                    {
                        creativeInfos.Add(new CreativeInfo()
                        {
                            CreativeTitle =
                                titlex.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>"),
                            Description =
                                descripition.Replace(search.keyword, "<melrenia>" + search.keyword + "</melrenia>"),
                            URL = URL
                        });
                    }
                }
            }
            #endregion

            // Entries come back in pass order. An empty list means no block produced a new title,
            // and this method never returns null.
            return creativeInfos;
        }




        #endregion




        #region Filter
        /// <summary>
        /// 特殊页面过滤器
        /// </summary>
        Regex RegexTitleDefaultPattern1;

        /// <summary>
        /// These fields hold the compiled patterns shared by all five passes. They stay null until
        /// InitRegex runs and are replaced on each FilterResultHandler call.
        /// </summary>
        Regex RegexDescriptionDefaultPattern2;

        Regex RegexSummaryDefaultPattern1;
        Regex RegexSummaryDefaultPattern2;

        Regex RegexURLDefaultPattern1;
        Regex RegexTitleDefaultPattern3;
        #region 特殊非v7的页面
        /// <summary>
        /// Used only by pass three, to find the realtime blocks.
        /// </summary>
        Regex RegexLineRealTimePattern;
        #endregion
        Regex RegexTitleDefaultSplit1;
        Regex RegexDescriptionDefaultSplit1;

        Regex RegexTitleDefaultSplit2;
        Regex RegexDescriptionDefaultSplit2;


        Regex RegexTitleDefaultPattern2;
        Regex RegexDescriptionDefaultPattern1;
        Regex RegexURLDefaultSplit;
        Regex RegexTemHtmlSplit1;


        /// <summary>
        /// Applied first in every title and description cleanup across all passes, before the
        /// literal font tags are removed.
        /// </summary>
        Regex RegexJunk;

        /// <summary>
        /// 初始化正则表达式
        /// </summary>
        private void InitRegex()
        {
            // If a setting comes back null, the matching Regex constructor below throws
            // ArgumentNullException, and an invalid pattern throws ArgumentException. Either one
            // propagates to SnifCreativeInfo, which returns an empty list.
            TitleDefaultPattern1 = RedirectUrlClass.GetUrl("BaiduAlgorithmTitleDefaultPattern1");
            TitleDefaultSplit1 = RedirectUrlClass.GetUrl("BaiduAlgorithmTitleDefaultSplit1");
            DescriptionDefaultSplit1 = RedirectUrlClass.GetUrl("BaiduAlgorithmDescriptionDefaultSplit1");
            TitleDefaultPattern3 = RedirectUrlClass.GetUrl("BaiduAlgorithmTitleDefaultPattern3");
            TitleDefaultSplit2 = RedirectUrlClass.GetUrl("BaiduAlgorithmTitleDefaultSplit2");
            DescriptionDefaultSplit2 = RedirectUrlClass.GetUrl("BaiduAlgorithmDescriptionDefaultSplit2");
            LineRealTimePattern = RedirectUrlClass.GetUrl("BaiduAlgorithmLineRealTimePattern");
            TitleDefaultPattern2 = RedirectUrlClass.GetUrl("BaiduAlgorithmTitleDefaultPattern2");
            DescriptionDefaultPattern1 = RedirectUrlClass.GetUrl("BaiduAlgorithmDescriptionDefaultPattern1");
            DescriptionDefaultPattern2 = RedirectUrlClass.GetUrl("BaiduAlgorithmDescriptionDefaultPattern2");
            SummaryDefaultPattern1 = RedirectUrlClass.GetUrl("BaiduAlgorithmSummaryDefaultPattern1");
            SummaryDefaultPattern2 = RedirectUrlClass.GetUrl("BaiduAlgorithmSummaryDefaultPattern2");
            URLDefaultSplit = RedirectUrlClass.GetUrl("BaiduAlgorithmURLDefaultSplit");
            URLDefaultPattern1 = RedirectUrlClass.GetUrl("BaiduAlgorithmURLDefaultPattern1");
            TemHtmlSplit2 = RedirectUrlClass.GetUrl("BaiduAlgorithmTemHtmlSplit2");
            TemHtmlSplit1 = RedirectUrlClass.GetUrl("BaiduAlgorithmTemHtmlSplit1");

            // Every pattern is built with Multiline, which only lets ^ and $ match at line breaks
            // and does not make . match a newline, and with Compiled, which generates code for
            // each new Regex object built here.
            RegexTitleDefaultPattern1 = new Regex(TitleDefaultPattern1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexTitleDefaultSplit1 = new Regex(TitleDefaultSplit1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexDescriptionDefaultSplit1 = new Regex(DescriptionDefaultSplit1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexTitleDefaultPattern3 = new Regex(TitleDefaultPattern3, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexTitleDefaultSplit2 = new Regex(TitleDefaultSplit2, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexDescriptionDefaultSplit2 = new Regex(DescriptionDefaultSplit2, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexLineRealTimePattern = new Regex(LineRealTimePattern, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexTitleDefaultPattern2 = new Regex(TitleDefaultPattern2, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexDescriptionDefaultPattern1 = new Regex(DescriptionDefaultPattern1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexDescriptionDefaultPattern2 = new Regex(DescriptionDefaultPattern2, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexSummaryDefaultPattern1 = new Regex(SummaryDefaultPattern1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexSummaryDefaultPattern2 = new Regex(SummaryDefaultPattern2, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexURLDefaultSplit = new Regex(URLDefaultSplit, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexURLDefaultPattern1 = new Regex(URLDefaultPattern1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexJunk = new Regex(TemHtmlSplit2, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexTemHtmlSplit1 = new Regex(TemHtmlSplit1, RegexOptions.Multiline | RegexOptions.Compiled);

        }
        #endregion
        #endregion
    }
}
