/*
 * Wraps Baidu's SMS JSON service endpoints for keywords, creatives and real-time reports. Every
 * method follows the same path: it copies AuthHeader into a new SendParameters<T>, builds a
 * request body (SelectKeyword, SelectCreative, Insert, Update, Delete or SelectObjects), and posts
 * it with getOperationRecord to a fixed URL. It then reads the BackParameters<T> that comes back.
 * Select, insert, update and delete methods return the response header, or an empty ResHeader when
 * there is none, and hand rows back through out or ref parameters. The report methods return the
 * rows directly. Several grouped selects regroup the flat response rows by adgroupId, one group
 * per requested id.
 */
using Melrenia.SEMAPI.Baidu.Common;
using Melrenia.SEMAPI.Baidu.Model;
using Melrenia.BRISAVO.SEMAPI;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Data;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// 百度Api方法手动封装.
    /// </summary>
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {
        #region select、delete、insert、update 操作.
        #region keyword
        /// <summary>
        /// 通过ids查询关键词的质量度信息.
        /// </summary>
        /// <param name="model">返回的质量度model.</param>
        /// <param name="id">需要查询的ids.</param>
        /// <param name="type">操作类型.</param>
        /// <returns>ResHeader.</returns>
        public ResHeader selectKeyword(out QualityType[] model, long[] id, int type = 11)
        {
            // All five selectKeyword overloads post to this same getWord endpoint. They differ
            // only in the arguments given to SelectKeyword and in how the rows are shaped
            // afterwards.
            string path = "https://api.baidu.com/json/sms/service/KeywordService/getWord";
            // AuthHeader is copied onto parameters.header and then passed back into
            // getOperationRecord, so every request made here carries the adapter's current
            // credentials.
            SendParameters<KeywordModel> parameters = new SendParameters<KeywordModel>() { header = AuthHeader };
            
            // Both requests send the same ids, type and field list and differ only in the third
            // argument, 0 here and 1 in the next call. The field list limits each returned row to
            // the ids and the two quality fields.
            BackParameters<KeywordModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(id,type, 0, "keywordId,adgroupId,campaignId,pcQuality,mobileQuality"));
            BackParameters<KeywordModel> back1 = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(id, type, 1, "keywordId,adgroupId,campaignId,pcQuality,mobileQuality"));
            // This is the fallback returned when the first response carries no header. The caller
            // then gets a fresh ResHeader rather than null.
            ResHeader header = new global::Melrenia.SEMAPI.Baidu.Model.ResHeader();
            // Only the first response decides whether model gets filled. If the first call returns
            // nothing, model is null even when the second call returned rows; a second call that
            // returns no body adds no rows.
            if (back.body != null && back.body.data.Length > 0)
            {
                
                // The combined KeywordModel rows are passed to ConvertObject.ConvertToJson and
                // come back as QualityType. For example, 3 rows from the first call and 2 from the
                // second give 5 entries, with the first call's 3 rows first.
                model = ConvertObject.ConvertToJson<QualityType>(back.body.data.Concat(back1.body != null ? back1.body.data : new KeywordModel[0]).ToArray());
                
            }
            else
                model = null;

            // Only back.header is consulted; back1.header is never read, so whatever the second
            // call reports in its header does not reach the caller.
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        /// <summary>
        /// 通过关键词id获取质量度.
        /// </summary>
        /// <param name="model">返回的质量度model.</param>
        /// <param name="id">需要获取的keywordIDs(keywordId)</param>
        /// <param name="type">操作类型.</param>
        /// <returns>ResHeader,质量度有0-10分</returns>
        public ResHeader selectKeyword(out Quality10Type[] model, long[] id, int type = 11)
        {
            string path = "https://api.baidu.com/json/sms/service/KeywordService/getWord";
            SendParameters<KeywordModel> parameters = new SendParameters<KeywordModel>() { header = AuthHeader };

            //获取两个平台的质量度
            BackParameters<KeywordModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(id, type, 0,null));
            // As in the overload above, only the first response's body and header decide the
            // result. The second call's rows, if it returned a body, are appended after the first call's.
            BackParameters<KeywordModel> back1 = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(id, type, 1,null));

            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                // Unlike the overload above, both requests pass null instead of a field list, and
                // the rows are converted to Quality10Type rather than QualityType.
                model = ConvertObject.ConvertToJson<Quality10Type>(back.body.data.Concat(back1.body != null ? back1.body.data : new KeywordModel[0]).ToArray());
            }
            else
                model = null;
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        /// <summary>
        /// 根据广告组的id获取库里存在的关键词.
        /// </summary>
        /// <param name="model">返回的关键词类型</param>
        /// <param name="id">广告组id.</param>
        /// <param name="type">操作类型.</param>
        /// <returns>ResHeader.</returns>
        public ResHeader selectKeyword(out GroupKeyword[] model, long[] id, int type = 0)
        {
            string path = "https://api.baidu.com/json/sms/service/KeywordService/getWord";
            SendParameters<KeywordModel> parameters = new SendParameters<KeywordModel>() { header = AuthHeader };
            // The argument order differs from the quality overloads: here 5 is the second argument
            // and the caller's type is the third. The ids are treated as ad group ids, and type
            // defaults to 0 instead of 11.
            BackParameters<KeywordModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(id,5, type, null));
            ResHeader header = new ResHeader();
            // If the response has no rows at all, model is null rather than an array of empty
            // groups.
            if (back.body != null && back.body.data.Length > 0)
            {
                List<GroupKeyword> groups = new List<GroupKeyword>();
                // One group is built per requested id, in request order. An id with no matching
                // rows gets an empty keywordTypes array, and an id listed twice produces two
                // identical groups. For example, ids {10, 20} with rows for ad groups 10, 10 and
                // 30 give [10: 2 rows, 20: 0 rows], and the row for 30 is dropped.
                foreach (long item in id)
                {
                    GroupKeyword group = new GroupKeyword();
                    group.adgroupId = item;
                    // Each id rescans the whole response, so the cost grows with the number of ids
                    // times the number of rows.
                    group.keywordTypes = back.body.data.Where(o => o.adgroupId == item).ToArray();
                    

                    groups.Add(group);
                }

                model = groups.ToArray();
            }
            else
                model = null;

            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        /// <summary>
        /// 根据广告组的id获取库里存在的关键词id.
        /// </summary>
        /// <param name="model">返回的关键词ID</param>
        /// <param name="id">广告组id.</param>
        /// <param name="type">操作类型.</param>
        /// <returns>ResHeader.</returns>
        public ResHeader selectKeyword(out GroupKeywordId[] model, long[] id, int type = 0)
        {
            string path = "https://api.baidu.com/json/sms/service/KeywordService/getWord";
            SendParameters<KeywordModel> parameters = new SendParameters<KeywordModel>() { header = AuthHeader };
            // Only adgroupId and keywordId are requested, because the result keeps nothing else.
            BackParameters<KeywordModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(id, 5, type, "adgroupId,keywordId"));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                List<GroupKeywordId> groups = new List<GroupKeywordId>();
                foreach (long item in id)
                {
                    GroupKeywordId group = new GroupKeywordId();
                    group.adgroupId = item;
                    // keywordId is nullable, and .Value throws InvalidOperationException for any
                    // matched row whose keywordId came back empty. Grouping follows the same
                    // per-id rules as the GroupKeyword overload.
                    group.keywordIds = back.body.data.Where(o => o.adgroupId == item).ToList().ConvertAll<long>(o => o.keywordId.Value).ToArray();


                    groups.Add(group);
                }

                model = groups.ToArray();
            }
            else
                model = null;

            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        /// <summary>
        /// 查询所有广告组下的关键词，只获取id.
        /// </summary>
        /// <param name="id">keywordids</param>
        /// <returns></returns>
        public ResHeader selectKeyword(out long[] id,int type=0)
        {
            string path = "https://api.baidu.com/json/sms/service/KeywordService/getWord";
            SendParameters<KeywordModel> parameters = new SendParameters<KeywordModel>() { header = AuthHeader };
            // The ad group ids come from selectAdgroup(), called first, and are sent with second
            // argument 5. This makes at least two round trips: whatever selectAdgroup does, then
            // getWord.
            BackParameters<KeywordModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(selectAdgroup(), 5, type, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                // The result is flat, with keyword ids in response order and no grouping by ad
                // group. As above, a row without a keywordId makes .Value throw.
                id = back.body.data.Select(c => c.keywordId.Value).ToArray();
            }
            else
                id = null;

            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        #endregion

        /// <summary>
        /// 插入关键词.
        /// </summary>
        /// <param name="model">指针引用需要插入的keyword，有返回数据时替换为返回的关键词。</param>
        /// <returns>ResHeader.</returns>
        public ResHeader insertKeyword(ref KeywordModel[] model)
        {
            string path = "https://api.baidu.com/json/sms/service/KeywordService/addWord";
            SendParameters<KeywordModel> parameters = new SendParameters<KeywordModel>() { header = AuthHeader };

            // Insert builds the addWord request body from the caller's array.
            BackParameters<KeywordModel> back = parameters.getOperationRecord(parameters.header, path, parameters.Insert(model));

            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                // The caller's array is replaced only when the response has rows. Otherwise model
                // still holds what was passed in, so the returned header is the only sign of how
                // the call went.
                model = back.body.data;
            }
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        /// <summary>
        /// 更新关键词.
        /// </summary>
        /// <param name="model">指针引用需要更新的keyword，有返回数据时替换为返回的关键词。</param>
        /// <returns>ResHeader.</returns>
        public ResHeader updateKeyword(ref KeywordModel[] model)
        {
            string path = "https://api.baidu.com/json/sms/service/KeywordService/updateWord";
            SendParameters<KeywordModel> parameters = new SendParameters<KeywordModel>() { header = AuthHeader };

            // Update builds the updateWord body from the caller's array. The ref replacement that
            // follows works as in insertKeyword.
            BackParameters<KeywordModel> back = parameters.getOperationRecord(parameters.header, path, parameters.Update(model));

            ResHeader header = new ResHeader();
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
        /// 删除关键词.
        /// </summary>
        /// <param name="id">关键词Id数组.</param>
        /// <returns></returns>
        public ResHeader deleteKeyword(long[] id)
        {
            string path = "https://api.baidu.com/json/sms/service/KeywordService/deleteWord";
            SendParameters<KeywordModel> parameters = new SendParameters<KeywordModel>() { header = AuthHeader };

            // Any body in the delete response is ignored; only the header is returned.
            BackParameters<KeywordModel> back = parameters.getOperationRecord(parameters.header, path, parameters.Delete(id));

            ResHeader header = new ResHeader();
           
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        #endregion
        #region creative
        /// <summary>
        /// Queries creatives under the ad group ids returned by selectAdgroup(), sent with second
        /// argument 5. The rows are returned as-is, or null when there are none.
        /// </summary>
        public ResHeader selectCreative(out CreativeModel[] model,int type =0)
        {
            string path = "https://api.baidu.com/json/sms/service/CreativeService/getCreative";
            SendParameters<CreativeModel> parameters = new SendParameters<CreativeModel>() { header = AuthHeader };
            
            BackParameters<CreativeModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectCreative(selectAdgroup(),5, type, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            else
                model = null;

            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        /// <summary>
        /// This is the same query as the overload above, but for the creative ids the caller
        /// supplies (second argument 7).
        /// </summary>
        public ResHeader selectCreative(out CreativeModel[] model, long[] id, int type = 0)
        {
            string path = "https://api.baidu.com/json/sms/service/CreativeService/getCreative";
            SendParameters<CreativeModel> parameters = new SendParameters<CreativeModel>() { header = AuthHeader };

            // The rows are returned unchanged and not grouped or filtered by id.
            BackParameters<CreativeModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectCreative(id, 7, type, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                model = back.body.data;
            }
            else
                model = null;

            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        /// <summary>
        /// Ads are grouped per requested ad group id. The request is built with SelectKeyword and
        /// second argument 5, not SelectCreative.
        /// </summary>
        public ResHeader selectCreative(out GroupCreative[] model, long[] id, int type = 0)
        {
            string path = "https://api.baidu.com/json/sms/service/CreativeService/getCreative";
            SendParameters<CreativeModel> parameters = new SendParameters<CreativeModel>() { header = AuthHeader };
            BackParameters<CreativeModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(id, 5, type, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                // Rows come back typed as CreativeModel because parameters is
                // SendParameters<CreativeModel>, even though the body is built by SelectKeyword.
                // Grouping follows the keyword version: one group per requested id in order, with
                // empty arrays for ids that have no rows.
                List<GroupCreative> groups = new List<GroupCreative>();
                foreach (long item in id)
                {
                    GroupCreative group = new GroupCreative();
                    group.adgroupId = item;
                    group.creativeTypes = back.body.data.Where(o => o.adgroupId == item).ToArray();


                    groups.Add(group);
                }

                model = groups.ToArray();
            }
            else
                model = null;

            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        public ResHeader selectCreative(out GroupCreativeId[] model, long[] id, int type = 0)
        {
            string path = "https://api.baidu.com/json/sms/service/CreativeService/getCreative";
            SendParameters<CreativeModel> parameters = new SendParameters<CreativeModel>() { header = AuthHeader };
            // Only adgroupId and creativeId are requested, because the result keeps only ids.
            BackParameters<CreativeModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectKeyword(id, 5, type, "adgroupId,creativeId"));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                List<GroupCreativeId> groups = new List<GroupCreativeId>();
                foreach (long item in id)
                {
                    GroupCreativeId group = new GroupCreativeId();
                    group.adgroupId = item;
                    // creativeId is nullable, and .Value throws InvalidOperationException for a
                    // matched row whose creativeId is empty.
                    group.creativeIds = back.body.data.Where(o => o.adgroupId == item).ToList().ConvertAll<long>(o => o.creativeId.Value).ToArray();


                    groups.Add(group);
                }

                model = groups.ToArray();
            }
            else
                model = null;

            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        /// <summary>
        /// This overload takes a single ad group id, with second argument 5 as above.
        /// </summary>
        public ResHeader selectCreative(out GroupCreative[] model, long id, int type = 0)
        {
            string path = "https://api.baidu.com/json/sms/service/CreativeService/getCreative";
            SendParameters<CreativeModel> parameters = new SendParameters<CreativeModel>() { header = AuthHeader };
            // The single id is wrapped in a one-element array. Unlike the array overload, this one
            // builds the body with SelectCreative.
            BackParameters<CreativeModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectCreative(new long[] { id }, 5, type, null));
            ResHeader header = new ResHeader();
            if (back.body != null && back.body.data.Length > 0)
            {
                GroupCreative group = new GroupCreative();
                group.adgroupId = id;
                // Rows from other ad groups are dropped. When the response has any rows, model is
                // always a one-element array, even if none of them match id and creativeTypes ends
                // up empty.
                group.creativeTypes = back.body.data.Where(o => o.adgroupId == id).ToArray();

                model = new GroupCreative[] { group };
            }
            else
                model = null;

            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }

        /// <summary>
        /// Works like insertKeyword: the caller's array is replaced by the addCreative response
        /// rows only when the response has rows.
        /// </summary>
        public ResHeader insertCreative(ref CreativeModel[] model)
        {
            string path = "https://api.baidu.com/json/sms/service/CreativeService/addCreative";
            SendParameters<CreativeModel> parameters = new SendParameters<CreativeModel>() { header = AuthHeader };

            BackParameters<CreativeModel> back = parameters.getOperationRecord(parameters.header, path, parameters.Insert(model));

            ResHeader header = new ResHeader();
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
        /// Works like updateKeyword: the caller's array is replaced by the updateCreative response
        /// rows only when the response has rows.
        /// </summary>
        public ResHeader updateCreative(ref CreativeModel[] model)
        {
            string path = "https://api.baidu.com/json/sms/service/CreativeService/updateCreative";
            SendParameters<CreativeModel> parameters = new SendParameters<CreativeModel>() { header = AuthHeader };

            BackParameters<CreativeModel> back = parameters.getOperationRecord(parameters.header, path, parameters.Update(model));

            ResHeader header = new ResHeader();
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
        /// Sends Delete(id) to deleteCreative and returns only the response header.
        /// </summary>
        public ResHeader deleteCreative(long[] id)
        {
            string path = "https://api.baidu.com/json/sms/service/CreativeService/deleteCreative";
            SendParameters<CreativeModel> parameters = new SendParameters<CreativeModel>() { header = AuthHeader };

            BackParameters<CreativeModel> back = parameters.getOperationRecord(parameters.header, path, parameters.Delete(id));

            ResHeader header = new ResHeader();
            if (back.header != null)
            {
                header = back.header;
            }
            return header;
        }
        #endregion

        #region report
        /// <summary>
        /// Callers receive only the rows. A null result covers both a response with no body and one
        /// with zero rows.
        /// </summary>
        public RealTimeResultModel[] selectReport(RealTimeRequestModel model)
        {
            string path = "https://api.baidu.com/json/sms/service/ReportService/getRealTimeData";
            SendParameters<RealTimeResultModel> parameters = new SendParameters<RealTimeResultModel>() { header = AuthHeader };

            // SelectObjects serializes the caller's request model as the getRealTimeData body.
            BackParameters<RealTimeResultModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectObjects(model));

            ResHeader header = new ResHeader();
            RealTimeResultModel[] rows = null;
            if (back.body != null && back.body.data.Length > 0)
            {
                rows = back.body.data;
            }
            if (back.header != null)
            {
                header = back.header;
            }
            return rows;
        }
        /// <summary>
        /// Same pattern as the overload above, but posts to getRealTimeQueryData and returns
        /// RealTimeQueryResultModel rows, or null when there are none.
        /// </summary>
        public RealTimeQueryResultModel[] selectReport(RealTimeQueryRequestModel model)
        {
            string path = "https://api.baidu.com/json/sms/service/ReportService/getRealTimeQueryData";
            SendParameters<RealTimeQueryResultModel> parameters = new SendParameters<RealTimeQueryResultModel>() { header = AuthHeader };

            BackParameters<RealTimeQueryResultModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectObjects(model));

            ResHeader header = new ResHeader();
            RealTimeQueryResultModel[] rows = null;
            if (back.body != null && back.body.data.Length > 0)
            {
                rows = back.body.data;
            }
            if (back.header != null)
            {
                header = back.header;
            }
            return rows;
        }
        /// <summary>
        /// Same pattern, but posts to getRealTimePairData and returns RealTimePairResultModel rows,
        /// or null when there are none.
        /// </summary>
        public RealTimePairResultModel[] selectReport(RealTimePairRequestModel model)
        {
            string path = "https://api.baidu.com/json/sms/service/ReportService/getRealTimePairData";
            SendParameters<RealTimePairResultModel> parameters = new SendParameters<RealTimePairResultModel>() { header = AuthHeader };

            BackParameters<RealTimePairResultModel> back = parameters.getOperationRecord(parameters.header, path, parameters.SelectObjects(model));

            ResHeader header = new ResHeader();
            RealTimePairResultModel[] rows = null;
            if (back.body != null && back.body.data.Length > 0)
            {
                rows = back.body.data;
            }
            if (back.header != null)
            {
                header = back.header;
            }
            return rows;
        }
        #endregion
    }
}
