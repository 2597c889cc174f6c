using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Updater;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The installed version and the update check.
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// The version the installer recorded.
        /// </summary>
        public static string Version
        {
            get
            {
                try
                {
                    return GetLatestVisionInfo.GetInstalledVersion() ?? string.Empty;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Set once the main window has closed (the shell's exit).
        /// </summary>
        public static bool isMenuClosed { get; set; }

        /// <summary>
        /// Asks the version service for the latest version and, when it is newer, offers to start
        /// the updater. showLatest tells the user also when there is nothing to update (a check
        /// started from the menu) and reports a failed check.
        /// </summary>
        public static void CheckUpdate(bool showLatest)
        {
            try
            {
                new UpdateService();
                if (VersionHelper.NeedUpdate(Version, UpdateService.LatestVersion))
                {
                    string text = VersionHelper.GetUpdateDesc(UpdateService.IsFatal, true) + "\n\n是否现在更新？";
                    if (MessageBoxInDispatcher.Show(text, "软件更新", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.exe"));
                    }
                }
                else if (showLatest)
                {
                    MessageBoxInDispatcher.Show("当前已是最新版本！", "软件更新");
                }
            }
            catch (Exception ex)
            {
                typeof(VersionInfo).Log_Error("检查更新出错", ex);
                if (showLatest)
                {
                    ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);
                }
            }
        }
    }
}
