/*
 * Binding converter that turns a TreeViewItem into null and passes every other value, including
 * null, through unchanged.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common {
    public class TreeViewItemToNullConverter : IValueConverter {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // The type test also matches subclasses of TreeViewItem.
            if (value is TreeViewItem) {
                return null;
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // This throws for every input, so a binding that uses this converter must not write
            // values back to its source.
            throw new NotImplementedException();
        }
    }
}
