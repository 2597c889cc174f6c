/*
 * Reports as a bool whether any entry of a KREntity collection has Entity.IsChecked set. Null
 * input, other types and an empty collection all give false, and converting back returns the value
 * unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    using System.Runtime.CompilerServices;

    public class SelectedToIsEnableConvert : IValueConverter
    {
        #region IValueConverter 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                var values = new ObservableCollection<KREntity>();
                values = value as ObservableCollection<KREntity>;
                if (values != null)
                {
                    // The loop stops at the first checked entry. For example, with three entries
                    // and only the second checked, it returns true after two checks and never
                    // looks at the third.
                    foreach (var v in values)
                    {
                        if (v.Entity.IsChecked)
                        {
                            return true;
                        }
                    }

                    return false;
                }

                return false;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
