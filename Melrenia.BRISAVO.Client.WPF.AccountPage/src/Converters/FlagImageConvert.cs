/*
 * Maps a flag value to the path of a flag image for a binding to show. The value's string form is
 * parsed as a KRFlag, and five members each get their own image path under /Images. Null, empty or
 * unmatched input yields an empty string, and converting back is not supported.
 */
using System;
using System.Globalization;
using Melrenia.BRISAVO.Client.DataModels;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    using System.Runtime.CompilerServices;

    public class FlagImageConvert : IValueConverter
    {

        #region IValueConverter 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                string v = value.ToString();
                if (!string.IsNullOrEmpty(v))
                {
                    // Enum.Parse accepts a member name or a numeric string, so "Red" and its
                    // underlying number both work here. Any other text throws at this point
                    // instead of falling through to the empty result.
                    KRFlag flag = (KRFlag)Enum.Parse(typeof(KRFlag), v);
                    if (flag == KRFlag.Preserve)
                    {
                        return "/Images/flag_gary.png";
                    }
                    else if (flag == KRFlag.Red)
                    {
                        return "/Images/flag_red.png";
                    }
                    else if (flag == KRFlag.White)
                    {
                        return "/Images/flag_white.png";
                    }
                    else if (flag == KRFlag.Yellow)
                    {
                        return "/Images/flag_yellow.png";
                    }
                    else if (flag == KRFlag.Blue)
                    {
                        return "/Images/flag_blue.png";
                    }
                   
                }
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
