/*
 * Fetches a search-results page for a keyword and pulls ad titles and descriptions out of it with
 * regular expressions, returning them as CreativeInfo items. The public SnifCreativeInfo drives
 * everything. Each attempt first runs Fill, which loads the pattern strings and compiles the regex
 * fields. It then fetches the page through the base class and hands the HTML to matches. matches
 * reads the regex fields that Fill builds, so calling it before Fill finds them null and it
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using Microsoft.Practices.Prism.Events;
using System.Text.RegularExpressions;
using Melrenia.BRISAVO.Client.WPF.Redirect;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    internal class SogouHttpCreative:BaseCreative, ICreative
    {
        /// <summary>
        /// The pattern fields get first values in the constructor, and Fill replaces all of them
        /// except AttributeString, which keeps its constructor value and feeds attributeRegex.
        /// </summary>
        string screenPattern;  
        string screenItemPattern;
        string stripTagsPattern;
        string AttributeString;
        string spreadLinkPattern;
        string titlePattern;
        string descritionPattern;
        /// <summary>
        /// The compiled regex fields stay null until Fill runs, and each Fill call rebuilds them.
        /// </summary>
        Regex regScreen;
        Regex screenItemRegex;
        Regex spreadLinkRegex;
        private Regex stripTagsRegex3;
        private Regex attributeRegex;
        private Regex titleRegex;
        private Regex stripTagsRegex5;
        /// <summary>
        /// 请求超时
        /// </summary>
        public int RequestTimeOut{get;set;}
        public Encoding Encoding
        {get;
        set;}

        /// <summary>
        /// Only pattern strings are set here; no regex is compiled until Fill.
        /// </summary>
        public SogouHttpCreative()
        {
            screenPattern = QPpwhMaIddPigyVaDeP.jc.asx(86830);
            screenItemPattern = QPpwhMaIddPigyVaDeP.jc.asx(86950);
            stripTagsPattern = QPpwhMaIddPigyVaDeP.jc.asx(87110);
            AttributeString = QPpwhMaIddPigyVaDeP.jc.asx(87144);
            spreadLinkPattern = QPpwhMaIddPigyVaDeP.jc.asx(87198);
            titlePattern = QPpwhMaIddPigyVaDeP.jc.asx(87278);
            descritionPattern = QPpwhMaIddPigyVaDeP.jc.asx(87428);
        }

        /// <summary>
        /// 返回值
        /// </summary>
        public IList<CreativeInfo> SnifCreativeInfo(string keyword)
        {
            // Three retries after the first try, so a keyword gets up to four fetch attempts when
            // each one throws WebException.
            return SnifCreativeInfo(keyword, 3);
        }

        private IList<CreativeInfo> SnifCreativeInfo(string keyword, int retries)
        {
            try
            {
                //格式化正则表达式
                Fill();
                //取到URL的返回内容
                return
                   
                matches(getHtmlbyKeyword(keyword, EngineType.Sougou, RequestTimeOut,Encoding), keyword);
            }
            catch(WebException)
             {
                 // Trace: starting at 3, repeated WebExceptions recurse with 2, 1 and 0; the call
                 // holding 0 returns an empty list instead of recursing.
                 if (retries > 0)
                 {
                     return SnifCreativeInfo(keyword, retries - 1);
                 }
                 return new List<CreativeInfo>();
             }
            catch(Exception)
            {
                // Any other failure gives an empty list without retrying, including the exception
                // string.Replace throws inside matches for a null or empty keyword.
                return new List<CreativeInfo>();
            }

        }
        public IList<CreativeInfo> matches(string html, string keyword)
        {


            // One list serves both passes below, so the duplicate-title check spans first-pass
            // items and second-pass items alike.
            List<CreativeInfo> result = new List<CreativeInfo>();
          
        
            string spreadUrl = "";
            string title = "";
            string Description = "";

            // First pass over blocks found by regScreen; a block is skipped unless screenItemRegex
            // matches its raw, unstripped text.
            if (regScreen.IsMatch(html))
            {
                MatchCollection screenMatches = regScreen.Matches(html);
                foreach (Match screenMatch in screenMatches)
                {
                    if (screenItemRegex.IsMatch(screenMatch.Groups[0].Value))
                    {
                        // Attributes are stripped from the whole block before item matching, so
                        // screenItemRegex only sees the stripped text.
                        MatchCollection scrMatches = screenItemRegex.Matches(attributeRegex.Replace(screenMatch.Groups[0].Value, ""));
                        foreach (Match scrMatch in scrMatches)
                        {
                            // Title cleanup runs stripTagsRegex3 (multiline) first, then
                            // stripTagsRegex5, then removes four literal substrings from the
                            // lookup and trims whitespace; the description below gets the same
                            // steps.
                            title = stripTagsRegex5.Replace(stripTagsRegex3.Replace(scrMatch.Groups[QPpwhMaIddPigyVaDeP.jc.asx(86382)].Value, ""), string.Empty).Replace(QPpwhMaIddPigyVaDeP.jc.asx(86396), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86402), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86408), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86414), "").Trim();
                            Description = stripTagsRegex5.Replace(stripTagsRegex3.Replace(scrMatch.Groups[QPpwhMaIddPigyVaDeP.jc.asx(86430)].Value, string.Empty), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86442), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86448), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86454), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86460), "").Trim();

                            // A new item is kept only if no stored title equals this title with
                            // every keyword occurrence wrapped in the marker strings; stored
                            // titles are wrapped when added, so a repeated title is dropped. A
                            // null or empty keyword makes Replace throw here or in the Add below.
                            if (!result.Exists(r => r.CreativeTitle == title.Replace(keyword, QPpwhMaIddPigyVaDeP.jc.asx(96854)+keyword+ QPpwhMaIddPigyVaDeP.jc.asx(96860))))
                            {
                                result.Add(new CreativeInfo()
                                {
                                    CreativeTitle = title.Replace(keyword, QPpwhMaIddPigyVaDeP.jc.asx(86490) + keyword + QPpwhMaIddPigyVaDeP.jc.asx(86496)),
                                    Description =Description.Replace(keyword,QPpwhMaIddPigyVaDeP.jc.asx(86502)+keyword+QPpwhMaIddPigyVaDeP.jc.asx(86508)),
                                    URL = spreadUrl
                                });
                            }
                        }
                    }
                }
            }
            // Second pass over blocks matched by spreadLinkRegex, handled like the first but with
            // titleRegex picking out the items.
            if (spreadLinkRegex.IsMatch(html))
            {

                MatchCollection matches = spreadLinkRegex.Matches(html);
                foreach (Match match in matches)
                {
                    //结果正则匹配
                    if ( titleRegex.IsMatch( match.Groups[0].Value))
                    {
                        MatchCollection itemMatches = titleRegex.Matches(attributeRegex.Replace(match.Groups[0].Value, ""));
                        foreach (Match itemMatch in itemMatches)
                        {

                            // Lighter cleanup than the first pass: the title gets only
                            // stripTagsRegex5 and three literal removals, and the description gets
                            // only stripTagsRegex5 and Trim.
                            title = stripTagsRegex5.Replace(itemMatch.Groups[QPpwhMaIddPigyVaDeP.jc.asx(86514)].Value,string.Empty).Replace(QPpwhMaIddPigyVaDeP.jc.asx(86528), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86534), "").Replace(QPpwhMaIddPigyVaDeP.jc.asx(86540), "").Trim();
                            Description = stripTagsRegex5.Replace(itemMatch.Groups[QPpwhMaIddPigyVaDeP.jc.asx(86546)].Value,string.Empty).Trim();
                            if (!result.Exists(r => r.CreativeTitle == title.Replace(keyword, QPpwhMaIddPigyVaDeP.jc.asx(96866) + keyword + QPpwhMaIddPigyVaDeP.jc.asx(96872))))
                            {
                                result.Add(new CreativeInfo()
                                {
                                    CreativeTitle = title.Replace(keyword, QPpwhMaIddPigyVaDeP.jc.asx(86558) + keyword + QPpwhMaIddPigyVaDeP.jc.asx(86564)),
                                    Description = Description.Replace(keyword,QPpwhMaIddPigyVaDeP.jc.asx(86570) +keyword+QPpwhMaIddPigyVaDeP.jc.asx(86576)),
                                    URL = spreadUrl
                                });
                            }
                        }

                    }
                }
            }

              // Empty when neither pass matches anything.
              return result ; 
        }


        /// <summary>
        /// Loads six pattern strings through RedirectUrlClass.GetUrl, then compiles all seven
        /// regexes; because this runs on every attempt, each retry rebuilds them.
        /// </summary>
        private void Fill()
        {
            screenPattern = RedirectUrlClass.GetUrl(QPpwhMaIddPigyVaDeP.jc.asx(86582));
     
            screenItemPattern = RedirectUrlClass.GetUrl(QPpwhMaIddPigyVaDeP.jc.asx(86616));

            stripTagsPattern = RedirectUrlClass.GetUrl(QPpwhMaIddPigyVaDeP.jc.asx(86662));

            spreadLinkPattern = RedirectUrlClass.GetUrl(QPpwhMaIddPigyVaDeP.jc.asx(86704));

            titlePattern = RedirectUrlClass.GetUrl(QPpwhMaIddPigyVaDeP.jc.asx(86742));

            descritionPattern = RedirectUrlClass.GetUrl(QPpwhMaIddPigyVaDeP.jc.asx(86792));



            regScreen = new Regex(screenPattern, RegexOptions.Compiled | RegexOptions.Singleline);
            screenItemRegex = new Regex(screenItemPattern, RegexOptions.Compiled | RegexOptions.Singleline);
            spreadLinkRegex = new Regex(spreadLinkPattern, RegexOptions.Compiled | RegexOptions.Singleline);
            titleRegex = new Regex(titlePattern, RegexOptions.Compiled | RegexOptions.Singleline);
            // This is the only regex built with Multiline rather than Singleline, so ^ and $ match
            // at line breaks while . does not cross them.
            stripTagsRegex3 = new Regex(stripTagsPattern, RegexOptions.Multiline | RegexOptions.Compiled);
            // stripTagsRegex5 is built from descritionPattern, not from stripTagsPattern.
            stripTagsRegex5 = new Regex(descritionPattern, RegexOptions.Compiled | RegexOptions.Singleline);
            // attributeRegex uses AttributeString, which Fill does not reload.
            attributeRegex = new Regex(AttributeString, RegexOptions.Compiled | RegexOptions.Singleline);

        }
    }
}
