using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.CheckUpdate.VerServer;
using Melrenia.BRISAVO.Client.WPF.SysInfo;

namespace Updater
{
    /// <summary>
    /// The update that the version service offers, held for the whole program: the newest
    /// version (LatestVersion), the lowest version that may still update to it, its date,
    /// patch address, description and whether it is fatal, and the installed version
    /// (InstalledVersion).
    /// </summary>
    public class UpdateService
    {
        public static string LatestVersion { get; set; }
        public static string InstalledVersion { get; set; }
        public static string LowestVersion { get; set; }
        public static string PatchPath { get; set; }
        public static string UpdateDate { get; set; }
        public static string VersionDescription { get; set; }
        public static bool IsFatal { get; set; }

        /// <summary>
        /// Asks the version service for the newest version and reads the installed one.
        /// </summary>
        public UpdateService()
            : this(false)
        {
        }

        /// <summary>
        /// Asks the version service for the newest version; the SDT edition (isSdt) keeps no
        /// installed version of its own, so InstalledVersion is left as it is.
        /// </summary>
        public UpdateService(bool isSdt)
        {
            VersionServiceClient client = new VersionServiceClient();
            try
            {
                SetVersionInfo(client.GetVersionInfo());
                client.Close();
            }
            catch
            {
                client.Abort();
                throw;
            }

            if (!isSdt)
            {
                InstalledVersion = GetLatestVisionInfo.GetInstalledVersion();
            }
        }

        /// <summary>
        /// Takes the update as a running updater handed it on to its copy on the command line.
        /// </summary>
        public UpdateService(string latestVersion, string updateDate, string patchPath, string versionDescription, string installedVersion, string isFatal)
        {
            LatestVersion = latestVersion;
            UpdateDate = updateDate;
            PatchPath = patchPath;
            VersionDescription = versionDescription;
            InstalledVersion = installedVersion;
            IsFatal = bool.Parse(isFatal);
        }

        /// <summary>
        /// Reads the service's answer: newest version, lowest updatable version, date, patch
        /// address, description and the fatal flag, in that order.
        /// </summary>
        public static void SetVersionInfo(List<string> info)
        {
            LatestVersion = info[0];
            LowestVersion = info[1];
            UpdateDate = info[2];
            PatchPath = info[3];
            VersionDescription = info[4];
            IsFatal = bool.Parse(info[5]);
        }
    }
}
