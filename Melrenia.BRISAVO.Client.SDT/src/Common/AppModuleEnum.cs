namespace Melrenia.BRISAVO.Client.SDT.Common
{
    /// <summary>
    /// The SDT's applications (tiles). A value is the number a shortcut passes to this program
    /// (see MetroViewPage.CreateShortCut and the shortcuts ClientUpdateOperator writes), and the
    /// name is the application that AppBrowserViewPage opens.
    /// </summary>
    public enum AppModuleEnum
    {
        竞价排名锁定 = 0,
        记账 = 1,
        营销锦囊 = 2,
        商业资讯 = 3,
        移动站 = 5,
        企宣宝 = 6,
        看道商机 = 7,
        企业名录 = 8,
        黄金行情 = 9,
        常用软件 = 10,
        派克 = 11,
        看道相册 = 12,
        货币基金 = 13,
        聚客 = 15,
        一键群发 = 16,
        企业站 = 20,
        搜索营销卫士 = 21
    }
}
