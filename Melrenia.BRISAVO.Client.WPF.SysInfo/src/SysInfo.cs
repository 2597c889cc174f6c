namespace Melrenia.BRISAVO.Client.WPF.SysInfo
{
    using System;
    using System.Configuration;
    using Microsoft.Win32;

    /// <summary>
    /// What the running program knows of its installation: its edition, the product's main
    /// executable and the product's registry key (written by the installer and the updater).
    /// The edition and the executable's name come from the program's App.config.
    /// </summary>
    public static class SysInfo
    {
        /// <summary>The registry key, under HKEY_LOCAL_MACHINE, that holds the installation's values.</summary>
        private const string SoftwareRegPath = @"SOFTWARE\Melrenia\BRISAVO";

        /// <summary>
        /// Gets the edition this program runs as (appSettings "SysType"); Normal when none is set.
        /// </summary>
        public static SystypeEnum SysType
        {
            get
            {
                string value = ConfigurationManager.AppSettings["SysType"];
                SystypeEnum type;
                return Enum.TryParse(value, out type) ? type : SystypeEnum.Normal;
            }
        }

        /// <summary>
        /// Gets the file name of the product's main program in the installation folder
        /// (appSettings "ProductName").
        /// </summary>
        public static string ProductName
        {
            get { return ConfigurationManager.AppSettings["ProductName"] ?? "Melrenia.BRISAVO.Client.WPF.exe"; }
        }

        /// <summary>
        /// Gets the installation's registry key for reading ("InstallString", "InstalledVersion"),
        /// or null when the product is not installed.
        /// </summary>
        public static RegistryKey softwareReg
        {
            get { return Registry.LocalMachine.OpenSubKey(SoftwareRegPath); }
        }

        /// <summary>
        /// Opens the installation's registry key for writing, creating it when missing.
        /// </summary>
        public static RegistryKey GetUpdateSoftWareReg()
        {
            return Registry.LocalMachine.CreateSubKey(SoftwareRegPath);
        }
    }
}
