namespace Melrenia.SEMAPI.Baidu.Common
{
    /// <summary>
    /// 百度数据操作类型
    /// </summary>
    public enum BaiduOperation
    {
        /// <summary>
        /// Values start at 1, so the default value 0 matches no named member.
        /// </summary>
        select = 1, // 查询数据
        insert = 2, // 插入数据
        update = 3  // 更新数据
    }
}
