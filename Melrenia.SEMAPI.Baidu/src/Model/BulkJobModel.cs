namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// Reply of the report and bulk-job services: the id of a report or export file, its state
    /// (isGenerated 3 = ready; isCanceled 3 = cancelled) and where to fetch it.
    /// </summary>
    public class BulkJobModel
    {
        public string reportId { get; set; }

        public int? isGenerated { get; set; }

        public string reportFilePath { get; set; }

        public string fileId { get; set; }

        public int? isCanceled { get; set; }
    }
}
