/*
 * Turns a region setting, given as a count or as a list of Regional entities, into short display
 * text for a WPF binding. The converter parameter picks the wording: 1 gives region text (use
 * account regions, all regions, or a specified count), and 2 gives set or not-set text. A null
 * value or null parameter yields the placeholder "<各异>". ConvertBack returns its input unchanged.
 */
using System;
using System.Windows.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    /// <summary>
    /// 地域转换中账户地域数量
    /// </summary>
    public class AccountRegionCountConvert : IValueConverter
    {
        #region IValueConverter 成员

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
            if (value != null && parameter != null)
            {
                // int.Parse throws FormatException if the parameter text is not an integer. Any
                // number other than 1 or 2 falls past both branches, and the original value is
                // returned.
                int type = int.Parse(parameter.ToString());   //1为地域，2为IP
                int regionCount = 0;
                List<Regional> temp = null;
                // A boxed int is taken as the count itself. Both list forms are copied so their
                // size can be read, and any other type leaves the count at 0.
                if (value is int)
                {
                    regionCount = (int)value;
                }
                else if (value is IList<DataModels.Regional>)
                {
                    temp = ((IList<DataModels.Regional>)value).ToList();
                }
                else if (value is EntityCollection<Regional>)
                {
                    temp = ((EntityCollection<Regional>)value).ToList();
                }
                if (temp != null)
                {
                    regionCount = temp.Count;
                }

                if (type == 1)
                {
                    if (regionCount == 0)
                    {
                        return "使用账户推广地域";
                    }
                    else if (regionCount == 1)
                    {
                        // temp is null when the count came in as an int, so an int of 1 gives
                        // "指定地域(1)". Only a one-item list whose item has RegionID 47 gives "全部地域".
                        Regional model = temp == null ? null : temp.FirstOrDefault();
                        if (model != null && model.RegionID == 47)
                        {
                            return "全部地域";
                        }
                        return string.Format("指定地域({0})", regionCount);
                    }
                    return string.Format("指定地域({0})", regionCount);
                }
                else if (type == 2)
                {
                    if (regionCount == 0)
                    {
                        return "未设置";
                    }
                    return "已设置";
                }
            }
            else
            {
                value = "<各异>";
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
