/*
 * A WPF binding converter that turns a boolean into a background brush. True gives a vertical
 * white gradient with a pale tint near the middle, and false gives a flat solid colour. Converting
 * back reports true only for a gradient brush.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class RadioButtonCheckedStyleConvert : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // System.Convert.ToBoolean treats null as false and accepts strings such as "True",
            // but throws for values it cannot convert.
            if (System.Convert.ToBoolean(value))
            {
                // The tinted stop is listed last, but its offset of 0.484 places it between the
                // two white stops at 0 and 1.
                LinearGradientBrush gradientBrush = new LinearGradientBrush
                {
                    StartPoint = new Point(0.5, 0),
                    EndPoint = new Point(0.5, 1),
                    GradientStops = 
                    {
                        new GradientStop{Color=Colors.White,Offset=0},
                        new GradientStop{Color=Colors.White,Offset=1},
                        new GradientStop{Color=Color.FromArgb(255,217,239,239),Offset=0.484}
                    }
                };
                return gradientBrush;
            }
            else
            {
                SolidColorBrush brush = new SolidColorBrush(Color.FromArgb(255, 187, 217, 223));
                return brush;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value, including the solid brush from the false branch or null, maps back
            // to false.
            if (value is LinearGradientBrush)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
