/*
 * Maps an OperationStatus to a fixed Chinese label for Success, Error and Processing, and to an
 * empty string for None. Null stays null, and other values are returned unchanged as the enum.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using Melrenia.BRISAVO.Client.DataModels;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class OperationStatusImageConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing null into OperationStatus would throw, so null is handled before any cast.
            if (value != null)
            {
                if ((OperationStatus)value == OperationStatus.Success)
                {
                    value = "提交成功";
                }
                else if ((OperationStatus)value == OperationStatus.Error)
                {
                    value = "提交失败";
                }
                else if ((OperationStatus)value == OperationStatus.Processing)
                {
                    value = "正在提交";
                }
                else if ((OperationStatus)value == OperationStatus.None)
                {
                    // None gives an empty string rather than null, so the bound text shows nothing
                    // but still receives a string.
                    value = "";
                }
            }
            else
            {
                value = null;

            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
