/*
 * Plain data record that holds an account ID, a keyword ID, a rank date, a load flag and the
 * keyword name.
 */
using System;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
      /// <summary>
      /// 上传关键词
      /// </summary>
    public class UploadKeyword
    {
        public long SEAccontID { get; set; }
        public long SEKeyWordID { get; set; }
        public DateTime RankDate { get; set; }
        public bool Isload { get; set; }
        
        public string KeywordName { get; set; }
    }
}
