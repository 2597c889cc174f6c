/*
 * Builds header labels from a KREntity collection: first a total entry counting every checked
 * item, then one entry per distinct Entity.group value with that group's checked count. Any other
 * input yields an empty list, and converting back passes the value through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    using System.Runtime.CompilerServices;

    public class KRToGroup2Converter : IValueConverter
    {
        #region IValueConverter 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                var head = new List<string>();
                var values = new ObservableCollection<KREntity>();
                values = value as ObservableCollection<KREntity>;
                if (values != null)
                {
                    // GroupBy keeps groups in the order their keys first appear, and
                    // KeyWordNameByStringComparer decides which keys count as the same group.
                    var groups = values.GroupBy(a => a.Entity.group, new KeyWordNameByStringComparer());
                    head.Add("全部-" + values.Where(a => a.Entity.IsChecked).Count() + "个");

                    foreach (var group in groups)
                    {
                        // Groups with a blank key get no entry of their own but still count in the
                        // total. For example, keys A, A, B and blank, with the first A and the
                        // blank one checked, give 全部-2个, A>1个, B>0个.
                        if (group.Key.ToString().Trim() != "")
                        {
                            head.Add(group.Key + ">" + group.Where(a => a.Entity.IsChecked).Count() + "个");
                        }
                    }
                }

                return head;
            }

            return new List<string>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
