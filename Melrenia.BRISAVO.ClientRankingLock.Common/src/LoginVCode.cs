/*
 * Provides static placeholders for loading and reading a login code; GetVcode ignores its buffer
 * and always returns true with an empty result.
 */
using System;
using System.Text;
using System.Drawing.Imaging;
using System.IO;

namespace Melrenia.BRISAVO.ClientRankingLock.Common
{
    public class LoginVCode
    {
        private static int index = 0;

        /// <summary>
        /// Resolved against the application base directory, so the path does not depend on the
        /// current working directory.
        /// </summary>
        private static string codePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, 
                                                        "baidu.net");

        public static void LoadVcode()
        {
        }
 

        public static bool GetVcode(byte[] buffer, out StringBuilder Result)
        {
            Result = new StringBuilder();
            return true;
        }
    }
}
