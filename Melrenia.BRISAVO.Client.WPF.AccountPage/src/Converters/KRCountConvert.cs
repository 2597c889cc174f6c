/*
 * Counts how many entries of a KREntity collection have Entity.IsChecked set, for display in a
 * binding. The count comes back as an int, but any value that is not an
 * ObservableCollection<KREntity> gives an empty string instead.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    using System.Runtime.CompilerServices;

    public class KRCountConvert : IValueConverter
    {
        #region IValueConverter 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                var values = new ObservableCollection<KREntity>();
                // The as-cast yields null for other collection types such as a List, and those
                // then take the empty-string path below.
                values = value as ObservableCollection<KREntity>;
                if (values != null)
                {
                    return values.Where(a => a.Entity.IsChecked).Count();
                }

                return "";
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
