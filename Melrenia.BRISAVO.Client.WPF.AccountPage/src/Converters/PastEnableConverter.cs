/*
 * Decides, for a WPF binding, whether a node should be enabled, from the node's entity type (the
 * bound value) and an entity type passed as the converter parameter. A None node gives false.
 * Campaign, AdGroup, Keyword and Creative nodes give true when the parameter is Account or one of
 * the types listed in their case, and every other pairing gives false.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    /// <summary>
    /// 用于在渲染关键字和创意时，判断是否过去触发显示过去的链接
    /// </summary>
    public class PastEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed EntityTypeEnum; a value of any other type fails this
            // unboxing cast.
            DataModels.EntityTypeEnum nodeType = (DataModels.EntityTypeEnum)value;
            if (nodeType == DataModels.EntityTypeEnum.None)
                return false;
            // The parameter is read only after the None check, so a None node returns false even
            // without a valid parameter. Example: an AdGroup node with a Keyword parameter matches
            // nothing in its case, breaks, and returns false.
            DataModels.EntityTypeEnum entityType = (DataModels.EntityTypeEnum)parameter;
            switch (nodeType)
            {
                case DataModels.EntityTypeEnum.Campaign:
                    if (entityType == DataModels.EntityTypeEnum.Account || entityType == DataModels.EntityTypeEnum.Campaign)
                        return true;
                    else
                        break;
                case DataModels.EntityTypeEnum.AdGroup:
                    if (entityType == DataModels.EntityTypeEnum.Account || entityType == DataModels.EntityTypeEnum.AdGroup || entityType == DataModels.EntityTypeEnum.Campaign)
                        return true;
                    else
                        break;
                case DataModels.EntityTypeEnum.Keyword:
                    if (entityType == DataModels.EntityTypeEnum.Account || entityType == DataModels.EntityTypeEnum.Campaign || entityType == DataModels.EntityTypeEnum.Keyword || entityType == DataModels.EntityTypeEnum.AdGroup)
                        return true;
                    else
                        break;
                case DataModels.EntityTypeEnum.Creative:
                    if (entityType == DataModels.EntityTypeEnum.Account || entityType == DataModels.EntityTypeEnum.Campaign || entityType == DataModels.EntityTypeEnum.Creative || entityType == DataModels.EntityTypeEnum.AdGroup)
                        return true;
                    else
                        break;
                // Account nodes and any other node types land here and give false.
                default:
                    break;
            }
            return false;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way conversion is possible, so any binding that writes back through this
            // converter throws here.
            throw new NotSupportedException();
        }
    }
}
