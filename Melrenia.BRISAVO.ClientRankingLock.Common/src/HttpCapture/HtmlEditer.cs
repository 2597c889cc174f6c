using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Melrenia.BRISAVO.ClientRankingLock.Common.HttpCapture
{
    /// <summary>
    /// Rewrites a saved result page so that the keyword's ad stands out when the page is shown.
    /// </summary>
    public static class HtmlEditer
    {
        /// <summary>
        /// Marks each occurrence of the display URL in the page's text (not inside tags) and, when
        /// showRegion is set, puts a line naming the region at the top of the body. A page that was
        /// not saved is left alone.
        /// </summary>
        public static void ReDrawHtml(string path, string displayUrl, Encoding encoding, string regionName, bool showRegion)
        {
            if (!File.Exists(path))
            {
                return;
            }
            encoding = encoding ?? Encoding.UTF8;
            string html = File.ReadAllText(path, encoding);
            if (!string.IsNullOrEmpty(displayUrl))
            {
                Regex url = new Regex(Regex.Escape(displayUrl), RegexOptions.IgnoreCase);
                html = Regex.Replace(html, @"(^|>)([^<]*)", m => m.Groups[1].Value +
                    url.Replace(m.Groups[2].Value, u => "<span style=\"background-color:#ffff00;color:#ff0000\">" + u.Value + "</span>"));
            }
            if (showRegion && !string.IsNullOrEmpty(regionName))
            {
                string banner = "<div style=\"background-color:#ffffe0;padding:4px\">地域：" + regionName + "</div>";
                Match body = Regex.Match(html, @"<body[^>]*>", RegexOptions.IgnoreCase);
                html = body.Success ? html.Insert(body.Index + body.Length, banner) : banner + html;
            }
            File.WriteAllText(path, html, encoding);
        }
    }
}
