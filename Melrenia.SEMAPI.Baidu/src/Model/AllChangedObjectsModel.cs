using System;
using Melrenia.SEMAPI.Baidu.Common;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// 增量获取账户结构的请求参数
    /// </summary>
    public class AllChangedObjectsModel
    {
        /// <summary>
        /// 获取账户结构开始时间
        /// </summary>
        [BaiduVersion]
        public DateTime? startTime { get; set; }

        /// <summary>
        /// 推广计划id
        /// </summary>
        [BaiduVersion]
        public long[] campaignIds { get; set; }

        /// <summary>
        /// 获取结构中是否包含临时对象，默认为true
        /// </summary>
        [BaiduVersion]
        public bool? includeTemp { get; set; }

        /// <summary>
        /// 格式，0：json、1：xml,默认值为0, 不区分大小写
        /// </summary>
        [BaiduVersion]
        public int? format { get; set; }

        /// <summary>
        /// 请求的推广计划属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] campaignFields { get; set; }

        /// <summary>
        /// 请求的推广组属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] adgroupFields { get; set; }

        /// <summary>
        /// 请求的关键词属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] keywordFields { get; set; }

        /// <summary>
        /// 请求的创意属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] creativeFields { get; set; }

        /// <summary>
        /// 请求的推广链接属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] sublinkFields { get; set; }

        /// <summary>
        /// 请求的移动推广链接属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] mobileSublinkFields { get; set; }
    }
}
