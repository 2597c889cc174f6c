/*
 * WPF binding converter that ignores the bound value, target type, parameter and culture and
 * returns the operate-enable flag from the shared SEMRightService instance.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class HasOperatorRightConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The flag is read at each conversion, so the bound value only decides when the
            // binding re-evaluates.
            return SEMRightService.Instance.IsOperateEnable;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Two-way bindings through this converter throw here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
