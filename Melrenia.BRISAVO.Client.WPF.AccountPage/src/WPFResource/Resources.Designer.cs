using System.Globalization;
using System.Resources;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.WPFResource
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    public class Resources
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Melrenia.BRISAVO.Client.WPF.AccountPage.WPFResource.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string Account_SelectCampaignNull
        {
            get { return ResourceManager.GetString("Account_SelectCampaignNull", Culture); }
        }

        public static string Account_SelectGroupNull
        {
            get { return ResourceManager.GetString("Account_SelectGroupNull", Culture); }
        }

        public static string Account_MaxLengthError
        {
            get { return ResourceManager.GetString("Account_MaxLengthError", Culture); }
        }

        public static string Account_MaxURLLengthError
        {
            get { return ResourceManager.GetString("Account_MaxURLLengthError", Culture); }
        }

        public static string Account_CampaignNameDouble
        {
            get { return ResourceManager.GetString("Account_CampaignNameDouble", Culture); }
        }

        public static string Account_ActiveCampaignBudgerOver
        {
            get { return ResourceManager.GetString("Account_ActiveCampaignBudgerOver", Culture); }
        }

        public static string Account_BudgeError
        {
            get { return ResourceManager.GetString("Account_BudgeError", Culture); }
        }

        public static string Creative_Editpro_Del_Referror
        {
            get { return ResourceManager.GetString("Creative_Editpro_Del_Referror", Culture); }
        }

        public static string Creative_Editpro_Ins_Referror
        {
            get { return ResourceManager.GetString("Creative_Editpro_Ins_Referror", Culture); }
        }

        public static string Creative_Editpro_Repl_Referror
        {
            get { return ResourceManager.GetString("Creative_Editpro_Repl_Referror", Culture); }
        }
    }
}
