using Melrenia.SEMAPI.Baidu.Common;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// 获取账户的完整结构的请求参数
    /// </summary>
    public class AllObjectsModel
    {
        /// <summary>
        /// 推广计划id，当不指定账户id时，此项为空，表示获取所有账户结构；
        ///             当指定账户id时， 此项如果为空，表示获取此账户下所有推广计划的结构，
        ///             如果指定推广计划id，则仅请求此推广计划结构；指定的推广计划id必须存在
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
        /// 请求的账户属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] accountFields { get; set; }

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

        /// <summary>
        /// 请求的电话属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] phoneFields { get; set; }

        /// <summary>
        /// 请求的闪投属性，数组类型
        /// </summary>
        [BaiduVersion]
        public string[] bridgeFields { get; set; }
    }
}
