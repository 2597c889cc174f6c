namespace Melrenia.BRISAVO.Client.DataModels
{
    /// <summary>
    /// Search engine of an account; the values are the SearchEngineID column's values.
    /// </summary>
    public enum SearchEngineType
    {
        None = 0,
        Baidu = 1,
        Google = 2,
        Mobile = 3
    }

    /// <summary>
    /// Level of an entity in the account tree.
    /// </summary>
    public enum EntityTypeEnum
    {
        None,
        Account,
        Campaign,
        AdGroup,
        Keyword,
        Creative,
        UserGroup
    }

    /// <summary>
    /// Device a report row counts (SEMReportDataInfo.TerminalType).
    /// </summary>
    public enum TerminalType
    {
        All = 0
    }

    /// <summary>
    /// Indicator of a scoring function (LinarFunctionDef.IndicatorID).
    /// </summary>
    public enum ImpMethod1Indicator
    {
        CPC = 1
    }
}
