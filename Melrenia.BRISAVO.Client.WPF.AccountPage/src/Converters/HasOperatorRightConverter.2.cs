/*
 * A WPF binding converter that ignores its input and always returns the operate-enable flag of the
 * shared SEMRightService instance. Converting back is not supported and throws.
 */
using System;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class HasOperatorRightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return SEMRightService.Instance.IsOperateEnable;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
