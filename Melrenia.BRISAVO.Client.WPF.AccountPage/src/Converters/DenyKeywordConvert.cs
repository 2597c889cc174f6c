/*
 * Converts a List<DenyKeyword> into one keyword name per line for a text box, and parses edited
 * text back into new DenyKeyword objects. Convert joins the names with AppendLine, and ConvertBack
 * splits the text on "\r\n".
 */
using System;
using System.Windows.Data;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;
using System.Text;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    /// <summary>
    /// 否定关键词截取多个关键词
    /// </summary>
    public class DenyKeywordConvert : IValueConverter
    {

        /// <summary>
        /// 转换数据为模型数据
        /// </summary>
        /// <param name="value">需要转换的数据</param>
        /// <param name="targetType">期望目标类型</param>
        /// <param name="parameter">转换需要的参数</param>
        /// <param name="culture">转换结构</param>
        /// <returns>转换后的数据</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string result = "";
            if (value != null)
            {
                StringBuilder sb = new StringBuilder();
                List<DenyKeyword> temp = new List<DenyKeyword>();
                // A value that is not a List<DenyKeyword> becomes null here, and the result is
                // then an empty string.
                temp = value as List<DenyKeyword>;
                if (temp != null)
                {
                    foreach (DenyKeyword item in temp)
                    {
                        // Null entries are skipped rather than written as blank lines.
                        if (item != null)
                        {
                            sb.AppendLine(item.KeywordName);
                        }
                    }
                }
                // Trimming drops the newline AppendLine leaves after the last name, so ["a","b"]
                // becomes "a\r\nb". It also strips any newlines from the very start.
                result = sb.ToString().Trim("\r\n".ToCharArray());
            }
            return result;
        }

        /// <summary>
        /// 转换模型数据为数据
        /// </summary>
        /// <param name="value">需要转换的数据</param>
        /// <param name="targetType">期望目标类型</param>
        /// <param name="parameter">转换需要的参数</param>
        /// <param name="culture">转换语言环境</param>
        /// <returns>转换后的数据</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value returns an empty list, not null.
            List<DenyKeyword> sd = new List<DenyKeyword>();
            if (value != null)
            {
                string temp = value as string;
                // StringSplitOptions.None keeps empty parts, so a blank line or empty text still
                // yields a DenyKeyword whose KeywordName is empty.
                string[] str = temp.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                foreach (string item in str)
                {
                    DenyKeyword deny = new DenyKeyword();
                    deny.KeywordName = item.Trim();
                    sd.Add(deny);
                }

            }
            return sd;
        }
    }
}
