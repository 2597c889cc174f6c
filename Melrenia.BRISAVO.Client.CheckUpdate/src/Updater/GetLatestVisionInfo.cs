using System;
using Melrenia.BRISAVO.Client.CheckUpdate.VerServer;
using Melrenia.BRISAVO.Client.WPF.SysInfo;

namespace Updater
{
    /// <summary>
    /// What the installation records of itself (the product's registry key) and what the
    /// version service says of the SDT edition.
    /// </summary>
    public static class GetLatestVisionInfo
    {
        /// <summary>Gets the product's installation folder ("InstallString").</summary>
        public static string GetInstallDir()
        {
            return ReadInstallValue("InstallString");
        }

        /// <summary>Gets the SDT edition's installation folder ("SDTInstallString").</summary>
        public static string GetSdtInstallDir()
        {
            return ReadInstallValue("SDTInstallString");
        }

        /// <summary>Gets the installed version ("InstalledVersion"), null when none is recorded.</summary>
        public static string GetInstalledVersion()
        {
            return ReadInstallValue("InstalledVersion");
        }

        /// <summary>
        /// Tells whether the installation still records its version, without which no update can
        /// be checked.
        /// </summary>
        public static bool CheckVersionFile()
        {
            return !string.IsNullOrEmpty(GetInstalledVersion());
        }

        /// <summary>Gets the address of the SDT edition's update server from the version service.</summary>
        public static string GetSDTUpdateUrl()
        {
            VersionServiceClient client = new VersionServiceClient();
            string url = client.GetSDTServer();
            client.Close();
            return url;
        }

        /// <summary>Records at the version service that the user's SDT edition has just been updated.</summary>
        public static void UpdateSDTUpdateTime(Guid userId)
        {
            VersionServiceClient client = new VersionServiceClient();
            client.SetSDTUpdateTime(userId, 1);
            client.Close();
        }

        private static string ReadInstallValue(string name)
        {
            using (var key = SysInfo.softwareReg)
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }
    }
}
