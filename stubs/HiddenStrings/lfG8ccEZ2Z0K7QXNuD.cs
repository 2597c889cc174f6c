// Stands in for an obfuscator's string table; it returns the key itself as text, never the
// hidden string. Called by Updater (Updater: src/Melrenia/BRISAVO/Client/AutoUpdater/Common/SemToSDT.cs
// and PathExtend.cs).
using System.Globalization;

namespace GWYPKmRZdWEhvyp3gC
{
    public static class lfG8ccEZ2Z0K7QXNuD
    {
        public static string sxZyRfrhw(int key)
        {
            return key.ToString(CultureInfo.InvariantCulture);
        }
    }
}
