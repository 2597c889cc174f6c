/*
 * One-way converter that shows the label 报告 only when the bound value is null and an empty string
 * for anything else; converting back throws.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters {
    public class MrValueConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

            // An empty string or zero is still non-null, so it also yields a blank.
            if (value != null) {
                return "";
            }
            return "报告";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
