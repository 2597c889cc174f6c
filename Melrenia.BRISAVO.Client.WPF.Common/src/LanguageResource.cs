namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// Texts of the client's prompts.
    /// </summary>
    public static class LanguageResource
    {
        public const string Tip = "提示";
        public const string MessageBoxInfo_SystemInitializingAccount = "系统正在初始化账户信息，请稍候...";
        public const string MessageBoxInfo_NoAccountAreFounded = "没有找到账户，是否现在添加账户？";
        public const string MessageBoxInfo_PrompotCompanyConfig = "请先完成公司信息配置。";
        public const string MessageBoxInfo_LearningClientRegisterFailure = "客户端注册失败，请稍后再试。";
    }
}
