/*
 * Builds the region summary text shown for a campaign from a count or a list of Regional entities,
 * with the converter parameter choosing region wording (1) or set/not-set wording (2). It follows
 * the same path as the account converter, except that a single region reads "全部地域" only when
 * RegionDetailCache is loaded and holds a matching RegionDetail with RegoinLevel 0. A null value
 * or parameter gives "<各异>", and ConvertBack returns its input.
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
    /// 地域转换中计划中得地域数量
    /// </summary>
    public class RegionCountConvert : IValueConverter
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
            if (value != null && parameter != null)
            {
                // A non-integer parameter makes int.Parse throw, and a number other than 1 or 2
                // returns the original value.
                int type = int.Parse(parameter.ToString());   //1为地域，2为IP
                int regionCount = 0;
                List<Regional> temp = null;
                // An int is used directly as the count. Either list type is copied into temp and
                // its size used, and any other type counts as 0.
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
                    else if (regionCount == 1 && temp != null)
                    {
                        Regional model = temp[0];
                        RegionDetail region = null;
                        // When the cache is not loaded, region stays null, and even a top-level
                        // region reads as "指定地域(1)".
                        if (RegionDetailCache.IfLoad)
                        {
                            List<RegionDetail> regionAll = RegionDetailCache.ListRegionDetail;
                            // The first cached RegionDetail with the same RegionID is used. No
                            // match also leaves region null.
                            region = regionAll.Where(o => o.RegionID == model.RegionID).FirstOrDefault();
                        }
                        if (region != null && region.RegoinLevel == 0)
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
    }
}
