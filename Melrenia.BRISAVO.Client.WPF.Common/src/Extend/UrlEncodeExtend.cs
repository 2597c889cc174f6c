using System.Text;
using System.Web;

namespace Melrenia.BRISAVO.Client.WPF.Common.Extend
{
    public static class UrlEncodeExtend
    {
        /// <summary>
        /// The text URL-encoded as bytes of the given encoding (e.g. gb2312 for a web page that
        /// reads its query that way).
        /// </summary>
        public static string UrlEncode(this string text, Encoding encoding)
        {
            return HttpUtility.UrlEncode(text, encoding);
        }
    }
}
