namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The messages the modules show when a query's input is not valid.
    /// </summary>
    public static class CommonMessage
    {
        public const string SelectAccountEmpty = "请选择账户！";

        public const string EndDateIsSmallerThanStartDate = "结束日期不能小于开始日期！";

        /// <summary>
        /// The report data reaches yesterday at most.
        /// </summary>
        public const string EndDateIsBiggerThanNow = "结束日期不能晚于昨天！";
    }
}
