namespace Melrenia.BRISAVO.Server.Common
{
    /// <summary>
    /// Only one code is defined, and it does not start at zero.
    /// </summary>
    public enum ESEMDataFormatType
    {
        /// <summary>
        /// Marks the column that carries a keyword's identifier.
        /// </summary>
        keyWordID = 900,
    }
}
