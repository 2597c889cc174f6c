/*
 * Gives the partial FengChaoController class a settable list of RegionSearchEngine entries.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using System.Collections.Generic;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        /// <summary>
        /// No initializer is shown, so the list may be null until something assigns it.
        /// </summary>
        public List<RegionSearchEngine> RegionMap { get; set; }
    }
}
