namespace BRISAVO.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>Runs one of the console programs as its own process, under Mono where there is no .NET Framework.</summary>
    internal static class ProgramRunner
    {
        public static Process Start(string exePath, string arguments)
        {
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exePath, mono ? "\"" + exePath + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exePath),
            };
            return Process.Start(info);
        }

        /// <summary>Runs the program to its end, with nothing on its input, and gives its exit code.</summary>
        public static int Run(string exePath, string arguments, out string output)
        {
            using (Process process = Start(exePath, arguments))
            {
                process.StandardInput.Close();
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
