/*
 * Lists the search engines available as choices, as enum values.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// 搜索引擎的类型
    /// </summary>
    public enum EngineType
    {
        Baidu,

        Sougou,

        S360,

        Soso
    }
}
