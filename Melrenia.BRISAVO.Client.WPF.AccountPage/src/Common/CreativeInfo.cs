/*
 * Holds a title, a description and a URL as three string properties, each a plain get and set over
 * its own private field with no checks or conversion.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class CreativeInfo
    {
        private string creativeTitle;
        private string description;
        private string url;

        /// <summary>
        /// Leaves all three fields null until their setters are called, so readers must allow for
        /// null values.
        /// </summary>
        public CreativeInfo()
        {
        }

        public string CreativeTitle
        {
            get
            {
                return this.creativeTitle;
            }
            set
            {
                this.creativeTitle = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public string URL
        {
            get
            {
                return this.url;
            }
            set
            {
                // Stores the value as given, without checking that it is a well-formed address.
                this.url = value;
            }
        }
    }
}
