/*
 * Removes named query parameters from a URL string and leaves the rest of it as written. Each
 * overload parses the URL as an absolute Uri and splits Uri.Query on '&'. It keeps every segment
 * whose name, the text before the first '=', is not targeted. It then rebuilds the URL from the
 * original text up to its first '?' plus the surviving segments. If the URL does not parse, or has
 * no query, the input is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class UrlPatameterRemove
    {

        /// <summary>
        /// 刷新页面时移除参数
        /// </summary>
        public static string getNewUrlAfterRemoveParameter(string url, string removedParamName)
        {
            //确保网址已http://开头
            string http = url;
            if (!url.ToLower().StartsWith("http://"))
            { http = "http://" + http; }

            Uri uri = null;
            //判断网址是否是一个有效的网址
            if (Uri.TryCreate(http, UriKind.Absolute, out uri))
            {
                string paramString = uri.Query;
                StringBuilder sb = new StringBuilder();
                sb.Append("?");
                //有参数判断
                if (paramString.StartsWith("?"))
                {

                    paramString = paramString.Remove(0, 1);
                    string[] sArray = paramString.Split('&');

                    foreach (string s in sArray)
                    {
                        int index = s.IndexOf('=');
                        // A segment with no '=' (index -1) or with a leading '=' (index 0) is
                        // always kept. Name matching is case-sensitive. For example,
                        // "a.com/p?x=1&y=2" with "x" removed gives "a.com/p?y=2".
                        if (index <= 0 || s.Substring(0, index) != removedParamName)//参数名称不匹配就保存
                            sb.Append(s + "&");
                    }
                    // The segments come from the parsed Uri.Query, but the head is cut from the
                    // original string at its first '?'.
                    string head = url.Substring(0, url.IndexOf('?'));
                    string tail = sb.ToString().TrimEnd('&');
                    // A lone "?" means every parameter was removed, so "a.com/p?x=1" with "x"
                    // removed becomes "a.com/p".
                    if (tail == "?") tail = "";
                    return head + tail;
                }

            }
            return url;
        }
        /// <summary>
        /// 刷新页面时移除参数
        /// </summary>
        public static string getNewUrlAfterRemoveParameter(string url, List<string> removedParamNames)
        {
            //确保网址已http://开头
            string http = url;
            if (!url.ToLower().StartsWith("http://"))
            { http = "http://" + http; }

            Uri uri = null;
            //判断网址是否是一个有效的网址
            if (Uri.TryCreate(http, UriKind.Absolute, out uri))
            {
                string paramString = uri.Query;
                StringBuilder sb = new StringBuilder();
                sb.Append("?");
                //有参数判断
                if (paramString.StartsWith("?"))
                {

                    paramString = paramString.Remove(0, 1);
                    string[] sArray = paramString.Split('&');

                    foreach (string s in sArray)
                    {
                        int index = s.IndexOf('=');
                        // Same rule as the single-name overload, except that a name is dropped
                        // when the list contains it. The match uses List.Contains, which is
                        // case-sensitive for strings.
                        if (index <= 0 || !removedParamNames.Contains(s.Substring(0, index)))//参数名称不匹配就保存
                            sb.Append(s + "&");
                    }
                    string head = url.Substring(0, url.IndexOf('?'));
                    string tail = sb.ToString().TrimEnd('&');
                    if (tail == "?") tail = "";
                    return head + tail;
                }

            }
            return url;
        }


    }
}
