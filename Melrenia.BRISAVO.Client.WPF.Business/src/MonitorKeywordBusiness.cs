using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 监控文件夹及监控关键词: an account's monitor folders and the keywords watched in them.
    /// Rows removed here are only marked (status 3) when the search engine knows them.
    /// </summary>
    public class MonitorKeywordBusiness : BaseBusiness
    {
        private IQueryable<Folder> LiveFolders()
        {
            return _objectContext.Folders.Where(f => f.OperationStatus != MelreniaOperationStatus.Delete && f.OperationStatus != MelreniaOperationStatus.Syn);
        }

        private IQueryable<Monitor> LiveMonitors()
        {
            return _objectContext.Monitors.Where(m => m.OperationStatus != MelreniaOperationStatus.Delete && m.OperationStatus != MelreniaOperationStatus.Syn);
        }

        /// <summary>
        /// The account's folders, each with the count of its monitored keywords and of those whose
        /// keyword still exists locally.
        /// </summary>
        public ObservableCollection<Folder> GetMonitorFolders(long accountID)
        {
            List<Folder> folders = LiveFolders().Where(f => f.AccountID == accountID).ToList();
            foreach (Folder folder in folders)
            {
                string folderID = folder.FolderID;
                List<long?> seKeywordIDs = LiveMonitors().Where(m => m.FolderID == folderID).Select(m => m.SeKeywordID).ToList();
                folder.FolderKeywordsCount = seKeywordIDs.Count;
                folder.ExistsFolderKeywordsCount = GetKeywords().Count(k => seKeywordIDs.Contains(k.SEKeywordID) && k.OperationStatus != MelreniaOperationStatus.Syn);
            }
            return new ObservableCollection<Folder>(folders);
        }

        public int GetMonitorFolderCount(long accountID)
        {
            return LiveFolders().Count(f => f.AccountID == accountID);
        }

        /// <summary>
        /// Whether another folder of the account (not folderID) already has the name.
        /// </summary>
        public bool IfNameExists(long accountID, string folderName, string folderID)
        {
            return LiveFolders().Any(f => f.AccountID == accountID && f.FolderName == folderName && f.FolderID != folderID);
        }

        public OperationResult AddFolder(Folder folder)
        {
            try
            {
                if (string.IsNullOrEmpty(folder.FolderID))
                {
                    folder.FolderID = Guid.NewGuid().ToString();
                }
                folder.OperationStatus = MelreniaOperationStatus.Add;
                _objectContext.Folders.AddObject(folder);
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加监控文件夹时出错", ex));
                return new OperationResult("添加监控文件夹时出错：" + ex.Message);
            }
        }

        public OperationResult UpdateFolder(Folder folder)
        {
            try
            {
                string folderID = folder.FolderID;
                Folder stored = _objectContext.Folders.FirstOrDefault(f => f.FolderID == folderID);
                if (stored == null)
                {
                    return new OperationResult("监控文件夹不存在");
                }
                stored.FolderName = folder.FolderName;
                if (stored.OperationStatus == MelreniaOperationStatus.Normal)
                {
                    stored.OperationStatus = MelreniaOperationStatus.Update;
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改监控文件夹时出错", ex));
                return new OperationResult("修改监控文件夹时出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Removes the folders and their monitors.
        /// </summary>
        public OperationResult DeleteFolder(List<Folder> folders)
        {
            try
            {
                foreach (Folder item in folders)
                {
                    string folderID = item.FolderID;
                    foreach (Monitor monitor in _objectContext.Monitors.Where(m => m.FolderID == folderID).ToList())
                    {
                        RemoveMonitor(monitor);
                    }
                    Folder stored = _objectContext.Folders.FirstOrDefault(f => f.FolderID == folderID);
                    if (stored != null)
                    {
                        if (stored.OperationStatus == MelreniaOperationStatus.Add)
                        {
                            _objectContext.Folders.DeleteObject(stored);
                        }
                        else
                        {
                            stored.OperationStatus = MelreniaOperationStatus.Delete;
                        }
                    }
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除监控文件夹时出错", ex));
                return new OperationResult("删除监控文件夹时出错：" + ex.Message);
            }
        }

        private void RemoveMonitor(Monitor monitor)
        {
            if (monitor.OperationStatus == MelreniaOperationStatus.Add)
            {
                _objectContext.Monitors.DeleteObject(monitor);
            }
            else
            {
                monitor.OperationStatus = MelreniaOperationStatus.Delete;
            }
        }

        public ObservableCollection<Monitor> GetMonitors(string folderID)
        {
            return new ObservableCollection<Monitor>(LiveMonitors().Where(m => m.FolderID == folderID).ToList());
        }

        /// <summary>
        /// The monitors of every folder of the account.
        /// </summary>
        public ObservableCollection<Monitor> GetMonitors(long accountID)
        {
            List<string> folderIDs = LiveFolders().Where(f => f.AccountID == accountID).Select(f => f.FolderID).ToList();
            return new ObservableCollection<Monitor>(LiveMonitors().Where(m => folderIDs.Contains(m.FolderID)).ToList());
        }

        public int GetMonitorsCount(long accountID)
        {
            return GetMonitors(accountID).Count;
        }

        public IList<Keyword> GetMonitorKeyword(List<string> folderIDs)
        {
            List<long?> ids = LiveMonitors().Where(m => folderIDs.Contains(m.FolderID)).Select(m => m.SeKeywordID).ToList();
            return GetKeywords().Where(k => ids.Contains(k.SEKeywordID)).ToList();
        }

        public IList<Campaign> GetMonitorCampaing(List<string> folderIDs)
        {
            List<long?> ids = LiveMonitors().Where(m => folderIDs.Contains(m.FolderID)).Select(m => m.SeCampaignID).ToList();
            return GetCampaigns().Where(c => ids.Contains(c.SECampaignID)).ToList();
        }

        public IList<AdGroup> GetMonitorAdGroup(List<string> folderIDs)
        {
            List<long?> ids = LiveMonitors().Where(m => folderIDs.Contains(m.FolderID)).Select(m => m.SeAdGroupID).ToList();
            return GetAdGroups().Where(g => ids.Contains(g.SEAdGroupID)).ToList();
        }

        /// <summary>
        /// Watches the keywords in the folder; keywords it already watches are skipped.
        /// </summary>
        public OperationResult AddMonitor(string folderID, List<Keyword> keywords)
        {
            try
            {
                List<long?> watched = LiveMonitors().Where(m => m.FolderID == folderID).Select(m => m.SeKeywordID).ToList();
                foreach (Keyword keyword in keywords.Where(k => !watched.Contains(k.SEKeywordID)))
                {
                    long adGroupID = keyword.AdGroupID;
                    AdGroup adGroup = GetAdGroups().FirstOrDefault(g => g.ParentID == adGroupID);
                    long? seCampaignID = null;
                    if (adGroup != null)
                    {
                        long campaignID = adGroup.CampaignID;
                        seCampaignID = GetCampaigns().Where(c => c.ParentID == campaignID).Select(c => c.SECampaignID).FirstOrDefault();
                    }
                    _objectContext.Monitors.AddObject(new Monitor
                    {
                        MonitorID = Guid.NewGuid().ToString(),
                        FolderID = folderID,
                        SeKeywordID = keyword.SEKeywordID,
                        SeAdGroupID = adGroup == null ? null : adGroup.SEAdGroupID,
                        SeCampaignID = seCampaignID,
                        OperationStatus = MelreniaOperationStatus.Add
                    });
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加监控关键词时出错", ex));
                throw new Exception("添加监控关键词时出错", ex);
            }
        }

        public OperationResult DeleteMonitor(List<Monitor> monitors)
        {
            try
            {
                foreach (Monitor item in monitors)
                {
                    string monitorID = item.MonitorID;
                    Monitor stored = _objectContext.Monitors.FirstOrDefault(m => m.MonitorID == monitorID);
                    if (stored != null)
                    {
                        RemoveMonitor(stored);
                    }
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除监控关键词时出错", ex));
                return new OperationResult("删除监控关键词时出错：" + ex.Message);
            }
        }
    }
}
