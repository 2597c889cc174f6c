namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels
{
    /// <summary>
    /// One entry of the security-question choice; Value "0" means nothing is selected.
    /// </summary>
    public class PasswordQuestionEntity
    {
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 对应的文本
        /// </summary>
        public string Text { get; set; }
    }
}
