namespace Melrenia.BRISAVO.Client.WPF.SysInfo
{
    /// <summary>
    /// Helpers shared by the data contracts' validation rules.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Gets the length of a text as the search engines count it: a double-byte (non-ASCII)
        /// character costs two, any other one.
        /// </summary>
        public static int getByteCount(string text)
        {
            int count = 0;
            foreach (char c in text)
            {
                count += c > 127 ? 2 : 1;
            }

            return count;
        }
    }
}
