/*
 * Converts a List<IPExcluded> into one IP per line for display, and parses edited text back into
 * new IPExcluded objects. Unlike the keyword converter, the output text keeps its trailing
 * newline, and parsing splits on "\r" and "\n" separately.
 */
using System;
using System.Windows.Data;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;
using System.Text;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    /// <summary>
    /// IP排除截取多个IP
    /// </summary>
    public class IPExcludedConvert : IValueConverter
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
            if (value != null)
            {
                StringBuilder sb = new StringBuilder();
                List<IPExcluded> temp = new List<IPExcluded>();
                // Any other value type gives null here, and an empty string is returned.
                temp = value as List<IPExcluded>;
                if (temp != null)
                {
                    foreach (IPExcluded item in temp)
                    {
                        sb.AppendLine(item.IP.Trim());
                    }
                }
                return sb.ToString();
            }
            return "";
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
            if (value != null)
            {
                List<IPExcluded> sd = new List<IPExcluded>();

                string temp = value as string;
                // Splitting on "\r" and "\n" with RemoveEmptyEntries means "\r\n" pairs and blank
                // lines leave no entries. The emptiness check happens before Trim, so a line of
                // only spaces still yields an IPExcluded with an empty IP.
                string[] str = temp.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in str)
                {
                    IPExcluded ip = new IPExcluded();
                    ip.IP = item.Trim();
                    sd.Add(ip);
                }
                value = sd;
            }
            // A null value is returned as null.
            return value;
        }
    }
}
