using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// 刷新账户树事件
    /// </summary>
    public class RefreshTreeEvent : CompositePresentationEvent<string>
    { 
      
    }
    /// <summary>
    /// 导入完成后刷新账户树的下钻事件
    /// </summary>
    public class RefreshTreeEventByDownload : CompositePresentationEvent<RefreshTreeData>
    {

    }
    /// <summary>
    /// 用于存储需要下钻的数据
    /// </summary>
    public class RefreshTreeData
    {
        /// <summary>
        /// 账户
        /// </summary>
        public Account Account;
        /// <summary>
        /// 刷新类型
        /// </summary>
        public RefreshTreeType Flag;
    }
}
