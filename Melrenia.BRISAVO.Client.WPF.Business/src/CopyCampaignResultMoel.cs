/*
 * Carries an account name plus campaign, ad group, keyword and creative counts as plain settable
 * properties, with no validation.
 */
namespace Melrenia.BRISAVO.Client.WPF.Business
{
   public  class CopyCampaignResultMoel
    {
       public string AccountName { get; set; }
       public int CampaignCount { get; set; }
       public int AdGroupCount { get; set; }
       public int KeywordCount { get; set; }
       public int CreativeCount { get; set; }
    }
}
