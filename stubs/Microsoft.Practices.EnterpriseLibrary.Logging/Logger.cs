// Stand-in for Enterprise Library Logging's static facade (Microsoft.Practices.EnterpriseLibrary.Logging.Logger):
// hands out the one LogWriter that the program's log entries go through.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        private static readonly LogWriter writer = new LogWriter();

        public static LogWriter Writer
        {
            get { return writer; }
        }
    }
}
