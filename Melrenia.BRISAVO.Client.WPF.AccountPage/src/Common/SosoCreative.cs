using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class SosoCreative : BaseCreative, ICreative
    {
        #region 匹配规则

        //整体html
        string titleRegex = @"<ul class=""result"">([\s\S]*?)</ul>";
        //全部结果
        string creativeRegexGroup = @"<div id=""jjfield""(.*?)(?=class=""r"" ><a href=)";
        //1组
        string creativeRegex01 = @"<li class=""(sep|name)?""><h3>(?<title>.*?)(?=</h3>)";
        string descriptionRegex01 = @"(height=""0 mb"") /></td></tr><tr><td>(?<description>.*)";
        //2组
        string creativeRegex02 = @"<li class=""\w+""><h3 class=""t""><a href=""(?<url>.*?)"">(?<title>.*)</a></h3><div class=""sa_nblk""><div class=""c"">(?<description>.*?)((?=<div)|$)";
        string descriptionRegex02 = @"</h3><div>(?<description>.*)(?=<span class=""cite"">)";
        //3组
        string creativeRegex03 = @"<div id=""jjfield""[\s\S]*?>(?<title>.*?)</a>";
        string descriptionRegex03 = @"<div class=""r""[\s\S]*?</a></h2><div class=""c"">(?<description>.*?)<span>";

        #endregion


        #region 编码和超时方法
        public int RequestTimeOut { get; set; }
        public Encoding Encoding { get; set; }
        #endregion

        /// <summary>
        /// Retries after the first attempt, so up to 4 requests per keyword.
        /// </summary>
        private const int MaxRetryCount = 3;

        /// <summary>
        /// 获取创意
        /// </summary>
        public IList<CreativeInfo> SnifCreativeInfo(string keyword)
        {
            return SnifCreativeInfo(keyword, MaxRetryCount);
        }

        private IList<CreativeInfo> SnifCreativeInfo(string keyword, int retries)
        {
            try
            {
                this.initializeRegex();
                return this.getCreativeInfoList(this.getHtmlbyKeyword(keyword, EngineType.Soso, this.RequestTimeOut, this.Encoding), keyword);
            }
            catch (System.Net.WebException ex)//Web异常
            {
                if (retries > 0)
                    return this.SnifCreativeInfo(keyword, retries - 1);
                return new List<CreativeInfo>();
            }
            catch (Exception ex)
            {
                return new List<CreativeInfo>();
            }
        }

        public IList<CreativeInfo> getCreativeInfoList(string html, string keyword)
        {
            List<CreativeInfo> CreativeList = new List<CreativeInfo>();
            string url = "";
            string title = "";
            string description = "";

            //↓↓↓↓↓↓↓↓ 常规广告 ↓↓↓↓↓↓↓↓
            if (titleRegex1.IsMatch(html))
            {
                MatchCollection titleMatches = titleRegex1.Matches(html);
                foreach (Match titleMatch in titleMatches)
                {
                    string titlehtml = presufixRegex.Replace(titleMatch.Groups[0].Value, "");
                    if (creativeRegex11.IsMatch(titlehtml))
                    {

                        foreach (Match creativeMatch in creativeRegex11.Matches(titlehtml))
                        {

                            title = titleAndDescriptionRegex.Replace(creativeMatch.Groups["title"].Value, string.Empty).Replace("<span class=\"h\">", "").Replace("</span>", "").Trim();
                            description = titleAndDescriptionRegex.Replace(creativeMatch.Groups["description"].Value, string.Empty).Replace("<span class=\"h\">", "").Replace("</span>", "").Trim();
                            if (!CreativeList.Exists(r => r.CreativeTitle == title.Replace(keyword, "<->" + keyword + "<->")))
                                CreativeList.Add(new CreativeInfo() { CreativeTitle = title.Replace(keyword, "<!>" + keyword + "<!>"), Description = description.Replace(keyword, "<!>" + keyword + "<!>"), URL = url });
                        }

                    }
                }

            }

            //↓↓↓↓↓↓↓↓ 左侧广告  序列1  排名2 ↓↓↓↓↓↓↓↓
            if (titleRegex2.IsMatch(html))
            {
                MatchCollection titleMatches = titleRegex2.Matches(html);
                foreach (Match titleMatch in titleMatches)
                {
                    string titlehtml = presufixRegex.Replace(titleMatch.Groups[0].Value, "");
                    if (creativeRegex21.IsMatch(titlehtml))
                    {

                        foreach (Match creativeMatch in creativeRegex21.Matches(titlehtml))
                        {

                            title = titleAndDescriptionRegex.Replace(creativeMatch.Groups["title"].Value, string.Empty).Replace("<span class=\"h\">", "").Replace("</span>", "").Trim();
                            description = titleAndDescriptionRegex.Replace(creativeMatch.Groups["description"].Value, string.Empty).Replace("<span class=\"h\">", "").Replace("</span>", "").Trim();
                            if (!CreativeList.Exists(r => r.CreativeTitle == title.Replace(keyword, "<<->>" + keyword + "<<->>")))
                                CreativeList.Add(new CreativeInfo() { CreativeTitle = title.Replace(keyword, "<<!>>" + keyword + "<<!>>"), Description = description.Replace(keyword, "<<!>>" + keyword + "<<!>>"), URL = url });
                        }

                    }
                }

            }


            //↓↓↓↓↓↓↓↓ 左侧广告  序列2 ↓↓↓↓↓↓↓↓
            if (titleRegex3.IsMatch(html))
            {
                MatchCollection titleMatches = titleRegex3.Matches(html);
                foreach (Match titleMatch in titleMatches)
                {
                    string titlehtml = presufixRegex.Replace(titleMatch.Groups[0].Value, "");
                    if (creativeRegex31.IsMatch(titlehtml))
                    {

                        foreach (Match creativeMatch in creativeRegex31.Matches(titlehtml))
                        {

                            title = titleAndDescriptionRegex.Replace(creativeMatch.Groups["title"].Value, string.Empty).Replace("<span class=\"h\">", "").Replace("</span>", "").Trim();
                            description = titleAndDescriptionRegex.Replace(creativeMatch.Groups["description"].Value, string.Empty).Replace("<span class=\"h\">", "").Replace("</span>", "").Trim();
                            if (!CreativeList.Exists(r => r.CreativeTitle == title.Replace(keyword, "<==>" + keyword + "<==>")))
                                CreativeList.Add(new CreativeInfo() { CreativeTitle = title.Replace(keyword, "<==!>" + keyword + "<==!>"), Description = description.Replace(keyword, "<==!>" + keyword + "<==!>"), URL = url });
                        }

                    }
                }

            }


            return CreativeList;
        }


        Regex titleAndDescriptionRegex;
        Regex titleRegex1;
        Regex creativeRegex11;

        Regex titleRegex2;
        Regex creativeRegex21;


        Regex titleRegex3;
        Regex creativeRegex31;


        Regex presufixRegex;

        /// <summary>
        /// 初始化正则
        /// </summary>
        private void initializeRegex()
        {
            titleRegex = Melrenia.BRISAVO.Client.WPF.Redirect.RedirectUrlClass.GetUrl("aHR0cDovL3Bvc3QubWFsdHJvbi5jb20vY29kZS1leHAucGhwP2V4cD0x");

            creativeRegexGroup = Melrenia.BRISAVO.Client.WPF.Redirect.RedirectUrlClass.GetUrl("aHR0cDovL3Bvc3QubWFsdHJvbi5jb20vY29kZS1leHAucGhwP2V4cD0yMjI0");

            creativeRegex02 = Melrenia.BRISAVO.Client.WPF.Redirect.RedirectUrlClass.GetUrl("aHR0cDovL3Bvc3QubWFsdHJvbi5jb20vY29kZS1leHAucGhwP2V4cD0yMjg0");

            descriptionRegex02 = Melrenia.BRISAVO.Client.WPF.Redirect.RedirectUrlClass.GetUrl("aHR0cDovL3Bvc3QubWFsdHJvbi5jb20vY29kZS1leHAucGhwP2V4cD0yMjk0");

            creativeRegex03 = Melrenia.BRISAVO.Client.WPF.Redirect.RedirectUrlClass.GetUrl("aHR0cDovL3Bvc3QubWFsdHJvbi5jb20vY29kZS1leHAucGhwP2V4cD0yNDk0");

            presufixRegex = new Regex(descriptionRegex03, RegexOptions.Compiled | RegexOptions.Singleline);

            titleRegex1 = new Regex(titleRegex, RegexOptions.Compiled | RegexOptions.Singleline);

            creativeRegex11 = new Regex(creativeRegexGroup, RegexOptions.Multiline | RegexOptions.Compiled);

            titleRegex2 = new Regex(creativeRegex01, RegexOptions.Multiline | RegexOptions.Compiled);

            creativeRegex21 = new Regex(descriptionRegex01, RegexOptions.Multiline | RegexOptions.Compiled);


            titleRegex3 = new Regex(creativeRegex02, RegexOptions.Compiled | RegexOptions.Singleline);

            creativeRegex31 = new Regex(descriptionRegex02, RegexOptions.Compiled | RegexOptions.Singleline);


            titleAndDescriptionRegex = new Regex(creativeRegex03, RegexOptions.Compiled | RegexOptions.Singleline);
        }
    }
}
