using System.Globalization;
using System.Resources;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage
{
    /// <summary>
    /// The strings of CreativeResource.resx.
    /// </summary>
    public class CreativeResource
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Melrenia.BRISAVO.Client.WPF.AccountPage.CreativeResource", typeof(CreativeResource).Assembly);
                }
                return resourceManager;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string CreativeReplaceTitleComboBoxItemKeyword
        {
            get { return ResourceManager.GetString("CreativeReplaceTitleComboBoxItemKeyword", Culture); }
        }

        public static string CreativeReplaceTitleComboBoxItemRealKeyword
        {
            get { return ResourceManager.GetString("CreativeReplaceTitleComboBoxItemRealKeyword", Culture); }
        }

        public static string CreativeReplaceTitleComboBoxItemQueryKeyword
        {
            get { return ResourceManager.GetString("CreativeReplaceTitleComboBoxItemQueryKeyword", Culture); }
        }

        public static string CreativeReplaceTitleComboBoxItemDesc1
        {
            get { return ResourceManager.GetString("CreativeReplaceTitleComboBoxItemDesc1", Culture); }
        }

        public static string CreativeReplaceTitleComboBoxItemDesc2
        {
            get { return ResourceManager.GetString("CreativeReplaceTitleComboBoxItemDesc2", Culture); }
        }

        public static string CreativeReplaceTitleComboBoxItemTitle
        {
            get { return ResourceManager.GetString("CreativeReplaceTitleComboBoxItemTitle", Culture); }
        }

        public static string CreativeReplaceTitleComboBoxItemFixedString
        {
            get { return ResourceManager.GetString("CreativeReplaceTitleComboBoxItemFixedString", Culture); }
        }

        public static string CreativeReplaceTitleTextBoxText
        {
            get { return ResourceManager.GetString("CreativeReplaceTitleTextBoxText", Culture); }
        }
    }
}
