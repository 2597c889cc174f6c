/*
 * Converts any bound value to the same pack URI for an image in this assembly. ConvertBack is not
 * supported.
 */
using System;
using System.Windows.Data;
using System.Reflection;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class SECategoryConvertToImg : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Assembly curAssembly = Assembly.GetExecutingAssembly();
            string fileName = "Melrenia.BRISAVO.Client.WPF.AccountPage";
            // The leading slash and ";component/" make a pack-relative URI to a resource compiled
            // into the named assembly. The input value does not affect the result.
            return "/" + fileName + ";component/Images/baidu.png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
