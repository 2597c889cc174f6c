/*
 * Copies a dynamic, indexable collection into a typed list and returns the GetAddKeyword result
 * for that list.
 */
using System;
using System.Collections.Generic;
using Melrenia.SEMAPI.Baidu.Model;
using Melrenia.BRISAVO.SEMAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// FengChao Controller
    /// </summary>
    public partial class FengChaoController : IBaiduController, ISEMController
    {

        #region Public Method

        public List<Model.AddKeyword> GetAddKeyword(dynamic data)
        {
            List<Object> records = new List<Object>();
            // Count and the indexer bind at runtime, so data must expose both; a null data throws,
            // and an empty one yields an empty list.
            for (int i = 0; i < data.Count; i++)
            {
                records.Add(data[i]);
            }
            return GetAddKeyword(records);
        }

        #endregion 
    }
}
