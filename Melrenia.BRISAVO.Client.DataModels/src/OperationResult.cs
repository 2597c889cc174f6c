namespace Melrenia.BRISAVO.Client.DataModels
{
    /// <summary>
    /// Outcome of a business operation: whether it succeeded, the error text when it did not,
    /// and an optional result object.
    /// </summary>
    public class OperationResult
    {
        public OperationResult()
        {
            IfOk = true;
        }

        /// <summary>
        /// A failed result carrying the error text.
        /// </summary>
        public OperationResult(string errorMessage)
        {
            IfOk = false;
            ErrorMessage = errorMessage;
        }

        public bool IfOk { get; set; }

        public string ErrorMessage { get; set; }

        public object returnModel { get; set; }
    }
}
