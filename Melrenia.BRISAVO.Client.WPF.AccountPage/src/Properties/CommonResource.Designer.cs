using System.Globalization;
using System.Resources;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage
{
    /// <summary>
    /// The strings of CommonResource.resx.
    /// </summary>
    public class CommonResource
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Melrenia.BRISAVO.Client.WPF.AccountPage.CommonResource", typeof(CommonResource).Assembly);
                }
                return resourceManager;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string BusyStateOnWorking
        {
            get { return ResourceManager.GetString("BusyStateOnWorking", Culture); }
        }
    }
}
