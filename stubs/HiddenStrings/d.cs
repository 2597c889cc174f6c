// Stands in for an obfuscator's string table; it returns the key itself as text, never the
// hidden string. Called by Melrenia.BRISAVO.SEMAPI (src/EmbeddedAssemblies/EmbeddedAssemblyResolver.cs).
using System.Globalization;

namespace Y4L8sGrFOrdmPJMA92
{
    public static class d
    {
        public static string mPrWSXHnc(int key)
        {
            return key.ToString(CultureInfo.InvariantCulture);
        }
    }
}
