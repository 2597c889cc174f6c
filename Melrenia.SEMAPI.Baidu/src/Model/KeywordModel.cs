/*
 * Defines the keyword model and smaller keyword-related types: an ad group with its keywords, an
 * ad group with keyword ids, and status and quality records. KeywordModel pairs most nullable
 * values with *Specified flags and tags everything except owmatch and the flags with BaiduVersion.
 * The reliability and reason properties are limited to insert and update. StatusType and
 * QualityType tag only the properties whose names differ from KeywordModel's, and give the
 * matching KeywordModel name in EqualName.
 */
using Melrenia.SEMAPI.Baidu.Common;
using System;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// All five settings are filled here, and GroupKeyword's keywordTypes property has the same
    /// name as Type.
    /// </summary>
    [BaiduCHAttribute(Type ="keywordTypes",Field = "wordFields",Ids = "ids",IdType = "idType",Temp = "getTemp")]
    public class KeywordModel
    {
        [BaiduVersion]
        public long? keywordId { get; set; }
        public bool? keywordIdSpecified { get; set; }
        [BaiduVersion]
        public long? adgroupId { get; set; }
        public bool? adgroupIdSpecified { get; set; }
        [BaiduVersion]
        public long? campaignId { get; set; }
        [BaiduVersion]
        public string keyword { get; set; }
        [BaiduVersion]
        public double? price { get; set; }
        public bool? priceSpecified { get; set; }
        [BaiduVersion]
        public string pcDestinationUrl { get; set; }
        [BaiduVersion]
        public string mobileDestinationUrl { get; set; }
        [BaiduVersion]
        public int? matchType { get; set; }
        public bool? matchTypeSpecified { get; set; }
        [BaiduVersion]
        public Boolean? pause { get; set; }
        public bool? pauseSpecified { get; set; }
        [BaiduVersion]
        public int? status { get; set; }
        public bool? statusSpecified { get; set; }
        [BaiduVersion]
        public int? phraseType { get; set; }
        public bool? phraseTypeSpecified { get; set; }
        [BaiduVersion]
        public int? wmatchprefer { get; set; }
        public bool? wmatchpreferSpecified { get; set; }
        /// <summary>
        /// owmatch and its flag have no BaiduVersion tag, so they fall outside the tagged set.
        /// </summary>
        public int? owmatch { get; set; }
        public bool? owmatchSpecified { get; set; }
        [BaiduVersion]
        public long? pcQuality { get; set; }
        /// <summary>
        /// The named Operation argument first runs the parameterless constructor, which sets Type
        /// "4" and select, insert and update, and then replaces that list, so this property keeps
        /// Type "4" but drops select.
        /// </summary>
        [BaiduVersion(Operation = new BaiduOperation[] {
            BaiduOperation.insert,
            BaiduOperation.update
        })]
        public System.Nullable<int> pcReliable { get; set; }
        [BaiduVersion(Operation = new BaiduOperation[] {
            BaiduOperation.insert,
            BaiduOperation.update
        })]
        public System.Nullable<int> pcReason { get; set; }
        /// <summary>
        /// pcScale and mobileScale keep the default tag, so unlike the reliability and reason
        /// values they include select.
        /// </summary>
        [BaiduVersion]
        public int[] pcScale { get; set; }
        [BaiduVersion]
        public long? mobileQuality { get; set; }
        [BaiduVersion(Operation = new BaiduOperation[] {
            BaiduOperation.insert,
            BaiduOperation.update
        })]
        public System.Nullable<int> mobileReliable { get; set; }
        [BaiduVersion(Operation = new BaiduOperation[] {
            BaiduOperation.insert,
            BaiduOperation.update
        })]
        public System.Nullable<int> mobileReason { get; set; }
        [BaiduVersion]
        public int[] mobileScale { get; set; }
    }

    /// <summary>
    /// Ad group id together with full keyword records.
    /// </summary>
    public class GroupKeyword
    {
        public long? adgroupId { get; set; }
        public KeywordModel[] keywordTypes { get; set; }
    }
    /// <summary>
    /// Ad group id together with bare keyword ids instead of full records.
    /// </summary>
    public class GroupKeywordId
    {
        public long? adgroupId { get; set; }
        public long[] keywordIds { get; set; }

       
    }
    public class StatusType
    {
        /// <summary>
        /// EqualName ties this id to KeywordModel.keywordId, and because no Operation is given the
        /// tag keeps the default three operations.
        /// </summary>
        [BaiduVersionAttribute(EqualName = "keywordId")]
        public long? id { get; set; }
        public long? adgroupId { get; set; }
        public long? campaignId { get; set; }
        public int? status { get; set; }
    }
    public class QualityType
    {
        [BaiduVersionAttribute(EqualName = "keywordId")]
        public long? id { get; set; }
        public long? adgroupId { get; set; }
        public long? campaignId { get; set; }
        /// <summary>
        /// quality maps to pcQuality; mobileQuality needs no tag because its name already matches
        /// the KeywordModel property.
        /// </summary>
        [BaiduVersionAttribute(EqualName = "pcQuality")]
        public int? quality { get; set; }
        public int? mobileQuality { get; set; }
    }
    /// <summary>
    /// Quality record shaped like KeywordModel's pc and mobile quality fields, with flags beside
    /// most values; only id carries a tag.
    /// </summary>
    public class Quality10Type
    {
        [BaiduVersionAttribute(EqualName = "keywordId")]
        public long? id { get; set; }
        public long? adgroupId { get; set; }
        public long? campaignId { get; set; }
        public int? pcQuality { get; set; }
        public int? pcQualitySpecified { get; set; }
        public System.Nullable<int> pcReliable { get; set; }
        public bool? pcReliableSpecified { get; set; }
        public System.Nullable<int> pcReason { get; set; }
        public bool? pcReasonSpecified { get; set; }
        public int[] pcScale { get; set; }
        public int? mobileQuality { get; set; }
        public bool? mobileQualitySpecified { get; set; }
        public System.Nullable<int> mobileReliable { get; set; }
        public bool? mobileReliableSpecified { get; set; }
        public System.Nullable<int> mobileReason { get; set; }
        public bool? mobileReasonSpecified { get; set; }
        public int[] mobileScale { get; set; }
    }
}
