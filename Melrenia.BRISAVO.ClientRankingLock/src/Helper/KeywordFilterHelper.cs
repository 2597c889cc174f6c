/*
 * Decides whether a keyword name is caught by the keyword filter held in the settings. Filtering
 * applies only when the enable flag is present and parses as true and filter text is present; the
 * text is split on semicolons, empty entries are dropped, and the first matching entry returns
 * true.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Melrenia.BRISAVO.ClientRankingLock.Core;
using Melrenia.BRISAVO.ClientRankingLock.Model;

namespace Melrenia.BRISAVO.ClientRankingLock.Helper
{
   public class KeywordFilterHelper
    {
        public static bool IfInKeywordFilter(SnifKeyword keyword, Setting settings)
        {
            bool result = false;
            // bool.Parse throws unless the stored flag text reads true or false, ignoring case.
            if (settings.Contains(Setting.IfKeywordFilter) &&
       bool.Parse(settings[Setting.IfKeywordFilter].ToString()) == true &&
       settings.Contains(Setting.KeywordFilter))
            {
                string KeywordFilter = settings[Setting.KeywordFilter].ToString();
                if (!string.IsNullOrEmpty(KeywordFilter))
                {
                    string[] filters = KeywordFilter.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string f in filters)
                    {
                        if (Regex.IsMatch(f, @"\[.+\]"))
                        {
                            // Example: entry "a[shoe]b" gives "shoe", so "red shoes" matches by
                            // substring; an entry without brackets, such as "shoe", matches only
                            // the exact name "shoe".
                            string singleFilter = Regex.Match(f, @"\[.+\]").Value.TrimStart(new char[] { '[' });
                            singleFilter = singleFilter.TrimEnd(new char[] { ']' });
                            if (keyword.KeywordName.IndexOf(singleFilter) >= 0)
                            {
                                result = true;
                                break;
                            }
                        }
                        else if (keyword.KeywordName == f)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

    }
}
