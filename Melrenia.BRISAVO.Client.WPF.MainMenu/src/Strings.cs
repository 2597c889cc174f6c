using System.Configuration;
using Melrenia.BRISAVO.Client.WPF.SysInfo;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu
{
    /// <summary>
    /// Texts and addresses of the menu.
    /// </summary>
    public static class Strings
    {
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The tray menu's key of the ad platform entry.
        /// </summary>
        public const string GoBaiduFengChaoMenu = "BaiduFengChao";

        /// <summary>
        /// The ad platform's web address (appSettings FengChaoUrl).
        /// </summary>
        public static string BaiduFengChaoUrl
        {
            get { return ConfigurationManager.AppSettings["FengChaoUrl"] ?? "http://fengchao.baidu.com"; }
        }
    }

    public static class ConstString
    {
        /// <summary>
        /// Caption of the menu's message boxes: the product's name.
        /// </summary>
        public static string SystemName
        {
            get { return SysInfo.SysInfo.ProductName; }
        }
    }
}
