/*
 * Converts between a List<String> of words and multi-line text. Convert trims each entry and
 * writes one entry per line. ConvertBack splits the text at line breaks and returns a list of
 * trimmed, non-blank entries, so a round trip drops blank lines and surrounding spaces. Null
 * becomes an empty string going out and stays null coming back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class NegativeWordConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // 空值验证
            if (value != null)
            {
                // 用于存放拼接结果的容器
                StringBuilder sbResult = new StringBuilder();

                // 类型转换
                List<String> listConvertValue = value as List<String>;
                // A value that is not a List<String> falls through and yields an empty string, the
                // same as an empty list.
                if (listConvertValue != null)
                {
                    // foreach拼接
                    foreach (String negative in listConvertValue)
                    {
                        // AppendLine adds Environment.NewLine after every entry, including the
                        // last, so [" a ","b"] becomes "a", newline, "b", newline.
                        sbResult.AppendLine(negative.Trim());
                    }

                }
                return sbResult.ToString();
            }
            return "";

        }
        public object ConvertBack(object value, Type targetType,object parameter, CultureInfo culture)
        {

            // 空值验证
            if (value != null)
            {
                // 用于存放拆分后的新值
                List<String> listStringConvert = new List<string>();
                // 类型转换
                String convertString = value as String;
                // Split
                String[] splitArr = convertString.Split(new String[] {Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Splitting on both Environment.NewLine and "\n" handles text with either line
                // ending. RemoveEmptyEntries drops only truly empty pieces, and the Trim check
                // below also drops pieces made only of spaces.
                foreach (string keyword in splitArr)
                {
                    if (keyword.Trim() != "")
                    {
                        listStringConvert.Add(keyword.Trim());
                    }
                }
                // The new list replaces value, so for example " a \r\n\r\n  \nb" returns
                // ["a","b"].
                value = listStringConvert;
            }
            return value;
        }
    }
}
