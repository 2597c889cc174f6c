namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// A value put on a started program's command line so that the program's runtime hands it back
    /// whole: one that is empty or holds a blank or a quote is put in quotes.
    /// </summary>
    public static class CommandLineArguments
    {
        public static string QuoteArgument(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.IndexOfAny(new[] { ' ', '\t', '\n', '\v', '"' }) < 0)
            {
                return value;
            }
            var sb = new System.Text.StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? "")
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
    }
}
