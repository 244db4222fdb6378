/*
 * Reads the client project's .cs sources, found beside the solution file, for classes that create
 * a ComponentResourceManager, and checks them against the .resources embedded in the client
 * assembly. The first test requires that each such class's resource exists, that every value in it
 * deserializes, and that every key named through ApplyResources, GetString or GetObject on the
 * manager's variable is present. The second test requires that each date picker set to Custom
 * format gets a CustomFormat, either from its resources or from code. Problems are gathered into a
 * list that is asserted empty at the end, so one run reports them all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Elvilix.PaymentProcessing.MonitoringClient;
using Xunit;

namespace Elvilix.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EveryResourceKeyAFormReadsIsInTheProgram()
        {
            var program = typeof(MainForm).Assembly;
            var folder = Path.Combine(repositoryRoot(), "Elvilix.PaymentProcessing.MonitoringClient");
            var missing = new List<string>();
            var forms = 0;
            foreach (var file in Directory.GetFiles(folder, "*.cs"))
            {
                var source = File.ReadAllText(file);
                // Group 1 is the manager's variable and group 2 the type, for example "resources"
                // and "MainForm" from "resources = new
                // ComponentResourceManager(typeof(MainForm))". Only the first match in a file is
                // used.
                var manager = Regex.Match(source, @"(\w+)\s*=\s*new\s+(?:System\.ComponentModel\.)?ComponentResourceManager\s*\(\s*typeof\s*\(\s*([\w.]+)\s*\)\s*\)");
                if (!manager.Success)
                    continue;
                forms++;
                // Keeps only the type's last name part, so typeof(A.B.Form1) looks for
                // "Elvilix.PaymentProcessing.MonitoringClient.Form1.resources".
                var name = "Elvilix.PaymentProcessing.MonitoringClient." + manager.Groups[2].Value.Split('.').Last() + ".resources";
                var keys = new HashSet<string>();
                using (var stream = program.GetManifestResourceStream(name))
                {
                    if (stream == null)
                    {
                        missing.Add(name);
                        // Leaving through continue still disposes the stream, because it is inside
                        // the using block.
                        continue;
                    }
                    // reading the values as well shows that every one of them can be made at run time
                    var reader = new System.Resources.Extensions.DeserializingResourceReader(stream);
                    var entries = reader.GetEnumerator();
                    while (entries.MoveNext())
                    {
                        keys.Add((string)entries.Key);
                        Assert.NotNull(entries.Value);
                    }
                }
                var variable = Regex.Escape(manager.Groups[1].Value);
                // ApplyResources names a control, and its keys look like "okButton.Text", so only
                // a key with that name plus "." as a prefix is required. The ordinal comparison
                // makes case matter.
                foreach (Match use in Regex.Matches(source, variable + @"\.ApplyResources\s*\([^,]+,\s*""([^""]+)""\s*\)"))
                {
                    if (!keys.Any(k => k.StartsWith(use.Groups[1].Value + ".", StringComparison.Ordinal)))
                        missing.Add(name + ": " + use.Groups[1].Value + ".*");
                }
                // GetString and GetObject look up one exact key, so the key itself must be
                // present.
                foreach (Match use in Regex.Matches(source, variable + @"\.Get(?:String|Object)\s*\(\s*""([^""]+)""\s*\)"))
                {
                    if (!keys.Contains(use.Groups[1].Value))
                        missing.Add(name + ": " + use.Groups[1].Value);
                }
            }
            // A floor on the number of forms found, so that a pattern or folder that matches
            // nothing fails here rather than passing with an empty list.
            Assert.True(forms >= 80, forms + " localizable forms found");
            Assert.Empty(missing);
        }

        [Fact]
        public void EveryCustomFormatDatePickerHasItsFormat()
        {
            // Format = Custom with no CustomFormat shows an empty picker under Mono.
            var program = typeof(MainForm).Assembly;
            var folder = Path.Combine(repositoryRoot(), "Elvilix.PaymentProcessing.MonitoringClient");
            var missing = new List<string>();
            foreach (var file in Directory.GetFiles(folder, "*.cs"))
            {
                var source = File.ReadAllText(file);
                // A looser pattern than the first test's, in which group 1 is the type.
                var manager = Regex.Match(source, @"ComponentResourceManager\s*\(\s*typeof\s*\(\s*([\w.]+)\s*\)\s*\)");
                if (!manager.Success)
                    continue;
                var name = "Elvilix.PaymentProcessing.MonitoringClient." + manager.Groups[1].Value.Split('.').Last() + ".resources";
                var keys = new HashSet<string>();
                using (var stream = program.GetManifestResourceStream(name))
                {
                    var entries = new System.Resources.Extensions.DeserializingResourceReader(stream).GetEnumerator();
                    while (entries.MoveNext())
                        keys.Add((string)entries.Key);
                }
                // Group 1 is the picker's field name, whether or not it is written with "this.".
                foreach (Match picker in Regex.Matches(source, @"(?:this\.)?(\w+)\.Format\s*=\s*(?:System\.Windows\.Forms\.)?DateTimePickerFormat\.Custom"))
                {
                    var control = picker.Groups[1].Value;
                    // The \b keeps a name from matching the end of a longer one, so "picker" is
                    // not satisfied by "datePicker.CustomFormat =".
                    if (!keys.Contains(control + ".CustomFormat") && !Regex.IsMatch(source, @"\b" + control + @"\.CustomFormat\s*="))
                        missing.Add(name + ": " + control);
                }
            }
            Assert.Empty(missing);
        }

        /// <summary>
        /// Walks up from the test binaries' folder to the first folder that holds Elvilix.sln. If
        /// none does, dir ends up null and the return throws NullReferenceException.
        /// </summary>
        private static string repositoryRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Elvilix.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }
}
