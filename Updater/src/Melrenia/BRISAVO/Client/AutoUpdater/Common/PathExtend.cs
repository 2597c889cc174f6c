/*
 * Joins a folder and a name with a decoded separator string into one path, falling back to the
 * folder alone if building it throws.
 */
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.Client.AutoUpdater.Common
{
    public static class PathExtend
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRealPath(this string source, string name)
        {
            try
            {
                return source + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5414) + name;
            }
            catch
            {
                return source;
            }
        }
    }
}
