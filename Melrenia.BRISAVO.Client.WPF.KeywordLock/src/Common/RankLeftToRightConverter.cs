/*
 * Builds rank text from three bound values: a flag that can blank the text, and two rank numbers.
 * The ranks are shown as one value when equal, or as "a/b" when they differ.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    public class RankLeftToRightConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string text = "";
            // An unset flag counts as visible; only a set flag whose text parses to false returns
            // "". Text other than "True" or "False" makes bool.Parse throw.
            if (!values[0].Equals(DependencyProperty.UnsetValue)
                && !bool.Parse(values[0].ToString()))
            {
                return "";
            }
            // If either rank is still UnsetValue, text stays "" and is returned as is.
            if (
                !values[1].Equals(DependencyProperty.UnsetValue)
                && !values[2].Equals(DependencyProperty.UnsetValue))
            {
                // Equality is tested on the string forms. For example, 3 and 3 give "3", 0 and 0
                // give "-", and 3 and 5 give "3/5".
                if (values[1].ToString() == values[2].ToString())
                {
                    if (int.Parse(values[1].ToString()) == 0 && int.Parse(values[2].ToString()) == 0)
                    {
                        text = "-";
                    }
                    else
                    {
                        text = (values[1].ToString());
                    }
                }
                else
                {

                    text = values[1] + "/" + values[2];
                }

            }
            return text;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
