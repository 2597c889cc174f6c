/*
 * Joins a folder path and a name with a backslash as a string extension; for example,
 * "C:\A".GetRealPath("b.ico") gives "C:\A\b.ico".
 */
namespace Melrenia.BRISAVO.Client.ClientUpdateOperator
{
    public static class PathExtend
    {
        public static string GetRealPath(this string source,string name)
        {
            try
            {
                return source + @"\" + name;
            }
            catch {
                return source;
            }        
          
        }
    }
}
