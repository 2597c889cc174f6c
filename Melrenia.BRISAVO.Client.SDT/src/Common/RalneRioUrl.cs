using System;
using System.IO;

namespace Melrenia.BRISAVO.Client.SDT.Common
{
    /// <summary>
    /// The address a second start with the arguments "15 &lt;url&gt;" hands to the running copy: it
    /// is kept in a file beside the program, and the running window reads it when the message
    /// (lParam 1412) arrives.
    /// </summary>
    public static class RalneRioUrl
    {
        public static readonly string RalneRioUrlFilePath = AppDomain.CurrentDomain.BaseDirectory + "RalneRioUrl.txt";

        public static void SaveRalneRioUrl(string url)
        {
            File.WriteAllText(RalneRioUrlFilePath, url);
        }

        public static string GetRalneRioUrl()
        {
            return File.Exists(RalneRioUrlFilePath) ? File.ReadAllText(RalneRioUrlFilePath) : string.Empty;
        }
    }
}
