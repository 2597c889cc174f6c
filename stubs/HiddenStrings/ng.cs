// Stands in for an obfuscator's string table; it returns the key itself as text, never the
// hidden string. Called by Melrenia.BRISAVO.Client.WPF.Business (src/DataUploadDownloadBusiness.LocalCopy.cs).
using System.Globalization;

namespace b
{
    public static class ng
    {
        public static string BASZJASwt(int key)
        {
            return key.ToString(CultureInfo.InvariantCulture);
        }
    }
}
