using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Views
{
    /// <summary>
    /// The bidding-record dialog: the bids in the keyword's lock log.
    /// </summary>
    public partial class BiddingRecordView : ChildWindow
    {
        public BiddingRecordView()
        {
            InitializeComponent();
        }
    }
}
