/*
 * DownloadData asks for a bulk export of account objects, waits for the export, then downloads and
 * parses the per-level files into one FileUploadModel. The id from selectObjects goes to
 * getFileStateNew and then to getAllObjectsPath, which gives one path per level. Each non-blank
 * path runs through GetFileAndUnZip, GetFileContent and that level's parser. Any exception is
 * caught and dropped, so callers get a partly filled or empty model instead of an error.
 */
using System;
using System.Linq;
using Melrenia.SEMAPI.Baidu.Model;
using Melrenia.BRISAVO.SEMAPI;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class BaiduAdapter : IBaiduController, ISEMController
    {

        /// <summary>
        /// Returns the entry's IP with leading and trailing whitespace removed; a null entry or a
        /// null IP throws.
        /// </summary>
        private static string TrimExcludedIp(Melrenia.BRISAVO.Client.DataModels.IPExcluded excluded)
        {
            return excluded.IP.Trim();
        }
        /// <summary>
        /// type picks which levels get the field list: 0 sets all five, and 1 to 5 set only
        /// account, campaign, adgroup, keyword or creative. Any other value sets none. One
        /// comma-separated list is shared by every level set, so type 0 with "all" puts ["all"]
        /// into all five field arrays.
        /// </summary>
        public FileUploadModel DownloadData(long[] campaignIds = null, string field = "all", int type = 0)
        {

            // Created before the try, so every early return and the catch path hand back this same
            // instance, still empty if nothing got filled.
            FileUploadModel model = new FileUploadModel();
            try
            {
                string fileId;

                var options = new AllObjectsModel();
                options.campaignIds = campaignIds;
                options.includeTemp = false;
                options.format = 1;
                if (type == 1||type==0)
                {
                    options.accountFields = field.Split(',');
                }
                if (type == 2 || type == 0)
                {
                    options.campaignFields = field.Split(',');
                }
                if (type == 3 || type == 0)
                {
                    options.adgroupFields = field.Split(',');
                }
                if (type == 4 || type == 0)
                {
                    options.keywordFields = field.Split(',');
                }
                if (type == 5 || type == 0)
                {
                    options.creativeFields = field.Split(',');
                }
                // The export id comes back through fileId. An empty id means there is nothing to
                // wait for, so the empty model is returned at once.
                this.selectObjects(options, out fileId);

                if (string.IsNullOrEmpty(fileId)) return model;

                bool ready;
                int errorCode = 0;
                string errorDesc = "";
                // getFileStateNew polls until the export is ready or reports a failure; a failure
                // returns the empty model.
                getFileStateNew(fileId, out ready, out errorCode, out errorDesc);

                if (!ready) return model;

                // A blank path for a level skips that level and leaves its model property at its
                // default.
                var modelFilePath = getAllObjectsPath(fileId);

                var accountFilePath = modelFilePath.accountFilePath;
                var campaignFilePath = modelFilePath.campaignFilePath;
                var adgroupFilePath = modelFilePath.adgroupFilePath;
                var keywordFilePath = modelFilePath.keywordFilePath;
                var creativeFilePath = modelFilePath.creativeFilePath;

                if(!string.IsNullOrWhiteSpace(accountFilePath))
                {
                    // The label is the second argument to GetFileAndUnZip. The five blocks below
                    // differ only in path, label, parser and target property.
                    string localFile = GetFileAndUnZip(accountFilePath, "账户");
                    var content = GetFileContent(localFile);
                    var acc = GetAccountFromFile(content);
                    if (acc != null && acc.Count > 0)
                    {
                        // Account takes the first parsed row and Accounts takes all of them. Both
                        // stay unset when the parser returns null or an empty list.
                        model.Account = acc[0];
                        model.Accounts = acc.ToArray();
                    }
                }

                if (!string.IsNullOrWhiteSpace(campaignFilePath))
                {
                    string localFile = GetFileAndUnZip(campaignFilePath, "计划");
                    var content = GetFileContent(localFile);
                    var cps = GetCampaignFromFile(content);
                    if (cps != null && cps.Count > 0)
                    {
                        model.Campaigns = cps.ToArray();
                    }
                }

                if (!string.IsNullOrWhiteSpace(adgroupFilePath))
                {
                    string localFile = GetFileAndUnZip(adgroupFilePath, "单元");
                    var content = GetFileContent(localFile);
                    var ags = GetAdGroupFromFile(content);
                    if (ags != null && ags.Count > 0)
                    {
                        model.Adgroups = ags.ToArray();
                    }
                }
                
                if (!string.IsNullOrWhiteSpace(keywordFilePath))
                {
                    string localFile = GetFileAndUnZip(keywordFilePath, "关键词");
                    var content = GetFileContent(localFile);
                    var kws = GetKeywordFromFile(content);
                    if (kws != null && kws.Count > 0)
                    {
                        model.Keywords = kws.ToArray();
                    }
                }

                if (!string.IsNullOrWhiteSpace(creativeFilePath))
                {
                    string localFile = GetFileAndUnZip(creativeFilePath, "创意");
                    var content = GetFileContent(localFile);
                    var creatives = GetCreativeFromFile(content);
                    if (creatives != null && creatives.Count > 0)
                    {
                        model.Creatives = creatives.ToArray();
                    }
                }

            }
            catch (Exception) { }
            // Reached both normally and after a caught exception, so levels filled before a
            // failure are kept. For example, a creative parse error still returns the accounts,
            // campaigns, adgroups and keywords.
            return model;
        }

    }
}
