using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 创意相关操作.
    /// </summary>
    public class CreativeBusiness : BaseBusiness
    {
        /// <summary>
        /// [0]: the ad group cannot take a Google creative (it is missing or of another search
        /// engine).
        /// </summary>
        public List<bool> GetCreativeValidateDataByadGroupID(long adGroupID)
        {
            AdGroup adGroup = GetAdGroups().FirstOrDefault(g => g.ParentID == adGroupID);
            return new List<bool> { adGroup == null || adGroup.SearchEngineID != (long)SearchEngineType.Google };
        }

        public OperationResult AddCreativeModel(Creative creative)
        {
            return BatchOperateCreative(new List<Creative> { creative }, null);
        }

        public OperationResult BatchUpdateCreative(List<Creative> creatives)
        {
            return BatchOperateCreative(null, creatives);
        }

        /// <summary>
        /// The creatives of the ad groups, to check a batch against.
        /// </summary>
        public List<Creative> BatchInputCreative(List<long> adGroupIDs)
        {
            return GetCreatives().Where(c => adGroupIDs.Contains(c.AdGroupID) && c.OperationStatus != MelreniaOperationStatus.Syn).ToList();
        }

        /// <summary>
        /// Adds the first list as new creatives and writes the second over the stored ones; a null
        /// list is skipped.
        /// </summary>
        public OperationResult BatchOperateCreative(List<Creative> addList, List<Creative> updateList)
        {
            try
            {
                foreach (Creative creative in addList ?? new List<Creative>())
                {
                    AddCreative(new Creative
                    {
                        AdGroupID = creative.AdGroupID,
                        CreativeTitle = creative.CreativeTitle,
                        Description1 = creative.Description1,
                        Description2 = creative.Description2,
                        URL = creative.URL,
                        ShowURL = creative.ShowURL,
                        IsEnabled = creative.IsEnabled,
                        SearchEngineID = creative.SearchEngineID,
                        CreatDateTime = DateTime.Now,
                        UpdateTime = DateTime.Now,
                        OperationStatus = MelreniaOperationStatus.Add
                    });
                }
                foreach (Creative creative in updateList ?? new List<Creative>())
                {
                    long id = creative.CreativeID;
                    Creative stored = GetCreatives().FirstOrDefault(c => c.CreativeID == id);
                    if (stored == null)
                    {
                        continue;
                    }
                    stored.CreativeTitle = creative.CreativeTitle;
                    stored.Description1 = creative.Description1;
                    stored.Description2 = creative.Description2;
                    stored.URL = creative.URL;
                    stored.ShowURL = creative.ShowURL;
                    stored.IsEnabled = creative.IsEnabled;
                    stored.OperationStatus = GetModifiedOperationStatus(stored.OperationStatus);
                    stored.UpdateTime = DateTime.Now;
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("保存创意时出错", ex));
                return new OperationResult("保存创意时出错：" + ex.Message);
            }
        }
    }
}
