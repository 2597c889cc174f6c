namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// 上传文件
    /// </summary>
    public class FileUploadModel
    {
        /// <summary>
        /// 修改账户实体信息
        /// </summary>
        public AccountModel Account { get; set; }

        /// <summary>
        /// 修改账户实体信息
        /// </summary>
        public AccountModel[] Accounts { get; set; }

        /// <summary>
        /// 修改推广计划实体信息
        /// </summary>
        public CampaignModel[] Campaigns { get; set; }

        /// <summary>
        /// 修改推广组实体信息
        /// </summary>
        public AdgroupModel[] Adgroups { get; set; }

        /// <summary>
        /// 修改关键词实体信息
        /// </summary>
        public KeywordModel[] Keywords { get; set; }

        /// <summary>
        /// 修改创意实体信息
        /// </summary>
        public CreativeModel[] Creatives { get; set; }
    }
}
