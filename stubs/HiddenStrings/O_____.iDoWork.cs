// Stands in for an obfuscator's string table; it returns the key itself as text, never the
// hidden string. Called by Updater (Updater: src/Updater/UnZipFile.cs).
using System.Globalization;

namespace TodoRES_CODING.T____.I____.D____
{
    public static partial class O_____
    {
        public static class __再次有乱码问题_____
        {
            public static class __iDoWork___
            {
                public static string sxZyRfrhw(int key)
                {
                    return key.ToString(CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
