// Stand-in for Prism 4's UriQuery: the navigation parameters that callers append to a view name
// ("View?key=value&...") and that views read back through NavigationContext.Parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Practices.Prism
{
    public class UriQuery : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();

        public UriQuery()
        {
        }

        /// <summary>
        /// Parses a query such as "?a=1&amp;b=2" (the leading '?' is optional).
        /// </summary>
        internal UriQuery(string query)
        {
            if (string.IsNullOrEmpty(query))
            {
                return;
            }
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                Add(Uri.UnescapeDataString(key.Replace('+', ' ')), Uri.UnescapeDataString(value.Replace('+', ' ')));
            }
        }

        public void Add(string key, string value)
        {
            entries.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>
        /// The first value stored under the key, or null.
        /// </summary>
        public string this[string key]
        {
            get
            {
                foreach (var entry in entries)
                {
                    if (string.Equals(entry.Key, key, StringComparison.Ordinal))
                    {
                        return entry.Value;
                    }
                }
                return null;
            }
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// "?key=value&amp;key2=value2" with escaped parts, or "" when empty.
        /// </summary>
        public override string ToString()
        {
            if (entries.Count == 0)
            {
                return string.Empty;
            }
            var text = new StringBuilder();
            foreach (var entry in entries)
            {
                text.Append(text.Length == 0 ? '?' : '&');
                text.Append(Uri.EscapeDataString(entry.Key ?? string.Empty));
                text.Append('=');
                text.Append(Uri.EscapeDataString(entry.Value ?? string.Empty));
            }
            return text.ToString();
        }
    }
}
