/*
 * Turns keyword status codes, prices, budgets, creative kinds, counts and region collections into
 * display text, numbers or Visibility values for WPF bindings on the account page. A few of the
 * converters also parse edited text or combo box positions back into model values. Each class
 * implements IValueConverter and holds no state. WPF calls Convert when a source value flows to
 * the view and ConvertBack when a two-way binding writes back; twelve of the sixteen ConvertBack
 * methods return the view value untouched. Several converters read the binding's
 * ConverterParameter to choose a display mode, and the region converters accept a count, a list,
 * an entity collection or a Campaign, depending on the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    /// <summary>
    /// Maps an integer keyword status, compared against Enum.StatusType members, to a label. Null
    /// and any unmatched code both give the unknown label, so every non-throwing call returns a
    /// string.
    /// </summary>
    public class KeywordStatusConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                //根据关键字目前状态，更新关键字状态
                if (((int)value) == (int)Enum.StatusType.UnknowSearchStatus) //未知
                {
                    value = "未知";
                }
                else if (((int)value) == (int)Enum.StatusType.SearchApproveing) //搜索审核中
                {
                    value = "搜索审核中";
                }
                else if (((int)value) == (int)Enum.StatusType.SearchApprovePassed) //搜索审核通过
                {
                    value = "搜索审核通过";
                }
                else if (((int)value) == (int)Enum.StatusType.SearchApprovePassedButPriceToLow) //搜索审核通过，价格过低
                {
                    // This status shows a message that the bid is too low to join bidding, rather
                    // than restating the enum name.
                    value = "出价过低无法参与竞价";
                }
                else if (((int)value) == (int)Enum.StatusType.SearchPaused) //搜索暂停
                {
                    value = "搜索暂停";
                }
                else if (((int)value) == (int)Enum.StatusType.ConstructPaid) //建站调整为付费
                {
                    value = "建站调整为付费";
                }
                else if (((int)value) == (int)Enum.StatusType.PerfectConstructWebSites) //建站调整为完善网站
                {
                    value = "建站调整为完善网站";
                }
                else if (((int)value) == (int)Enum.StatusType.ConstructWebSites) //建站中
                {
                    value = "建站中";
                }
                else if (((int)value) == (int)Enum.StatusType.KeywordIsInvalid) //关键词失效
                {
                    value = "关键词失效";
                }
                else if (((int)value) == (int)Enum.StatusType.SearchApproveNotPassed) //搜索审核未通过
                {
                    value = "搜索审核未通过";
                }
                else
                {
                    // Any integer not listed above lands here, for example a status code added to
                    // the enum later.
                    value = "未知";
                }
            }
            else
            {
                value = "未知";
            }
            return value;
        }

        /// <summary>
        /// The label is not parsed back into a status code.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Shows a price rounded to two decimals, or the unknown label when it is zero. The text from
    /// ToString() is parsed with decimal.Parse under the current thread culture, not the culture
    /// argument.
    /// </summary>
    public class KeywordPriceConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Zero is tested before rounding, so 0.004 is not zero here and becomes 0.00 instead
            // of the unknown label.
            if (value != null && decimal.Parse(value.ToString()) == 0)
            {
                value = "未知";
            }
            else if (value != null)
            {
                // Math.Round uses banker's rounding by default, so 12.345 becomes 12.34 and 12.355
                // becomes 12.36; the result is a decimal, not a string.
                value = Math.Round(decimal.Parse(value.ToString()), 2);
            }
            // A null value is returned as null.
            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Inverts a bool, for example to enable price editing when a flag is false. The value must be
    /// a non-null boxed bool for the cast to succeed.
    /// </summary>
    public class KeywordPriceEditEnableConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !((bool)value);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Shows the element when the bound bool is false and collapses it when the bool is true or the
    /// value is null.
    /// </summary>
    public class ExchangeBoolToVisibleConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                if(!((bool)value))
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Collapsed;
            }
            return System.Windows.Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Maps Enum.CreativeExpression codes to a title or description label, and those labels back to
    /// the codes. An int that matches neither member, or text that matches neither label, passes
    /// through unchanged.
    /// </summary>
    public class CreativeExpressionConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // The value must be a boxed int here; the view side is then the label string.
                if (((int)value) == (int)Enum.CreativeExpression.CE_Title)
                {
                    value = "标题";
                }
                else if (((int)value) == (int)Enum.CreativeExpression.CE_description)
                {
                    value = "描述";
                }
            }
            else {
                value = null;            
            }
            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Since value is a string on this side, Equals compares text content; any other
                // object is returned as it came.
                if (value.Equals("标题"))
                {
                    value = (int)Enum.CreativeExpression.CE_Title;
                }
                else if (value.Equals("描述"))
                {
                    value = (int)Enum.CreativeExpression.CE_description;
                }
            }
            else
            {
                value = null;
            }
            return value;
        }
    }

    /// <summary>
    /// Translates Enum.CreativeComboBoxIndex codes into combo box positions, with Title at 0 and
    /// Description at 1, and maps the positions back. Other numbers pass through unchanged in both
    /// directions.
    /// </summary>
    public class CreativeConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                if (((int)value) == (int)Enum.CreativeComboBoxIndex.Description)
                {
                    value = 1;
                }
                else if (((int)value) == (int)Enum.CreativeComboBoxIndex.Title)
                {
                    value = 0;
                }
            }
            else {
                value = null;
            }
            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // SelectedIndex of a combo box with nothing selected is -1, which matches neither
                // branch and is returned as -1.
                if (((int)value) == 0)
                {
                    value = (int)Enum.CreativeComboBoxIndex.Title;             
                }
                else if (((int)value) == 1)
                {
                    value = (int)Enum.CreativeComboBoxIndex.Description;
                }
            }
            else
            {
                value = null;
            }
            return value;
        }
    }

    /// <summary>
    /// Joins DenyKeyword names into one block of text with one name per line, and splits edited
    /// text back into a new list.
    /// </summary>
    public class DenyKeywordConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string returnStrValue = "";
            if (value != null)
            {
                StringBuilder sb = new StringBuilder();
                List<DataModels.DenyKeyword> list = new List<DataModels.DenyKeyword>();
                // A value that is not exactly a List of DenyKeyword gives null here, and the
                // result is then empty text.
                list = value as List<DataModels.DenyKeyword>;
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        // Null items are skipped, so they leave no blank line.
                        if (item != null)
                        {
                            // AppendLine uses Environment.NewLine, which on Windows is the same
                            // CRLF that ConvertBack splits on.
                            sb.AppendLine(item.KeywordName);
                        }
                    }
                }
                // Trimming CR and LF characters removes the final line break; names a and b become
                // "a\r\nb\r\n" and then "a\r\nb". Leading line breaks are removed as well.
                returnStrValue = sb.ToString().Trim("\r\n".ToCharArray());
            }
            return returnStrValue;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<DataModels.DenyKeyword> getList = new List<DataModels.DenyKeyword>();
            if (value != null)
            {
                string getStrValue = value as string;
                // StringSplitOptions.None keeps empty pieces, so "a\r\n\r\nb" gives three entries
                // with the middle name empty. A lone LF is not a separator.
                string[] getStrArr = getStrValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                foreach (var item in getStrArr)
                {
                    DataModels.DenyKeyword getModel = new DataModels.DenyKeyword();
                    // Each name is trimmed of surrounding whitespace.
                    getModel.KeywordName = item.Trim();
                    getList.Add(getModel);
                }
            }
            // A null value gives an empty list, never null.
            return getList;
        }
    }

    /// <summary>
    /// Lists excluded IPs one per line, and parses edited text on line breaks and commas back into
    /// IPExcluded entries.
    /// </summary>
    public class IPExcludedConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                StringBuilder sb = new StringBuilder();
                List<DataModels.IPExcluded> list = new List<DataModels.IPExcluded>();
                list = value as List<DataModels.IPExcluded>;
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        // Each IP is trimmed. The trailing line break is kept, so two entries A
                        // and B give "A\r\nB\r\n".
                        sb.AppendLine(item.IP.Trim());
                    }
                }
                return sb.ToString();
            }
            return "";
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                List<DataModels.IPExcluded> list = new List<DataModels.IPExcluded>();
                string itemValue = value as string;
                // Splits on CRLF and on commas and drops empty pieces, so "A, B\r\n\r\nC" gives
                // three entries. The trailing break from Convert adds no empty entry. A piece of
                // only spaces survives the split and becomes an empty IP after Trim.
                string[] itemStrValue = itemValue.Split(new string[]{"\r\n","," }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in itemStrValue)
                {
                    DataModels.IPExcluded model = new DataModels.IPExcluded();
                    model.IP = item.Trim();
                    list.Add(model);
                }

                value = list;
            }
            // Unlike DenyKeywordConvert, a null value returns null rather than an empty list.
            return value;
        }
    }

    /// <summary>
    /// Turns a published-plan count into a status label. ConverterParameter, compared with
    /// IsCampaignType members, decides which text a zero count shows.
    /// </summary>
    public class CampaignPeriodCountConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                if (value != null)
                {
                    // The count is parsed from ToString(), so it can be an int, a long or numeric
                    // text.
                    var cout = int.Parse(value.ToString());
                    // Any non-zero count shows the published label, whatever the parameter is.
                    if (cout != 0)
                    {
                        return "已发布方案";
                    }
                    else
                    {
                        // With a zero count, a null parameter or the Noraml value shows the
                        // unpublished label, and the Change value shows the
                        // modified-but-unpublished label. Any other parameter falls through to the
                        // unknown label below.
                        if (parameter != null)
                        {
                            // The parameter must parse as an int; a XAML string such as "1" works.
                            int itemId = int.Parse(parameter.ToString());
                            if (itemId == (int)IsCampaignType.Noraml && cout == 0)
                            {
                                return "未发布方案";
                            }
                            else if (itemId == (int)IsCampaignType.Change)
                            {
                                return "修改未发布方案";
                            }
                        }
                        else
                        {
                            return "未发布方案";
                        }
                    }
                }
                return "未知";
            }
            else
            {     
                // A null count shows the unknown label.
                value = "未知";
            }

            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Shows a label with the deny keyword count, for example 3 as "否词(3)". A zero or null count
    /// shows the prompt to set deny keywords.
    /// </summary>
    public class DenyKeywordCountConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                if (value != null)
                {
                    // The count is parsed from the value's text, so non-numeric text throws
                    // FormatException.
                    var cout = int.Parse(value.ToString());
                    if (cout != 0)
                    {
                        return string.Format("否词({0})", cout);
                    }
                    else
                    {
                        return "设置否词";
                    }
                }
                return "设置否词";
            }
            else
            {
                value = "设置否词";
            }

            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Shows the IP exclusion count, for example 5 as "IP排除(5)". A zero or null count shows the
    /// prompt to set IP exclusions.
    /// </summary>
    public class IPExcludedCountConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                var cout = int.Parse(value.ToString());
                if (cout != 0)
                {
                    return string.Format("IP排除({0})", cout);
                }
                else
                {
                    return "设置IP排除";
                }

            }
            else
            {
                value = "设置IP排除";
            }

            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Shows the unlimited-budget label for a zero daily budget, but only in the list display mode
    /// chosen by the parameter.
    /// </summary>
    public class DailyBudgetConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // The unlimited rule applies when the parameter is null, or when it is a boxed
                // Int64 equal to SelectRangType.ListCampaignLstProject. A string or Int32
                // parameter never matches, so the raw value is returned.
                if ((parameter == null || (parameter != null && (parameter is Int64) && ((Int64)parameter) == (Int64)SelectRangType.ListCampaignLstProject)))
                {
                    // 列表方案显示格式：promocost == 0 ? "不限额" : promocost
                    if (double.Parse(value.ToString()) == 0)
                    {
                        return "不限额";
                    }
                    else
                    {

                        // Non-zero budgets are returned as given, without formatting.
                        return (value);
                    }
                }
                else
                {
                    return (value);
                }
            }
            else
            {
                return (value);
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Binds a whole Campaign. Only campaigns whose SearchEngineID equals Enum.SearchEngine.BaiDu
    /// show the unlimited label for a zero DailyBudget; other engines show the raw DailyBudget,
    /// zero included. A value that is not a Campaign is returned unchanged.
    /// </summary>
    public class DailyBudgetUsingEntity : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is DataModels.Campaign)
            {
                var entity = (DataModels.Campaign)value;
                if (entity.SearchEngineID == (Int64)Enum.SearchEngine.BaiDu)
                {
                    if (entity.DailyBudget == 0)
                    {
                        return "不限额";
                    }
                    else
                    {
                        return entity.DailyBudget;
                    }
                }
                else
                {
                    return entity.DailyBudget;
                }
            }
            else
            {
                return value;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Summarises a region selection. Parameter 1 gives the region summary text and parameter 2
    /// gives the unified or independent label. Any other parameter returns the original value,
    /// because no branch returns and the end of the method does.
    /// </summary>
    public class RegionCountConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && parameter != null)
            {
                // The parameter must parse as an int; null value or null parameter both give the
                // set-region prompt.
                var type = int.Parse(parameter.ToString());
                int cout = 0;

                List<DataModels.Regional> list = null;

                // A plain int sets the count but leaves list null, so the national check below
                // cannot run and a count of 1 shows "地域(1/351)".
                if (value is int)
                {
                    cout = int.Parse(value.ToString());
                }
                else if (value is IList<DataModels.Regional>)
                {
                    list = ((IList<DataModels.Regional>)value).ToList();
                }
                else if (value is System.Data.Objects.DataClasses.EntityCollection<DataModels.Regional>)
                {
                    // ToList copies the Entity Framework collection. A value of any other type
                    // leaves the count at 0.
                    list = ((System.Data.Objects.DataClasses.EntityCollection<DataModels.Regional>)value).ToList();
                }

                if (list != null)
                {
                    cout = list.Count;
                }

                if (type == 1)
                {
                    if (cout == 0)
                    {
                        return "设置地域";
                    }
                    else if (cout == 1 && list != null)
                    {
                        var model = list[0];
                        // The region is looked up in RegionDetailCache only when IfLoad is true;
                        // otherwise localModel stays null and the single region shows as a count.
                        var localModel = BRISAVO.Client.WPF.Common.RegionDetailCache.IfLoad ? BRISAVO.Client.WPF.Common.RegionDetailCache.ListRegionDetail.Where(o => o.RegionID == model.RegionID).FirstOrDefault() : null;

                        // A single region whose cached detail has RegoinLevel 0 shows the national
                        // label.
                        if (localModel != null && localModel.RegoinLevel == 0)
                        {
                            return "全国";
                        }
                        // The denominator 351 is fixed in the text; two regions show as
                        // "地域(2/351)".
                        return string.Format("地域({0}/351)", cout);
                    }
                    return string.Format("地域({0}/351)", cout);
                }
                else if (type == 2)
                {
                    if (cout == 0)
                    {
                        return "统一设置";
                    }
                    // For parameter 2, any non-zero count shows the independent label.
                    return "独立设置";
                }
            }
            else
            {
                value = "设置地域";
            }

            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Works like RegionCountConvert, but the single-region national check compares RegionID with
    /// Enum.Region.ChinaFirst and does not use RegionDetailCache.
    /// </summary>
    public class AccountRegionCountConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && parameter != null)
            {
                var type = int.Parse(parameter.ToString());
                int cout = 0;

                List<DataModels.Regional> list = null;

                if (value is int)
                {
                    cout = int.Parse(value.ToString());
                }
                else if (value is IList<DataModels.Regional>)
                {
                    list = ((IList<DataModels.Regional>)value).ToList();
                }
                else if (value is System.Data.Objects.DataClasses.EntityCollection<DataModels.Regional>)
                {
                    list = ((System.Data.Objects.DataClasses.EntityCollection<DataModels.Regional>)value).ToList();
                }

                if (list != null)
                {
                    cout = list.Count;
                }

                if (type == 1)
                {
                    if (cout == 0)
                    {
                        return "设置地域";
                    }
                    else if (cout == 1 && list != null)
                    {
                        // list has exactly one item here, so FirstOrDefault never returns null.
                        if (list.FirstOrDefault().RegionID == (int)BRISAVO.Client.Enum.Region.ChinaFirst)
                        {
                            return "全国";
                        }
                        return string.Format("地域({0}/351)", cout);
                    }
                    return string.Format("地域({0}/351)", cout);
                }
                else if (type == 2)
                {
                    if (cout == 0)
                    {
                        return "统一设置";
                    }
                    return "独立设置";
                }
            }
            else
            {
                value = "设置地域";
            }

            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Summarises regions from either a list of Regional or a Campaign, choosing the format by the
    /// campaign's search engine. Any other non-null value has no regions and shows the set-region
    /// prompt.
    /// </summary>
    public class RegionCountForListConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                var entity = new DataModels.Campaign();
                List<DataModels.Regional> list = new List<DataModels.Regional>();

                if (value is IList<DataModels.Regional>)
                {
                    list = ((IList<DataModels.Regional>)value).ToList();
                }
                else if (value is DataModels.Campaign)
                {
                    entity = (DataModels.Campaign)value;
                    // The campaign's Regional navigation collection is copied so that it can be
                    // indexed below.
                    foreach (var item in entity.Regional)
                    {
                        list.Add(item);
                    }
                }

                int cout = 0;

                if (list != null)
                {
                    cout = list.Count;
                }

                if (value is DataModels.Campaign)
                {
                    entity = (DataModels.Campaign)value;
                    // Campaigns whose SearchEngineID equals Enum.SearchEngine.BaiDu get the region
                    // summary, and Shenma campaigns get the unified or independent label. A
                    // campaign with any other engine matches no branch and the Campaign object
                    // itself is returned at the end.
                    if (entity.SearchEngineID == (Int64)Enum.SearchEngine.BaiDu)
                    {
                        if (cout == 0)
                        {
                            return "设置地域";
                        }
                        else if (cout == 1 && list[0].RegionDetail != null && list[0].RegionDetail.RegoinLevel==0)
                        {
                            return "全国";
                        }
                        else
                        {
                            return string.Format("地域({0}/351)", cout);
                        }
                    }
                    else if (entity.SearchEngineID == (Int64)Enum.SearchEngine.Shenma)
                    {
                        if (cout == 0)
                        {
                            return "统一设置";
                        }
                        else
                        {
                            return "独立设置";
                        }
                    }
                }
                else
                {
                    // A bare list always gets the region summary format, because there is no
                    // search engine to check.
                    if (cout == 0)
                    {
                        return "设置地域";
                    }
                    else if (cout == 1 && list[0].RegionDetail != null && list[0].RegionDetail.RegoinLevel == 0)
                    {
                        return "全国";
                    }
                    else
                    {
                        return string.Format("地域({0}/351)", cout);
                    }
                }
            }
            else
            {
                value = "设置地域";
            }

            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
