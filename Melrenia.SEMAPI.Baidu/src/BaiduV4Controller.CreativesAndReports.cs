/*
 * Wraps the Baidu search-ads remote calls for keywords, creatives, whole-account downloads and
 * reports behind the adapter's public methods. Most read methods call a private select helper
 * twice, once for the Unlocked and once for the Locked id type, and merge both answers into one
 * dictionary keyed by ad group id. They also gather the failures from each response header. Write
 * methods turn Creative objects into CreativeModel objects, send them, and copy the models back
 * into the caller's array. Download and report methods follow a request, poll-until-state-3, then
 * fetch-location sequence, so a caller has to run those steps in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Web;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.Model;
using System.Linq.Expressions;
using Melrenia.BRISAVO.Server.Common;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {
        #region Keyword


        
        /// <summary>
        /// 根据广告组Id获取对应的关键词Id[]
        /// </summary>
        /// <param name="adGroupIdArr">广告组Id</param>
        /// <returns>
        /// 关键词[adGroupId][keywordIds]
        /// </returns>
        public System.Collections.Generic.Dictionary<long, long[]> GetKeywordIdByAdGroupId(long[] adGroupIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            // Each ad group id maps to every keyword id found for it: the Included_Unlocked answer
            // is added first, then the Included_Locked ids are appended. If an exception occurs,
            // this partly built dictionary is still returned.
            System.Collections.Generic.Dictionary<long, long[]> dicResult = new Dictionary<long, long[]>();
            try
            {
                GroupKeywordId[] groupKeywordIdArr1;

                // Both queries run before anything is merged, so the failures from both headers
                // can be reported together below.
                ResHeader header1 = selectKeyword(out groupKeywordIdArr1, adGroupIdArr, Keyword_idTypes.Included_Unlocked);

                GroupKeywordId[] groupKeywordIdArr2;

                ResHeader header2 = selectKeyword(out groupKeywordIdArr2, adGroupIdArr, Keyword_idTypes.Included_Locked);

                if (groupKeywordIdArr1 != null)
                {
                    foreach (GroupKeywordId groupKeywordId in groupKeywordIdArr1)
                    {
                        // The first entry for an ad group in the unlocked answer wins, and later
                        // repeats of that id in the same array are dropped.
                        if (!dicResult.ContainsKey(groupKeywordId.adgroupId.Value))
                            dicResult.Add(groupKeywordId.adgroupId.Value, groupKeywordId.keywordIds);
                    }
                }
                if (groupKeywordIdArr2 != null)
                {
                    foreach (GroupKeywordId groupKeywordId in groupKeywordIdArr2)
                    {
                        // Locked ids for a group already present are appended, not replaced. For
                        // example, unlocked [1,2] and locked [3] for group 7 give 7 → [1,2,3].
                        if (!dicResult.ContainsKey(groupKeywordId.adgroupId.Value))
                            dicResult.Add(groupKeywordId.adgroupId.Value, groupKeywordId.keywordIds);
                        else
                        {
                            List<long> lstKeywordId = dicResult[groupKeywordId.adgroupId.Value].ToList();
                            lstKeywordId.AddRange(groupKeywordId.keywordIds.ToList());
                            dicResult[groupKeywordId.adgroupId.Value] = lstKeywordId.ToArray();
                        }
                    }
                }
                var failures = new List<Failures>();
                // A header counts as failed unless its status is exactly 0, and only a failed
                // header's failures are gathered.
                if (header1.status != 0 || header1.status == null)
                {
                    failures.AddRange(header1.failures);
                }
                if (header2.status != 0 || header2.status == null)
                {
                    failures.AddRange(header2.failures);
                }
                var failures1 = failures.ToArray();
                var func = callBackError;
                // bothFailed is true only when both queries failed, so a failure in just one of
                // the two calls passes false to HandleException even though its failures are still
                // in the list.
                var firstFailed = header1.status != 0 || header1.status == null;
                bool bothFailed = false;
                if (firstFailed)
                {
                    bothFailed = header2.status != 0 || header2.status == null;
                }
                HandleException(failures1, func, bothFailed);
            }
            catch (Exception e)
            {
                
                // Any exception, whether from the remote calls, a null adgroupId.Value or a null
                // failures array, is logged and swallowed, and the caller still gets the
                // dictionary.
                MelreniaLogger.Log_Error(this, new Exception("获取所有关键词的ID失败！", e));
            }
            return dicResult;
        }
         
        #endregion

        #region Creative

        /// <summary>
        /// Sends the creatives to the insert call by way of CreativeModel and converts the models
        /// back into the caller's ref array, so whatever insertCreative leaves in the models
        /// replaces the caller's entries. A null array is ignored and no request is sent.
        /// </summary>
        public void AddCreatives(ref Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (creativeArr != null)
                {
                    CreativeModel[] creatmodelarr = convertCreativeArray(creativeArr);
                    ResHeader header = insertCreative(ref creatmodelarr);
                    convertCreativeArray(creatmodelarr, ref creativeArr);
                    // The third argument is true when the single insert call did not return status
                    // 0.
                    HandleException(header.failures, callBackError, header.status != 0 || header.status == null);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged but not rethrown, so the caller sees no sign of failure
                // apart from the callback.
                MelreniaLogger.Log_Error(this, new Exception("添加创意失败！", e));
            }
        } 

        /// <summary>
        /// Follows the same convert, send and convert-back sequence as AddCreatives, but sends
        /// through updateCreative.
        /// </summary>
        public void UpdateCreatives(ref Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (creativeArr != null)
                {
                    CreativeModel[] creatmodelarr = convertCreativeArray(creativeArr);
                    ResHeader header = updateCreative(ref creatmodelarr);
                    convertCreativeArray(creatmodelarr, ref creativeArr);
                    HandleException(header.failures, callBackError, header.status != 0 || header.status == null);
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改创意失败！", e));
            }
        } 

        /// <summary>
        /// Deletion needs only the ids. Every creative must carry an SECreativeID.
        /// </summary>
        public void DeleteCreatives(Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (creativeArr != null)
                {
                    // If any SECreativeID is null, .Value throws before the delete call is made,
                    // so nothing is deleted and the exception is logged below.
                    long[] creativeids = creativeArr.Select(c => c.SECreativeID.Value).ToArray();
                    ResHeader header = deleteCreative(creativeids);
                    HandleException(header.failures, callBackError, header.status != 0 || header.status == null);
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除创意失败！", e));
            }
        } 

        /// <summary>
        /// Looks up the given creative ids twice, as Unlocked and as Locked, and returns both sets
        /// in one array with the unlocked creatives first. A null id array or an exception gives an
        /// empty array.
        /// </summary>
        public Creative[] GetCreativesByCreativeID(long[] seCreativeIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            try
            {
                if (seCreativeIds != null)
                {
                    CreativeModel[] crearr;
                    CreativeModel[] crearr_pause;
                    ResHeader header = selectCreative(out crearr, seCreativeIds, Creative_idTypes.Unlocked);
                    ResHeader header1 = selectCreative(out crearr_pause, seCreativeIds, Creative_idTypes.Locked);
                    var failures = new List<Failures>();
                    if (header.status != 0 || header.status == null)
                    {
                        failures.AddRange(header.failures);
                    }
                    if (header1.status != 0 || header1.status == null)
                    {
                        failures.AddRange(header1.failures);
                    }
                    // As in the other merged lookups, the flag is true only if both lookups
                    // failed.
                    HandleException(failures.ToArray(), callBackError, (header.status != 0 || header.status == null) && (header1.status != 0 || header1.status == null));
                    List<Creative> cs = new List<Creative>();
                    cs.AddRange(convertCreativeArray(crearr));
                    cs.AddRange(convertCreativeArray(crearr_pause));
                    return cs.ToArray();
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Error(this, new Exception("通过创意Id获取对应的创意失败！", e));
            }
            return new Creative[0];
        } 

        /// <summary>
        /// Builds the same ad-group-keyed merge as GetKeywordIdByAdGroupId, but for full Creative
        /// objects. The Locked query is sent first and the Unlocked answer is merged first.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, Creative[]> GetCreativesByAdGroupId(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            System.Collections.Generic.Dictionary<long, Creative[]> dicResult = new Dictionary<long, Creative[]>();
            try
            {
                GroupCreative[] creativeArr_pause;
                ResHeader header1 = selectCreative(out creativeArr_pause, adGroupIds, Creative_idTypes.Locked);
                GroupCreative[] creativeArr;
                ResHeader header = selectCreative(out creativeArr, adGroupIds, Creative_idTypes.Unlocked);
                if (creativeArr != null)
                {
                    foreach (GroupCreative gc in creativeArr)
                    {
                        // For a group that appears in both answers, the locked creatives are
                        // appended after the unlocked ones.
                        if (!dicResult.ContainsKey(gc.adgroupId.Value))
                            dicResult.Add(gc.adgroupId.Value, convertCreativeArray(gc.creativeTypes));
                    }
                }
                if (creativeArr_pause != null)
                {
                    foreach (GroupCreative gc in creativeArr_pause)
                    {
                        if (!dicResult.ContainsKey(gc.adgroupId.Value))
                            dicResult.Add(gc.adgroupId.Value, convertCreativeArray(gc.creativeTypes));
                        else
                        {
                            List<Creative> lstC = new List<Creative>();
                            lstC.AddRange(dicResult[gc.adgroupId.Value]);
                            lstC.AddRange(convertCreativeArray(gc.creativeTypes));
                            dicResult[gc.adgroupId.Value] = lstC.ToArray();
                        }
                    }
                }
                var failures = new List<Failures>();
                if (header.status != 0 || header.status == null)
                {
                    failures.AddRange(header.failures);
                }
                if (header1.status != 0 || header1.status == null)
                {
                    failures.AddRange(header1.failures);
                }
                var failures1 = failures.ToArray();
                var func = callBackError;
                // Here the first-checked header is the locked one, but the result is the same:
                // true only when both calls failed.
                var firstFailed = header1.status != 0 || header1.status == null;
                bool bothFailed = false;
                if (firstFailed)
                {
                    bothFailed = header.status != 0 || header.status == null;
                }
                HandleException(failures1, func, bothFailed);
            }
            catch (Exception e)
            {
                
                MelreniaLogger.Log_Error(this, new Exception("获取所有的创意失败！", e));
            }
            return dicResult;
        }

        /// <summary>
        /// Queries only the Locked id type and keeps the first entry for each ad group. Unlike the
        /// methods above, this one logs an exception and then rethrows it to the caller.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, Creative[]> GetCreativesByAdGroupIdByKeywordLock(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            System.Collections.Generic.Dictionary<long, Creative[]> dicResult = new Dictionary<long, Creative[]>();
            try
            {
                GroupCreative[] creativeArr;
                ResHeader header = selectCreative(out creativeArr, adGroupIds, Creative_idTypes.Locked);
                if (creativeArr != null)
                {
                    foreach (GroupCreative gc in creativeArr)
                    {
                        if (!dicResult.ContainsKey(gc.adgroupId.Value))
                            dicResult.Add(gc.adgroupId.Value, convertCreativeArray(gc.creativeTypes));
                    }
                }
                List<Failures> failures = new List<Failures>();
                if (header.status != 0 || header.status == null)
                {
                    failures.AddRange(header.failures);
                }
                // The flag is true when this single query did not return status 0.
                HandleException(failures.ToArray(), callBackError, header.status != 0 || header.status == null);
            }
            catch (Exception e)
            {
                
                MelreniaLogger.Log_Error(this, new Exception("获取所有的创意失败！", e));
                throw e;
            }
            return dicResult;
        }

        /// <summary>
        /// Returns the locked creatives of one ad group as a list. It reports problems through the
        /// error string instead of a callback, and that string stays empty when nothing failed.
        /// </summary>
        public List<Creative> GetCreativeBySeAdGroupID(long adGroupID, out string error)
        {
            List<Creative> result = new List<Creative>();
            error = "";
            try
            {
                GroupCreative[] creativeArr;
                ResHeader header = selectCreative(out creativeArr, adGroupID, Creative_idTypes.Locked);
                if (creativeArr != null)
                {
                    foreach (GroupCreative gc in creativeArr)
                    {
                        // Each group in the answer replaces result, so the list holds the
                        // creatives of the last group returned.
                        result = convertCreativeArray(gc.creativeTypes).ToList();
                    }
                }
                // Only the first failure's code and message go into error, and only when the
                // header failed and has at least one failure.
                if ((header.status != 0 || header.status == null) && header.failures.Count() > 0)
                {
                    error = "获取创意失败！code:" + header.failures[0].code + ";message:" + header.failures[0].message;
                }
            }
            catch (Exception e)
            {
                
                MelreniaLogger.Log_Error(this, new Exception("获取创意失败！", e));
                // The error string then carries the exception message and an empty list is
                // returned.
                error = "获取创意失败！" + e.Message;
            }
            return result;
        } 

        /// <summary>
        /// Works like GetKeywordIdByAdGroupId but for creative ids: unlocked ids come first, and
        /// locked ids are appended for groups already present.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, long[]> GetCreativeIdByAdGroupId(long[] adGroupIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            System.Collections.Generic.Dictionary<long, long[]> dicResult = new Dictionary<long, long[]>();
            try
            {
                GroupCreativeId[] GroupCreativeIdArr;
                ResHeader header = selectCreative(out GroupCreativeIdArr, adGroupIdArr, Creative_idTypes.Unlocked);
                GroupCreativeId[] GroupCreativeIdArr1;
                ResHeader header1 = selectCreative(out GroupCreativeIdArr1, adGroupIdArr, Creative_idTypes.Locked);
                if (GroupCreativeIdArr != null)
                {
                    foreach (GroupCreativeId groupCreativeId in GroupCreativeIdArr)
                    {
                        if (!dicResult.ContainsKey(groupCreativeId.adgroupId.Value))
                            dicResult.Add(groupCreativeId.adgroupId.Value, groupCreativeId.creativeIds);
                    }
                }
                if (GroupCreativeIdArr1 != null)
                {
                    foreach (GroupCreativeId groupCreativeId in GroupCreativeIdArr1)
                    {
                        if (!dicResult.ContainsKey(groupCreativeId.adgroupId.Value))
                            dicResult.Add(groupCreativeId.adgroupId.Value, groupCreativeId.creativeIds);
                        else
                        {
                            // A new list is built because arrays in the dictionary have a fixed
                            // length, and the merged array then replaces the old value.
                            List<long> lstCreativeId = new List<long>();
                            lstCreativeId.AddRange(dicResult[groupCreativeId.adgroupId.Value]);
                            lstCreativeId.AddRange(groupCreativeId.creativeIds);
                            dicResult[groupCreativeId.adgroupId.Value] = lstCreativeId.ToArray();
                        }
                    }
                }
                var failures = new List<Failures>();
                if (header.status != 0 || header.status == null)
                {
                    failures.AddRange(header.failures);
                }
                if (header1.status != 0 || header1.status == null)
                {
                    failures.AddRange(header1.failures);
                }
                var failures1 = failures.ToArray();
                var func = callBackError;
                // bothFailed stays false unless the unlocked and the locked header both show a
                // failure.
                var firstFailed = header.status != 0 || header.status == null;
                bool bothFailed = false;
                if (firstFailed)
                {
                    bothFailed = header1.status != 0 || header1.status == null;
                }
                HandleException(failures1, func, bothFailed);
            }
            catch (Exception e)
            {
                
                MelreniaLogger.Log_Error(this, new Exception("获取所有的创意失败！", e));
            }
            return dicResult;
        }
        #endregion

        #region Private
        /// <summary>
        /// 获取汇报类型
        /// </summary>
        /// <param name="eSEMDataFormatType"></param>
        /// <param name="startdate"></param>
        /// <param name="endDate"></param>
        /// <param name="terminalType">端口,0:所有终端;6:PC;3:无线</param>
        /// <returns></returns>
        private ReportRequestModel buildReportRequest(ESEMDataFormatType eSEMDataFormatType, DateTime startdate, DateTime endDate, int terminalType)
        {
            // Only the SearchReport format fills performanceData, here with impression, click,
            // cost and position. The fields below are then set the same way for it.
            ReportRequestModel request = new ReportRequestModel();
            try
            {
                if (eSEMDataFormatType == ESEMDataFormatType.SearchReport)
                {
                    request.performanceData = new string[] {"impression", "click", "cost", "position"};
                }
                else
                {
                    request = null;
                }
                request.reportType = 14; //14查看关键词指标汇总
                request.levelOfDetails = 11; //13默认汇报级别，可省略，11关键词上查看
                request.levelOfDetailsSpecified = (true);
                request.unitOfTime = 5; //5按天汇报
                // terminalType goes straight into device, using the values listed in the parameter
                // comment, for example 6 for PC.
                request.device = terminalType;
                request.idOnly = false;
                request.deviceSpecified = true;
                // The dates pass through unchanged, so any check on their range or order is left
                // to the remote service.
                request.startDate = startdate;
                request.endDate = endDate;
            }
            catch (Exception e)
            {
                
                MelreniaLogger.Log_Error(this, new Exception("获取报告类型失败！", e));
            }
            return request;
        }

        /// <summary>
        /// 获取账户汇报
        /// </summary>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public RealTimeResultModel[] getAccountReport(DateTime dtBegin, DateTime dtEnd)
        {
            // Builds a fixed real-time request over the given date span with cost, impression and
            // click, and returns whatever selectReport returns. Each field that has a Specified
            // flag sets that flag to true so the value is sent.
            RealTimeRequestModel rtr = new RealTimeRequestModel
            {
                performanceData = new string[] {"cost", "impression", "click"},
                startDate = dtBegin,
                endDate = dtEnd,
                levelOfDetails = 2,
                levelOfDetailsSpecified = (true),
                reportType = 2,
                statIds = null,
                attributes = null,
                statRange = 2,
                statRangeSpecified = (true),
                device = 0,
                deviceSpecified = (true),
                unitOfTime = 8,
                unitOfTimeSpecified = (true),
                number = 100,
                numberSpecified = (true),
                order = (true),
                orderSpecified = (true)
            };
            return selectReport(rtr);
        }
        #endregion


        #region download allObjects

        /// <summary>
        /// Requests a whole-account download covering every field at each level: account, campaign,
        /// ad group, keyword and creative. The service's answer comes back through response, and
        /// the header is discarded.
        /// </summary>
        public void getAllObjects(long[] campaignIds, bool includeQuality, bool includeTemp,
            int format, out string response)
        {
            AllObjectsModel request = new AllObjectsModel();
            
            request.campaignIds = (campaignIds);
            request.includeTemp = (includeTemp);
            request.format = format;
            // "all" is sent as the only field name at each level instead of listing the columns
            // one by one.
            request.accountFields = new string[] {"all"};
            request.campaignFields = new string[] {"all"};
            request.adgroupFields = new string[] {"all"};
            request.keywordFields = new string[] {"all"}
                ;
            request.creativeFields = new string[] {"all"}
                ;

            selectObjects(request, out response);
        }

        /// <summary>
        /// Builds the same request as getAllObjects but returns the header, so the caller can check
        /// status and failures.
        /// </summary>
        public ResHeader getAllObjectsNew(long[] campaignIds, bool includeQuality, bool includeTemp,
            int format, out string response)
        {
            AllObjectsModel request = new AllObjectsModel();

            request.campaignIds = (campaignIds);
            request.includeTemp = (includeTemp);
            request.format = format;
            request.accountFields = new string[] { "all" };
            request.campaignFields = new string[] { "all" };
            request.adgroupFields = new string[] { "all" };
            request.keywordFields = new string[] { "all" }
            ;
            request.creativeFields = new string[] { "all" }
            ;

            return selectObjects(request, out response);
        }

        /// <summary>
        /// The method blocks the calling thread, polling every 10 seconds until the state is 3. A
        /// header with a non-empty failures array stops the loop, and flag is then true only if
        /// state 3 was reached.
        /// </summary>
        public void getFileState(string fileId, out bool flag)
        {
            // flag starts false so a loop broken by failures leaves it false.
            flag = false;
            int state_code = 0;
            while (state_code != 3)
            {
                // The first poll also waits 10 seconds, so even a file that is already ready costs
                // at least one sleep.
                Thread.Sleep(10000);
                ResHeader header = selectFileState(fileId, out state_code);
                if (header.failures != null && header.failures.Length > 0)
                {
                     
                    break;
                }
            }
            if (state_code == 3)
            {
                flag = true;
            }
        }

        /// <summary>
        /// Polls the download state every 2 seconds until it reaches 3. The first failure's code
        /// and message are copied out and stop the loop. The loop has no poll limit or timeout, so
        /// it keeps going while the state is below 3 and no failures come back.
        /// </summary>
        public void getFileStateNew(string fileId, out bool flag,out int errorCode,out string errorDesc)
        {
            errorCode = 0;
            errorDesc = "";
            flag = false;
            try
            {
                var state_code = 0;
                while (state_code != 3)
                {
                    Thread.Sleep(2000);
                    ResHeader header = selectFileState(fileId, out state_code);
                    if (header.failures != null&&header.failures.Count()>0)
                    {
                        // If the failure's code is null, .Value throws here. The exception is
                        // logged and rethrown by the catch below.
                        errorCode = header.failures[0].code.Value;
                        errorDesc = header.failures[0].message;
                        break;
                    }
                }
                // flag is true only when the loop ended on state 3, not when it stopped on a
                // failure.
                if (state_code == 3)
                {
                    flag = true;
                }
            }
            catch (Exception e)
            {
                
                MelreniaLogger.Log_Error(this, new Exception("获取文件状态失败！", e));
                
                throw e;
            }
            
        }

        /// <summary>
        /// Gets the download location for a file id. It should be called after polling has reported
        /// state 3. A header with any failure becomes an exception carrying the first failure's
        /// message.
        /// </summary>
        public FilePathModel getAllObjectsPath(string fileId)
        {
            try
            {
                FilePathModel filePath;
                ResHeader header = selectFilePath(fileId, out filePath);
                if (header.failures != null && header.failures.Count() >= 1)
                {
                    
                    throw new Exception(header.failures[0].message);
                }
                return filePath;
            }

            catch (Exception e)
            {
                
                MelreniaLogger.Log_Error(this, new Exception("请求的整账户文件下载路径失败！", e));
                // A bare throw rethrows the original exception after the wrapped copy has been
                // logged.
                throw;
            }
        }

        #endregion


        #region professionalReport

        /// <summary>
        /// Passes the request to selectReportId and returns the answer through response. A caller
        /// then polls getReportState and, once it reports true, calls getReportFileUrl.
        /// </summary>
        public void getProfessionalReportId(ReportRequestModel request, out string response)
        {
            selectReportId(request, out response);
        }

        /// <summary>
        /// Polls in the same way as getFileState, with 10-second sleeps and no poll limit, but asks
        /// selectReportState. flag is true only if state 3 was reached.
        /// </summary>
        public void getReportState(string reportId, out bool flag)
        {
            flag = false;
            int state_code = 0;
            while (state_code != 3)
            {
                Thread.Sleep(10000);
                ResHeader header = selectReportState(reportId, out state_code);
                if (header.failures != null && header.failures.Length > 0)
                {
                     
                    break;
                }
            }
            if (state_code == 3)
            {
                flag = true;
            }
        }

        /// <summary>
        /// Does not check the report state itself, so it should follow a getReportState that set
        /// flag to true. The header from selectReportFileUrl is ignored.
        /// </summary>
        public string getReportFileUrl(string reportId)
        {
            string fileUrl;
            selectReportFileUrl(reportId, out fileUrl);
            return fileUrl;
        }
        #endregion


        /// <summary>
        /// Asks for keyword statuses with the Zip id type and returns the status array unchanged.
        /// The header is ignored, and a null list throws at ToArray because this method has no try
        /// block.
        /// </summary>
        public StatusType[] GetKeywordStatusZip(System.Collections.Generic.List<long> keywordIds)
        {
            StatusType[] statusArr;
            selectKeyword(out statusArr, keywordIds.ToArray(), Keyword_idTypes.Zip);
            return statusArr;
        }
    }
}
