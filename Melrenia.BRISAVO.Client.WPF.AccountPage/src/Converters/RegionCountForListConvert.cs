/*
 * Produces the region text for a row of the campaign list, accepting either a Campaign or a bare
 * IList<Regional>. Regions are copied into a local list and counted, and the wording is chosen by
 * the campaign's SearchEngineID. Baidu campaigns and bare lists get region wording, while Google
 * campaigns get set/not-set wording. Whether a lone region means all regions is read from that
 * Regional's own RegionDetail rather than from a cache.
 */
using System;
using System.Web.UI;
using System.Windows.Data;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    /// <summary>
    /// 计划列表中地域数量
    /// </summary>
    public class RegionCountForListConvert : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                Campaign temp = new Campaign();
                List<Regional> regionalTemp = new List<Regional>();
                // A bare list is copied into a new List<Regional>, and for a Campaign its Regional
                // collection is enumerated item by item. Values of any other type leave the list
                // empty, so they count as 0 and read "使用账户推广地域".
                if (value is IList<Regional>)
                {
                    regionalTemp = new List<Regional>((IList<Regional>)value);
                }
                else if (value is Campaign)
                {
                    temp = (Campaign)value;
                    foreach (var item in temp.Regional)
                    {
                        regionalTemp.Add(item);
                    }
                }
                int regionCount = 0;
                if (regionalTemp != null)
                {
                    regionCount = regionalTemp.Count;
                }
                if (value is Campaign)
                {
                    temp = (Campaign)value;
                    // SearchEngineID is compared with the enum value cast to long. A campaign from
                    // any other engine matches neither branch, and the Campaign object itself is
                    // returned.
                    if (temp.SearchEngineID == (long)SearchEngineType.Baidu)
                    {
                        if (regionCount == 0)
                        {
                            return "使用账户推广地域";
                        }
                        else if (regionCount == 1)
                        {
                            // Only a single region whose RegionDetail is present and has
                            // RegoinLevel 0 counts as all regions. A null RegionDetail gives
                            // "指定地域(1)".
                            if (regionalTemp[0].RegionDetail != null && regionalTemp[0].RegionDetail.RegoinLevel == 0)
                            {
                                return "全部地域";
                            }
                            return string.Format("指定地域({0})", regionCount);
                        }
                        return string.Format("指定地域({0})", regionCount);
                    }
                    else if (temp.SearchEngineID == (long)SearchEngineType.Google)
                    {
                        if (regionCount == 0)
                        {
                            // For Google campaigns only presence matters: 0 regions is "未设置", and
                            // any positive count is "已设置".
                            return "未设置";
                        }
                        return "已设置";
                    }
                }
                else
                {
                    // Bare region lists take the same region wording as a Baidu campaign; for
                    // example, three regions give "指定地域(3)".
                    if (regionCount == 0)
                    {
                        return "使用账户推广地域";
                    }
                    else if (regionCount == 1)
                    {
                        if (regionalTemp[0].RegionDetail != null && regionalTemp[0].RegionDetail.RegoinLevel == 0)
                        {
                            return "全部地域";
                        }
                        return string.Format("指定地域({0})", regionCount);
                    }
                    return string.Format("指定地域({0})", regionCount);
                }
            }
            else
            {
                // A null value shows the placeholder "<各异>" instead of region text.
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
