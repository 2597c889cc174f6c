namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// What the rank-lock list is grouped by (TagGroup): a region or a tag, and its value.
    /// </summary>
    public class RegionOrTag
    {
        public ViewModels.TagEnum TagType { get; set; }

        public string Value { get; set; }
    }
}
