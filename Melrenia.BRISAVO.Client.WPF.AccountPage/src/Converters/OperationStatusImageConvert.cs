/*
 * Turns an OperationStatus value into Chinese text describing a pending change: new, modified or
 * deleted, with an empty string when nothing changed.
 */
using System;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    /// <summary>
    /// 转换操作状态的为中文
    /// </summary>
    public class OperationStatusImageConvert : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // The value must unbox as OperationStatus. An enum member not listed here is
                // returned as the enum value itself, not as text.
                if ((OperationStatus)value == OperationStatus.New)
                {
                    value = "新添加";
                }
                else if ((OperationStatus)value == OperationStatus.Modified)
                {
                    value = "已修改";
                }
                else if ((OperationStatus)value == OperationStatus.Deleted)
                {
                    value = "已删除";
                }
                else if ((OperationStatus)value == OperationStatus.NoChange)
                {

                    value = "";
                }
            }
            else
            {
                // Null stays null, so the bound target shows nothing.
                value = null;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion is one way, and ConvertBack returns the input.
            return value;
        }

        #endregion
    }
}
