using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// 加载文件夹事件
    /// </summary>
    public class LoadFolderEvent : CompositePresentationEvent<List<Folder>> { }
}
