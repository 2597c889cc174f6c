/*
 * Marks a model property with a Type string, the operations it takes part in, and an optional
 * EqualName, which KeywordModel.cs sets to the name of a KeywordModel property.
 */
using System;

namespace Melrenia.SEMAPI.Baidu.Common
{
    [AttributeUsageAttribute(AttributeTargets.Property)]
    public class BaiduVersionAttribute : Attribute
    {
        /// <summary>
        /// Used whenever no constructor argument is given, even if named properties such as
        /// EqualName or Operation are set.
        /// </summary>
        public BaiduVersionAttribute()
        {
            this.Type = "4";
            this.Operation = new BaiduOperation[]
            {
                BaiduOperation.select,
                BaiduOperation.insert,
                BaiduOperation.update
            };
        }

        /// <summary>
        /// Keeps the given array itself; Type gets the same value as in the parameterless form.
        /// </summary>
        public BaiduVersionAttribute(BaiduOperation[] Operation)
        {
            this.Type = "4";
            this.Operation = Operation;
        }

        public string Type { get; set; }

        public BaiduOperation[] Operation { get; set; }

        public string EqualName { get; set; }
    }
}
