using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    /// <summary>
    /// The dialog that adds keywords of an account to the keyword monitoring; confirmed, it makes
    /// the monitoring charts reload.
    /// </summary>
    public class SDTAddKeywordMonitorViewModel : Confirmation
    {
        public SDTAddKeywordMonitorViewModel(long seAccountID)
        {
            SEAccountID = seAccountID;
        }

        public long SEAccountID { get; private set; }
    }
}
