using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace Elvilix.ToolsAndExtensions
{
    /// <summary>
    /// Common helpers of the client. Most of them are extension methods, so they can be called
    /// both as Tools.OtoF(x) and as x.OtoF().
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Folder of the executable, as passed to Initialize.
        /// </summary>
        public static string StartupPath { get; private set; }

        /// <summary>
        /// Code page of the files the client reads and writes (registers, exported tables,
        /// operators.xml).
        /// </summary>
        public static Encoding DefaultEncoding
        {
            get { return Encoding.GetEncoding(1251); }
        }

        /// <summary>
        /// Must run first: StartupPath is read right after it.
        /// </summary>
        public static void Initialize(string startupPath)
        {
            StartupPath = startupPath;
        }

        /// <summary>
        /// Copies the source folder with its subfolders into the destination. A file is copied
        /// when it is missing there or older than the source, so local changes to newer files
        /// survive. A missing source folder copies nothing.
        /// </summary>
        public static void CopyFoldersToLocalFolder(string destination, string source)
        {
            if (!Directory.Exists(source))
                return;

            Directory.CreateDirectory(destination);
            foreach (string file in Directory.GetFiles(source))
            {
                string target = Path.Combine(destination, Path.GetFileName(file));
                if (!File.Exists(target) || File.GetLastWriteTimeUtc(target) < File.GetLastWriteTimeUtc(file))
                    File.Copy(file, target, true);
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyFoldersToLocalFolder(Path.Combine(destination, Path.GetFileName(folder)), folder);
            }
        }

        /// <summary>
        /// Base address of a service, for example net.tcp://127.0.0.1:8000/ElvilixPaymentProcessing/.
        /// It ends with '/', because the contract name is appended to it.
        /// </summary>
        public static string GetServiceAddress(string scheme, string address, string serviceName, int port)
        {
            return string.Format("{0}://{1}:{2}/{3}/", scheme, address, port, serviceName);
        }

        #region numbers

        /// <summary>
        /// Object to double. Text takes ',' or '.' as the decimal separator, so both what FtoS
        /// writes and what a user types in any culture is read. Text that cannot be parsed (and
        /// DBNull) throws.
        /// </summary>
        public static double OtoF(this object value)
        {
            string text = value as string;
            if (text != null)
                return double.Parse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Double to text with '.' as the decimal separator and no group separators, whatever
        /// the culture, for example 14.25 or 1500.
        /// </summary>
        public static string FtoS(this double value)
        {
            return value.ToString("0.##########", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Money amount with two decimals and '.' as the separator, for example 153.50.
        /// </summary>
        public static string CurrencyToS(this double value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value itself, or the given default when the value is DBNull.
        /// </summary>
        public static object IsDbNull(this object value, object defaultValue)
        {
            return value is DBNull ? defaultValue : value;
        }

        public static string[] IntToStr(this int[] values)
        {
            return Array.ConvertAll(values, v => v.ToString());
        }

        /// <summary>
        /// Throws on an entry that is not a number. An empty array gives an empty array.
        /// </summary>
        public static int[] StrToInt(this string[] values)
        {
            return Array.ConvertAll(values, int.Parse);
        }

        /// <summary>
        /// Comma-separated list, for example "1,2,3". IntArrayFromString reads it back.
        /// </summary>
        public static string IntArrayToString(this List<int> values)
        {
            return values == null ? "" : string.Join(",", values);
        }

        public static List<int> IntArrayFromString(this string text)
        {
            var result = new List<int>();
            if (text == null)
                return result;
            foreach (string item in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (item.Trim() != "")
                    result.Add(int.Parse(item));
            }
            return result;
        }

        #endregion

        #region strings

        public static bool Contains(this string text, string value, StringComparison comparison)
        {
            return text.IndexOf(value, comparison) >= 0;
        }

        /// <summary>
        /// Replaces count characters from position start with the mask character, for example a
        /// card number 1234567890123456 with (6, 6, '*') gives 123456******3456.
        /// </summary>
        public static string HideByMask(this string text, int start, int count, char mask)
        {
            if (start >= text.Length)
                return text;
            count = Math.Min(count, text.Length - start);
            return text.Substring(0, start) + new string(mask, count) + text.Substring(start + count);
        }

        /// <summary>
        /// Lower-case hex MD5 of the UTF-8 text.
        /// </summary>
        public static string GetMd5(this string text)
        {
            using (var md5 = MD5.Create())
                return toHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>
        /// Lower-case hex SHA-256 of the UTF-8 text.
        /// </summary>
        public static string GetSha256(this string text)
        {
            using (var sha = SHA256.Create())
                return toHex(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        private static string toHex(byte[] hash)
        {
            var sb = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>
        /// Random password of the given length. Kind 1 gives digits only (terminal service menu
        /// passwords are typed on a keypad), any other kind letters and digits.
        /// </summary>
        public static string GeneratePassword(int kind, int length)
        {
            const string digits = "0123456789";
            const string lettersAndDigits = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";
            string chars = kind == 1 ? digits : lettersAndDigits;
            var bytes = new byte[length];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            var sb = new StringBuilder(length);
            foreach (byte b in bytes)
                sb.Append(chars[b % chars.Length]);
            return sb.ToString();
        }

        #endregion

        #region tables

        /// <summary>
        /// Wire format of a table: its XML with the schema, so column types and null values come
        /// back as they were. A table without a name is written as "Table".
        /// </summary>
        public static string DataTableToString(this DataTable table)
        {
            if (string.IsNullOrEmpty(table.TableName))
            {
                table = table.Copy();
                table.TableName = "Table";
            }
            using (var writer = new StringWriter())
            {
                table.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        public static DataTable DataTableFromString(this string text)
        {
            var table = new DataTable();
            using (var reader = new StringReader(text))
                table.ReadXml(reader);
            return table;
        }

        /// <summary>
        /// Wire format of a set of tables: its XML with the schema.
        /// </summary>
        public static string DataSetToString(this DataSet dataSet)
        {
            using (var writer = new StringWriter())
            {
                dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        public static DataSet DataSetFromString(this string text)
        {
            var dataSet = new DataSet();
            using (var reader = new StringReader(text))
                dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
            return dataSet;
        }

        #endregion

        #region xml

        /// <summary>
        /// Text of the child element field of the root, for example "firm_id" of
        /// &lt;root&gt;&lt;firm_id&gt;12&lt;/firm_id&gt;&lt;/root&gt; is "12". A missing field or text that is
        /// not XML gives "".
        /// </summary>
        public static string XmlGetField(this string xml, string field)
        {
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlElement node = doc.DocumentElement[field];
                return node == null ? "" : node.InnerText;
            }
            catch (XmlException)
            {
                return "";
            }
        }

        /// <summary>
        /// The document as text with an XML declaration naming the given encoding.
        /// </summary>
        public static string GetXmlWithDeclaration(this XmlDocument doc, Encoding encoding, bool indent)
        {
            var settings = new XmlWriterSettings { Encoding = encoding, Indent = indent };
            using (var stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    foreach (XmlNode node in doc.ChildNodes)
                    {
                        // the writer puts its own declaration
                        if (node.NodeType != XmlNodeType.XmlDeclaration)
                            node.WriteTo(writer);
                    }
                }
                return fromBytes(stream.ToArray(), encoding);
            }
        }

        /// <summary>
        /// The object through XmlSerializer, without an XML declaration.
        /// </summary>
        public static string SerializeToXmlStringWithoutDeclaration(this object value, Encoding encoding, bool indent)
        {
            var settings = new XmlWriterSettings { Encoding = encoding, Indent = indent, OmitXmlDeclaration = true };
            using (var stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
                return fromBytes(stream.ToArray(), encoding);
            }
        }

        private static string fromBytes(byte[] bytes, Encoding encoding)
        {
            int skip = 0;
            byte[] preamble = encoding.GetPreamble();
            if (bytes.Length >= preamble.Length && preamble.Length > 0)
            {
                skip = preamble.Length;
                for (int i = 0; i < preamble.Length; i++)
                {
                    if (bytes[i] != preamble[i])
                        skip = 0;
                }
            }
            return encoding.GetString(bytes, skip, bytes.Length - skip);
        }

        #endregion

        #region payment parameters

        /// <summary>
        /// Recipient part of the parameters of a preprocessing payment, a query string such as
        /// "recepient=5&amp;field100=9161234567&amp;field101=12": the field values joined by ", ".
        /// </summary>
        public static string ParsePreprocParams(string parameters)
        {
            return joinValues(parameters.Split('&'));
        }

        /// <summary>
        /// Recipient part of the parameters of a monitoring payment. These are key=value entries
        /// separated by the two characters backslash and n (as stored with the payment) or by
        /// '&amp;' (as the payment page passes them): the values joined by ", ".
        /// </summary>
        public static string ParseMonitoringParams(string parameters)
        {
            return joinValues(parameters.Split(new[] { "\\n", "&" }, StringSplitOptions.None));
        }

        private static string joinValues(string[] entries)
        {
            var values = new List<string>();
            foreach (string entry in entries)
            {
                int eq = entry.IndexOf('=');
                if (eq < 0)
                    continue;
                string key = entry.Substring(0, eq).Trim();
                // the operator id and the cabinet user are not a part of the recipient
                if (key.Equals("recepient", StringComparison.OrdinalIgnoreCase) ||
                    key.Equals("cabinet_user", StringComparison.OrdinalIgnoreCase))
                    continue;
                values.Add(entry.Substring(eq + 1));
            }
            return string.Join(", ", values);
        }

        /// <summary>
        /// Splits the stored parameters of a payment back into the operator's field values. The
        /// format string has the shape of the parameters, key=template entries separated by the
        /// two characters backslash and n, where {id} in a template stands for the value of field
        /// id. Example: format "NUMBER={100}\nACCOUNT={101}-{102}" and parameters
        /// "NUMBER=9161234567\nACCOUNT=12-34" give 100 = 9161234567, 101 = 12, 102 = 34. Keys
        /// missing from the parameters or values that do not fit their template are skipped.
        /// </summary>
        public static void GetOperatorFieldsFromFormat(string parameters, string format, Dictionary<string, string> fields)
        {
            var values = new StringList(parameters, "\\n");
            foreach (KeyValuePair<string, string> entry in new StringList(format, "\\n"))
            {
                string value;
                if (!values.TryGetValue(entry.Key, out value))
                    continue;

                var ids = new List<string>();
                string pattern = Regex.Replace(Regex.Escape(entry.Value), @"\\\{(\d+)}", m =>
                {
                    ids.Add(m.Groups[1].Value);
                    return "(.*?)";
                });
                Match match = Regex.Match(value, "^" + pattern + "$");
                if (!match.Success)
                    continue;
                for (int i = 0; i < ids.Count; i++)
                    fields[ids[i]] = match.Groups[i + 1].Value;
            }
        }

        #endregion
    }
}
