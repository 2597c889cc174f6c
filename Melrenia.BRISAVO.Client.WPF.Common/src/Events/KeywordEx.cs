using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// A keyword handed between pages (the keyword-lock page compares them by SEKeywordID).
    /// </summary>
    public class KeywordEx
    {
        public Keyword Keyword { get; set; }
    }
}
