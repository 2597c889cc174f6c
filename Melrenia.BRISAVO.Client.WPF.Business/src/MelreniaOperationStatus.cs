namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// Values of the entities' OperationStatus: what the local row still owes the search engine.
    /// </summary>
    public static class MelreniaOperationStatus
    {
        /// <summary>In step with the search engine.</summary>
        public const int Normal = 0;

        /// <summary>Added locally, not yet on the search engine.</summary>
        public const int Add = 1;

        /// <summary>Changed locally, not yet on the search engine.</summary>
        public const int Update = 2;

        /// <summary>Deleted locally; the search engine still has it.</summary>
        public const int Delete = 3;

        /// <summary>Removed locally and no longer sent to the search engine.</summary>
        public const int Syn = 4;
    }
}
