namespace Melrenia.BRISAVO.Server.Common
{
    using System;

    /// <summary>
    /// Represents DateTime Convert Tools
    /// </summary>
    public class DateTimeConvert
    {
        #region Methods
        /// <summary>
        /// Converts the specified time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>s</returns>
        public static long Convert(DateTime time)
        {
            // The epoch is midnight 1970-01-01 UTC expressed at UTC+8, so the result counts
            // seconds for times given in UTC+8; fractional seconds are truncated.
            DateTime startTime = new DateTime(1970, 1, 1, 8, 0, 0);
            return (long)(time - startTime).TotalSeconds;
        }

        /// <summary>
        /// Converts the end of the string to date time.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns>s</returns>
        public static long StringToDateTimeEnd(string date)
        {
            // Parsing follows the current culture; adding one day minus one second gives 23:59:59
            // of the given date, e.g. "2020-01-01" becomes 2020-01-01 23:59:59.
            DateTime timeStamp = System.Convert.ToDateTime(date).AddDays(1).AddSeconds(-1);

            DateTime startTime = new DateTime(1970, 1, 1, 8, 0, 0);
            return (long)(timeStamp - startTime).TotalSeconds;
        }
        #endregion
    }
}
