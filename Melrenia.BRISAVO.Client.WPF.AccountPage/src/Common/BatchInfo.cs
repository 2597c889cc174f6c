/*
 * Splits pasted batch text into string arrays in three ways. Split walks the text one character at
 * a time into a fixed-size array. SplitString uses String.Split on commas. KeyWords splits on
 * carriage returns. Split and SplitString first turn the full-width comma "，" into ",". The
 * methods keep no state and do not call each other.
 */
using System;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// BatchInfo
    /// </summary>
    public class BatchInfo
    {
        #region 方法

        /// <summary>
        /// 按逗号或制表符拆分字符串，忽略空项
        /// </summary>
        /// <param name="itemstring"></param>
        /// <returns></returns>
        public string[] Split(string itemstring)
        {
            // Fixed at 12 slots, but the i > 8 guard fills at most indices 0–8. Slots with no item
            // stay null, and callers must check for null instead of relying on the length.
            string[] result = new string[12];
            string temp = string.Empty;
            int i = 0;
            char s;
            string encodestr = itemstring.Replace("，", ",");

            for (var j = 0; j < encodestr.Length; j++)
            {
                s = encodestr[j];
                // Once nine items are stored, i is 9 and temp was just reset, so any text after
                // that is dropped. The trailing store below then has nothing to write.
                if (i > 8)
                {
                    break;
                }
                if (s == ',' || s == '\t')
                {
                    // Runs of delimiters add nothing, so "a,,b\tc" gives "a", "b", "c" in slots
                    // 0–2 and null after them.
                    if (temp != string.Empty)
                    {
                        result[i] = temp;
                        temp = string.Empty;
                        i++;
                    }
                }
                else
                {
                    temp += s;
                }
            }
            // Stores the last item when the text does not end with a delimiter.
            if (temp != string.Empty)
            {
                result[i] = temp;
            }
            return result;

        }

        /// <summary>
        /// 字符串拆分成单行的数组。
        /// </summary>
        /// <param name="itemstring">字符串</param>
        /// <returns>字符串拆分成的数组</returns>
        /// <remarks>适用于创意文案、创意标题单个元素的Split拆分。</remarks>
        public string[] SplitString(string itemstring)
        {
            itemstring = itemstring.Replace("，", ",");
            // Tabs become commas so that one Split call handles both separators. Unlike Split,
            // there is no cap on the number of items, and empty input gives an empty array.
            itemstring = itemstring.Replace("\t", ",");

            string[] result = itemstring.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            return result;
        }

        /// <summary>
        /// 批量导入输入框字符串拆分成单行的数组。
        /// </summary>
        /// <param name="itemstring">字符串</param>
        /// <returns>字符串拆分成的数组</returns>
        public string[] KeyWords(string itemstring)
        {
            // Only '\r' is a separator and empty entries are kept, so "a\r\nb" gives "a" and
            // "\nb".
            string[] result = itemstring.Split('\r');
            return result;
        }

        #endregion
    }
}
