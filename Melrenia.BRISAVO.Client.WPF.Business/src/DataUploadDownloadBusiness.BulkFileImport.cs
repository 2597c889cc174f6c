/*
 * Copies Baidu account data into the local SQLite store and reports progress to the caller through
 * a callback. GetStructFromBaidu rebuilds an account's local structure: it deletes the stored
 * folders and monitors, fetches fresh ones through the Baidu adapter, and saves them. The
 * remaining methods handle bulk-operation result files. DownLoadResultFile downloads a gzip file
 * and unpacks it to text, ReadResultFile or ReadFile reads it without its header, and the
 * tab-separated rows are mapped to Campaign, AdGroup or Keyword objects by fixed column positions.
 * GetAdgroupFromFile also reserves parent ids through a temp table and inserts the groups, and
 * UpLoadAdgroupToAccount stores deny keywords against mapped ad-group ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net;

using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using Melrenia.BRISAVO.Client.DataModels;
using System.IO.Compression;
using Melrenia.SEMAPI.Baidu;
using Melrenia.SEMAPI.Common;
using Melrenia.BRLogger;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 数据上下传
    /// </summary>
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
        /// <summary>
        /// for 百度系统反管理
        /// from 百度下载账户架构信息至本地数据库
        /// </summary>
        private void GetStructFromBaidu(Action<SychroResultInfo> callBackMethod, Account account, BaiduAdapter api)
        {
            // The callback is started with BeginInvoke, so each message runs on a thread-pool
            // thread. Consecutive messages in this method may therefore reach the client in any
            // order.
            CallBackShowMessage("开始处理上传至本地数据库的账户架构【推广计划、推广组、关键词列表、监控渠道】信息",
                account.AccountName, callBackMethod);

            //清除账号在本地的架构信息
            BaiduFolderBusiness businessFolder = new BaiduFolderBusiness();
            // Local structure is deleted before anything is fetched. If a later fetch or save
            // fails, the account keeps no local folders or monitors until a later run succeeds.
            try
            {
                businessFolder.DeleteFolderAndMonitor(account.ParentID);
            }
            catch (Exception eee)
            {
                // The failure is reported through CallBackShowMessage, so the client receives
                // IfSus = true even here. The method then returns before contacting Baidu.
                CallBackShowMessage("删除账户在本地的架构信息发生异常：" + eee.Message, account.AccountName, callBackMethod);
                return;
            }

            CallBackShowMessage("删除账户在本地的架构信息完成", account.AccountName, callBackMethod);

            //从百度获取账户的文件夹
            bool getFolderSus = true;
            List<Folder> folders = new List<Folder>();
            // The error lambda only clears getFolderSus. The flag is read right after the call
            // returns, so only errors reported before GetFolder returns stop the method here.
            folders = api.GetFolder(null, (List<SEMAPI.SEMRemoteErrorInfo> list) =>
            {
                getFolderSus = false;
                CallBackShowMessage("AccountID为:" + account.ID + "的获取账户推广计划异常:\r\n" + ErrorListToString(list),
                        account.AccountName, callBackMethod);            
            });
            if (!getFolderSus)
            {
                return;
            }

            //从百度获取文件夹的监控渠道列表
            bool getMonitorSus = true;
            List<Melrenia.BRISAVO.Client.DataModels.Monitor> monitors = new List<Melrenia.BRISAVO.Client.DataModels.Monitor>();
            // Monitors are requested for the folders just fetched, using the same flag-and-lambda
            // pattern as the folder call.
            monitors = api.GetMonitor(null, folders, (List<SEMAPI.SEMRemoteErrorInfo> list) =>
            {
                getMonitorSus = false;
                CallBackShowMessage("AccountID为:" + account.ID + "的获取账户监控渠道异常:\r\n" + ErrorListToString(list),
                account.AccountName, callBackMethod);
            });
            if (!getMonitorSus)
            {
                return;
            }

            
            // Folders and monitors are saved in one call. Any exception is turned into a message,
            // and the method returns without the completion message.
            try
            {
                //将账户的结构信息保存至本地数据库
                businessFolder.AddFolderAndMonitor(folders, monitors);
            }
            catch (Exception eee)
            {
                CallBackShowMessage("上传账户架构至本地数据库发生异常：" + eee.Message, account.AccountName, callBackMethod);
                return;
            }
            CallBackShowMessage("上传账户架构至本地数据库完成", account.AccountName, callBackMethod);
            return;
        }

        /// <summary>
        /// 将远程错误列表拼接为字符串
        /// </summary>
        private string ErrorListToString(List<SEMAPI.SEMRemoteErrorInfo> list)
        {
            // Each remote error becomes one line of the form 错误代码：code，错误信息：message ending in \n.
            // For example, two errors give two lines, and an empty list gives an empty string.
            StringBuilder errorMessage = new StringBuilder();
            foreach (SEMAPI.SEMRemoteErrorInfo error in list)
            {
                errorMessage.Append("错误代码：" + error.Code + "，错误信息：" + error.Message + "\n");
            }
            return errorMessage.ToString();
        }
        
        /// <summary>
        /// 回调方法，告诉客户端账户信息本地化是否成功
        /// </summary>
        private void CallBackShowMessage(string message, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            // IfSus is fixed at true whatever the message says. Failures reported through this
            // method still look like successes to the client; CallBackShowException is the variant
            // that sends false.
            SychroResultInfo sychroResultInfo = new SychroResultInfo();
            sychroResultInfo.Message = message;
            sychroResultInfo.AccountName = accountName;
            sychroResultInfo.IfSus = true;
            // A null callback means the message is dropped. BeginInvoke returns at once and its
            // result is never collected here, so the caller does not wait for the client's
            // handler.
            if (callBackMethod != null)
            {
                callBackMethod.BeginInvoke(sychroResultInfo, null, null);
            }

        }

        /// <summary>
        /// 回调方法，告诉客户端账户信息本地化是否成功
        /// </summary>
        private void CallBackShowException(string message, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            SychroResultInfo sychroResultInfo = new SychroResultInfo();
            sychroResultInfo.Message = message;
            sychroResultInfo.AccountName = accountName;
            sychroResultInfo.IfSus = false;
            if (callBackMethod != null)
            {
                callBackMethod.BeginInvoke(sychroResultInfo, null, null);
            }

        }

        /// <summary>
        /// 下载文件涌道，返回解压后的数据文件地址
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <param name="resultName"></param>
        /// <param name="accountName"></param>
        /// <param name="callBackMethod"></param>
        /// <returns></returns>
        private string DownLoadResultFile(string fileUrl, string resultName, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            // The name is resultName followed by a timestamp to the second. Two downloads with the
            // same resultName in the same second get the same .gz and .txt paths, and the later
            // one overwrites the earlier.
            string NewfileName = resultName + DateTime.Now.ToString("yyyyMMddhhmmss");
            // Files live in a "file" folder under the application base directory, created on first
            // use. The .gz and .txt share one base name.
            string path = AppDomain.CurrentDomain.BaseDirectory + @"file\";
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
            string savePath = string.Format(path + @"\{0}.gz", NewfileName);
            string upsavePath = string.Format(path + @"\{0}.txt", NewfileName);

            WebClient client = new WebClient();
            // The download is synchronous and blocks the calling thread. A network or URL error
            // throws out of this method without any callback message.
            client.DownloadFile(fileUrl, savePath);

            CallBackShowMessage("【" + resultName + "】文件下载完成", accountName, callBackMethod);

            // The archive is read from savePath and the decompressed output is written to
            // upsavePath. FileMode.Create replaces any existing .txt with the same name.
            FileStream fin = new FileStream(savePath, FileMode.Open, FileAccess.Read); 
            FileStream fout = new FileStream(upsavePath, FileMode.Create, FileAccess.Write); 
            int bufferSize = 1024 * 8;
            int count = 0;
            byte[] buffer = new byte[bufferSize];

            // Decompression copies in 8 KB chunks until Read returns 0, which marks the end of the
            // gzip data.
            GZipStream zipStream = new GZipStream(fin, CompressionMode.Decompress); while ((count = zipStream.Read(buffer, 0, bufferSize)) > 0)
            
            {
                fout.Write(buffer, 0, count);
            }
            // The gzip stream is closed first, then its source file, then the output, so the .txt
            // is fully written before the completion message.
            zipStream.Close();
            fin.Close();
            fout.Close();
            CallBackShowMessage("【" + resultName + "】文件解压缩完毕", accountName, callBackMethod);
            try
            {
                // A failed delete of the .gz is ignored. The archive may then stay on disk, while
                // the unpacked text file is always kept.
                File.Delete(savePath);
            }
            catch (Exception eee) { }
            // The path is rebuilt with the same format as upsavePath, so it names the .txt just
            // written.
            return string.Format(path + @"\{0}.txt", NewfileName);
        }

        /// <summary>
        /// 读结果文件，返回数据列表
        /// </summary>
        /// <param name="SavePath"></param>
        /// <returns></returns>
        private string[] ReadResultFile(string SavePath, string resultName, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            // Returns the data lines of a result file with the header line removed.
            string[] rrs = null;
            MemoryStream memoryStream = new MemoryStream();
            // The whole file is read into one byte array sized from the file length, then copied
            // through a MemoryStream before decoding.
            FileStream fs = new FileStream(SavePath, FileMode.Open);
            byte[] bytedata = new byte[fs.Length];
            memoryStream = new MemoryStream(bytedata.Length);
            fs.Read(bytedata, 0, bytedata.Length);
            memoryStream.Write(bytedata, 0, bytedata.Length);
            if (bytedata != null || bytedata.Length > 0)
            {
                memoryStream.Seek(0, SeekOrigin.Begin);
                byte[] dataResult = new byte[bytedata.Length];
                memoryStream.Read(dataResult, 0, bytedata.Length);
                // Encoding.Default is the system's default code page on .NET Framework. The file
                // is therefore expected in that encoding rather than UTF-8.
                string resultsStr = Encoding.Default.GetString(dataResult);
                 if (resultsStr != null)
                    rrs = resultsStr.Replace("\r", "").Split('\n').Skip(1).ToArray<string>();
            }
            fs.Close();
            memoryStream.Close();
            return rrs;
        }

        /// <summary>
        /// 读结果文件，返回没有表头的数据
        /// </summary>
        /// <param name="SavePath"></param>
        /// <param name="resultName"></param>
        /// <param name="accountName"></param>
        /// <returns></returns>
        private List<string> ReadFile(string SavePath, string resultName, string accountName)
        {
            List<string> results = new List<string>();
            // Returns the data lines without the header. Lines are read one at a time with the
            // default code page, so unlike ReadResultFile no trailing empty entry appears. An
            // empty file or a header-only file gives an empty list.
            using (StreamReader reader = new StreamReader(SavePath, System.Text.Encoding.Default))
            {
                string tmp = reader.ReadLine();//读出表头
                if (tmp != null)
                {
                    while ((tmp = reader.ReadLine()) != null)
                    {
                        results.Add(tmp);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// 批量添加推广计划，返回本地批量操作推广计划Object
        /// </summary>
        /// <param name="FileContent"></param>
        /// <param name="AccountId"></param>
        /// <param name="accountName"></param>
        /// <param name="callBackMethod"></param>
        /// <returns></returns>
        private List<Campaign> InBulkAddCampaign(List<string> FileContent,long AccountId, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            List<Campaign> campaigns = new List<Campaign>();
            if (FileContent.Count() > 0)
            {
                // Column layout: 0 name, 1 SEStatus, 2 state, 3 type, 4 creation time, 5 operator.
                // The where clause runs before select, so a blank line (split into [""]) is
                // dropped before cells[2] is read. A non-blank row with fewer than 6 cells throws.
                var campaignResult = from p in FileContent
                                     let cells = p.Split('	')
                                     where cells[0] != null && cells[0] != ""
                                     select new Campaign
                                     {
                                         CampaignName = cells[0],
                                         CampaignState = int.Parse(cells[2]),
                                         CampaignType = cells[3],
                                         CreatDateTime = DateTime.Parse(cells[4]),
                                         Operator = cells[5],
                                         SEStatus = int.Parse(cells[1]),
                                         SearchEngineID = (int)Constant.SEName.百度,
                                         AccountID = AccountId
                                     };

                // The query is deferred and runs here. A parse failure in any row (int.Parse, or
                // DateTime.Parse, which uses the current culture) throws, and no list is returned.
                foreach (Campaign campaign in campaignResult)
                {
                    campaigns.Add(campaign);
                }
            }
            // The message is sent even when FileContent was empty and the list is empty.
            CallBackShowMessage("推广计划处理完毕", accountName, callBackMethod);
           
            return campaigns;
        }

        /// <summary>
        /// 批量添加推广组（暂不包括批量添加否定关键字），返回本地批量操作推广组Object
        /// </summary>
        /// <param name="lineResult"></param>
        /// <param name="accountName"></param>
        /// <param name="callBackMethod"></param>
        /// <returns></returns>
        private List<AdGroup> InBulkAddAdgroup(string[] lineResult, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            List<AdGroup> adgroupCompanset = new List<AdGroup>();
            if (lineResult.Count() > 0)
            {
                // Column layout: 0 name, 1 campaign id, 2 state, 3 default price, 4 enabled flag,
                // 9 operation status, 10 creation time, 12 Baidu ad-group id. Columns 5 to 8 and
                // 11 are ignored, but a row needs at least 13 cells.
                var selectAdgroup = from p in lineResult
                                    let cells = p.Split('	')
                                    where cells[0] != null && cells[0] != ""
                                    select new AdGroup
                                    {
                                        AdGroupID = 0,
                                        AdGroupName = cells[0],
                                        CampaignID = long.Parse(cells[1]),
                                        AdGroupState = cells[2],
                                        DefaultPrice = double.Parse(cells[3]),
                                        IsEnabled = cells[4],
                                        OperationStatus = cells[9],
                                        CreatDateTime = DateTime.Parse(cells[10]),
                                        SearchEngineID = (int)Constant.SEName.百度,
                                        SEAdGroupID = long.Parse(cells[12])
                                    };

                foreach (AdGroup adGroup in selectAdgroup)
                {
                    adgroupCompanset.Add(adGroup);
                }
            }
            CallBackShowMessage("推广组数据提取成功", accountName, callBackMethod); 
            return adgroupCompanset;
        }

        /// <summary>
        /// 获取文件操作Adgroup列表，带账户架构
        /// </summary>
        private List<AdGroup> GetAdgroupFromFile(List<string> FileContent, Dictionary<long, long> dic, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            // Parses ad-group rows, gives each a new ParentID from the EntityParent table, remaps
            // its campaign id, and inserts it into the local AdGroup table.
            CallBackShowMessage("开始提取推广组操作文件数据", accountName, callBackMethod);
            List<AdGroup> adgroupCompanset = new List<AdGroup>();
            if (FileContent.Count() > 0)
            {
                // The column mapping is the same as in InBulkAddAdgroup.
                var selectAdgroup = from p in FileContent
                                    let cells = p.Split('	')
                                    where cells[0] != null && cells[0] != ""
                                    select new AdGroup
                                    {
                                        AdGroupID = 0,
                                        AdGroupName = cells[0],
                                        CampaignID = long.Parse(cells[1]),
                                        AdGroupState = cells[2],
                                        DefaultPrice = double.Parse(cells[3]),
                                        IsEnabled = cells[4],
                                        OperationStatus = cells[9],
                                        CreatDateTime = DateTime.Parse(cells[10]),
                                        SearchEngineID = (int)Constant.SEName.百度,
                                        SEAdGroupID = long.Parse(cells[12])
                                    };
                // The query is materialised once so that the ParentID and CampaignID changes below
                // apply to the objects that are inserted and returned. Re-enumerating the query
                // would create fresh objects.
                adgroupCompanset = selectAdgroup.ToList();

                #region 批量关联架构
                // One random GUID tags every temp row in this batch, stored as both GUID and
                // TestName. The generated ParentID values can then be found again below.
                string Guid = System.Guid.NewGuid().ToString();
                using (DbConnection backupConnection =
                        DbProviderFactories.GetFactory("System.Data.SQLite").CreateConnection())
                {
                    // FailIfMissing=True makes Open throw if the database file does not exist,
                    // instead of creating an empty one. The path comes from
                    // DAL.BaseDal.ConnectionStrings under the base directory.
                    backupConnection.ConnectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DAL.BaseDal.ConnectionStrings) + ";FailIfMissing=True;Max Pool Size=128;Pooling=True;Default Timeout=1800";
                    using (SQLiteCommand backupCommand = (SQLiteCommand)backupConnection.CreateCommand())
                    {
                        backupCommand.CommandText = "INSERT INTO TempEntityParent(GUID,TestName) "
                                          + "VALUES(@GUID,@TestName);";
                        backupConnection.Open();
                        // All temp rows are written inside one transaction and committed together
                        // after the loop. Exactly one row is inserted per ad group.
                        DbTransaction trans = backupConnection.BeginTransaction();
                        foreach (AdGroup fo in adgroupCompanset)
                        {
                            // The parameters are cleared on each pass and both @GUID and
                            // @TestName are bound.
                            backupCommand.Parameters.Clear();
                            backupCommand.Parameters.AddWithValue("@GUID", Guid);
                            backupCommand.Parameters.AddWithValue("@TestName", Guid);
                            backupCommand.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                }

                // This reads back the ParentID values of the rows tagged with this batch's GUID
                // through the object context. No ordering is applied, so ids are taken in whatever
                // order the query returns them.
                List<long> newParentIDs = (from res in _objectContext.EntityParents
                                  where res.TestName == Guid
                                  select res.ParentID).ToList();
                // Ids are handed out one per ad group in list order, and each is removed after use
                // so it is not reused. FirstOrDefault gives 0 on an empty list, so with ids [41,
                // 42] and three groups, the third keeps its existing ParentID.
                foreach (AdGroup adGroup in adgroupCompanset)
                {
                    long temp = newParentIDs.FirstOrDefault();
                    if (temp != 0)
                    {
                        adGroup.ParentID = temp;
                        newParentIDs.Remove(temp);
                    }
                    // dic maps campaign ids from the file to local ids, and unmatched ids are left
                    // unchanged. For example, CampaignID 9001 with dic {9001 → 12} becomes 12.
                    if (dic.ContainsKey(adGroup.CampaignID))
                    {
                        adGroup.CampaignID = dic[adGroup.CampaignID];
                    }

                }

                using (DbConnection upbc = DbProviderFactories.GetFactory("System.Data.SQLite").CreateConnection())
                {
                    upbc.ConnectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DAL.BaseDal.ConnectionStrings) + ";FailIfMissing=True;Max Pool Size=128;Pooling=True;Default Timeout=1800";
                    using (SQLiteCommand upbCommand = (SQLiteCommand)upbc.CreateCommand())
                    {
                        // AdGroupID is not in the column list, so the database assigns it. The
                        // returned objects keep the AdGroupID of 0 set during parsing.
                        upbCommand.CommandText = "INSERT INTO AdGroup(AdGroupName,CampaignID,AdGroupState,DefaultPrice,IsEnabled,"
                                        + "OperationStatus,CreatDateTime,SearchEngineID,SEAdGroupID,ParentID) "
                                        + "VALUES(@AdGroupName,@CampaignID,@AdGroupState,@DefaultPrice,@IsEnabled,"
                                        + "@OperationStatus,@CreatDateTime,@SearchEngineID,@SEAdGroupID,@ParentID);";
                        upbc.Open();
                        // Every ad-group insert runs in one transaction, committed after the last
                        // row.
                        DbTransaction trans = upbc.BeginTransaction();
                        foreach (AdGroup fo in adgroupCompanset)
                        {
                            upbCommand.Parameters.AddWithValue("@AdGroupName", fo.AdGroupName);
                            upbCommand.Parameters.AddWithValue("@CampaignID", fo.CampaignID);
                            upbCommand.Parameters.AddWithValue("@AdGroupState", fo.AdGroupState);
                            upbCommand.Parameters.AddWithValue("@DefaultPrice", fo.DefaultPrice);
                            upbCommand.Parameters.AddWithValue("@IsEnabled", fo.IsEnabled);
                            upbCommand.Parameters.AddWithValue("@OperationStatus", fo.OperationStatus);
                            upbCommand.Parameters.AddWithValue("@CreatDateTime", fo.CreatDateTime);
                            upbCommand.Parameters.AddWithValue("@SearchEngineID", fo.SearchEngineID);
                            upbCommand.Parameters.AddWithValue("@SEAdGroupID", fo.SEAdGroupID);
                            upbCommand.Parameters.AddWithValue("@ParentID", fo.ParentID);
                            upbCommand.ExecuteNonQuery();

                        }
                        trans.Commit();
                    }
                }
                #endregion 批量关联架构
            }
            // The reported count is the number of parsed groups, which is 0 when FileContent was
            // empty.
            CallBackShowMessage(adgroupCompanset.Count + "个推广组数据完成完整性整理", accountName, callBackMethod);
            
            return adgroupCompanset;
        }

        /// <summary>
        /// 获取文件操作Adgroup列表
        /// </summary>
        /// <param name="FileContent"></param>
        /// <param name="accountName"></param>
        /// <param name="callBackMethod"></param>
        /// <returns></returns>
        private List<AdGroup> GetAdgroupListFromFile(List<string> FileContent, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            // Performs the same row-to-AdGroup mapping as GetAdgroupFromFile, without parent ids,
            // campaign remapping or database writes.
            List<AdGroup> adgroupCompanset = new List<AdGroup>();
            if (FileContent.Count() > 0)
            {
                var selectAdgroup = from p in FileContent
                                    let cells = p.Split('	')
                                    where cells[0] != null && cells[0] != ""
                                    select new AdGroup
                                    {
                                        AdGroupID = 0,
                                        AdGroupName = cells[0],
                                        CampaignID = long.Parse(cells[1]),
                                        AdGroupState = cells[2],
                                        DefaultPrice = double.Parse(cells[3]),
                                        IsEnabled = cells[4],
                                        OperationStatus = cells[9],
                                        CreatDateTime = DateTime.Parse(cells[10]),
                                        SearchEngineID = (int)Constant.SEName.百度,
                                        SEAdGroupID = long.Parse(cells[12])
                                    };

                foreach (AdGroup adGroup in selectAdgroup)
                {
                    adgroupCompanset.Add(adGroup);
                }
            }
            CallBackShowMessage("推广组数据提取完毕", accountName, callBackMethod);
            return adgroupCompanset;
        }

        /// <summary>
        /// 上传文件操作Adgroup至账户
        /// </summary>
        /// <param name="adGroupWithDenyKeyword"></param>
        /// <param name="accountName"></param>
        /// <param name="dicAdGroup"></param>
        /// <param name="callBackMethod"></param>
        private void UpLoadAdgroupToAccount(List<AdGroup> adGroupWithDenyKeyword, string accountName, Dictionary<long, long> dicAdGroup, Action<SychroResultInfo> callBackMethod)
        {
            // Despite its name, this method makes no remote call. It inserts deny keywords into
            // the local DenyKeyword table for ad groups whose Baidu id appears in dicAdGroup.
            StringBuilder errorMesage = new StringBuilder();

            CallBackShowMessage("开始上传至账户", accountName, callBackMethod);
            using (DbConnection backlupAdgroup = DbProviderFactories.GetFactory("System.Data.SQLite").CreateConnection())
            {
                // The connection options match those used in GetAdgroupFromFile, and a missing
                // database file makes Open throw.
                backlupAdgroup.ConnectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DAL.BaseDal.ConnectionStrings) + ";FailIfMissing=True;Max Pool Size=128;Pooling=True;Default Timeout=1800";
                using (SQLiteCommand bCommand = (SQLiteCommand)backlupAdgroup.CreateCommand())
                {
                    bCommand.CommandText = "INSERT INTO DenyKeyword(KeywordName,AdGroupID,SearchEngineID,SECreativeID,CreatDateTime) "
                                                 + "VALUES(@KeywordName,@AdGroupID,@SearchEngineID,@SECreativeID,@CreatDateTime);";
                    backlupAdgroup.Open();
                    // All deny-keyword inserts share one transaction, committed after every ad
                    // group has been processed.
                    DbTransaction trans = backlupAdgroup.BeginTransaction();
                    long newID;
                    foreach (AdGroup agp in adGroupWithDenyKeyword)
                    {
                        // dicAdGroup maps a Baidu ad-group id to the new local ad-group id. Groups
                        // without an entry are skipped entirely, including all of their deny
                        // keywords.
                        if (dicAdGroup.ContainsKey((long)agp.SEAdGroupID))
                        {
                            newID = dicAdGroup[(long)agp.SEAdGroupID];
                            foreach (DenyKeyword dp in agp.DenyKeyword)
                            {
                                // Parameters are cleared before each row so that every execution
                                // binds exactly one value per name.
                                bCommand.Parameters.Clear();
                                bCommand.Parameters.AddWithValue("@KeywordName", dp.KeywordName);
                                bCommand.Parameters.AddWithValue("@AdGroupID", newID);
                                // Each stored row gets SearchEngineID 0, a NULL SECreativeID and
                                // the current local time, whatever the source ad group carried.
                                bCommand.Parameters.AddWithValue("@SearchEngineID", 0);
                                bCommand.Parameters.AddWithValue("@SECreativeID", DBNull.Value);
                                bCommand.Parameters.AddWithValue("@CreatDateTime", System.DateTime.Now);
                                bCommand.ExecuteNonQuery();
                            }
                        }
                    }
                    trans.Commit();
                }
            }
            CallBackShowMessage("上传至账户完毕", accountName, callBackMethod); 

        }

        /// <summary>
        /// 批量添加关键词，返回本地批量操作关键词Object
        /// </summary>
        /// <param name="lineResult"></param>
        /// <param name="accountName"></param>
        /// <param name="callBackMethod"></param>
        /// <returns></returns>
        private List<Keyword> InBulkAddKeyword(string[] lineResult, string accountName, Action<SychroResultInfo> callBackMethod)
        {
            List<Keyword> keywordCompanset = new List<Keyword>();
            if (lineResult.Count() > 0)
            {
                // Column layout: 0 Baidu keyword id, 1 keyword name, 2 PC URL, 3 state, 4 mobile
                // URL, 5 phrase price, 6 exact price, 8 operation status, 9 and 10 custom fields,
                // 11 enabled flag, 12 creation time. Rows are filtered on the name column, and a
                // parsed row needs at least 13 cells.
                var selectKeyword = from p in lineResult
                                    let cells = p.Split('	')
                                    where cells[1] != null && cells[1] != ""
                                    select new Keyword
                                    {
                                        KeywordID = 0,
                                        KeywordName = cells[1],
                                        PCDestinationUrl = cells[2],
                                        KeywordState = cells[3],
                                        MobileDesinationUrl = cells[4],
                                        PhrasePrice = double.Parse(cells[5]),
                                        ExactPrice = double.Parse(cells[6]),
                                        OperationStatus = cells[8],
                                        CreatDateTime = DateTime.Parse(cells[12]),
                                        IsEnabled = cells[11],
                                        SEKeywordID = long.Parse(cells[0]),
                                        SearchEngineID = (int)Constant.SEName.百度,
                                        CustomField1 = cells[9],
                                        CustomField2 = cells[10]
                                    };

                // The deferred query runs here, so any failing double.Parse, long.Parse or
                // DateTime.Parse aborts the whole list.
                foreach (Keyword key in selectKeyword)
                {
                    keywordCompanset.Add(key);
                }
            }
            // The success message is sent even when lineResult was empty.
            CallBackShowMessage("关键词数据提取成功", accountName, callBackMethod); 
            return keywordCompanset;
        }
    }
}
