namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// Search engines by SearchEngineID.
    /// </summary>
    public enum SearchEngineName
    {
        百度 = 1,
        谷歌 = 2
    }

    /// <summary>
    /// SearchEngineID values of a keyword; Exception marks a keyword to drop before saving.
    /// </summary>
    public enum KeywordSearchEngineIDEnum
    {
        Exception = -1,
        Google = 2
    }

    /// <summary>
    /// Operation states of an entity (its OperationStatus: 0 unchanged, 1 added, 3 deleted).
    /// </summary>
    public enum OperationStatusEnum
    {
        OperationStatusNormal = 0,
        Add = 1,
        Delete = 3
    }

    /// <summary>
    /// Operation states of an entity under their upload names (OperationStatus codes).
    /// </summary>
    public enum EntityStateEnum
    {
        UPLOADADD = 1,
        REMOTEDELETE = 3
    }

    /// <summary>
    /// The operation an entity waits for (OperationStatus codes).
    /// </summary>
    public enum OperationTypeEnum
    {
        Add = 1
    }

    /// <summary>
    /// Field limits of a keyword, in bytes as GetByteCount counts them.
    /// </summary>
    public enum KeywordFieldDataTypeEnum
    {
        URLMaxLength = 1024
    }

    /// <summary>
    /// Most keywords a Google ad group holds.
    /// </summary>
    public enum KeywordCountForGoogleEnum
    {
        Ad = 5000
    }

    /// <summary>
    /// Keyword states offered in the monitor list.
    /// </summary>
    public enum Status
    {
        Enable,
        Suspend
    }

    /// <summary>
    /// Keyword match types offered in the monitor list.
    /// </summary>
    public enum MatchType
    {
        Phrase,
        Exact,
        Broad
    }

    /// <summary>
    /// Operation names an edit dialog is opened with.
    /// </summary>
    public static class MarkEntityOperateTypeDictionary
    {
        public const string AddString = "Add";
    }

    /// <summary>
    /// Texts and patterns the edit dialogs share.
    /// </summary>
    public static class CommonStringDictionary
    {
        public const string RegexURL = @"^(http|https)://";

        public const string SubmittingData = "正在提交数据...";

        public const string SelectCampaignNode = "请选择推广计划！";

        public const string SelectAdGroup = "请选择推广单元！";
    }
}
