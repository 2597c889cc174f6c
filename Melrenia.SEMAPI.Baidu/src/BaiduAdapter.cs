using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.BRISAVO.Server.Common;
using Melrenia.SEMAPI.Baidu.Common;
using Melrenia.SEMAPI.Baidu.Model;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// The Baidu adapter (V4 JSON API): construction, the header of the account it works for, and
    /// the report calls the business layer makes.
    /// </summary>
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {
        /// <summary>
        /// Loads the region maps (local region id to Baidu region code and back) from the local
        /// store's rows for search engine 1.
        /// </summary>
        public BaiduAdapter()
        {
            _regionIdToCodeMap = new Dictionary<long, string>();
            _regionCodeToIdMap = new Dictionary<string, long>();
            using (MelreNia_ClientEntities entities = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                List<RegionSearchEngine> regions = entities.RegionSearchEngines.Where(o => o.SearchEngineID == (long)SearchEngineType.Baidu).ToList();
                foreach (RegionSearchEngine region in regions)
                {
                    if (region.RegionCode == null)
                    {
                        continue;
                    }
                    if (!_regionIdToCodeMap.ContainsKey(region.RegionID))
                    {
                        _regionIdToCodeMap.Add(region.RegionID, region.RegionCode);
                    }
                    if (!_regionCodeToIdMap.ContainsKey(region.RegionCode))
                    {
                        _regionCodeToIdMap.Add(region.RegionCode, region.RegionID);
                    }
                }
            }
        }

        /// <summary>
        /// The request header of the account this adapter works for: its name and password, and
        /// the access token it was authorized with.
        /// </summary>
        private SenderHeader AuthHeader
        {
            get
            {
                if (_accountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                SenderHeader header = new SenderHeader();
                header.username = _accountInfo.AccountName;
                header.password = _accountInfo.Password;
                header.accessToken = AuthHeaderInfo.GetAccessToken(_accountInfo.AccountName);
                return header;
            }
        }

        /// <summary>
        /// Asks for a professional report of the account over the dates; returns its id, or an
        /// empty id with the reason in errorMessage.
        /// </summary>
        public string getAdapterProfessionalReportId(Account account, ESEMDataFormatType reportType, DateTime dtBegin, DateTime dtEnd, int terminalType, ref string errorMessage)
        {
            string reportId = "";
            try
            {
                ResHeader header = selectReportId(buildReportRequest(reportType, dtBegin, dtEnd, terminalType), out reportId);
                errorMessage = GetErrorMessage(header);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("请求专业报告ID失败！", ex));
                errorMessage = ex.Message;
            }
            return reportId;
        }

        /// <summary>
        /// Checks once whether the report is ready.
        /// </summary>
        public void getAdapterReportState(string reportId, ref bool isReady, ref string errorMessage)
        {
            try
            {
                int state;
                ResHeader header = selectReportState(reportId, out state);
                isReady = state == 3;
                errorMessage = GetErrorMessage(header);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("查询报告状态失败！", ex));
                isReady = false;
                errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// The address of the ready report's file; empty, with the reason in errorMessage, on
        /// failure.
        /// </summary>
        public string getAdapterReportFileUrl(string reportId, ref string errorMessage)
        {
            string fileUrl = "";
            try
            {
                ResHeader header = selectReportFileUrl(reportId, out fileUrl);
                errorMessage = GetErrorMessage(header);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取报告文件地址失败！", ex));
                errorMessage = ex.Message;
            }
            return fileUrl;
        }

        /// <summary>
        /// Empty when the reply succeeded; otherwise its failures, one per line.
        /// </summary>
        private string GetErrorMessage(ResHeader header)
        {
            if (header.status == 0)
            {
                return "";
            }
            List<SEMRemoteErrorInfo> errors = GetErrorList(header.failures);
            if (errors.Count == 0)
            {
                return "百度无返回错误提示！";
            }
            return string.Join(Environment.NewLine, errors.Select(e => e.ToString()).ToArray());
        }
    }
}
