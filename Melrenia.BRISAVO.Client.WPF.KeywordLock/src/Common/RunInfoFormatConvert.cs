/*
 * Formats a LockKeyWordsLog entry as one line: its UpdateTime passed through DataTimeConverter, a
 * full-width comma, then its Info text.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class RunInfoFormatConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The as-cast yields null for anything that is not a LockKeyWordsLog, and the property
            // reads below then throw. The binding must therefore supply a log object.
            LockKeyWordsLog log = value as LockKeyWordsLog;
            if (((log.CurrentPrice != log.NewPrice) && (log.NewPrice <= log.MaxPrice)) && (log.NewPrice != 0.0))
            {
                if (log.State != 3)
                {
                    return string.Format("{0}，{1}", new DataTimeConverter().Convert(log.UpdateTime, null, null, null), log.Info);
                }
            }
            return string.Format("{0}，{1}", new DataTimeConverter().Convert(log.UpdateTime, null, null, null), log.Info);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
