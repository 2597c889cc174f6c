using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{

    /// <summary>
    /// 打开关键词监测页面
    /// </summary>
    public class KeyWordMonitorEvent : CompositePresentationEvent<string>
    {
     }

    /// <summary>
    /// 打开关键词监测页面
    /// </summary>
    public class ShowKeyWordMonitorEvent : CompositePresentationEvent<string>
    {
     }

    /// <summary>
    /// 打开关键词监测页面直接到刷新
    /// </summary>
    public class KeyWordMonitorLoadEvent : CompositePresentationEvent<Account> 
    {
     }
}
