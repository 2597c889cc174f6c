using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF.Common.Command
{
    /// <summary>
    /// What a click on a creative preview's link does: opens its address.
    /// </summary>
    public static class HyperlinkClickCommand
    {
        public static void OnClickCommand(string url)
        {
            OpenUrlService.OpenUrl(url);
        }
    }
}
