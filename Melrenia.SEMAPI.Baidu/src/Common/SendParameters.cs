/*
 * Builds the JSON text of an API call and posts it. SendParameters<T> holds a SenderHeader and a
 * SenderBody<T>; each Select, Insert, Update or Delete method joins the header's "header" member
 * and a "body" member from the body into one object string. The body builders take their keys from
 * attributes read through ConvertObject: GetBaiduAttribute supplies the wrapping key names and
 * GetBaiduField the properties sent for each operation. getOperationRecord posts such a string and
 * reads the reply into BackParameters<T>, whose body.data holds the returned T items.
 */
using Melrenia.SEMAPI.Baidu.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Text;

namespace Melrenia.SEMAPI.Baidu.Common
{
    /// <summary>
    /// 发送请求体
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SendParameters<T>
    {
        /// <summary>
        /// Both parts start non-null, so the builders can be called right after construction; the
        /// header then carries the default constructor's fixed credentials.
        /// </summary>
        public SendParameters()
        {
            this.body = new SenderBody<T>();
            this.header = new SenderHeader();
        }
        /// <summary>
        /// 表单body
        /// </summary>
        public SenderBody<T> body { get; set; }
        /// <summary>
        /// 表单头部header
        /// </summary>
        public SenderHeader header { get; set; }

        /// <summary>
        /// 查询全部数据
        /// </summary>
        /// <returns></returns>
        public string Select()
        {
            // The result is {"header":{...},"body":{...}}. With no field list or ids, toFields
            // sends every property that GetBaiduField allows for select.
            return "{" + this.header.toJson() + "," + this.body.toFields(BaiduOperation.select) + "}";
        }
        /// <summary>
        /// 根据id查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string Select(long[] id)
        {
            return "{" + this.header.toJson() + "," + this.body.toFields(BaiduOperation.select, null, id) + "}";
        }
        /// <summary>
        /// 根据字段查询所有
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string Select(string field)
        {
            return "{" + this.header.toJson() + "," + this.body.toFields(BaiduOperation.select, field) + "}";
        }
        /// <summary>
        /// 根据字段和id查询
        /// </summary>
        /// <param name="field"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public string Select(string field, long[] id)
        {
            return "{" + this.header.toJson() + "," + this.body.toFields(BaiduOperation.select, field, id) + "}";
        }
        /// <summary>
        /// 搜索推广组
        /// </summary>
        /// <param name="id">层次id</param>
        /// <param name="type">层次登记</param>
        /// <param name="field">搜索字段</param>
        /// <returns></returns>
        public string SelectAdgroup(long[] id, int type, string field = null)
        {
            // No temp is passed, so toFields gets -1 and writes no temp key; type is written only
            // when above 0.
            return "{" + this.header.toJson() + "," + this.body.toFields(BaiduOperation.select, field, id, type) + "}";
        }
        /// <summary>
        /// 查询关键词
        /// </summary>
        /// <param name="id">层次id</param>
        /// <param name="type">层次等级</param>
        /// <param name="field">搜索字段</param>
        /// <returns></returns>
        public string SelectKeyword(long[] id, int type, int temp = 0, string field = null)
        {
            // temp defaults to 0 here, and toFields writes the temp key for any value from 0 up. A
            // keyword query therefore always carries it when T names a Temp key.
            return "{" + this.header.toJson() + "," + this.body.toFields(BaiduOperation.select, field, id, type, temp) + "}";
        }
        /// <summary>
        /// 搜索创意
        /// </summary>
        /// <param name="id">层次id</param>
        /// <param name="type">层次等级</param>
        /// <param name="field">搜索字段</param>
        /// <returns></returns>
        public string SelectCreative(long[] id, int type, int temp = 0, string field = null)
        {
            return "{" + this.header.toJson() + "," + this.body.toFields(BaiduOperation.select, field, id, type, temp) + "}";
        }

        /// <summary>
        /// 通过Obejct查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string SelectObjects(object model)
        {
            // Unlike the other selects, the body comes from the given object's own type and
            // property values, not from T.
            return "{" + this.header.toJson() + "," + this.body.toJson(BaiduOperation.select, model) + "}";
        }
        /// <summary>
        /// 通过指定id查询
        /// </summary>
        /// <param name="fieldid"></param>
        /// <param name="fieldname">id字段</param>
        /// <returns></returns>
        public string SelectObjects(string fieldid, string fieldname = "")
        {

            // Sends a single quoted id under fieldname, or under "fileId" when fieldname is blank.
            return "{" + this.header.toJson() + "," + this.body.toIds(fieldid, fieldname) + "}";
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string Insert(T model)
        {
            // A single model is wrapped in a one-item array, so insert bodies are always lists
            // under T's Type key.
            return "{" + this.header.toJson() + "," + this.body.toJson(BaiduOperation.insert, new T[] { model }) + "}";
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string Insert(T[] model)
        {
            return "{" + this.header.toJson() + "," + this.body.toJson(BaiduOperation.insert, model) + "}";
        }

        /// <summary>
        /// 修改对象
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string UpdateObject(T model)
        {
            // Sends one object under the Type key, while Update wraps the same model in a one-item
            // array.
            return "{" + this.header.toJson() + "," + this.body.toJson(BaiduOperation.update, model) + "}";
        }
        /// <summary>
        /// 修改对象
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string Update(T model)
        {
            return "{" + this.header.toJson() + "," + this.body.toJson(BaiduOperation.update, new T[] { model }) + "}";
        }
        /// <summary>
        /// 修改对象
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string Update(T[] model)
        {
            return "{" + this.header.toJson() + "," + this.body.toJson(BaiduOperation.update, model) + "}";
        }
        /// <summary>
        /// 删除量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string Delete(long[] id)
        {
            // Sends only the ids under T's Ids key, so {2,5} gives "body":{"<Ids key>":[2,5]}.
            return "{" + this.header.toJson() + "," + this.body.toIds(id) + "}";
        }




        /// <summary>
        /// 发送请求 （推广计划）
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public BackParameters<T> getOperationRecord(SenderHeader SenderHeader, string url, string data)
        {
            // Blank url or data returns null, while a blank reply returns this empty object with
            // null header and body, so callers must tell the two apart.
            BackParameters<T> result = new BackParameters<T>();
            if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(data))
            {
                return null;
            }
            // The services are reached under the base address the BaiduApiUrl setting gives, when
            // it is set, instead of the one the request names.
            string baseUrl = ConfigurationManager.AppSettings["BaiduApiUrl"];
            if (!string.IsNullOrEmpty(baseUrl) && url.StartsWith(BaiduAdapter.apiUrl))
            {
                url = baseUrl + url.Substring(BaiduAdapter.apiUrl.Length);
            }
            // The data string is written as UTF-8 text exactly as given, without form encoding,
            // though the content type names a form.
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "POST";
            // No cached copy is used or stored, so every call reaches the server.
            request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            request.Accept = "application/x-ms-application, image/jpeg, application/xaml+xml, image/gif, image/pjpeg, application/x-ms-xbap, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            request.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-cn");
            // Compressed replies are unpacked before reading, so the reader sees plain text.
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.Headers.Add("x-requested-with", "XMLHttpRequest");
            using (StreamWriter requestWriter = new StreamWriter(request.GetRequestStream(), Encoding.GetEncoding("utf-8")))
            {
                requestWriter.Write(data);
                requestWriter.Flush();
            }
            // GetResponse throws WebException for error statuses and network failures; nothing
            // here catches it, so it reaches the caller.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    StreamReader reader;
                    // The reply's charset picks the decoding. An unknown charset name makes
                    // GetEncoding throw, which falls back to Encoding.Default, as does a missing
                    // charset.
                    if (!string.IsNullOrEmpty(response.CharacterSet))
                    {
                        try
                        {
                            reader = new StreamReader(stream, Encoding.GetEncoding(response.CharacterSet));
                        }
                        catch
                        {
                            reader = new StreamReader(stream, Encoding.Default);
                        }
                    }
                    else
                    {
                        reader = new StreamReader(stream, Encoding.Default);
                    }
                    string respStr = reader.ReadToEnd();
                    reader.Close();
                    if (!string.IsNullOrWhiteSpace(respStr))
                    {
                        // The reply must have the shape {header, body:{data:[...]}}, and each T is
                        // filled through Json.NET's name matching.
                        result = JsonConvert.DeserializeObject<BackParameters<T>>(respStr);
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// 发送请求Body
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SenderBody<T>
    {
        /// <summary>
        /// 生成固定Field对象
        /// </summary>
        /// <param name="Operation">百度Api操作类型</param>
        /// <param name="fields">字段集合,逗号分隔</param>
        /// <param name="id">百度ID类型</param>
        /// <param name="type">层次类型</param>
        /// <param name="temp">临时状态 0：非临时关键词 1：临时删除关键词 2：非临时推广组 3：临时关键词</param>
        /// <returns></returns>
        public string toFields(BaiduOperation Operation, string fields = "", long[] id = null, int type = -1, int temp = -1)
        {
            // Builds "body":{...} from T's attribute keys. The Field key holds the requested field
            // names, or every property allowed for the operation when fields is blank. The Ids,
            // IdType and Temp keys are appended only when both their values and their key names
            // are present. With Field "f", Ids "i", IdType "t", fields "a,b", id {7,8} and type 3,
            // the result is "body":{"f":["a","b"],"i":[7,8],"t":3}.
            string strJson = "\"body\":{";
            Type t = typeof(T);
            List<string> lists = ConvertObject.GetBaiduField(t, Operation);
            BaiduCHAttribute baiduAttr = ConvertObject.GetBaiduAttribute(t);
            if (!string.IsNullOrWhiteSpace(baiduAttr.Field))
            {
                strJson += "\"" + baiduAttr.Field + "\":[";
                // When T has no property allowed for the operation, the array stays empty even if
                // field names were given.
                if (lists != null && lists.Count > 0)
                {
                    if (!string.IsNullOrWhiteSpace(fields))
                    {
                        // Names are split on commas and quoted as they are, so spaces around
                        // commas stay in the names.
                        strJson += "\"" + string.Join("\",\"", fields.Split(',')) + "\"";
                    }
                    else
                    {
                        strJson += "\"" + string.Join("\",\"", lists) + "\"";
                    }
                }
                strJson += "]";
            }
            if (id != null && id.Length > 0 && !string.IsNullOrWhiteSpace(baiduAttr.Ids))
            {
                strJson += ",\"" + baiduAttr.Ids + "\":[";
                strJson += string.Join(",", id);
                strJson += "]";
            }
            // A type of 0 or below, including the default -1, is left out.
            if (type > 0 && !string.IsNullOrWhiteSpace(baiduAttr.IdType))
            {
                strJson += ",\"" + baiduAttr.IdType + "\":" + type;
            }
            // A temp of 0 is written; only negatives, such as the default -1, are left out.
            if (temp >= 0 && !string.IsNullOrWhiteSpace(baiduAttr.Temp))
            {
                strJson += ",\"" + baiduAttr.Temp + "\":" + temp;
            }
            strJson += "}";
            return strJson;
        }
        /// <summary>
        /// 生成固定Ids对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string toIds(long[] id = null)
        {
            // The Ids key is always written, and null or empty ids give an empty list:
            // "body":{"<Ids key>":[]}.
            string strJson = "\"body\":";
            BaiduCHAttribute baiduAttr = ConvertObject.GetBaiduAttribute(typeof(T));
            strJson += "{\"" + baiduAttr.Ids + "\":[";
            if (id != null && id.Length > 0)
            {
                strJson += string.Join(",", id);
            }
            strJson += "]}";
            return strJson;
        }
        /// <summary>
        /// 生成固定Ids对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string toIds(string id, string fieldname = "")
        {
            if (string.IsNullOrWhiteSpace(fieldname))
            {
                fieldname = "fileId";
            }
            string strJson = "\"body\":";
            strJson += "{\"" + fieldname + "\":";
            if (id != null && id.Length > 0)
            {
                strJson += "\"" + id + "\"";
            }
            strJson += "}";
            return strJson;
        }


        /// <summary>
        /// 生成Body的操作对象
        /// </summary>
        /// <param name="Operation">操作类型(搜索查询，添加，删除，修改)</param>
        /// <param name="model">要生成Json的类型对象</param>
        /// <returns></returns>
        public String toJson(BaiduOperation Operation, T model)
        {
            // Writes "body":{"<Type>":{...}} with one member for each allowed property whose value
            // is not null. Arrays and class values, strings included, go through JsonConvert, so a
            // string is quoted and escaped. Other values are written with ToString inside quotes,
            // so an int 5 becomes "5" and a bool true becomes "True".
            Type t = typeof(T);
            List<String> lists = ConvertObject.GetBaiduField(t, Operation);
            BaiduCHAttribute baiduAttr = ConvertObject.GetBaiduAttribute(t);
            string strModel = "\"body\":{\"" + baiduAttr.Type + "\":{";
            if (model != null && lists != null)
            {
                foreach (string field in lists)
                {
                    // Each listed name must exist as a property on the model's runtime type. The
                    // list comes from typeof(T), so a derived model still has them.
                    var value = model.GetType().GetProperty(field).GetValue(model, null);
                    if (value != null)
                    {
                        Type t2 = value.GetType();
                        if (t2.IsArray || t2.IsClass)
                        {
                            strModel += string.Format("\"{0}\":{1},", field, JsonConvert.SerializeObject(value));
                        }
                        else
                        {
                            strModel += string.Format("\"{0}\":\"{1}\",", field, value);
                        }
                    }
                }
                // The last member leaves a trailing comma, which is cut here; with no members
                // there is no comma, so nothing is cut.
                if (strModel.Contains(","))
                {
                    strModel = strModel.Substring(0, strModel.LastIndexOf(","));
                }

            }
            strModel += "}}";
            return strModel;
        }
        /// <summary>
        /// 生成Body的操作对象
        /// </summary>
        /// <param name="Operation">操作类型(搜索查询，添加，删除，修改)</param>
        /// <param name="model">要生成Json的类型对象</param>
        /// <returns></returns>
        public String toJson(BaiduOperation Operation, object model)
        {
            // Uses the model's runtime type for both the field list and the keys. When that type
            // has no Type key, the members sit directly in body, and the closing braces below
            // follow the same choice.
            Type t = model.GetType();
            List<String> lists = ConvertObject.GetBaiduField(t, Operation);
            BaiduCHAttribute baiduAttr = ConvertObject.GetBaiduAttribute(t);
            string strModel = "\"body\":{";
            if (!string.IsNullOrWhiteSpace(baiduAttr.Type))
            {
                strModel += "\"" + baiduAttr.Type + "\":{";
            }
            if (model != null && lists != null)
            {
                foreach (string field in lists)
                {
                    var value = model.GetType().GetProperty(field).GetValue(model, null);
                    if (value != null)
                    {
                        Type t2 = value.GetType();
                        if (t2.IsArray || t2.IsClass)
                        {
                            strModel += string.Format("\"{0}\":{1},", field, JsonConvert.SerializeObject(value));
                        }
                        else
                        {
                            strModel += string.Format("\"{0}\":\"{1}\",", field, value);
                        }
                    }
                }
                if (strModel.Contains(","))
                {
                    strModel = strModel.Substring(0, strModel.LastIndexOf(","));
                }

            }
            strModel += "}";
            if (!string.IsNullOrWhiteSpace(baiduAttr.Type))
            {
                strModel += "}";
            }
            return strModel;
        }
        /// <summary>
        /// 生成Body的操作对象
        /// </summary>
        /// <param name="Operation">操作类型(搜索查询，添加，删除，修改)</param>
        /// <param name="list">要生成Json的类型对象</param>
        /// <returns></returns>
        public String toJson(BaiduOperation Operation, T[] list)
        {
            // Writes "body":{"<Type>":[{...},{...}]} with each element built like the single-model
            // form. Two models with Id 1 and 2 give [{"Id":"1"},{"Id":"2"}].
            Type t = typeof(T);
            List<String> lists = ConvertObject.GetBaiduField(t, Operation);
            BaiduCHAttribute baiduAttr = ConvertObject.GetBaiduAttribute(t);
            string strModel = "\"body\":{\"" + baiduAttr.Type + "\":[";
            if (list != null && list.Length > 0)
            {
                for (var i = 0; i < list.Length; i++)
                {
                    strModel += "{";
                    foreach (string field in lists)
                    {
                        var value = list[i].GetType().GetProperty(field).GetValue(list[i], null);
                        if (value != null)
                        {
                            Type t2 = value.GetType();
                            if (t2.IsArray || t2.IsClass)
                            {
                                strModel += string.Format("\"{0}\":{1},", field, JsonConvert.SerializeObject(value));
                            }
                            else
                            {
                                strModel += string.Format("\"{0}\":\"{1}\",", field, value);
                            }
                        }
                    }
                    // A trailing comma is trimmed from each element. An element with no values
                    // has no trailing comma, so nothing is cut.
                    if (strModel.EndsWith(","))
                    {
                        strModel = strModel.Substring(0, strModel.LastIndexOf(","));
                    }
                    strModel += "}";
                    // A comma follows every element except the last.
                    if (list.Length > i + 1)
                    {
                        strModel += ",";
                    }
                }
                strModel += "]}";
            }
            return strModel;
        }
    }

    /// <summary>
    /// 百度搜索推广SDK请求Header
    /// </summary>
    public class SenderHeader
    {
        public SenderHeader()
        {
            this.username = "example-user";
            this.password = "YOUR_PASSWORD";
            this.token = "YOUR_API_TOKEN";
        }
        public SenderHeader(string username, string password, string token)
        {
            this.username = username;
            this.password = password;
            this.token = token;
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// 开发token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 目标账户
        /// </summary>
        public string target { get; set; }
        /// <summary>
        /// 访问token（非必填）
        /// </summary>
        public string accessToken { get; set; }
        /// <summary>
        /// 账户类型
        /// </summary>
        public int? account_type { get; set; }

        /// <summary>
        /// Only username, password and token are written; target, accessToken and account_type
        /// never appear in the header. The values are placed between quotes unchanged.
        /// </summary>
        public string toJson()
        {
            return "\"header\":{\"username\":\"" + username + "\",\"password\":\"" + password + "\",\"token\":\"" + token + "\"}";
        }
    }

    /// <summary>
    /// 返回值对象
    /// </summary>
    public class BackParameters<T>
    {
        /// <summary>
        /// 头信息
        /// </summary>
        public ResHeader header { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public ResBody<T> body { get; set; }
    }
    /// <summary>
    /// 返回值对象内容
    /// </summary>
    public class ResBody<T>
    {
        /// <summary>
        /// Filled from the reply's body.data array, and left null when the reply has none.
        /// </summary>
        public T[] data { get; set; }
    }
}
