/*
 * Reads the JSON reply to a URL update into this class and turns its status and error code into
 * one readable message. Parse is the entry point. Because errorCode is typed dynamic, Json.NET
 * leaves it as a JSON token, and ToString walks its properties in order, appending labelled
 * non-empty message and detail fields.
 */
using System;
using Newtonsoft.Json;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData
{
    public class FengChaoUpdateURLResponseParams
    {
        public urldata data { get; set; }
        public int status { get; set; }
        public object error { get; set; }
        public dynamic errorCode { get; set; }

        /// <summary>
        /// The as cast gives null when the JSON text is the literal null, while invalid JSON throws
        /// from Json.NET.
        /// </summary>
        public static FengChaoUpdateURLResponseParams Parse(string responseparams)
        {
            return JsonConvert.DeserializeObject(responseparams, typeof(FengChaoUpdateURLResponseParams)) as FengChaoUpdateURLResponseParams;
        }

        public override string ToString()
        {
            // Starts empty, so a reply with status 200 and no error code gives an empty string.
            string info = "";
            try
            {
                if(status != 200)
                    info += "status:" + status + ";";
                // errorCode is walked as a JSON object: First is its first property, and Next
                // moves to the following sibling until it returns null.
                if(errorCode != null)
                {
                    dynamic errorinfo = errorCode.First;
                    while (errorinfo != null)
                    {
                        if (errorinfo.Name == "message")
                        {
                            if (errorinfo.Value.ToString() != "")
                                info += "message:" + errorinfo.Value.ToString();
                        }
                        else if(errorinfo.Name == "detail")
                        {
                            // detail is read as a nested object. Its url, miurl, title, desc1 and
                            // desc2 values are appended with labels in the order they appear, and
                            // any other property name is skipped.
                            dynamic errorDetail = errorinfo.Value.First;
                            while (errorDetail != null)
                            {
                                if (errorDetail.Name == "url")
                                {
                                    if (errorDetail.Value.ToString() != "")
                                        info += "默认访问URL:" + errorDetail.Value.ToString();
                                }
                                else if(errorDetail.Name == "miurl")
                                {
                                    if(errorDetail.Value.ToString() != "")
                                        info += "移动访问URL:" + errorDetail.Value.ToString();
                                }
                                else if(errorDetail.Name == "title")
                                {
                                    if (errorDetail.Value.ToString() != "")
                                        info += "标题:" + errorDetail.Value.ToString();
                                }
                                else if(errorDetail.Name == "desc1")
                                {
                                    if (errorDetail.Value.ToString() != "")
                                        info += "描述1:" + errorDetail.Value.ToString();
                                }
                                else if(errorDetail.Name == "desc2")
                                {
                                    if (errorDetail.Value.ToString() != "")
                                        info += "描述2:" + errorDetail.Value.ToString();
                                }
                                errorDetail = errorDetail.Next;
                            }
                        }
                        errorinfo = errorinfo.Next;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a dynamic member access the token's shape can't support,
                // throws away the text built so far and returns this fixed message instead.
                info = "未知错误！";
            }
            return info;
        }
    }
}
