namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// Busy texts of the account page's dialogs.
    /// </summary>
    public static class ConsoleText
    {
        public const string LOADING = "正在处理，请稍候...";
    }

    /// <summary>
    /// Result messages of the keyword edits; {0} is the count changed, {1} the count left as it was.
    /// </summary>
    public static class Message
    {
        public const string MODIFY_SUCCESS = "修改成功！";

        public const string MODIFY_PART_SUCCESS = "{0}条修改成功，{1}条因超出长度未修改！";

        public const string CANNOT_MODIFY_KEY_WORD_RESULT = "关键词无法修改：{0}条修改成功，{1}条未修改！";
    }
}
