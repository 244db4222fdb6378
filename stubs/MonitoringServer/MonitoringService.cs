// Stand-in for the processing server, written for this project: the state, the table helpers and sign-in.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Elvilix.PaymentProcessing.Common.CustomExceptions;
using Elvilix.PaymentProcessing.Common.Internal;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace MonitoringServer
{
    /// <summary>
    /// Keeps every table in one DataSet loaded from the data file and answers each operation from
    /// it. Tables travel as Tools.DataTableToString / DataSetToString make them. Calls are served
    /// one at a time.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single,
        IncludeExceptionDetailInFaults = true)]
    public partial class MonitoringService : IMonitoringServices
    {
        /// <summary>
        /// The state: tables by name, columns named as the program reads them.
        /// </summary>
        public DataSet Db { get; private set; }

        /// <summary>
        /// The server's own files (logo.7z, settings[_xx].xml, extra_info_N.xml), the folder "files"
        /// beside the data file.
        /// </summary>
        public string FilesFolder { get; private set; }

        private class Session
        {
            public string Login;
            public int SubdealerId;
            public DataSet Cache;
        }

        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public MonitoringService(string dataFile)
        {
            Db = new DataSet();
            Db.ReadXml(dataFile, XmlReadMode.ReadSchema);
            FilesFolder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), "files");
        }

        #region Table helpers

        private DataTable T(string table)
        {
            return Db.Tables[table];
        }

        private List<DataRow> Rows(string table, Func<DataRow, bool> where = null)
        {
            return T(table).Rows.Cast<DataRow>().Where(where ?? (r => true)).ToList();
        }

        /// <summary>
        /// A copy of the table holding the rows that match.
        /// </summary>
        private DataTable Select(string table, Func<DataRow, bool> where = null)
        {
            var result = T(table).Clone();
            foreach (var row in Rows(table, where))
            {
                result.ImportRow(row);
            }
            return result;
        }

        private DataRow Find(string table, string column, object value)
        {
            return T(table).Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r[column], value));
        }

        private DataRow Get(string table, string column, object value)
        {
            var row = Find(table, column, value);
            if (row == null)
                throw Fail(string.Format("{0}: there is no row with {1} = {2}.", table, column, value));
            return row;
        }

        /// <summary>
        /// Adds a row from name/value pairs.
        /// </summary>
        private DataRow Add(string table, params object[] values)
        {
            var row = T(table).NewRow();
            Set(row, values);
            T(table).Rows.Add(row);
            return row;
        }

        private static void Set(DataRow row, params object[] values)
        {
            for (int i = 0; i < values.Length; i += 2)
            {
                row[(string)values[i]] = values[i + 1] ?? DBNull.Value;
            }
        }

        private int Delete(string table, Func<DataRow, bool> where)
        {
            var rows = Rows(table, where);
            foreach (var row in rows)
            {
                T(table).Rows.Remove(row);
            }
            return rows.Count;
        }

        private int NextId(string table, string column)
        {
            return Rows(table).Select(r => I(r[column])).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Adds a column computed from each row.
        /// </summary>
        private static DataTable With(DataTable table, string column, Type type, Func<DataRow, object> value)
        {
            table.Columns.Add(column, type);
            foreach (DataRow row in table.Rows)
            {
                row[column] = value(row) ?? DBNull.Value;
            }
            return table;
        }

        /// <summary>
        /// A new table from name/type pairs.
        /// </summary>
        private static DataTable NewTable(string name, params object[] columns)
        {
            var table = new DataTable(name);
            for (int i = 0; i < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            return table;
        }

        private object Name(string table, string column, object id, string nameColumn = "Name")
        {
            var row = id is DBNull ? null : Find(table, column, id);
            return row == null ? null : row[nameColumn];
        }

        private static int I(object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
        }

        private static double D(object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToDouble(value);
        }

        private static string Str(DataTable table)
        {
            return Tools.DataTableToString(table);
        }

        /// <summary>
        /// Several tables as one DataSet.
        /// </summary>
        private static string Str(DataTable first, params DataTable[] more)
        {
            return SetStr(new[] { first }.Concat(more).ToArray());
        }

        private static string SetStr(params DataTable[] tables)
        {
            var set = new DataSet();
            foreach (var table in tables)
            {
                set.Tables.Add(table.DataSet == null ? table : table.Copy());
            }
            return Tools.DataSetToString(set);
        }

        /// <summary>
        /// "1 2 3" or "1,2,3" as numbers.
        /// </summary>
        private static int[] Ids(string text)
        {
            return (text ?? "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }

        private static bool In(int[] list, object value)
        {
            return list != null && list.Contains(I(value));
        }

        private static bool Between(object value, DateTime from, DateTime to)
        {
            return !(value is DBNull) && (DateTime)value >= from && (DateTime)value <= to;
        }

        /// <summary>
        /// A failure the program shows with this text: the fault carries the exception's details,
        /// which the program turns back into its ServerSideException.
        /// </summary>
        private static Exception Fail(string message)
        {
            return new ServerSideException(message);
        }

        #endregion

        #region Sessions

        /// <summary>
        /// The session of a signed-in client; any other client gets the NotLoggedException fault,
        /// on which the program signs in again once.
        /// </summary>
        private Session Check(Client client)
        {
            Session session;
            if (client == null || client.Session == null || !sessions.TryGetValue(client.Session, out session))
                throw new FaultException<NotLoggedException>(new NotLoggedException("The client is not signed in."),
                    "The client is not signed in.");
            return session;
        }

        /// <summary>
        /// The client's subdealer and all subdealers below it.
        /// </summary>
        private HashSet<int> Own(Client client)
        {
            return Subtree(Check(client).SubdealerId);
        }

        private HashSet<int> Subtree(int subdealerId)
        {
            var ids = new HashSet<int> { subdealerId };
            for (bool added = true; added; )
            {
                added = false;
                foreach (var row in Rows("Subdealers", r => !(r["ParentID"] is DBNull) && ids.Contains((int)r["ParentID"])))
                {
                    added |= ids.Add((int)row["SubdealerID"]);
                }
            }
            return ids;
        }

        private string Setting(string name)
        {
            var row = Find("Settings", "Name", name);
            return row == null ? null : row["Value"] as string;
        }

        /// <summary>
        /// Signs in an active account whose login and password match. Any other pair gets a Client
        /// with Counter -1, which the program reports as a failed authorisation.
        /// </summary>
        public Client AuthorizeSubdealer(string connectionId, string ip, string login, string password)
        {
            var account = Rows("Accounts", r => (string)r["Login"] == login && (string)r["Password"] == password && I(r["Active"]) != 0)
                .FirstOrDefault();
            if (account == null)
                return new Client { Counter = -1 };
            var role = Profile("Role", I(account["RoleId"]));
            var client = new Client
            {
                Counter = 0,
                Id = (int)account["SubdealerID"],
                Session = Guid.NewGuid().ToString("N"),
                Permissions = role == null ? 0 : (long)role["Permissions"],
                Permissions2 = role == null ? 0 : (long)role["Permissions2"],
                MaxCredit = D(account["MaxCredit"]),
                Xml = string.Format("<x><version>{0}</version><invisible_columns>{1}</invisible_columns></x>",
                    Setting("Revision"), Setting("InvisibleColumns"))
            };
            sessions[client.Session] = new Session { Login = login, SubdealerId = client.Id };
            Set(account, "LastIp", ip, "LastDateTime", DateTime.Now);
            return client;
        }

        /// <summary>
        /// True when the program is at least the version the data file names as the oldest one served.
        /// </summary>
        public bool VerifyVersion(Client client, Version clientVer)
        {
            return clientVer != null && clientVer >= new Version(Setting("MinClientVersion") ?? "0.0");
        }

        /// <summary>
        /// The licence answer: the Name/Data table with no FeatureList row, so no licensed feature is
        /// granted (an empty FeatureList text would still be read as feature 0). Since it grants
        /// nothing it needs no sign-in; the program asks for it after a failed sign-in too.
        /// </summary>
        public string GetServerPermissions(Client client)
        {
            return Str(NewTable("Permissions", "Name", typeof(string), "Data", typeof(string)));
        }

        /// <summary>
        /// Called by nothing in the program.
        /// </summary>
        public Dictionary<string, string> GetDifferiencies(Client client, int terminalId)
        {
            throw new NotSupportedException();
        }

        public void Log(string s)
        {
            Add("Logs", "DateTime", DateTime.Now, "Text", s);
        }

        #endregion

        #region Server files

        /// <summary>
        /// Answers T{FileName, LastWriteTime} with T{FileName, Data}: the file kept by WritePublicFile or
        /// found in the files folder, when it is newer than the caller's copy; otherwise empty Data.
        /// Needs no sign-in (the program asks for public files before it signs in).
        /// </summary>
        public string GetServerFile(Client client, string @params)
        {
            var request = Tools.DataTableFromString(@params).Rows[0];
            string fileName = ((string)request["FileName"]).Replace('\\', '/');
            var known = request["LastWriteTime"] is DBNull ? DateTime.MinValue : (DateTime)request["LastWriteTime"];
            byte[] data = new byte[0];
            var kept = Rows("Files", r => (string)r["Folder"] == "public" && (string)r["FileName"] == fileName).FirstOrDefault();
            string path = Path.Combine(FilesFolder, fileName);
            if (kept != null)
            {
                if ((DateTime)kept["Time"] > known)
                    data = (byte[])kept["Data"];
            }
            else if (!fileName.Contains("..") && File.Exists(path) && File.GetLastWriteTime(path) > known)
            {
                data = File.ReadAllBytes(path);
            }
            var answer = NewTable("Files", "FileName", typeof(string), "Data", typeof(byte[]));
            answer.Rows.Add(request["FileName"], data);
            return Str(answer);
        }

        public void WritePublicFile(Client client, string filename, byte[] bytes, DateTime lastWriteTime)
        {
            Check(client);
            filename = filename.Replace('\\', '/');
            Delete("Files", r => (string)r["Folder"] == "public" && (string)r["FileName"] == filename);
            Add("Files", "Folder", "public", "TerminalID", 0, "Path", "", "FileName", filename, "Data", bytes, "Time", lastWriteTime);
        }

        /// <summary>
        /// The template extra_info_N.xml of the files folder (N = the type's number), or "".
        /// </summary>
        public string GetExtraInfoTemplate(Client client, ExtraInfoType infoType)
        {
            Check(client);
            string path = Path.Combine(FilesFolder, "extra_info_" + (int)infoType + ".xml");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public string GetCurrencyTable(Client client)
        {
            Check(client);
            return Str(Select("Currencies"));
        }

        public string GetExchangeRates(Client client)
        {
            Check(client);
            return Str(With(Select("Currencies"), "CurrencyCode", typeof(int), r => r["Code"]));
        }

        #endregion
    }
}
