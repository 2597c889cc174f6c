using System.Globalization;
using System.Resources;

namespace Melrenia.BRISAVO.Client.WPF.Common.Properties
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Melrenia.BRISAVO.Client.WPF.Common.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Shown when the service agreement could not be recorded.
        /// </summary>
        internal static string SetAccoutAgreeErrorMsg
        {
            get { return ResourceManager.GetString("SetAccoutAgreeErrorMsg", Culture); }
        }
    }
}
