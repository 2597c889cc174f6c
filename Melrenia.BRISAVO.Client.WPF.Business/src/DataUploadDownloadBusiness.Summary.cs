using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 数据上传下载相关操作
    /// </summary>
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
    }
}
