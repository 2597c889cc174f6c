// Stand-in for Enterprise Library Logging's LogWriter: writes each entry, with its category,
// severity, title and extended properties, to System.Diagnostics.Trace, whose listeners the
// program's App.config (system.diagnostics) chooses.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Text;

    public class LogWriter
    {
        public void Write(object message, string category, int priority, int eventId, TraceEventType severity, string title)
        {
            Write(message, category, priority, eventId, severity, title, null);
        }

        public void Write(object message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
        {
            var entry = new StringBuilder();
            entry.AppendFormat("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2} ({3}, priority {4}, event {5}): {6}",
                DateTime.Now, severity, title, category, priority, eventId, message);
            if (properties != null)
            {
                foreach (var property in properties)
                {
                    entry.AppendLine().AppendFormat("    {0}: {1}", property.Key, property.Value);
                }
            }

            Trace.WriteLine(entry.ToString(), category);
            Trace.Flush();
        }
    }
}
