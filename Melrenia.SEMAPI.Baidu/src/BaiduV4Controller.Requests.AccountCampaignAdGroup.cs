/*
 * Wraps the Baidu SEM v4 JSON services for accounts, campaigns, ad groups and keywords, and turns
 * failure lists into error reports for callers and the log. Nearly every request method follows
 * the same steps: build a SendParameters with AuthHeader, pass the header, a service URL and a
 * request body to getOperationRecord, copy any returned data into the out or ref argument, and
 * return the response header or a blank ResHeader. Some lookups chain together, each making its
 * own request. Keyword-by-ad-group queries fetch all ad group ids first. The all-ad-group query
 * fetches campaign ids first. HandleException and GetErrorList both rely on BaiduRemoteException
 * to turn a failure array into SEMRemoteErrorInfo entries.
 */
using Melrenia.SEMAPI.Baidu.Common;
using Melrenia.SEMAPI.Baidu.Model;
using System.Collections.Generic;
using System.Linq;
using System;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {
        /// <summary>
        /// Returns the keyword statuses for the given ad groups, or null when the first of the two
        /// getWord responses carries no data.
        /// </summary>
        public StatusType[] GetKeywordStatusZipByAdGroupIds(List<long> adGroupId)
        {
            StatusType[] statuses = null;
            // Level 5 is the value this file passes whenever the ids are ad group ids, as in
            // selectAdgroup(out AdgroupModel[], long[]). The ResHeader that selectKeyword returns
            // is dropped here, so a failed request and an empty result both reach the caller as
            // null.
            selectKeyword(out statuses, adGroupId.ToArray(), 5); //currently using keywordService->getWord.

            return statuses;
        }

        /// <summary>
        /// Fetches quality data through the selectKeyword overload for QualityType. Level 11 is the
        /// value this file pairs with keyword ids, so the list is sent as keyword ids. The response
        /// header is discarded.
        /// </summary>
        public QualityType[] GetKeywordQuality(List<long> list)
        {
            QualityType[] qualities = null;
            selectKeyword(out qualities, list.ToArray(), 11);

            return qualities;
        }

        /// <summary>
        /// Same request as GetKeywordQuality, level 11 included, but the data is read through the
        /// Quality10Type overload.
        /// </summary>
        public Quality10Type[] GetKeywordQuality10(List<long> list)
        {
            Quality10Type[] qualities = null;
            selectKeyword(out qualities, list.ToArray(), 11);

            return qualities;
        }
               
        /// <summary>
        /// Reports the outcome of an operation in two steps. First, when a callback is given, it is
        /// called exactly once, on success as well as on failure. Second, on failure, each error is
        /// written to the log. The callback therefore runs before any logging.
        /// </summary>
        protected void HandleException<TFailure>(TFailure[] failurs, Action<List<SEMRemoteErrorInfo>> callBackError, bool hasError)
        {
            if (callBackError!=null)
            {
                if (hasError)
                {
                    // Baidu can report an error without listing any failure. The callback then
                    // gets a single entry with a fixed message, so it never receives an empty list
                    // for a failed call.
                    if (failurs==null || failurs.Count()<=0)
                    {
                        callBackError(new List<SEMRemoteErrorInfo>() { new SEMRemoteErrorInfo() { Message = "百度无返回错误提示！请下载最新数据进行重试！" } });
                    }
                    else
                    {
                        callBackError(GetErrorList(failurs));
                    }
                }
                else
                {
                    // On success the callback gets an empty list. Callers can therefore read an
                    // empty list as success and a non-empty list as failure.
                    callBackError(new List<SEMRemoteErrorInfo>());
                }               
            }
            // Logging happens whether or not a callback was supplied.
            if (hasError)
            {
                // Any exception raised while building the error list or writing the log is caught
                // and dropped, so reporting can never throw out of HandleException. Note that a
                // null failurs array reaches the BaiduRemoteException constructor on this path.
                try
                {
                    var errors = new BaiduRemoteException<TFailure>(this, failurs);
                    var errorList = (from e in errors.ErrorList select e).ToList();
                    foreach (var e in errorList)
                    {
                        // Each log entry is tagged with the current account's name, so entries
                        // from several accounts can be told apart.
                        var customMessage = string.Format("AccountName:{0}", this.AccountInfo.AccountName);
                        var errorMessage = string.Format("对百度搜索引擎的操作失败(错误代码{0}):{1}", e.Code, e.ToString());
                        MelreniaLogger.Log_Error(this, customMessage, new Exception(errorMessage));
                    }
                }
                catch
                {

                }
             }
        }

        /// <summary>
        /// Uses BaiduRemoteException only to convert the failures into SEMRemoteErrorInfo items.
        /// The exception object is built but never thrown.
        /// </summary>
        protected List<SEMRemoteErrorInfo> GetErrorList<TFailure>(TFailure[] failurs)
        {
            var errors = new BaiduRemoteException<TFailure>(this, failurs);
            return errors.ErrorList;
        }
        

        #region 账户管理

        /// <summary>
        /// 查询账户
        /// </summary>
        /// <param name="model">账户模型</param>
        public ResHeader selectAccount(ref AccountModel model)
        {
            // Shows the request pattern used by every method that follows: a fixed endpoint, a
            // SendParameters carrying AuthHeader, and getOperationRecord called with that header,
            // the URL and the body built by SendParameters.
            string Url = "https://api.baidu.com/json/sms/service/AccountService/getAccountInfo";
            SendParameters<AccountModel> send = new SendParameters<AccountModel>() { header = AuthHeader };
            BackParameters<AccountModel> back = send.getOperationRecord(send.header, Url, send.Select());
            ResHeader header = new ResHeader();
            // Only the first account record is kept. When no data comes back, model is left
            // holding whatever the caller passed in, because it is a ref parameter.
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data[0];
            }
            // When the response has no header, the caller gets a freshly constructed ResHeader
            // instead of null.
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 更新账户
        /// </summary>
        /// <param name="model">账户模型</param>
        public ResHeader updateAccount(AccountModel model)
        {
            string Url = "https://api.baidu.com/json/sms/service/AccountService/updateAccountInfo";
            SendParameters<AccountModel> send = new SendParameters<AccountModel>() { header = AuthHeader };
            // UpdateObject takes a single model, unlike the array-based Update used for campaigns
            // and ad groups. Any returned body is ignored, and only the header is passed back.
            BackParameters<AccountModel> back = send.getOperationRecord(send.header, Url, send.UpdateObject(model));
            ResHeader header = new ResHeader();
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        #endregion

        #region 推广计划

        /// <summary>
        /// 获取所有推广计划
        /// </summary>
        /// <param name="model">推广计划模型</param>
        public ResHeader selectCampaign(out CampaignModel[] model)
        {
            // Gets the full campaign records of the account, since Select() is called with no ids
            // and no field list.
            string Url = "https://api.baidu.com/json/sms/service/CampaignService/getCampaign";
            SendParameters<CampaignModel> send = new SendParameters<CampaignModel>() { header = AuthHeader };
            BackParameters<CampaignModel> back = send.getOperationRecord(send.header, Url, send.Select());
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            else { model = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 根据id查询推广计划详细信息
        /// </summary>
        /// <param name="model">推广计划模型</param>
        /// <param name="id">推广计划ID</param>
        public ResHeader selectCampaign(out CampaignModel[] model, long[] id)
        {
            string Url = "https://api.baidu.com/json/sms/service/CampaignService/getCampaign";
            SendParameters<CampaignModel> send = new SendParameters<CampaignModel>() { header = AuthHeader };
            // Select(id) limits the query to the given campaign ids. The null-on-empty rule is the
            // same as in the previous overload.
            BackParameters<CampaignModel> back = send.getOperationRecord(send.header, Url, send.Select(id));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            else { model = null; }
            if (back.header != null)
            {
                header = back.header;
            }

            return header;
        }

        /// <summary>
        /// 获取所有推广计划列表id
        /// </summary>
        /// <param name="id">推广计划ID</param>
        public ResHeader selectCampaign(out long[] id)
        {
            string Url = "https://api.baidu.com/json/sms/service/CampaignService/getCampaign";
            SendParameters<CampaignModel> send = new SendParameters<CampaignModel>() { header = AuthHeader };
            // Select("campaignId") asks only for the id field, which keeps the response small.
            BackParameters<CampaignModel> back = send.getOperationRecord(send.header, Url, send.Select("campaignId"));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                // Reading campaignId.Value means every returned record must carry an id. A record
                // without one throws InvalidOperationException.
                id = back.body.data.Select(c => c.campaignId.Value).ToArray();
            }
            else { id = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 获取所有推广计划列表id（简易版）
        /// </summary>
        public long[] selectCampaign()
        {
            // Makes the same request as selectCampaign(out long[]) but drops the header. It
            // returns null both when the call fails and when the account has no campaigns, and
            // other lookups here use it to get all campaign ids.
            string Url = "https://api.baidu.com/json/sms/service/CampaignService/getCampaign";
            SendParameters<CampaignModel> send = new SendParameters<CampaignModel>() { header = AuthHeader };
            BackParameters<CampaignModel> back = send.getOperationRecord(send.header, Url, send.Select("campaignId"));
            long[] id = null;
            if (back.body != null && back.body.data.Length > 0)
            {
                id = back.body.data.Select(c => c.campaignId.Value).ToArray();
            }

            return id;
        }

        /// <summary>
        /// 添加推广计划
        /// </summary>
        /// <param name="model">推广计划模型</param>
        public ResHeader insertCampaign(ref CampaignModel[] model)
        {
            string Url = "https://api.baidu.com/json/sms/service/CampaignService/addCampaign";
            SendParameters<CampaignModel> send = new SendParameters<CampaignModel>() { header = AuthHeader };
            BackParameters<CampaignModel> back = send.getOperationRecord(send.header, Url, send.Insert(model));
            ResHeader header = new ResHeader();
            // On success the caller's array is replaced by the records Baidu returns, so new
            // campaign ids can be read from model afterwards. On an empty body the caller's
            // original array is left as it was.
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            if (back.header != null)
            {
                header = back.header;
            }

            return header;
        }

        /// <summary>
        /// 修改推广计划
        /// </summary>
        /// <param name="model">推广计划模型</param>
        public ResHeader updateCampaign(ref CampaignModel[] model)
        {
            string Url = "https://api.baidu.com/json/sms/service/CampaignService/updateCampaign";
            SendParameters<CampaignModel> send = new SendParameters<CampaignModel>() { header = AuthHeader };
            BackParameters<CampaignModel> back = send.getOperationRecord(send.header, Url, send.Update(model));
            ResHeader header = new ResHeader();
            // Same ref replacement as insertCampaign. Callers see the server's view of the updated
            // campaigns only when data comes back.
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 删除推广计划
        /// </summary>
        /// <param name="id">推广计划ID</param>
        public ResHeader deleteCampaign(long[] id)
        {
            string Url = "https://api.baidu.com/json/sms/service/CampaignService/deleteCampaign";
            SendParameters<CampaignModel> send = new SendParameters<CampaignModel>() { header = AuthHeader };
            // Only the header is returned. Success or failure per id has to be read from it.
            BackParameters<CampaignModel> back = send.getOperationRecord(send.header, Url, send.Delete(id));
            ResHeader header = new ResHeader();
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        #endregion

        #region 推广组

        /// <summary>
        /// 获取所有推广组
        /// </summary>
        /// <param name="model">推广组模型</param>
        public ResHeader selectAdgroup(out AdgroupModel[] model)
        {
            string Url = "https://api.baidu.com/json/sms/service/AdgroupService/getAdgroup";
            SendParameters<AdgroupModel> send = new SendParameters<AdgroupModel>() { header = AuthHeader };
            // Makes two requests. selectCampaign() first gets every campaign id, and those ids are
            // then sent at level 3, so the result is every ad group in every campaign.
            BackParameters<AdgroupModel> back = send.getOperationRecord(send.header, Url, send.SelectAdgroup(this.selectCampaign(), 3, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            else { model = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 根据id查询推广组信息
        /// </summary>
        /// <param name="model">推广组模型</param>
        /// <param name="id">推广组ID</param>
        public ResHeader selectAdgroup(out AdgroupModel[] model, long[] id)
        {
            string Url = "https://api.baidu.com/json/sms/service/AdgroupService/getAdgroup";
            SendParameters<AdgroupModel> send = new SendParameters<AdgroupModel>() { header = AuthHeader };
            // Here the ids are ad group ids, sent at level 5, which returns those ad groups
            // directly.
            BackParameters<AdgroupModel> back = send.getOperationRecord(send.header, Url, send.SelectAdgroup(id, 5, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            else { model = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 获取所有推广组选择id列表
        /// </summary>
        /// <param name="id">推广组ID</param>
        public ResHeader selectAdgroup(out long[] id)
        {
            string Url = "https://api.baidu.com/json/sms/service/AdgroupService/getAdgroup";
            SendParameters<AdgroupModel> send = new SendParameters<AdgroupModel>() { header = AuthHeader };
            // Takes three steps: a bulk download through selectAdgroup() gets all ad group ids,
            // those ids are queried again at level 5, and only adgroupId is requested, so just the
            // ids come back.
            BackParameters<AdgroupModel> back = send.getOperationRecord(send.header, Url, send.SelectAdgroup(this.selectAdgroup(), 5, "adgroupId"));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                id = back.body.data.Select(c => c.adgroupId.Value).ToArray();
            }
            else { id = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 获取所有推广组选择id列表（简易版）
        /// </summary>
        public long[] selectAdgroup()
        {
            // Gets ad group ids from DownloadData with level 3 instead of getAdgroup. It returns
            // null when the download, or its Adgroups list, is missing.
            FileUploadModel fileupload = this.DownloadData(null, "adgroupId", 3);
            long[] id = null;
            if (fileupload != null && fileupload.Adgroups != null)
            {
                id = fileupload.Adgroups.Select(c => c.adgroupId.Value).ToArray();
            }

            return id;
        }

        /// <summary>
        /// 获取所有推广组包含的推广计划
        /// </summary>
        /// <param name="model">广告计划id列表模型</param>
        public ResHeader selectAdgroup(out CampaignAdgroupId[] model)
        {
            string Url = "https://api.baidu.com/json/sms/service/AdgroupService/getAdgroup";
            // The campaign ids are kept in a local so that the grouping loop below walks exactly
            // the ids that were sent.
            long[] campaignIds = this.selectCampaign();
            SendParameters<AdgroupModel> send = new SendParameters<AdgroupModel>() { header = AuthHeader };
            BackParameters<AdgroupModel> back = send.getOperationRecord(send.header, Url, send.SelectAdgroup(campaignIds, 3, "adgroupId,campaignId"));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                List<CampaignAdgroupId> list = new List<CampaignAdgroupId>();
                // Builds one entry per campaign, including campaigns with no ad groups. For
                // example, campaigns [1, 2] with results {ad group 10 in campaign 1, ad group 11
                // in campaign 1} give [{1, [10, 11]}, {2, []}]. Ad groups whose campaignId is null
                // or not in the list are left out, and each ad group must carry an adgroupId.
                foreach (long item in campaignIds)
                {
                    CampaignAdgroupId entry = new CampaignAdgroupId();
                    entry.campaignId = item;
                    entry.adgroupIds = back.body.data.Where(o => o.campaignId == item).ToList().ConvertAll(o => o.adgroupId.Value).ToArray();
                    list.Add(entry);
                }
                model = list.ToArray();
            }
            else { model = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 获取所有推广组包含的推广计划（简易版）
        /// </summary>
        /// <param name="id">推广计划ID</param>
        public ResHeader selectAdgroup(out CampaignAdgroupId[] model, long[] id)
        {
            string Url = "https://api.baidu.com/json/sms/service/AdgroupService/getAdgroup";
            SendParameters<AdgroupModel> send = new SendParameters<AdgroupModel>() { header = AuthHeader };
            // Level 3 means the given ids are campaign ids; each ad group comes back with its id
            // and its campaign's id.
            BackParameters<AdgroupModel> back = send.getOperationRecord(send.header, Url, send.SelectAdgroup(id, 3, "adgroupId,campaignId"));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                List<CampaignAdgroupId> list = new List<CampaignAdgroupId>();
                // Groups by the caller's ids in the caller's order. An id that appears twice
                // produces two identical entries.
                foreach (long item in id)
                {
                    CampaignAdgroupId entry = new CampaignAdgroupId();
                    entry.campaignId = item;
                    entry.adgroupIds = back.body.data.Where(o => o.campaignId == item).ToList().ConvertAll(o => o.adgroupId.Value).ToArray();
                    list.Add(entry);
                }
                model = list.ToArray();
            }
            else { model = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 添加推广组
        /// </summary>
        /// <param name="model">推广组模型</param>
        public ResHeader insertAdgroup(ref AdgroupModel[] model)
        {
            string Url = "https://api.baidu.com/json/sms/service/AdgroupService/addAdgroup";
            SendParameters<AdgroupModel> send = new SendParameters<AdgroupModel>() { header = AuthHeader };
            BackParameters<AdgroupModel> back = send.getOperationRecord(send.header, Url, send.Insert(model));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                // As with campaigns, the returned records replace the caller's array only when the
                // body has data.
                model = back.body.data;
            }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 修改推广组
        /// </summary>
        /// <param name="model">推广组模型(推广计划ID可选)</param>
        public ResHeader updateAdgroup(ref AdgroupModel[] model)
        {
            string Url = "https://api.baidu.com/json/sms/service/AdgroupService/updateAdgroup";
            SendParameters<AdgroupModel> send = new SendParameters<AdgroupModel>() { header = AuthHeader };
            BackParameters<AdgroupModel> back = send.getOperationRecord(send.header, Url, send.Update(model));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                // Keeps the caller's array when Baidu returns no body data, and otherwise swaps in
                // the returned ad groups.
                model = back.body.data;
            }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 删除推广组
        /// </summary>
        /// <param name="id">推广组ID</param>
        public ResHeader deleteAdgroup(long[] id)
        {
            string Url = "https://api.baidu.com/json/sms/service/AdgroupService/deleteAdgroup";
            SendParameters<AdgroupModel> send = new SendParameters<AdgroupModel>() { header = AuthHeader };
            // Only the response header is returned.
            BackParameters<AdgroupModel> back = send.getOperationRecord(send.header, Url, send.Delete(id));
            ResHeader header = new ResHeader();
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        #endregion

        #region 关键词

        /// <summary>
        /// 获取所有关键词简易版/详细版
        /// </summary>
        /// <param name="model">关键词模型</param>
        /// <param name="type">简易版0/详细版1</param>
        public ResHeader selectKeyword(out KeywordModel[] model, int type = 0)
        {
            string Url = "https://api.baidu.com/json/sms/service/KeywordService/getWord";
            SendParameters<KeywordModel> send = new SendParameters<KeywordModel>() { header = AuthHeader };
            // Queries the keywords of every ad group. The ad group ids come from selectAdgroup(),
            // which means a bulk download runs before getWord. The type argument picks the simple
            // (0) or detailed (1) form, as the summary states.
            BackParameters<KeywordModel> back = send.getOperationRecord(send.header, Url, send.SelectKeyword(selectAdgroup(), 5, type, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            else { model = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 根据id查询批量关键词信息
        /// </summary>
        /// <param name="model">关键词模型</param>
        /// <param name="id">关键词ID</param>
        /// <param name="type">简易版0/详细版1</param>
        public ResHeader selectKeyword(out KeywordModel[] model, long[] id, int type = 0)
        {
            string Url = "https://api.baidu.com/json/sms/service/KeywordService/getWord";
            SendParameters<KeywordModel> send = new SendParameters<KeywordModel>() { header = AuthHeader };
            // The ids are keyword ids, sent at level 11, with type passed through unchanged.
            BackParameters<KeywordModel> back = send.getOperationRecord(send.header, Url, send.SelectKeyword(id, 11, type, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            else { model = null; }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// 根据id查询批量关键词状态信息
        /// </summary>
        /// <param name="model">关键词模型</param>
        /// <param name="id">关键词ID</param>
        /// <param name="type">简易版5/详细版11</param>
        public ResHeader selectKeyword(out StatusType[] model, long[] id, int type = 11)
        {
            string Url = "https://api.baidu.com/json/sms/service/KeywordService/getWord";
            SendParameters<KeywordModel> send = new SendParameters<KeywordModel>() { header = AuthHeader };
            // Here type is the 5/11 level, not the 0/1 form. The same ids are queried twice with
            // the same field list, once with form 0 and once with form 1, so both responses can be
            // merged into one status array.
            BackParameters<KeywordModel> backIdea = send.getOperationRecord(send.header, Url, send.SelectKeyword(id, type, 0, "keywordId,adgroupId,campaignId,status"));
            BackParameters<KeywordModel> backWord = send.getOperationRecord(send.header, Url, send.SelectKeyword(id, type, 1, "keywordId,adgroupId,campaignId,status"));
            ResHeader header = new ResHeader();
            // Only the first response's body decides whether model gets filled. The second one's
            // data, if it returned a body, is added in the concatenation.
            if (backIdea.body != null && backIdea.body.data.Length > 0)
            { 
                // ConvertObject.ConvertToJson maps the merged KeywordModel records onto
                // StatusType. Only the four requested fields are asked for, so they are the ones
                // these records carry.
                model = ConvertObject.ConvertToJson<StatusType>(backIdea.body.data.Concat(backWord.body != null ? backWord.body.data : new KeywordModel[0]).ToArray()); 
            }
            else { model = null; }
            // Only the first response's header is returned. The second response's header is never
            // examined.
            if (backIdea.header != null)
            {
                header = backIdea.header;
            }
            return header;
        }

        #endregion

    }
}
