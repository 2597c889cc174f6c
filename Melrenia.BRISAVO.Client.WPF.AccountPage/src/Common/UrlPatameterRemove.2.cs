using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class UrlPatameterRemove
    {
        /// <summary>
        /// 去掉指定的url参数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="removedParamName"></param>
        /// <returns></returns>
        public static string getNewUrlAfterRemoveParameter(string url, string removedParamName)
        {
            string newUrl = url;
            if (!url.ToLower().StartsWith("http://"))
            {
                newUrl = "http://" + newUrl;
            }

            Uri uri = null;
            if (Uri.TryCreate(newUrl,UriKind.Absolute,out uri))
            {
                string query = uri.Query;//获取url中"?"后面的字符串
                StringBuilder newQueryStr = new StringBuilder();
                newQueryStr.Append("?");
                // Uri.Query is empty when there is no '?', so this branch is skipped and the
                // original url is returned.
                if (query.StartsWith("?"))
                {
                    query = query.Remove(0, 1);//去掉?方便接下来操作
                    string[] querys = query.Split(new char[] { '&' });
                    foreach (string param in querys)
                    {
                        // A piece with no '=' (index -1) or one starting with '=' (index 0) is
                        // always kept. Otherwise the name before '=' must differ exactly, case
                        // included. Example: "a.com/p?x=1&y=2&f" with "x" keeps "y=2" and "f".
                        int equalIndex = param.IndexOf('=');
                        //找到为removedParamName参数时略过
                        if (equalIndex <= 0 || param.Substring(0, equalIndex) != removedParamName)
                        {
                            newQueryStr.Append(param + "&");
                        }
                    }
                    // Continuing the example, the result is "a.com/p" + "?y=2&f" once the trailing
                    // '&' is trimmed. If every piece was removed, only "?" remains; it is dropped,
                    // giving "a.com/p".
                    string newUrl01 = url.Substring(0, url.IndexOf('?'));
                    string newQuery = newQueryStr.ToString().TrimEnd(new char[] { '&' });
                    if (newQuery == "?")
                    {
                        newQuery = "";
                    }

                    return newUrl01 + newQuery;

                }
            }

            return url;
        }

        /// <summary>
        /// 去掉指定的多个url参数,谨慎使用，可能因为参数出错
        /// </summary>
        /// <param name="url"></param>
        /// <param name="removedParamNames"></param>
        /// <returns></returns>
        public static string getNewUrlAfterRemoveParameter(string url, List<string> removedParamNames)
        {

            string newUrl = url;
            if (!url.ToLower().StartsWith("http://"))
            {
                newUrl = "http://" + newUrl;
            }

            Uri uri = null;
            if (Uri.TryCreate(newUrl, UriKind.Absolute, out uri))
            {
                string query = uri.Query;//获取url中"?"后面的字符串
                StringBuilder newQueryStr = new StringBuilder();
                newQueryStr.Append("?");
                if (query.StartsWith("?"))
                {
                    query = query.Remove(0, 1);//去掉?方便接下来操作
                    string[] querys = query.Split(new char[] { '&' });
                    foreach (string param in querys)
                    {
                        // Same filter as the single-name overload, but a piece is dropped when its
                        // name is any entry of removedParamNames; an empty list keeps every piece.
                        int equalIndex = param.IndexOf('=');

                        //遇到在list中的参数略过
                        if (equalIndex <= 0 || !removedParamNames.Contains(param.Substring(0, equalIndex)))
                        {
                            newQueryStr.Append(param + "&");
                        }
                    }
                    string newUrl01 = url.Substring(0, url.IndexOf('?'));
                    string newQuery = newQueryStr.ToString().TrimEnd(new char[] { '&' });
                    if (newQuery == "?")
                    {
                        newQuery = "";
                    }

                    return newUrl01 + newQuery;

                }
            }

            return url;
        }
    }
}
