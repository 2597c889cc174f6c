/*
 * Stops or looks up running programs whose executable sits in this tool's own folder. Main with no
 * arguments kills a fixed set of five executables, "find <name>" reports through the exit code
 * whether that program runs, and "kill <name>" stops it; any other argument count or first word
 * does nothing. ProcessOperation resolves each file name against the application base directory,
 * then keeps only processes whose name, without ".exe", and whose main module's full path both
 * match.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace Melrenia.BRISAVO.Client.KillAllProcess
{
    class Program
    {
        static void Main(string[] args)
        {
            // Each name in the list is handled on its own, so one that is not running simply
            // matches no process and the rest are still killed.
            if (args.Count() == 0)
            {
                ProcessOperation.KillProcess("商道通.exe");
                ProcessOperation.KillProcess("商道通消息管理器.exe");
                ProcessOperation.KillProcess("Melrenia.BRISAVO.Client.SDT.exe");
                ProcessOperation.KillProcess("Melrenia.BRISAVO.Client.WPF.exe");
                ProcessOperation.KillProcess("Melrenia.BRISAVO.ClientRankingLock.exe");

                return;
            }
            else if (args.Count() == 2)
            {
                if (args[0] == "find")
                {
                    if (ProcessOperation.FindProcess(args[1]))
                    {
                        // The exit code is inverted from the usual success convention: 1 means a
                        // matching process was found, 0 means none was.
                        Environment.Exit(1);
                    }
                    else
                    {
                        Environment.Exit(0);
                    }
                }
                else if (args[0] == "kill")
                {
                    ProcessOperation.KillProcess(args[1]);
                }
            }
        }
    }

    public class ProcessOperation
    {
        /// <summary>
        ///  判断某个进程是否存在
        /// </summary>
        public static bool IfProcessExists(string processName)
        {
            Process[] processes = Process.GetProcesses();
            // Only the name is compared here, so a same-named program in any folder counts;
            // "app.exe" is trimmed to "app" to match Process.ProcessName.
            return processes.Any(o => o.ProcessName == TrimExe(processName));
        }

        public static void KillProcess(string processName)
        {
            // A bare file name is taken relative to this tool's folder, e.g. base "C:\App\" with
            // "a.exe" gives "C:\App\a.exe", the path that MainModulePath must return.
            var processPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, processName);
            KillProcessByLocation(processPath, processName);
        }
        public static bool FindProcess(string processName)
        {
            var processPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, processName);
            return FindProcessByLocation(processPath, processName);
        }

        public static void KillProcessByLocation(string processPath, string processName)
        {
            // Matching both the short name and the full image path limits the kill to copies
            // started from this folder; a same-named program elsewhere is left running. MainModule
            // can throw for processes this one may not inspect; such processes are treated as not
            // matching.
            Process[] processes = Process.GetProcesses().Where(o => o.ProcessName == TrimExe(processName) && MainModulePath(o) == processPath).ToArray();
            foreach (var process in processes)
            {
                // A failed Kill, such as for a process that has already exited or cannot be
                // opened, is ignored so the remaining matches are still attempted.
                try
                {
                    process.Kill();
                }
                catch (Exception ex)
                {
                }
            }
        }
        public static bool FindProcessByLocation(string processPath, string processName)
        {
            Process[] processes = Process.GetProcesses().Where(o => o.ProcessName == TrimExe(processName) && MainModulePath(o) == processPath).ToArray();
            if (processes.Count() > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same matching as KillProcessByLocation, but the folder comes from the caller instead of
        /// the base directory.
        /// </summary>
        public static void KillProcess(string pathName, string processName)
        {
            string processPath = Path.Combine(pathName, processName);
            Process[] processes = Process.GetProcesses().Where(o => o.ProcessName == TrimExe(processName) && MainModulePath(o) == processPath).ToArray();
            foreach (var process in processes)
            {
                try
                {
                    process.Kill();
                }
                catch (Exception ex)
                {
                }
            }
            
        }

        public static void StartProcess(string processPath, string args, string processName)
        {
            // The check matches the name in any folder, while KillProcess(string) stops only
            // copies in this tool's folder; the new process is started in either case.
            if (IfProcessExists(processName))
            {
                KillProcess(processName);
            }
            Process.Start(processPath, args);
        }

        static string TrimExe(string processName)
        {
            // The suffix test ignores case, so "App.EXE" becomes "App"; null and names without the
            // suffix are returned unchanged.
            if (processName != null && processName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                return processName.Substring(0, processName.Length - ".exe".Length);
            }
            return processName;
        }

        static string MainModulePath(Process process)
        {
            try
            {
                return process.MainModule.FileName;
            }
            catch (Exception)
            {
                // Returning null means such a process never equals a real path and so is never
                // matched.
                return null;
            }
        }

        static void WriteInfo(string info)
        {
            // Appends one line to log/killinfo.txt under the base directory, creating the folder
            // and file first, written with Encoding.Default.
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log/killinfo.txt");
            if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log")))
            {
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"));
            }

            if (!File.Exists(filePath))
            {
                File.Create(filePath).Close();
            }

            FileStream fileStream = new FileStream(filePath, FileMode.Append);
            StreamWriter sw = new StreamWriter(fileStream, Encoding.Default);
            sw.WriteLine(info);
            sw.Dispose();
            fileStream.Close();
        }
    }
}
