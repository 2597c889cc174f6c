/*
 * Picks a button Style for a binding from the bound value's text: "离线" gives the loginRedBtnStyle
 * resource and any other text gives loginGrayBtnStyle, both looked up through a new
 * FrameworkElement.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.Physical.Converters
{
    public class BtnStyleConvert : IValueConverter
    {
       public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var status = value.ToString();
            Style style = new Style();
            FrameworkElement element = new FrameworkElement();
            style = (Style)element.TryFindResource("loginGreenBtnStyle");
            // Exact, case-sensitive match on the text; the style returned always comes from one of
            // these two branches.
            if (status == "离线")
            {
              style = (Style)element.TryFindResource("loginRedBtnStyle");
            }
            else
            {
                style = (Style)element.TryFindResource("loginGrayBtnStyle");
            }
            return style;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
