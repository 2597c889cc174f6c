using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common.Controls
{
    /// <summary>
    /// The search engine whose result page a creative preview imitates.
    /// </summary>
    public enum SearchType
    {
        raw,
        SouGou,
        QiHu,
        Bing
    }

    /// <summary>
    /// What the search bar asks for: text, within one kind of entity.
    /// </summary>
    public class SearchObject
    {
        public EntityTypeEnum EntityType { get; set; }

        public string SearchText { get; set; }
    }
}
