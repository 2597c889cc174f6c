/*
 * Percent-encodes every byte of the string in the given encoding, letters and digits included.
 */
using System;
using System.Linq;
using System.Text;

namespace Melrenia.SEMAPI.Google
{
    public class UrlEncodeTool
    {
        public static string UrlEncode(string str, Encoding encode)
        {
            StringBuilder sb = new StringBuilder();
            byte[] byStr = encode.GetBytes(str);
            for (int i = 0; i < byStr.Length; i++)
            {
                // Byte 10 converts to hex "a" and is padded to "%0a", so the hex digits are
                // lowercase.
                sb.Append(@"%" + Convert.ToString(byStr[i], 16).PadLeft(2, '0'));
            }

            return (sb.ToString());
        }
    }


}
