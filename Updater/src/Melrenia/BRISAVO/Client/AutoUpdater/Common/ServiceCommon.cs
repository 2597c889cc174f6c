/*
 * Stops a service through SEMServicesOperation, pointing it at the updater's execute location or,
 * when ifInTemp is true, at that location's Temp subfolder.
 */
using System.IO;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.AutoUpdater.Common
{
    public class ServiceCommon
    {
        public static void StopService(bool ifInTemp)
        {
            try
            {
                var uninstallService = Updater.CommonInfo.ExecuteLocation;
                if (ifInTemp)
                    uninstallService = Path.GetFullPath(Path.Combine(uninstallService, "Temp"));

                // Any failure here is swallowed silently.
                SEMServicesOperation.Instance.Stop(uninstallService);
            }
            catch { }
        }
    }
}
