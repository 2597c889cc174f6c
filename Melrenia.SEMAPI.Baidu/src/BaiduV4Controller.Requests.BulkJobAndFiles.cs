/*
 * Wraps the Baidu report and bulk-job web endpoints, and turns the bulk files they produce into
 * lists of models. Each request method sends one authenticated call through
 * SendParameters.getOperationRecord and uses only the first element of the response data. It hands
 * that element back through an out parameter or the return value, falling back to an empty string,
 * zero or null when no data arrives. The ids returned by the first calls, a report id or a file
 * id, are the inputs of the later state, path and cancel calls. The private helpers download a
 * gzip file, decompress it to a text file, read that file into lines and delete it. The
 * Get...FromFile parsers then map the tab-separated lines onto model objects by matching the
 * column names in the first line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.SEMAPI.Baidu.Model;
using System.Net;
using System.IO;
using System.IO.Compression;
using Melrenia.SEMAPI.Baidu.Common;
using Melrenia.BRISAVO.SEMAPI;
namespace Melrenia.SEMAPI.Baidu
{
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {
        /// <summary>
        /// Asks the report service for a report id built from model. Only data[0] is read; with a
        /// null body or an empty data array, reportId is set to the empty string. The returned
        /// header is the response header when there is one, otherwise a fresh ResHeader, so callers
        /// always get a non-null header and must inspect it to tell a failure from an empty answer.
        /// </summary>
        public ResHeader selectReportId(ReportRequestModel model, out string reportId)
        {
            string url = "https://api.baidu.com/json/sms/service/ReportService/getProfessionalReportId";
            // The request carries the adapter's shared AuthHeader, and that same header object is
            // passed again as the first argument of getOperationRecord.
            SendParameters<BulkJobModel> sendParameters = new SendParameters<BulkJobModel>() { header = AuthHeader };
            // getOperationRecord receives the header, the endpoint and the request object that
            // SelectObjects builds from model. Its BackParameters result carries a header and a
            // body whose data array holds the returned records.
            BackParameters<BulkJobModel> backParameters = sendParameters.getOperationRecord(sendParameters.header, url, sendParameters.SelectObjects(model));
            ResHeader header = new ResHeader();
            // Both checks are needed: the body can be null, and a body whose data array is empty
            // has no data[0] to read.
            if (backParameters.body != null && backParameters.body.data.Length > 0)
            {
                reportId = backParameters.body.data[0].reportId;
            }
            else
            {
                reportId = "";
            }
            // Keeps the empty ResHeader created above when the response carries none, so the
            // method never returns null.
            if (backParameters.header != null)
            {
                header = backParameters.header;
            }
            return header;
        }

        /// <summary>
        /// Looks up the generation state of a report id such as the one selectReportId returns. The
        /// request is built from the id with "reportId" as the second SelectObjects argument.
        /// isGenerated is 0 when no data comes back, so a real 0 can only be told apart from a
        /// missing answer by checking the returned header.
        /// </summary>
        public ResHeader selectReportState(string reportId, out int isGenerated)
        {
            string url = "https://api.baidu.com/json/sms/service/ReportService/getReportState";
            SendParameters<BulkJobModel> sendParameters = new SendParameters<BulkJobModel>() { header = AuthHeader };
            BackParameters<BulkJobModel> backParameters = sendParameters.getOperationRecord(sendParameters.header, url, sendParameters.SelectObjects(reportId, "reportId"));
            ResHeader header = new ResHeader();
            if (backParameters.body != null && backParameters.body.data.Length > 0)
            {
                // The cast turns data[0].isGenerated into the plain int that the out parameter
                // needs.
                isGenerated = (int)(backParameters.body.data[0].isGenerated);
            }
            else
            {
                isGenerated = 0;
            }
            if (backParameters.header != null)
            {
                header = backParameters.header;
            }
            return header;
        }

        /// <summary>
        /// Fetches the file location for a report id. reportFilePath is data[0].reportFilePath
        /// exactly as the service returned it, or the empty string when the body is null or has no
        /// data.
        /// </summary>
        public ResHeader selectReportFileUrl(string reportId, out string reportFilePath)
        {
            string url = "https://api.baidu.com/json/sms/service/ReportService/getReportFileUrl";
            SendParameters<BulkJobModel> sendParameters = new SendParameters<BulkJobModel>() { header = AuthHeader };
            BackParameters<BulkJobModel> backParameters = sendParameters.getOperationRecord(sendParameters.header, url, sendParameters.SelectObjects(reportId, "reportId"));
            ResHeader header = new ResHeader();
            if (backParameters.body != null && backParameters.body.data.Length > 0)
            {
                reportFilePath = backParameters.body.data[0].reportFilePath;
            }
            else
            {
                reportFilePath = "";
            }
            if (backParameters.header != null)
            {
                header = backParameters.header;
            }
            return header;
        }

        /// <summary>
        /// Sends model to the all-objects endpoint. response receives data[0].fileId, an id rather
        /// than any file contents, or the empty string when nothing came back; the method returns
        /// the header as the report calls do.
        /// </summary>
        public ResHeader selectObjects(AllObjectsModel model, out string response)
        {
            string url = "https://api.baidu.com/json/sms/service/BulkJobService/getAllObjects";
            SendParameters<BulkJobModel> sendParameters = new SendParameters<BulkJobModel>() { header = AuthHeader };
            BackParameters<BulkJobModel> backParameters = sendParameters.getOperationRecord(sendParameters.header, url, sendParameters.SelectObjects(model));
            ResHeader header = new ResHeader();
            if (backParameters.body != null && backParameters.body.data.Length > 0)
            {
                // This file id is the kind of value that selectFileState, selectFilePath and
                // cancelDownload take as their fileId argument.
                response = backParameters.body.data[0].fileId;
            }
            else
            {
                response = "";
            }
            if (backParameters.header != null)
            {
                header = backParameters.header;
            }
            return header;
        }

        /// <summary>
        /// Same request shape as selectObjects but for the changed-objects endpoint, and the
        /// response header is dropped. The empty string is the only sign that no file id arrived,
        /// whether the cause was an error or an empty body.
        /// </summary>
        public string selectChangedObjectsFileId(AllChangedObjectsModel model)
        {
            string url = "https://api.baidu.com/json/sms/service/BulkJobService/getAllChangedObjects";
            SendParameters<BulkJobModel> sendParameters = new SendParameters<BulkJobModel>() { header = AuthHeader };
            BackParameters<BulkJobModel> backParameters = sendParameters.getOperationRecord(sendParameters.header, url, sendParameters.SelectObjects(model));
            // Starts as the empty string, so a null body or an empty data array falls through to
            // that value.
            string response = "";
            if (backParameters.body != null && backParameters.body.data.Length > 0)
            {
                response = backParameters.body.data[0].fileId;
            }
            return response;
        }

        /// <summary>
        /// Reads the state of a bulk file by its id. Unlike the report-state call, the request is
        /// built with an empty string as the second SelectObjects argument. isGenerated gets
        /// data[0].isGenerated as an int, or 0 when nothing came back.
        /// </summary>
        public ResHeader selectFileState(string fileId, out int isGenerated)
        {
            string url = "https://api.baidu.com/json/sms/service/BulkJobService/getFileState";
            SendParameters<BulkJobModel> sendParameters = new SendParameters<BulkJobModel>() { header = AuthHeader };
            BackParameters<BulkJobModel> backParameters = sendParameters.getOperationRecord(sendParameters.header, url, sendParameters.SelectObjects(fileId, ""));
            ResHeader header = new ResHeader();
            if (backParameters.body != null && backParameters.body.data.Length > 0)
            {
                isGenerated = (int)(backParameters.body.data[0].isGenerated);
            }
            else
            {
                isGenerated = 0;
            }
            if (backParameters.header != null)
            {
                header = backParameters.header;
            }
            return header;
        }

        /// <summary>
        /// Typed on FilePathModel rather than BulkJobModel, so data[0] is itself the result and is
        /// handed out whole. model is null when the body is null or the data is empty, so callers
        /// must null-check it before reading any path from it.
        /// </summary>
        public ResHeader selectFilePath(string fileId, out FilePathModel model)
        {
            string url = "https://api.baidu.com/json/sms/service/BulkJobService/getFilePath";
            SendParameters<FilePathModel> sendParameters = new SendParameters<FilePathModel>() { header = AuthHeader };
            BackParameters<FilePathModel> backParameters = sendParameters.getOperationRecord(sendParameters.header, url, sendParameters.SelectObjects(fileId, ""));
            ResHeader header = new ResHeader();
            if (backParameters.body != null && backParameters.body.data.Length > 0)
            {
                model = backParameters.body.data[0];
            }
            else
            {
                model = null;
            }
            if (backParameters.header != null)
            {
                header = backParameters.header;
            }
            return header;
        }

        /// <summary>
        /// Requests cancellation of the download for fileId and reports the outcome as a bool,
        /// discarding the response header. It returns true only when data[0].isCanceled equals 3.
        /// Any other value gives false, and so does a missing body or empty data, because
        /// cancelState then stays 0. Example: isCanceled 3 gives true, isCanceled 1 gives false.
        /// </summary>
        public bool cancelDownload(string fileId)
        {
            string url = "https://api.baidu.com/json/sms/service/BulkJobService/cancelDownload";
            SendParameters<BulkJobModel> sendParameters = new SendParameters<BulkJobModel>() { header = AuthHeader };
            BackParameters<BulkJobModel> backParameters = sendParameters.getOperationRecord(sendParameters.header, url, sendParameters.SelectObjects(fileId, ""));
            int cancelState = 0;
            if (backParameters.body != null && backParameters.body.data.Length > 0)
            {
                cancelState = (int)(backParameters.body.data[0].isCanceled);
            }
            return cancelState == 3;
        }


        #region
        /// <summary>
        /// 格式化文件
        /// </summary>
        /// <param name="fileString">字符</param>
        /// <returns>返回</returns>
        private string Formatting(string fileString)
        {
            // A lone hyphen becomes the empty string, and this check runs before trimming, so " -
            // " with spaces is not matched and comes back as "-". Other values are only trimmed: "
            // 12.5 " becomes "12.5". The parsers pass only elements produced by Split, which are
            // never null, so Trim always has a string to work on.
            if (fileString == "-")
            {
                return string.Empty;
            }
            return fileString.Trim();
        }

        /// <summary>
        /// 下载文件并解压
        /// </summary>
        /// <param name="netAdress">网络地址</param>
        /// <param name="flag">flag</param>
        /// <returns>返回结果</returns>
        private string GetFileAndUnZip(string netAdress, string flag)
        {
            // The local name is flag followed by the current time formatted down to the second.
            // The .gz and .txt files share this name and differ only by extension.
            string fileName = flag + DateTime.Now.ToString("yyyy-MM-dd-hhmmss");
            // Files go into a File folder under the application base directory, created on first
            // use. The plain concatenation relies on BaseDirectory ending with a path separator.
            string dir = AppDomain.CurrentDomain.BaseDirectory + "File";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // Paths are joined with a backslash, so the layout follows Windows path conventions.
            string gzFile = string.Format(dir + "\\{0}.gz", fileName);
            string localFile = string.Format(dir + "\\{0}.txt", fileName);
            // DownloadFile blocks until the whole response has been written to gzFile and throws
            // on a network or HTTP failure. In that case nothing after it runs and no .txt file is
            // created.
            WebClient myWebClient = new WebClient();
            //生成本地文件
            myWebClient.DownloadFile(netAdress, gzFile);
            // The downloaded file is opened read-only as the source, while the .txt target is
            // created, or overwritten if a file with that name already exists.
            FileStream fsGz = new FileStream(gzFile, FileMode.Open, FileAccess.Read);
            FileStream fsNormal = new FileStream(localFile, FileMode.Create, FileAccess.Write);
            // One 8192-byte buffer is reused for every read, so memory use stays fixed whatever
            // the size of the file.
            const int SIZE = 8192;
            int bytesRead = 0;
            byte[] buffer = new byte[SIZE];
            // GZipStream wraps fsGz and yields decompressed bytes. A download that is not gzip
            // data makes the first Read throw InvalidDataException.
            GZipStream gZipReadingStream = new GZipStream(fsGz, CompressionMode.Decompress);
            // Read returns 0 only at the end of the decompressed data. Each pass writes just the
            // bytesRead bytes actually read, which can be fewer than SIZE.
            while ((bytesRead = gZipReadingStream.Read(buffer, 0, SIZE)) > 0)
            {
                fsNormal.Write(buffer, 0, bytesRead);
            }
            //关闭压缩文件流
            gZipReadingStream.Close();
            //关闭文件sgz流
            fsGz.Close();
            //关闭内容文件流
            fsNormal.Close();
            // All three streams are closed before this point, because an open handle on gzFile
            // would make the delete fail. Closing gZipReadingStream also closes fsGz, so the
            // explicit fsGz.Close has nothing left to do. Any exception from Delete is swallowed,
            // which leaves the .gz file on disk without affecting the returned path.
            try
            {
                //删除下载文件
                File.Delete(gzFile);
            }
            catch
            {
            }
            // Builds the same path as localFile. The .txt file stays on disk until a reader such
            // as GetFileContent deletes it.
            return string.Format(dir + "\\{0}.txt", fileName);
        }

        /// <summary>
        /// 获取文件内容
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>返回list集合</returns>
        private List<string> GetFileContent(string fileName)
        {
            List<string> content = new List<string>();
            // Reads with Encoding.Default, the platform's default encoding, so non-ASCII text
            // decodes correctly only if the file was written in that encoding. ReadLine strips
            // line endings, and a final trailing newline adds no extra empty entry.
            using (StreamReader reader = new StreamReader(fileName, System.Text.Encoding.Default))
            {
                string line = "";
                while ((line = reader.ReadLine()) != null)
                {
                    content.Add(line);
                }
            }
            // The delete runs after the using block has closed the reader, since an open handle
            // would block it. The file is removed even when it is empty, so each downloaded file
            // can be read only once.
            if (new FileInfo(fileName).Exists)
            {
                new FileInfo(fileName).Delete();
            }
            return content;
        }

        /// <summary>
        /// 从文件中获取账户
        /// </summary>
        /// <param name="FileContent">文本内容</param>
        /// <returns>返回账户集合</returns>
        private List<AccountModel> GetAccountFromFile(List<string> FileContent)
        {
            List<AccountModel> result = new List<AccountModel>();

            // An empty list gives an empty result. Otherwise the first line is the header row, and
            // it is removed from the caller's own list. After the call the caller's FileContent no
            // longer holds the header, and parsing the same list a second time would treat its
            // first data row as headers.
            if (FileContent.Count > 0)
            {
                // Fields are placed by header name rather than by fixed position. Columns can
                // therefore come in any order, unknown columns are skipped, and fields with no
                // column keep the values a new AccountModel starts with.
                List<string> headers = FileContent[0].Split('\t').ToList();
                FileContent.RemoveAt(0);
                for (int i = 0; i < FileContent.Count; i++)
                {
                    AccountModel model = new AccountModel();
                    // Each row is split on tabs and read by the same index as its header. A row
                    // with fewer fields than headers, such as an empty line that splits into one
                    // empty field, throws IndexOutOfRangeException at array[j], while extra
                    // trailing fields are ignored. Example: headers "userId", "balance" and row
                    // "42", "-" give userId from "42" and balance from the empty string.
                    string[] array = FileContent[i].Split('\t');
                    for (int j = 0; j < headers.Count; j++)
                    {
                        // Each header is compared with every name through separate ifs using
                        // case-sensitive ordinal Equals. Because the names differ, at most one
                        // matches; if a header name appears twice, the later column overwrites the
                        // earlier value.
                        if (headers[j].Equals("userId"))
                        {
                            model.userId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("balance"))
                        {
                            model.balance = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("cost"))
                        {
                            model.cost = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("payment"))
                        {
                            model.payment = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("budgetType"))
                        {
                            model.budgetType = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("budget"))
                        {
                            model.budget = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("regionTarget"))
                        {
                            // List-valued columns go through ConvertToArray with a second argument
                            // of 0, and budgetOfflineTime below with 1. The cell is passed after
                            // Formatting, so a "-" cell reaches the converter as the empty string.
                            model.regionTarget = ConvertObject.ConvertToArray<int>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("excludeIp"))
                        {
                            model.excludeIp = ConvertObject.ConvertToArray<string>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("openDomains"))
                        {
                            model.openDomains = ConvertObject.ConvertToArray<string>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("regDomain"))
                        {
                            // regDomain is the only account field kept as text, trimmed and with
                            // "-" turned into the empty string.
                            model.regDomain = Formatting(array[j]);
                        }
                        if (headers[j].Equals("budgetOfflineTime"))
                        {
                            model.budgetOfflineTime = ConvertObject.ConvertToArray<OfflineTimeType>(Formatting(array[j]), 1);
                        }
                        if (headers[j].Equals("weeklyBudget"))
                        {
                            model.weeklyBudget = ConvertObject.ConvertToArray<double>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("isDynamicCreative"))
                        {
                            model.isDynamicCreative = ConvertObject.ConvertTo<bool>(Formatting(array[j]));
                        }
                    }
                    // The model is added only after every header has been checked, so each row
                    // that splits into enough fields yields exactly one AccountModel.
                    result.Add(model);
                }
            }
            return result;
        }

        /// <summary>
        /// 处理计划
        /// </summary>
        private List<CampaignModel> GetCampaignFromFile(List<string> FileContent)
        {
            // Uses the same header-driven scheme as GetAccountFromFile, including the removal of
            // the header line from the caller's list and the same behaviour on short rows.
            List<CampaignModel> result = new List<CampaignModel>();
            if (FileContent.Count > 0)
            {
                List<string> headers = FileContent[0].Split('\t').ToList();
                FileContent.RemoveAt(0);
                for (int i = 0; i < FileContent.Count; i++)
                {
                    CampaignModel model = new CampaignModel();
                    string[] array = FileContent[i].Split('\t');
                    for (int j = 0; j < headers.Count; j++)
                    {
                        if (headers[j].Equals("campaignId"))
                        {
                            model.campaignId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("campaignName"))
                        {
                            // campaignName is the only campaign field kept as text; every other
                            // column goes through ConvertTo or ConvertToArray.
                            model.campaignName = Formatting(array[j]);
                        }
                        if (headers[j].Equals("budget"))
                        {
                            model.budget = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("regionTarget"))
                        {
                            model.regionTarget = ConvertObject.ConvertToArray<int>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("excludeIp"))
                        {
                            model.excludeIp = ConvertObject.ConvertToArray<string>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("negativeWords"))
                        {
                            model.negativeWords = ConvertObject.ConvertToArray<string>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("exactNegativeWords"))
                        {
                            model.exactNegativeWords = ConvertObject.ConvertToArray<string>(Formatting(array[j]), 0);
                        }
                        // The schedule and budgetOfflineTime headers must match their full text,
                        // including the part in parentheses, whereas the account file uses a plain
                        // budgetOfflineTime header. schedule is converted with ConvertToArray and
                        // a second argument of 2.
                        if (headers[j].Equals("schedule(weekDay startHour endHour)"))
                        {
                            model.schedule = ConvertObject.ConvertToArray<ScheduleType>(Formatting(array[j]), 2);
                        }
                        if (headers[j].Equals("budgetOfflineTime(time flag)"))
                        {
                            model.budgetOfflineTime = ConvertObject.ConvertToArray<OfflineTimeType>(Formatting(array[j]), 1);
                        }
                        if (headers[j].Equals("showProb"))
                        {
                            model.showProb = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("device"))
                        {
                            model.device = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("priceRatio"))
                        {
                            model.priceRatio = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("pause"))
                        {
                            model.pause = ConvertObject.ConvertTo<bool>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("status"))
                        {
                            model.status = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("isDynamicCreative"))
                        {
                            model.isDynamicCreative = ConvertObject.ConvertTo<bool>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("campaignType"))
                        {
                            model.campaignType = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                    }
                    result.Add(model);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取推广组
        /// </summary>
        /// <param name="FileContent">文本内容</param>
        /// <returns>列表集合</returns>
        private List<AdgroupModel> GetAdGroupFromFile(List<string> FileContent)
        {
            // Parses ad groups with the same header-driven scheme, again consuming the caller's
            // header line. adgroupName is kept as trimmed text, and the price factors are
            // converted to double.
            List<AdgroupModel> result = new List<AdgroupModel>();
            if (FileContent.Count > 0)
            {
                List<string> headers = FileContent[0].Split('\t').ToList();
                FileContent.RemoveAt(0);
                for (int i = 0; i < FileContent.Count; i++)
                {
                    AdgroupModel model = new AdgroupModel();
                    string[] array = FileContent[i].Split('\t');
                    for (int j = 0; j < headers.Count; j++)
                    {
                        if (headers[j].Equals("campaignId"))
                        {
                            model.campaignId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("adgroupId"))
                        {
                            model.adgroupId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("adgroupName"))
                        {
                            model.adgroupName = Formatting(array[j]);
                        }
                        if (headers[j].Equals("maxPrice"))
                        {
                            model.maxPrice = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("negativeWords"))
                        {
                            model.negativeWords = ConvertObject.ConvertToArray<string>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("exactNegativeWords"))
                        {
                            model.exactNegativeWords = ConvertObject.ConvertToArray<string>(Formatting(array[j]), 0);
                        }
                        if (headers[j].Equals("pause"))
                        {
                            model.pause = ConvertObject.ConvertTo<bool>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("status"))
                        {
                            model.status = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("accuPriceFactor"))
                        {
                            model.accuPriceFactor = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("wordPriceFactor"))
                        {
                            model.wordPriceFactor = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("widePriceFactor"))
                        {
                            model.widePriceFactor = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        // The file column matchPriceFactorStatus fills the property
                        // matchPriceStatus, so this string has to stay in step with the file's
                        // header even if either name changes.
                        if (headers[j].Equals("matchPriceFactorStatus"))
                        {
                            model.matchPriceStatus = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("priceRatio"))
                        {
                            model.priceRatio = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                    }
                    result.Add(model);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取关键词
        /// </summary>
        /// <param name="FileContent">文本内容</param>
        /// <returns>返回列表集合</returns>
        private List<KeywordModel> GetKeywordFromFile(List<string> FileContent)
        {
            // Parses keywords with the same scheme. keyword and both destination URLs are kept as
            // trimmed text, and ids, price and the numeric flags go through ConvertTo.
            List<KeywordModel> result = new List<KeywordModel>();
            if (FileContent.Count > 0)
            {
                List<string> headers = FileContent[0].Split('\t').ToList();
                FileContent.RemoveAt(0);
                for (int i = 0; i < FileContent.Count; i++)
                {
                    KeywordModel model = new KeywordModel();
                    string[] array = FileContent[i].Split('\t');
                    for (int j = 0; j < headers.Count; j++)
                    {
                        if (headers[j].Equals("campaignId"))
                        {
                            model.campaignId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("adgroupId"))
                        {
                            model.adgroupId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("keywordId"))
                        {
                            model.keywordId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("keyword"))
                        {
                            model.keyword = Formatting(array[j]);
                        }
                        if (headers[j].Equals("price"))
                        {
                            model.price = ConvertObject.ConvertTo<double>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("pcDestinationUrl"))
                        {
                            model.pcDestinationUrl = Formatting(array[j]);
                        }
                        if (headers[j].Equals("mobileDestinationUrl"))
                        {
                            model.mobileDestinationUrl = Formatting(array[j]);
                        }
                        if (headers[j].Equals("matchType"))
                        {
                            model.matchType = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("pause"))
                        {
                            model.pause = ConvertObject.ConvertTo<bool>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("status"))
                        {
                            model.status = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("phraseType"))
                        {
                            model.phraseType = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        // Headers are matched exactly as written, lower case included: quality
                        // fills pcQuality and mobilequality fills mobileQuality. mobilereliable,
                        // mobilereason and wmatchprefer are lower case as well, so a header
                        // spelled in any other case is skipped without error.
                        if (headers[j].Equals("quality"))
                        {
                            model.pcQuality = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("mobilequality"))
                        {
                            model.mobileQuality = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("mobilereliable"))
                        {
                            model.mobileReliable = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("mobilereason"))
                        {
                            model.mobileReason = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("wmatchprefer"))
                        {
                            model.wmatchprefer = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                    }
                    result.Add(model);
                }
            }
            return result;
        }

        /// <summary>
        /// 查询创意
        /// </summary>
        /// <param name="FileContent">文本内容</param>
        /// <returns>返回列表集合</returns>
        private List<CreativeModel> GetCreativeFromFile(List<string> FileContent)
        {
            // Parses creatives with the same scheme. title, both descriptions and the four URL
            // columns are kept as trimmed text, and only the ids, pause, status and
            // devicePreference are converted.
            List<CreativeModel> result = new List<CreativeModel>();
            if (FileContent.Count > 0)
            {
                List<string> headers = FileContent[0].Split('\t').ToList();
                FileContent.RemoveAt(0);
                for (int i = 0; i < FileContent.Count; i++)
                {
                    CreativeModel model = new CreativeModel();
                    string[] array = FileContent[i].Split('\t');
                    for (int j = 0; j < headers.Count; j++)
                    {
                        if (headers[j].Equals("campaignId"))
                        {
                            model.campaignId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("adgroupId"))
                        {
                            model.adgroupId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("creativeId"))
                        {
                            model.creativeId = ConvertObject.ConvertTo<long>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("title"))
                        {
                            model.title = Formatting(array[j]);
                        }
                        if (headers[j].Equals("description1"))
                        {
                            model.description1 = Formatting(array[j]);
                        }
                        if (headers[j].Equals("description2"))
                        {
                            model.description2 = Formatting(array[j]);
                        }
                        if (headers[j].Equals("pcDestinationUrl"))
                        {
                            model.pcDestinationUrl = Formatting(array[j]);
                        }
                        if (headers[j].Equals("pcDisplayUrl"))
                        {
                            model.pcDisplayUrl = Formatting(array[j]);
                        }
                        if (headers[j].Equals("mobileDestinationUrl"))
                        {
                            model.mobileDestinationUrl = Formatting(array[j]);
                        }
                        if (headers[j].Equals("mobileDisplayUrl"))
                        {
                            model.mobileDisplayUrl = Formatting(array[j]);
                        }
                        if (headers[j].Equals("pause"))
                        {
                            model.pause = ConvertObject.ConvertTo<bool>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("status"))
                        {
                            model.status = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                        if (headers[j].Equals("devicePreference"))
                        {
                            model.devicePreference = ConvertObject.ConvertTo<int>(Formatting(array[j]));
                        }
                    }
                    // As in the other parsers, a row whose cells match no known header still adds
                    // a model holding only its initial values.
                    result.Add(model);
                }
            }
            return result;
        }
        #endregion
    }
}
