using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Elvilix.ToolsAndExtensions
{
    public static class MonitoringTools
    {
        /// <summary>
        /// Sums the bill counts of several note data strings and describes them, one part per
        /// nominal and a total, separated by ';' (callers split the text into lines there).
        /// Note data is a ';'-separated list of entries such as "v[0,RUB]=(100:5)": currency,
        /// nominal and count. Entries that do not match are skipped.
        /// Example: "v[0,RUB]=(100:5);v[0,RUB]=(500:1)" and "v[0,RUB]=(100:1)" with 1100 and
        /// "RUB" give "100 RUB x 6;500 RUB x 1;Total: 1100.00 RUB".
        /// </summary>
        public static string ConvertNoteData(List<string> notes, double amount, string currency)
        {
            var counts = new SortedDictionary<Tuple<string, int>, int>();
            foreach (string note in notes)
            {
                foreach (Match match in Regex.Matches(note, @"v\[0,(?<CURR>...)\]=\((?<NOMINAL>\d+)\:(?<COUNT>\d+)\)"))
                {
                    var key = Tuple.Create(match.Groups["CURR"].Value, int.Parse(match.Groups["NOMINAL"].Value));
                    int count;
                    counts.TryGetValue(key, out count);
                    counts[key] = count + int.Parse(match.Groups["COUNT"].Value);
                }
            }

            var parts = new List<string>();
            foreach (KeyValuePair<Tuple<string, int>, int> pair in counts)
                parts.Add(string.Format("{0} {1} x {2}", pair.Key.Item2, pair.Key.Item1, pair.Value));
            parts.Add(string.Format("Total: {0} {1}", amount.CurrencyToS(), currency));
            return string.Join(";", parts);
        }
    }
}
