using System;
using System.Collections.Generic;

namespace Elvilix.ToolsAndExtensions
{
    /// <summary>
    /// Key/value pairs read from text such as "Number=9161234567\nCABINET_USER=7", where the
    /// separator is given ("\\n" for payment parameters, "&amp;" for server replies, ";" for search
    /// lists). An entry without '=' becomes a key with an empty value, so "12;15" gives the keys
    /// 12 and 15. Keys and values are trimmed, empty entries are skipped, and a repeated key keeps
    /// its last value. Null text gives an empty list.
    /// </summary>
    public class StringList : Dictionary<string, string>
    {
        public StringList(string text, string separator)
        {
            if (text == null)
                return;

            foreach (string entry in text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = entry.IndexOf('=');
                string key = (eq < 0 ? entry : entry.Substring(0, eq)).Trim();
                if (key == "")
                    continue;
                this[key] = eq < 0 ? "" : entry.Substring(eq + 1).Trim();
            }
        }
    }
}
