namespace Melrenia.BRISAVO.Client.WPF.Common.Core
{
    /// <summary>
    /// Local edit state of an entity row (OperationStatus): Original is a row as the search engine
    /// holds it.
    /// </summary>
    public enum EnumOperationStatus
    {
        Original = 0
    }
}
