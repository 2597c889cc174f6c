using Baidu.Dacp;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.Logger;
using Melrenia.BRISAVO.Client.Utils;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.NoneSDKService;
using Melrenia.SEMAPI.Baidu.NoneSDKService.Baidu.API;
using Melrenia.SEMAPI.Baidu.NoneSDKService.Baidu.API.GetTokenSign;
using Melrenia.SEMAPI.Baidu.Service;
using System.Collections.Generic;
using IBaiduService = Melrenia.SEMAPI.Baidu.Service.IBaiduService;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        /// <summary>
        /// Has no initializer, so it stays null until assigned; the setter swaps the whole list
        /// reference rather than copying entries.
        /// </summary>
        public List<RegionSearchEngine> RegionMap { get; set; }
    }
}
