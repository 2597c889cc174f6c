using System;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
   /// <summary>
   /// One rank record for a keyword. AddTime is a struct field, so it stays DateTime.MinValue
   /// unless assigned.
   /// </summary>
   public class KeywordsRank
    {
        /// <summary>
        /// 关键词ID 
        /// </summary>  
        public long KeyWordID;
        /// <summary>
        /// The only property here; code that lists properties by reflection will miss the public
        /// fields.
        /// </summary>
        public long SEKeyWordID { get; set; }
        /// <summary>
        /// 关键词 
        /// </summary>  
        public string KeyWordName;
        /// <summary>
        /// 排名 
        /// </summary>  
        public long Rank;
        /// <summary>
        /// 目标URL 
        /// </summary>  
        public string Url;
        /// <summary>
        /// 类型 
        /// </summary>  
        public string RankType;
        /// <summary>
        /// 添加时间 
        /// </summary>  
        public System.DateTime AddTime;
        /// <summary>
        /// 查询次数
        /// </summary>
        public int Counts;
        /// <summary>
        /// 排名类型
        /// </summary>
        public int Flag;
        /// <summary>
        /// 推广商ID
        /// </summary>
        public System.Guid ExtractTerm;

        /// <summary>
        /// 签到 未签到 
        /// </summary>  
        public int SignFlag;
        /// <summary>
        /// 权重 
        /// </summary>  
        public int Weight;
    }
}
