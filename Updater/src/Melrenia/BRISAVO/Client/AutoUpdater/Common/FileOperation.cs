namespace Melrenia.BRISAVO.Client.AutoUpdater.Common
{
    /// <summary>
    /// 更新过程中的文件操作类型
    /// </summary>
    public enum FileOperation
    {
        新增文件,
        删除文件,
        更新文件,
        更新数据库,
        执行应用程序,
        回滚文件,
        创建文件夹,
        解压缩文件
    }
}
