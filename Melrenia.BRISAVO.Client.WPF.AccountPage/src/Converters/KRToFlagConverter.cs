/*
 * Gathers the distinct KRFlag values carried by every KREntity in a bound ObservableCollection
 * into one list, with 全部 always placed first. Flags keep the order in which they are first seen,
 * because each one is appended only if it is not already present. A non-null value of another type
 * yields only 全部, while null yields an empty list. ConvertBack passes the value through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class KRToFlagConverter : IValueConverter
    {
        public object Convert(object value,Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                //第一次添加
                List<KRFlag> returnValue = new List<KRFlag>();
                // 全部 is added before any collected flag so it stays at index 0. If an entity also
                // carries 全部, the Contains check below skips it.
                returnValue.Add(KRFlag.全部);
                // 数据类型转换
                ObservableCollection<KREntity> krList = new ObservableCollection<KREntity>();
                // The collection created above is discarded here. The as cast gives null for any
                // other type, such as a List<KREntity>, and the loops are then skipped.
                krList = value as ObservableCollection<KREntity>;
                // 判断数据是否为空
                if (krList != null)
                {
                    // 组装返回值集合
                    foreach (KREntity kr in krList)
                    {
                        // 循环Flag列表
                        foreach (KRFlag krflag in kr.Entity.ListFlag)
                        {
                            // Contains does a linear scan that keeps duplicates out. For example,
                            // entities with flags [A,B] and [B,C] give [全部,A,B,C].
                            if (!returnValue.Contains(krflag))
                            {
                                returnValue.Add(krflag);
                            }
                        }
                    }
                    
                }
                return returnValue;
            }
            return new List<KRFlag>();
        }

        public object ConvertBack(object value, Type targetType,object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
