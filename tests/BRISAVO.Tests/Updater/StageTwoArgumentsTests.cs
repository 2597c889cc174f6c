namespace BRISAVO.Tests.AutoUpdater
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Updater.ViewModel;
    using Xunit;

    /// <summary>
    /// The first stage of the updater starts its copy with one command line (UpdaterVM.JoinArguments);
    /// the second stage takes the update from exactly 8 arguments.
    /// </summary>
    [Collection("Common")]
    public class StageTwoArgumentsTests
    {
        // sem_update, version, date, patch address, description, installed version (empty here), fatal, SEM-to-SDT.
        private static readonly object[] Values =
        {
            "sem_update", "2.1.0", "2013-05-01 12:00:00", "http://127.0.0.1/MelreniaSEM_2.1.0.zip",
            "修复了 \"关键词\" 锁定的问题\r\n安装在 C:\\Program Files\\ 时", "", true.ToString(), false.ToString(),
        };

        [Fact]
        public void TheDescriptionWithSpacesReachesStageTwoWholeAsWindowsSplitsTheLine()
        {
            string line = UpdaterVM.JoinArguments(Values);

            List<string> args = SplitAsWindows(line);

            Assert.Equal(8, args.Count);
            for (int i = 0; i < Values.Length; i++)
                Assert.Equal(Values[i].ToString(), args[i]);
        }

        /// <summary>
        /// The rules by which a Windows program's runtime splits its command line into arguments.
        /// </summary>
        internal static List<string> SplitAsWindows(string line)
        {
            var args = new List<string>();
            int i = 0;
            while (true)
            {
                while (i < line.Length && (line[i] == ' ' || line[i] == '\t'))
                    i++;
                if (i >= line.Length)
                    return args;
                var arg = new StringBuilder();
                bool quoted = false;
                while (i < line.Length && (quoted || (line[i] != ' ' && line[i] != '\t')))
                {
                    if (line[i] == '\\')
                    {
                        int backslashes = 0;
                        while (i < line.Length && line[i] == '\\')
                        {
                            backslashes++;
                            i++;
                        }
                        bool beforeQuote = i < line.Length && line[i] == '"';
                        arg.Append('\\', beforeQuote ? backslashes / 2 : backslashes);
                        if (beforeQuote && backslashes % 2 == 1)
                        {
                            arg.Append('"');
                            i++;
                        }
                    }
                    else if (line[i] == '"')
                    {
                        if (quoted && i + 1 < line.Length && line[i + 1] == '"')
                        {
                            arg.Append('"');
                            i++;
                        }
                        else
                        {
                            quoted = !quoted;
                        }
                        i++;
                    }
                    else
                    {
                        arg.Append(line[i]);
                        i++;
                    }
                }
                args.Add(arg.ToString());
            }
        }
    }
}
