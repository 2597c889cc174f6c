/*
 * Holds a search engine's descriptive data as plain settable properties: its ID, name,
 * description, a ClassID string and an enabled flag, with no logic of its own.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class SearchEngine
    {
        /// <summary>
        /// 获取或设置搜索引擎ID
        /// </summary>
        public long SearchEngineID
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置搜索引擎名称
        /// </summary>
        public string SearchEngineName
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置搜索IEngine描述
        /// </summary>
        public string SearchEngineDesc
        {
            get;
            set;
        }

        public string ClassID
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool IsEnable
        {
            get;
            set;
        }
    }
}
