using System;
using System.Linq;
using System.Diagnostics;
using System.IO;

namespace Melrenia.BRISAVO.Client.WPF.Common.Services
{
    public class ProcessOperation
    {
        /// <summary>
        /// 判断指定ProcessName的 Process是否存在.
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static bool IfProcessExists(string processName)
        {
            Process[] processs = Process.GetProcesses();
            // Compares against every running process name, so a match in any folder counts.
            return processs.Any(o => o.ProcessName == processName.TrimEnd(TodoRES_CODING.T____.I____.D____.O_____.注意__可能是乱码了____.ToCharArray()));
        }

        /// <summary>
        /// 停止指定文件名的Process .
        /// </summary>
        /// <param name="processName"></param>
        public static void KillProcess(string processName)
        {
            // The name is resolved against the application's base directory, so only a copy
            // started from this folder is stopped. A process with the same name elsewhere is left
            // running.
            string location = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, processName);
            //处于同一目录时才停止.
            KillProcessByLocation(location, processName);
        }

        /// <summary>
        /// 查找指定文件名的Process.
        /// </summary>
        /// <param name="processName"></param>
        public static bool FindProcess(string processName)
        {
            string location = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, processName);
            //处于同一目录时才查找.
            return FindProcessByLocation(location, processName);
        }

        /// <summary>
        /// 停止指定程序路径名的Process.
        /// </summary>
        /// <param name="processPath"></param>
        /// <param name="processName"></param>
        public static void KillProcessByLocation(string processPath, string processName)
        {
            // Processes are matched by name first, and then only those whose executable path,
            // with or without its extension, equals processPath are killed. Processes whose MainModule cannot be read, or that
            // have already exited, throw and are skipped.
            var processes = Process.GetProcesses().Where(o => o.ProcessName == processName.TrimEnd(TodoRES_CODING.T____.I____.D____.O_____.注意__可能是乱码了____.ToCharArray())).ToArray();
            foreach (var currentProcess in processes)
            {
                try
                {
                    var fileName = currentProcess.MainModule.FileName;
                    if (fileName == processPath || Path.ChangeExtension(fileName, null) == processPath)
                        currentProcess.Kill();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 查找指定程序路径名的Process.
        /// </summary>
        /// <param name="processPath"></param>
        /// <param name="processName"></param>
        public static bool FindProcessByLocation(string processPath, string processName)
        {

            // A process whose MainModule cannot be read, or that has already exited, is skipped.
            var processes = Process.GetProcesses().Where(o => o.ProcessName == processName.TrimEnd(TodoRES_CODING.T____.I____.D____.O_____.注意__可能是乱码了____.ToCharArray())).ToArray();
            foreach (var currentProcess in processes)
            {
                try
                {
                    if (currentProcess.MainModule.FileName == processPath)
                        return true;
                }
                catch (Exception) { }
            }
            return false;
        }

        /// <summary>
        /// 停止指定目录下指定的程序.
        /// </summary>
        /// <param name="pathName">目录信息.</param>
        /// <param name="processName">进程名.</param>
        public static void KillProcess(string pathName, string processName)
        {
            var processPath = Path.Combine(pathName, processName);
            // Only processes whose name and full executable path both match are killed. A failed
            // Kill, for example on a process that has already exited, is ignored.
            var processes = Process.GetProcesses().Where(o => o.ProcessName == processName.TrimEnd(TodoRES_CODING.T____.I____.D____.O_____.注意__可能是乱码了____.ToCharArray())).ToArray();
            foreach (var currentProcess in processes)
            {
                try
                {
                    var fileName = currentProcess.MainModule.FileName;
                    if (fileName == processPath || Path.ChangeExtension(fileName, null) == processPath)
                        currentProcess.Kill();
                }
                catch (Exception) { }
            }

        }

        /// <summary>
        /// 开始 Process .
        /// </summary>
        /// <param name="processPath">进程启动路径.</param>
        /// <param name="args">进程启动参数.</param>
        /// <param name="processName">进程名称.</param>
        public static void StartProcess(string processPath, string args, string processName)
        {
            // A running copy in this folder is stopped before the new one starts, so at most one
            // instance from here is running afterwards.
            if (IfProcessExists(processName))
                KillProcess(processName);

            Process.Start(processPath, args);
        }
    }
}
