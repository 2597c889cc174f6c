/*
 * Attribute holding five optional string settings for a class or method; AccountModel sets Type
 * and Field, and KeywordModel sets all five.
 */
using System;

namespace Melrenia.SEMAPI.Baidu.Common
{
    [AttributeUsageAttribute(AttributeTargets.Class | AttributeTargets.Method)]
    public class BaiduCHAttribute : Attribute
    {
        public string Type { get; set; }
        public string Field { get; set; }
        public string Ids { get; set; }
        public string IdType { get; set; }
        public string Temp { get; set; }
    }
}
