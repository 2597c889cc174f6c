// Stands in for an obfuscator's string table; it returns the key itself as text, never the
// hidden string. Called by Melrenia.BRISAVO.Client.WPF.AccountPage (src/Common/SogouHttpCreative.cs).
using System.Globalization;

namespace QPpwhMaIddPigyVaDeP
{
    public static class jc
    {
        public static string asx(int key)
        {
            return key.ToString(CultureInfo.InvariantCulture);
        }
    }
}
