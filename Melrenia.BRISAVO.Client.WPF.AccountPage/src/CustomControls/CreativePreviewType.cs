namespace Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls
{
    /// <summary>
    /// 创意预览的类型
    /// </summary>
    public enum CreativePreviewType
    {
        /// <summary>
        /// 默认显示
        /// </summary>
        Default,

        /// <summary>
        /// 连接方式
        /// </summary>
        Link,

        /// <summary>
        /// 右侧样式
        /// </summary>
        Right
    }
}
