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
        string TitleDefaultPattern2 = "<H3\\s+class=\"t\">(((.[\n\r\t])*)|(.*))</H3>";
        string DescriptionDefaultPattern1 = "<FONT\\s+size=\"-1\">(((.[\n\r\t])*)|(.*))";
        string TitleDefaultPattern3 = "<H3\\s+class=\"t\">(.*/>|((.[\n\r\t])*))</H3>";
        string TitleDefaultSplit1 = "<H3\\s+class=\"t\">(((.[\n\r\t])*)|(.*))</H3>";
        string TitleDefaultSplit2 = "<H3\\s+class=\"t\">(?<title>.*)</H3>";
        string DescriptionDefaultSplit1 = "<FONT\\s+size=\"-1\">(((.[\n\r\t])*)|(.*))";
        string DescriptionDefaultSplit2 = "<FONT\\s+size=\"-1\">(((.[\n\r\t])*)|(.*))</FONT>";
        string URLDefaultSplit = "NAME=\"tj_realtime\"(.[\n\r\t])*?href=\"((?<href>http://(.[\n\r\t])*?)\")>";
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
        /// <param name="url"></param>
        /// <returns></returns>
        public IList<CreativeInfo> SnifCreativeInfo(string url)
        {
            // Starts with MaxRetryCount retries left.
            return SnifCreativeInfo(url, MaxRetryCount);
        }

        /// <summary>
        /// 嗅探页面信息,网络异常时按剩余次数重试
        /// </summary>
        /// <param name="url"></param>
        /// <param name="retries">剩余重试次数</param>
        /// <returns></returns>
        private IList<CreativeInfo> SnifCreativeInfo(string url, int retries)
        {
            try
            {
                //根据Url与TimeOut生成WebRequest

                WebRequest webReuqest = createWebRequest(getRequestUrl(url, EngineType.Baidu), RequestTimeOut);

                //从webRequest请求最终的WebResponse.
                WebResponse webResponse = webReuqest.GetResponse();

                IList<CreativeInfo> result = resolveWebResponse(url, webResponse);
                return result;
            }
            catch (WebException)
            {
                if (retries > 0)
                {
                    // Only WebException leads to another attempt. The public overload starts with
                    // MaxRetryCount of 3, so at most four requests are made.
                    return SnifCreativeInfo(url, retries - 1);
                }
                // Once the retries are used up, the caller gets an empty list. This looks the same
                // as a page with no entries.
                return new List<CreativeInfo>();
            }
            catch (Exception)
            {
                // Any other failure also yields an empty list without a retry. That includes a
                // pattern from configuration that Regex rejects, and an empty keyword once an
                // entry is found, since String.Replace throws on an empty search string.
                return new List<CreativeInfo>();
            }
        }

        #endregion


        /// <summary>
        /// 解析百度结果集
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="webResponse">WebResponse</param>
        /// <returns>List[CreativeInfo]</returns>
        private IList<CreativeInfo> resolveWebResponse(string url, WebResponse webResponse)
        {
            IList<CreativeInfo> items = new List<CreativeInfo>();
            using (Stream s = webResponse.GetResponseStream())
            {
                // The StreamReader decodes with the Encoding property unless the body starts with
                // a byte order mark.
                string str = new StreamReader(s, Encoding).ReadToEnd();
                // The same string that built the request URL is used here as the keyword to
                // highlight.
                items = FilterResultHandler(str, url);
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

            List<CreativeInfo> creativeInfos = new List<CreativeInfo>();

            var search = new { keyword };
            // Patterns are read from configuration again on every parse, so a changed setting
            // applies to the next call. This runs inside the caller's try, so a bad pattern ends
            // in the catch-all there.
            InitRegex();
            #region 标题默认正则
            if (Regex1.IsMatch(result))
            {
                String descripition = "";
                string titlex = "";
                string URL = "";
                MatchCollection my = Regex1.Matches(result);

                // titlex and descripition are not reset for each match. A block with no title
                // keeps the previous block's title and is then dropped as a duplicate. A block
                // with no description reuses the previous description.
                foreach (Match m in my)
                {
                    #region 匹配title

                    if (Regex3.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection vsp = Regex3.Matches(m.Groups[0].Value);
                        // When several titles match inside one block, only the last one is kept.
                        foreach (Match mb in vsp)
                        {
                            // RegexJunk runs first. The literal font-tag removals after it are
                            // exact, case-sensitive matches and only act on what RegexJunk left
                            // behind.
                            titlex = RegexJunk.Replace(mb.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">",
                                                                                                 string.Empty).
                                Replace("</font>", string.Empty).Trim();
                        }
                    }

                    #endregion
                    #region 匹配描述
                    if (Regex4.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection msq = Regex4.Matches(m.Groups[0].Value);
                        foreach (Match bb in msq)
                        {
                            // This removes the upper-case FONT opening tag, while the title path
                            // removes the lower-case one. Each Replace hits only its exact
                            // spelling.
                            descripition = RegexJunk.Replace(bb.Groups[0].Value, string.Empty).Replace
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
                        // Only exact-case occurrences are wrapped, because String.Replace is
                        // case-sensitive. With keyword "shoe", "Shoe" is left untouched.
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
            // This pass uses the BaiduAlgorithmTitleDefaultPattern3 setting for blocks. It reads
            // titles and descriptions with the TitleDefaultSplit2 and DescriptionDefaultSplit2
            // settings.
            if (Regex5.IsMatch(result))
            {
                String descripition = "";
                string titlex = "";
                string URL = "";
                MatchCollection my = Regex5.Matches(result);

                foreach (Match m in my)
                {
                    #region 匹配title

                    if (Regex6.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection vsp = Regex6.Matches(m.Groups[0].Value);
                        foreach (Match mb in vsp)
                        {
                            titlex = RegexJunk.Replace(mb.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">",
                                                                                                 string.Empty).
                                Replace("</font>", string.Empty).Trim();
                        }
                    }

                    #endregion

                    #region 匹配描述
                    if (Regex7.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection msq = Regex7.Matches(m.Groups[0].Value);
                        foreach (Match bb in msq)
                        {
                            descripition = RegexJunk.Replace(bb.Groups[0].Value, string.Empty).Replace("<FONT size=\"-1\">", string.Empty)
                                .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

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
            if (Regex10.IsMatch(result))
            {
                string URL = "";
                string titlex = "";
                String descripition = "";

                MatchCollection myxx = Regex10.Matches(result);


                foreach (Match m in myxx)
                {
                    #region 匹配title
                    // In this pass an entry is added only when a title matches. Blocks without a
                    // title are skipped, and the description is looked for only after a title is
                    // found.
                    if (Regex11.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection mbxxmm = Regex11.Matches(m.Groups[0].Value);
                        foreach (Match mb in mbxxmm)
                        {
                            titlex = RegexJunk.Replace(mb.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                    .Replace("</font>", string.Empty).Trim();
                        }

                        if (Regex12.IsMatch(m.Groups[0].Value))
                        {
                            MatchCollection msq = Regex12.Matches(m.Groups[0].Value);
                            foreach (Match bb in msq)
                            {
                                descripition = RegexJunk.Replace(bb.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">"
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
            // Blocks here are found with the DescriptionDefaultPattern2 setting. The title comes
            // from SummaryDefaultPattern1 and the description from SummaryDefaultPattern2.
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
                        MatchCollection vsp = RegexSummaryDefaultPattern1.Matches(m.Groups[0].Value);
                        foreach (Match mb in vsp)
                        {
                            titlex = RegexJunk.Replace(mb.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                    .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

                    #region 匹配描述
                    if (RegexSummaryDefaultPattern2.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection msq = RegexSummaryDefaultPattern2.Matches(m.Groups[0].Value);
                        foreach (Match bb in msq)
                        {
                            descripition = RegexJunk.Replace(bb.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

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
            if (Regex14.IsMatch(result))
            {
                string URL = "";
                string titlex = "";
                String descripition = "";

                MatchCollection myUrl = Regex14.Matches(result);

                foreach (Match m in myUrl)
                {
                    #region 匹配描述
                    if (RegexURLDefaultPattern1.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection msq = RegexURLDefaultPattern1.Matches(m.Groups[0].Value);
                        foreach (Match bb in msq)
                        {
                            descripition = RegexJunk.Replace(bb.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

                    #region 匹配title
                    // The title in this pass comes from Regex15, which is built from the
                    // BaiduAlgorithmTemHtmlSplit1 setting.
                    if (Regex15.IsMatch(m.Groups[0].Value))
                    {
                        MatchCollection vsp = Regex15.Matches(m.Groups[0].Value);
                        foreach (Match mb in vsp)
                        {
                            titlex = RegexJunk.Replace(mb.Groups[0].Value, string.Empty).Replace("<font size=\"-1\">", string.Empty)
                                    .Replace("</font>", string.Empty).Trim();
                        }
                    }
                    #endregion

                    // Only this pass fills URL; entries from the other passes keep an empty URL.
                    // Which text group 2 holds depends on the group order of the pattern
                    // configured under BaiduAlgorithmURLDefaultSplit.
                    URL = m.Groups[2].Value;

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

            return creativeInfos;
        }




        #endregion




        #region Filter
        /// <summary>
        /// 特殊页面过滤器
        /// </summary>
        Regex Regex1;

        Regex RegexDescriptionDefaultPattern2;

        Regex RegexSummaryDefaultPattern1;
        Regex RegexSummaryDefaultPattern2;

        Regex RegexURLDefaultPattern1;
        Regex Regex5;
        #region 特殊非v7的页面
        Regex Regex10;
        #endregion
        Regex Regex3;
        Regex Regex4;

        Regex Regex6;
        Regex Regex7;


        Regex Regex11;
        Regex Regex12;
        Regex Regex14;
        Regex Regex15;


        /// <summary>
        /// Built from the BaiduAlgorithmTemHtmlSplit2 setting and applied to every title and
        /// description before the font-tag removals.
        /// </summary>
        Regex RegexJunk;

        /// <summary>
        /// 初始化正则表达式
        /// </summary>
        private void InitRegex()
        {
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

            // Multiline only changes how ^ and $ match; '.' still stops at a newline. A pattern
            // that must span lines has to allow the line breaks itself.
            Regex1 = new Regex(TitleDefaultPattern1, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex3 = new Regex(TitleDefaultSplit1, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex4 = new Regex(DescriptionDefaultSplit1, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex5 = new Regex(TitleDefaultPattern3, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex6 = new Regex(TitleDefaultSplit2, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex7 = new Regex(DescriptionDefaultSplit2, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex10 = new Regex(LineRealTimePattern, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex11 = new Regex(TitleDefaultPattern2, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex12 = new Regex(DescriptionDefaultPattern1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexDescriptionDefaultPattern2 = new Regex(DescriptionDefaultPattern2, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexSummaryDefaultPattern1 = new Regex(SummaryDefaultPattern1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexSummaryDefaultPattern2 = new Regex(SummaryDefaultPattern2, RegexOptions.Multiline | RegexOptions.Compiled);
            // Group 2 of this pattern is read as the entry's URL in the link pass.
            Regex14 = new Regex(URLDefaultSplit, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexURLDefaultPattern1 = new Regex(URLDefaultPattern1, RegexOptions.Multiline | RegexOptions.Compiled);
            RegexJunk = new Regex(TemHtmlSplit2, RegexOptions.Multiline | RegexOptions.Compiled);
            Regex15 = new Regex(TemHtmlSplit1, RegexOptions.Multiline | RegexOptions.Compiled);

        }
        #endregion
        #endregion
    }
}
