using System.Globalization;
using System.Resources;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage
{
    /// <summary>
    /// The strings of AccountResource.resx.
    /// </summary>
    public class AccountResource
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Melrenia.BRISAVO.Client.WPF.AccountPage.AccountResource", typeof(AccountResource).Assembly);
                }
                return resourceManager;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string Fail
        {
            get { return ResourceManager.GetString("Fail", Culture); }
        }

        public static string OperationDisabled
        {
            get { return ResourceManager.GetString("OperationDisabled", Culture); }
        }

        public static string IsExistMessage
        {
            get { return ResourceManager.GetString("IsExistMessage", Culture); }
        }

        public static string BatchInputError
        {
            get { return ResourceManager.GetString("BatchInputError", Culture); }
        }

        public static string AddGroupNameError
        {
            get { return ResourceManager.GetString("AddGroupNameError", Culture); }
        }

        public static string CampaignNameError
        {
            get { return ResourceManager.GetString("CampaignNameError", Culture); }
        }

        public static string BaiduCreativeURLMax
        {
            get { return ResourceManager.GetString("BaiduCreativeURLMax", Culture); }
        }

        public static string BaiduCrativeShowURLMax
        {
            get { return ResourceManager.GetString("BaiduCrativeShowURLMax", Culture); }
        }

        public static string GoogleCreativeURLMax
        {
            get { return ResourceManager.GetString("GoogleCreativeURLMax", Culture); }
        }

        public static string GoogleCrativeShowURLMax
        {
            get { return ResourceManager.GetString("GoogleCrativeShowURLMax", Culture); }
        }

        public static string AdgroupFormatDefaultText1
        {
            get { return ResourceManager.GetString("AdgroupFormatDefaultText1", Culture); }
        }

        public static string AdgroupFormatDefaultText2
        {
            get { return ResourceManager.GetString("AdgroupFormatDefaultText2", Culture); }
        }

        public static string AdGroupExampleDefaultText1
        {
            get { return ResourceManager.GetString("AdGroupExampleDefaultText1", Culture); }
        }

        public static string AdGroupExampleDefaultText2
        {
            get { return ResourceManager.GetString("AdGroupExampleDefaultText2", Culture); }
        }

        public static string KeywordFormatDefaultText1
        {
            get { return ResourceManager.GetString("KeywordFormatDefaultText1", Culture); }
        }

        public static string KeywordFormatDefaultText2
        {
            get { return ResourceManager.GetString("KeywordFormatDefaultText2", Culture); }
        }

        public static string KeywordExampleDefaultText1
        {
            get { return ResourceManager.GetString("KeywordExampleDefaultText1", Culture); }
        }

        public static string KeywordExampleDefaultText2
        {
            get { return ResourceManager.GetString("KeywordExampleDefaultText2", Culture); }
        }

        public static string CreativeFormatDefaultText1
        {
            get { return ResourceManager.GetString("CreativeFormatDefaultText1", Culture); }
        }

        public static string CreativeFormatDefaultText2
        {
            get { return ResourceManager.GetString("CreativeFormatDefaultText2", Culture); }
        }

        public static string CreativeExampleDefaultText1
        {
            get { return ResourceManager.GetString("CreativeExampleDefaultText1", Culture); }
        }

        public static string CreativeExampleDefaultText2
        {
            get { return ResourceManager.GetString("CreativeExampleDefaultText2", Culture); }
        }

        public static string MaxValueIsNull
        {
            get { return ResourceManager.GetString("MaxValueIsNull", Culture); }
        }

        public static string MinValueIsNull
        {
            get { return ResourceManager.GetString("MinValueIsNull", Culture); }
        }

        public static string KPIMaxCompare
        {
            get { return ResourceManager.GetString("KPIMaxCompare", Culture); }
        }

        public static string KPIMinCompare
        {
            get { return ResourceManager.GetString("KPIMinCompare", Culture); }
        }
    }
}
