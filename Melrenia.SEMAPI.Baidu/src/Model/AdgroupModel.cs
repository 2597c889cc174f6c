/*
 * AdgroupModel carries one ad group's settings. The BaiduCH attribute on the class names the type,
 * field-list, ids and id-type keys tied to it, and BaiduVersion marks a subset of its properties.
 * Most value properties are nullable and paired with a nullable Specified flag. adgroupName, the
 * two negative-word arrays and reserved have no flag. Extra loosely typed options go in opt.
 */
using Melrenia.SEMAPI.Baidu.Common;
using System;
using System.Xml.Serialization;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// These key names are given as literal strings, so they must match exactly what the code that
    /// reads this attribute looks up.
    /// </summary>
    [BaiduCH(Type = "adgroupTypes", Field = "adgroupFields", Ids = "ids", IdType = "idType")]
    public class AdgroupModel
    {
        [BaiduVersion]
        public long? adgroupId { get; set; }

        /// <summary>
        /// Each flag is a separate property, so setting a value does not set its flag; callers set
        /// both.
        /// </summary>
        public bool? adgroupIdSpecified { get; set; }

        [BaiduVersion]
        public long? campaignId { get; set; }

        public bool? campaignIdSpecified { get; set; }

        [BaiduVersion]
        public string adgroupName { get; set; }

        [BaiduVersion]
        public double? maxPrice { get; set; }

        public bool? maxPriceSpecified { get; set; }

        [BaiduVersion]
        public string[] negativeWords { get; set; }

        [BaiduVersion]
        public string[] exactNegativeWords { get; set; }

        /// <summary>
        /// reserved has neither a BaiduVersion mark nor a Specified flag.
        /// </summary>
        public string reserved { get; set; }

        [BaiduVersion]
        public bool? pause { get; set; }

        public bool? pauseSpecified { get; set; }

        [BaiduVersion]
        public int? status { get; set; }

        public bool? statusSpecified { get; set; }

        [BaiduVersion]
        public double? priceRatio { get; set; }

        public bool? priceRatioSpecified { get; set; }

        [BaiduVersion]
        public double? accuPriceFactor { get; set; }

        public bool? accuPriceFactorSpecified { get; set; }

        [BaiduVersion]
        public double? wordPriceFactor { get; set; }

        public bool? wordPriceFactorSpecified { get; set; }

        [BaiduVersion]
        public double? widePriceFactor { get; set; }

        public bool? widePriceFactorSpecified { get; set; }

        [BaiduVersion]
        public int? matchPriceStatus { get; set; }

        public bool? matchPriceStatusSpecified { get; set; }

        /// <summary>
        /// Holds extra key/value options that have no property of their own, grouped by value type.
        /// </summary>
        public OptType opt { get; set; }
    }
}
