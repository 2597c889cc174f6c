/*
 * Decides whether paste is enabled. It checks the EntityTypeEnum in the bound value against the
 * EntityTypeEnum passed as the converter parameter. It uses a fixed table of allowed pairs, and
 * every pair not in the table gives false. It works one way only.
 */
using System;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    ///<summary>
    /// 粘贴是否可用转换器
    ///</summary>
    public class PastEnableConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            EntityTypeEnum entity = (EntityTypeEnum)value;
            // None returns false before the parameter is read, so the parameter may be anything in
            // that case.
            if (entity == EntityTypeEnum.None)
            {
                return false;
            }

            // The parameter must be a boxed EntityTypeEnum. A plain string from XAML would throw
            // InvalidCastException here.
            var copyflag = (EntityTypeEnum)parameter;
            // Allowed parameters grow per value. KeywordGroup allows Campaign and KeywordGroup.
            // Keyword also allows Keyword. NegativeKeyword and Creative each add their own type
            // plus Keyword. For example, value Creative with parameter Keyword gives true, and
            // value KeywordGroup with parameter Keyword gives false.
            switch (entity)
            {
                // KeywordGroup
                case EntityTypeEnum.KeywordGroup:
                    if (copyflag == EntityTypeEnum.Campaign || copyflag == EntityTypeEnum.KeywordGroup)
                    {
                        return true;
                    }
                    break;

                // Keyword
                case EntityTypeEnum.Keyword:
                    if (copyflag == EntityTypeEnum.Campaign || copyflag == EntityTypeEnum.KeywordGroup ||
                        copyflag == EntityTypeEnum.Keyword)
                    {
                        return true;
                    }
                    break;

                // NegativeKeyword
                case EntityTypeEnum.NegativeKeyword:
                    if (copyflag == EntityTypeEnum.Campaign || copyflag == EntityTypeEnum.KeywordGroup ||
                        copyflag == EntityTypeEnum.NegativeKeyword || copyflag == EntityTypeEnum.Keyword)
                    {
                        return true;
                    }
                    break;

                // Creative
                case EntityTypeEnum.Creative:
                    if (copyflag == EntityTypeEnum.Campaign || copyflag == EntityTypeEnum.KeywordGroup ||
                        copyflag == EntityTypeEnum.Creative || copyflag == EntityTypeEnum.Keyword)
                    {
                        return true;
                    }
                    break;
            }
            // Value types with no case in the switch, and parameters a case rejects, end here.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
