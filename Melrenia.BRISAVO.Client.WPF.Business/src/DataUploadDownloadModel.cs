using System;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// What a download keeps in its cache entry: the account, when it was last worked on, and the
    /// context its entities are tracked by.
    /// </summary>
    public class DataUploadDownloadModel
    {
        public Account Account { get; set; }

        public DateTime LastOpeTime { get; set; }

        public MelreNia_ClientEntities BrisavoContainer { get; set; }
    }
}
