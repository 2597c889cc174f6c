/*
 * Value type holding one settable url string; assignment copies it.
 */
using Melrenia.BRISAVO.Client.WPF.Common.Models;

namespace Melrenia.BRISAVO.Client.SDT
{
   public struct JeUrl
    {
        public  string url { get; set; }

    }

}
