/*
 * Builds header labels from a KREntity collection, grouping on Entity.group2. The first entry
 * counts every checked item, then each distinct group2 value gets an entry with its own checked
 * count. Null or non-matching input yields an empty list, and converting back returns the value
 * unchanged.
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

    public class KRToGroupConverter : IValueConverter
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
                    // Groups come out in the order their keys first appear, and
                    // KeyWordNameByStringComparer decides which group2 keys are treated as equal.
                    var groups = values.GroupBy(a => a.Entity.group2, new KeyWordNameByStringComparer());
                    head.Add("全部-" + values.Where(a => a.Entity.IsChecked).Count() + "个");

                    foreach (var group in groups)
                    {
                        // Blank group2 keys get no entry but their checked items stay in the
                        // total. For example, keys X, blank and X, with all three checked, give
                        // 全部-3个 and X>2个.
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
