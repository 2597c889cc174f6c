namespace BRISAVO.Tests.Tools
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Xunit;

    [Collection("Common")]
    public class KillAllProcessTests
    {
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Exe = Path.Combine(Folder, "Melrenia.BRISAVO.Client.KillAllProcess.exe");

        [Fact]
        public void FindsAndKillsOnlyTheCopyStartedFromItsFolder()
        {
            string other = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(other);
            string name = "sleeper" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string mine = CopySleeper(Folder, name);
            string elsewhere = CopySleeper(other, name);
            string output;
            using (Process local = Process.Start(mine, "60"))
            using (Process stranger = Process.Start(elsewhere, "60"))
            {
                try
                {
                    Assert.Equal(1, ProgramRunner.Run(Exe, "find " + name, out output));
                    Assert.Equal(0, ProgramRunner.Run(Exe, "kill " + name, out output));
                    Assert.True(local.WaitForExit(5000));
                    Assert.Equal(0, ProgramRunner.Run(Exe, "find " + name, out output));
                    Assert.False(stranger.HasExited);
                }
                finally
                {
                    if (!stranger.HasExited)
                    {
                        stranger.Kill();
                    }
                }
            }
        }

        /// <summary>Copies a program that just waits into the folder, under the given name.</summary>
        private static string CopySleeper(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            File.Copy("/bin/sleep", path, true);
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }
    }
}
