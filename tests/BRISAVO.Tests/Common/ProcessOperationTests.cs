namespace BRISAVO.Tests.Common
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Melrenia.BRISAVO.Client.WPF.Common.Services;
    using Xunit;

    [Collection("Common")]
    public class ProcessOperationTests
    {
        [Fact]
        public void FindsAndStopsAProgramItStartedFromThisFolder()
        {
            // A copy of sleep in the program folder stands for the service program.
            string name = "brisavosleep";
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            File.Copy("/bin/sleep", path, true);
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();

            ProcessOperation.StartProcess(path, "60", name);
            Process started = null;
            try
            {
                DateTime until = DateTime.Now.AddSeconds(10);
                while (!ProcessOperation.IfProcessExists(name) && DateTime.Now < until)
                {
                    System.Threading.Thread.Sleep(100);
                }
                started = Array.Find(Process.GetProcessesByName(name), p => true);

                Assert.True(ProcessOperation.IfProcessExists(name));
                Assert.True(ProcessOperation.FindProcessByLocation(path, name));

                ProcessOperation.KillProcess(name);
                Assert.True(started.WaitForExit(10000));
                Assert.False(ProcessOperation.IfProcessExists(name));
            }
            finally
            {
                if (started != null && !started.HasExited)
                {
                    started.Kill();
                }
            }
        }

        [Fact]
        public void StopsAProgramNamedWithoutItsExtension()
        {
            // The client stops its engine by name without ".exe" (KillProcess("AutoUpdaterX64"));
            // the running file carries the extension.
            string name = "brisavoeng";
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".exe");
            File.Copy("/bin/sleep", path, true);
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();

            using (Process started = Process.Start(path, "60"))
            {
                try
                {
                    DateTime until = DateTime.Now.AddSeconds(10);
                    while (!ProcessOperation.IfProcessExists(name) && DateTime.Now < until)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    Assert.Equal(name, started.ProcessName);

                    ProcessOperation.KillProcess(name);
                    Assert.True(started.WaitForExit(10000));
                }
                finally
                {
                    if (!started.HasExited)
                    {
                        started.Kill();
                    }
                }
            }
        }
    }
}
