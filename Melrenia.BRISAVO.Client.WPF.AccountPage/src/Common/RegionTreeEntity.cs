using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// A region in the region tree of an account or campaign: Selected is null when only some of
    /// its children are selected; a disabled node can't be changed.
    /// </summary>
    public class RegionTreeEntity : NotificationObject
    {
        private bool? selected = false;
        private bool enabled = true;

        public long RegionID { get; set; }

        public string RegionName { get; set; }

        public RegionTreeEntity Parent { get; set; }

        public ObservableCollection<RegionTreeEntity> Children { get; set; }

        public bool? Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                RaisePropertyChanged("Selected");
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                RaisePropertyChanged("Enabled");
            }
        }
    }

    /// <summary>
    /// Which regions the region tree offers: all of them (shown ticked and locked) or the ones to
    /// choose from. The region dialog names them All / SpecifiedRegion, the tree
    /// DimensionGeoid / InternalGeographicalType.
    /// </summary>
    public enum RegionType
    {
        DimensionGeoid = 0,
        All = DimensionGeoid,
        InternalGeographicalType = 1,
        SpecifiedRegion = InternalGeographicalType
    }

    /// <summary>
    /// Kind of the regions edited: the monitoring regions or the manually set (administrative)
    /// ones.
    /// </summary>
    public enum RegionFlagType
    {
        Manual = 0,
        Monitor = 1
    }

    /// <summary>
    /// How the campaign schedule dialog selects its cells.
    /// </summary>
    public enum SelectType
    {
        All,
        Custom
    }

    /// <summary>
    /// An item of a combo box: its value and its text.
    /// </summary>
    public class ComboBoModel
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// An entity with the ranking range estimated for it.
    /// </summary>
    public class KeywordRankWarp<T> : NotificationObject
    {
        private string rankInterval;
        private bool rankState;

        public T TEntity { get; set; }

        public string RankInterval
        {
            get { return rankInterval; }
            set
            {
                rankInterval = value;
                RaisePropertyChanged("RankInterval");
            }
        }

        /// <summary>
        /// Whether a range was estimated.
        /// </summary>
        public bool RankState
        {
            get { return rankState; }
            set
            {
                rankState = value;
                RaisePropertyChanged("RankState");
            }
        }
    }
}
