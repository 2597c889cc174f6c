using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.Common.ViewModel
{
    /// <summary>
    /// The search box of a page: what it searches (entity type, search type), the text, and the
    /// command that runs the search.
    /// </summary>
    public interface ISearchBarViewModel
    {
        EntityTypeEnum EntityType { get; set; }

        ICommand SearchCommand { get; set; }

        SearchType SearchType { get; set; }

        string KeyWord { get; set; }

        bool IsEnable { get; set; }

        bool IsAccurate { get; set; }
    }
}
