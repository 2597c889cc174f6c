using Melrenia.SEMAPI.Baidu.Common;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// 增量获取账户结果信息下载链接请求（获取账户下的完整结构，获取账户下指定推广计划的完整结构，获取账户下指定推广计划的完整结构）
    /// </summary>
    public class FilePathModel
    {
        /// <summary>
        /// 账户信息下载地址
        /// </summary>
        [BaiduVersion]
        public string accountFilePath { get; set; }

        /// <summary>
        /// 账户信息md5值，拉取的文件进行MD5加密校验，确保文件没有被修改
        /// </summary>
        [BaiduVersion]
        public string accountFileMd5 { get; set; }

        /// <summary>
        /// 推广计划信息下载地址
        /// </summary>
        [BaiduVersion]
        public string campaignFilePath { get; set; }

        /// <summary>
        /// 推广计划信息md5值，拉取的文件进行MD5加密校验，确保文件没有被修改
        /// </summary>
        [BaiduVersion]
        public string campaignFileMd5 { get; set; }

        /// <summary>
        /// 推广组信息下载地址
        /// </summary>
        [BaiduVersion]
        public string adgroupFilePath { get; set; }

        /// <summary>
        /// 推广组信息md5值，拉取的文件进行MD5加密校验，确保文件没有被修改
        /// </summary>
        [BaiduVersion]
        public string adgroupFileMd5 { get; set; }

        /// <summary>
        /// 关键词信息下载地址
        /// </summary>
        [BaiduVersion]
        public string keywordFilePath { get; set; }

        /// <summary>
        /// 关键词信息md5值，拉取的文件进行MD5加密校验，确保文件没有被修改
        /// </summary>
        [BaiduVersion]
        public string keywordFileMd5 { get; set; }

        /// <summary>
        /// 创意信息下载地址
        /// </summary>
        [BaiduVersion]
        public string creativeFilePath { get; set; }

        /// <summary>
        /// 创意信息md5值，拉取的文件进行MD5加密校验，确保文件没有被修改
        /// </summary>
        [BaiduVersion]
        public string creativeFileMd5 { get; set; }

        /// <summary>
        /// 推广链接信息下载地址
        /// </summary>
        [BaiduVersion]
        public string sublinkFilePath { get; set; }

        /// <summary>
        /// 推广链接信息md5值，拉取的文件进行MD5加密校验，确保文件没有被修改
        /// </summary>
        [BaiduVersion]
        public string sublinkFileMd5 { get; set; }

        /// <summary>
        /// 移动推广链接信息下载地址
        /// </summary>
        [BaiduVersion]
        public string mobileSublinkFilePath { get; set; }

        /// <summary>
        /// 移动推广链接md5值，拉取的文件进行MD5加密校验，确保文件没有被修改
        /// </summary>
        [BaiduVersion]
        public string mobileSublinkFileMd5 { get; set; }

        /// <summary>
        /// 电话信息下载地址
        /// </summary>
        [BaiduVersion]
        public string phoneFilePath { get; set; }

        /// <summary>
        /// 电话信息md5值，拉取的文件进行MD5加密校验，确保文件没有被修改
        /// </summary>
        [BaiduVersion]
        public string phoneFileMd5 { get; set; }

        /// <summary>
        /// 闪投信息下载地址
        /// </summary>
        [BaiduVersion]
        public string bridgeFilePath { get; set; }

        /// <summary>
        /// 闪投信息md5值
        /// </summary>
        [BaiduVersion]
        public string bridgeFileMd5 { get; set; }

        /// <summary>
        /// 新创意信息下载地址
        /// </summary>
        public string[] newCreativeFilePaths { get; set; }

        /// <summary>
        /// 新创意信息md5值
        /// </summary>
        public string[] newCreativeFileMd5s { get; set; }
      }
}
