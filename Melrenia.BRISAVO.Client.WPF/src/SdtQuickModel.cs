/*
 * Holds a quick-tick target kind and identifier, stored as JSON by SdtQuickTickParams.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    public class SdtQuickModel
    {
        public string TickEnum { get; set; }

        public string TickId { get; set; }
    }
}
