using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// The multi-terminal mode's copy of the user's rank-lock settings on the server: the locked
    /// keywords' settings, uploaded and downloaded as one file per user.
    /// </summary>
    public class UserSettingSync
    {
        /// <summary>
        /// The settings last downloaded.
        /// </summary>
        public List<V_LockKeywordsInfo> Settings { get; private set; }

        public bool UploadUserSettingFile(List<LockKeywordEdit> keywords)
        {
            List<V_LockKeywordsInfo> settings = keywords.Select(k => k.Entity).ToList();
            byte[] file = Encoding.UTF8.GetBytes(Serializer.Serialize(settings));
            return new BRISAVOReferences().BRISAVOService.UploadUserSettingFile(file, UserInfo.Instance.UserID);
        }

        /// <summary>
        /// Fetches the user's settings file; false when the server holds none.
        /// </summary>
        public bool DownloadUserSettingFile()
        {
            byte[] file = new BRISAVOReferences().BRISAVOService.DownloadUserSettingFile(UserInfo.Instance.UserID);
            if (file == null || file.Length == 0)
            {
                return false;
            }
            Settings = Serializer.Deserialize<List<V_LockKeywordsInfo>>(Encoding.UTF8.GetString(file));
            return Settings != null;
        }
    }
}
