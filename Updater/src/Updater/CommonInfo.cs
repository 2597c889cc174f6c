using System;
using System.IO;

namespace Updater
{
    /// <summary>
    /// 更新过程的共享信息: where the updater runs, the folders and files of the update in hand,
    /// and the mode its command line chose.
    /// </summary>
    public static class CommonInfo
    {
        /// <summary>The folder the running updater was started from.</summary>
        public static string ExecuteLocation = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The folder the update is downloaded and unpacked in.</summary>
        public static string UpdateFolder;

        /// <summary>The downloaded update package.</summary>
        public static string ZipFile;

        /// <summary>The folder the package is unpacked into.</summary>
        public static string UnZipFolder;

        /// <summary>The folder replaced and deleted files are saved in.</summary>
        public static string BackUpFolder;

        /// <summary>The package's list of files to apply, in the unpacked folder.</summary>
        public static string UpdateFileConfig
        {
            get { return Path.Combine(UnZipFolder, "UpdateFileConfig.xml"); }
        }

        /// <summary>True when this is the copy that stage 1 started from the update folder.</summary>
        public static bool ifExecuteInTemp;

        /// <summary>True when the update moves the installation from SEM to SDT.</summary>
        public static bool ifSemToSdtUpdate;

        /// <summary>The SDT user whose update time is recorded after the move.</summary>
        public static Guid semUserId;
    }
}
