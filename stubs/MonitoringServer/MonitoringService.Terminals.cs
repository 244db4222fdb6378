// Stand-in for the processing server, written for this project: terminals, their files, work time and device errors.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace MonitoringServer
{
    public partial class MonitoringService
    {
        #region Terminals

        /// <summary>
        /// subdealerId -1: every terminal of the client; a negative id: that subdealer and those below
        /// it; otherwise that subdealer only.
        /// </summary>
        private DataTable TerminalsOf(Client client, int subdealerId, bool deleted)
        {
            var own = Own(client);
            var subdealers = subdealerId == -1 ? own : subdealerId < 0 ? Subtree(-subdealerId) : new HashSet<int> { subdealerId };
            var table = Select("Terminals", r => own.Contains(I(r["SubdealerID"])) && subdealers.Contains(I(r["SubdealerID"]))
                                                 && (deleted || (I(r["Flags"]) & (int)TerminalFlag.Deleted) == 0));
            return With(table, "SubdealerName", typeof(string), r => Name("Subdealers", "SubdealerID", r["SubdealerID"]));
        }

        public string GetTerminalsTable(Client client, int subdealerId)
        {
            return Str(TerminalsOf(client, subdealerId, true));
        }

        /// <summary>
        /// DS in TerminalMonitoringTableType order: terminals, operator profiles, configs, menus,
        /// adverts, open device errors, active commands, interfaces.
        /// </summary>
        public string GetTerminalsMonitoringTableNoCache(Client client, int subdealerId, bool deleted)
        {
            var terminals = TerminalsOf(client, subdealerId, deleted);
            // the notes the validator rejected, as GetValidatorErrors details them
            With(terminals, "BillRejectCount", typeof(int),
                r => Rows("ValidatorErrors", e => I(e["TerminalID"]) == I(r["TerminalID"])).Sum(e => I(e["Count"])));
            var ids = terminals.Rows.Cast<DataRow>().Select(r => (int)r["TerminalID"]).ToArray();
            Func<string, string, DataTable> names = (kind, column) =>
            {
                var table = NewTable(kind, column, typeof(int), "Name", typeof(string));
                foreach (var row in Rows("Profiles", r => (string)r["Kind"] == kind))
                    table.Rows.Add(row["ProfileID"], row["Name"]);
                return table;
            };
            var errors = Select("DeviceErrors", r => In(ids, r["TerminalID"]) && I(r["Status"]) == 0);
            var commands = Select("Commands", r => In(ids, r["TerminalID"]) && Active(r));
            terminals.TableName = "Terminals";
            errors.TableName = "Errors";
            commands.TableName = "Commands";
            return SetStr(terminals, names("Profile", "ProfileID"), names("Config", "ConfigID"), names("Menu", "MenuID"),
                names("Advert", "AdvertID"), errors, commands, names("Interface", "InterfaceID"));
        }

        public string GetTerminalsMonitoringTable(Client client, int subdealerId, bool deleted)
        {
            return GetTerminalsMonitoringTableNoCache(client, subdealerId, deleted);
        }

        private void SetTerminal(DataRow row, TerminalParams prm)
        {
            Set(row, "SubdealerID", prm.SubdealerId, "Name", prm.Name, "Address", prm.Address, "Memo", prm.Comment, "Type", prm.Type,
                "Model", prm.Model, "ExtraInfo", prm.ExtraInfo, "PreprocLimit", prm.PreprocLimit, "WhiteList", prm.WhiteList,
                "Circulation", prm.Circulation, "IncassPercent", prm.IncassPercent, "SyncFolder", prm.SyncFolder,
                "ValidatorSN", prm.ValidatorSerialNum);
        }

        /// <summary>
        /// NewTerminalId 0 takes the next free id; SubdealerId 0 the client's own subdealer.
        /// </summary>
        public int AddTerminal(Client client, TerminalParams prm, string machineName, string machineIp, string systemLogin)
        {
            var session = Check(client);
            int id = prm.NewTerminalId != 0 ? prm.NewTerminalId : NextId("Terminals", "TerminalID");
            if (Find("Terminals", "TerminalID", id) != null)
                throw new DatabaseBridgeException("Terminal " + id + " already exists.");
            // a terminal that has reported nothing yet (SimBalance -1 shows blank)
            var row = Add("Terminals", "TerminalID", id, "Flags", 0, "SubFlags", 0, "Status", 0, "Version", 0, "Login", session.Login,
                "TerminalNotes", 0, "TerminalAmount", 0.0, "CoinsAmount", 0.0, "PayAllAmount", 0.0, "PayCompleteAmount", 0.0,
                "SimBalance", -1, "SignalLevel", 0, "Traffic", 0, "TrafficOut", 0, "HeartbeatReplyDelay", 0);
            SetTerminal(row, prm);
            if (prm.SubdealerId == 0)
                row["SubdealerID"] = session.SubdealerId;
            return id;
        }

        /// <summary>
        /// A NewTerminalId other than 0 and TerminalId renumbers the terminal.
        /// </summary>
        public void UpdateTerminal(Client client, TerminalParams prm)
        {
            Check(client);
            var row = Get("Terminals", "TerminalID", prm.TerminalId);
            if (prm.NewTerminalId != 0 && prm.NewTerminalId != prm.TerminalId)
            {
                if (Find("Terminals", "TerminalID", prm.NewTerminalId) != null)
                    throw new DatabaseBridgeException("Terminal " + prm.NewTerminalId + " already exists.");
                row["TerminalID"] = prm.NewTerminalId;
            }
            SetTerminal(row, prm);
        }

        public void DeleteTerminal(Client client, int terminalId)
        {
            Check(client);
            Delete("Terminals", r => (int)r["TerminalID"] == terminalId);
            Delete("TerminalWorkTime", r => (int)r["TerminalID"] == terminalId);
        }

        /// <summary>
        /// Keeps the bits of ignoreFlags and adds flags.
        /// </summary>
        public void SetTerminalFlags(Client client, int[] terminals, int flags, int ignoreFlags)
        {
            Check(client);
            foreach (var row in Rows("Terminals", r => In(terminals, r["TerminalID"])))
                row["Flags"] = (I(row["Flags"]) & ignoreFlags) | flags;
        }

        public void PreprocessingBlockUnblock(Client client, int terminalId)
        {
            Check(client);
            var row = Get("Terminals", "TerminalID", terminalId);
            row["Flags"] = I(row["Flags"]) ^ (int)TerminalFlag.PreprocessBlock;
        }

        public string GetTermInfoXml(Client client, int terminalId)
        {
            Check(client);
            return Get("Terminals", "TerminalID", terminalId)["TermInfo"] as string ?? "";
        }

        /// <summary>
        /// T{Count, Description} of the terminal, of one payment when sessionNumber is given.
        /// </summary>
        public string GetValidatorErrors(Client client, int terminalId, string sessionNumber, int paymentFilter)
        {
            Check(client);
            var table = Select("ValidatorErrors", r => I(r["TerminalID"]) == terminalId
                                                       && (sessionNumber == null || ((string)r["SessionNumber"] == sessionNumber && I(r["Kind"]) == paymentFilter)));
            return Str(table);
        }

        /// <summary>
        /// Row0 {DayAmountAll: today's preprocessing payments of the terminal, BlockAmountAll: its limit}.
        /// </summary>
        public string CalcPreprocLimitAmounts(Client client, int terminalId)
        {
            Check(client);
            var terminal = Get("Terminals", "TerminalID", terminalId);
            double today = Rows("Payments", r => I(r["TerminalID"]) == terminalId && I(r["Kind"]) == 1 && Between(r["InitializeDateTime"], DateTime.Today, DateTime.Now))
                .Sum(r => D(r["AmountAll"]));
            var table = NewTable("Limit", "DayAmountAll", typeof(double), "BlockAmountAll", typeof(double));
            table.Rows.Add(today, D(terminal["PreprocLimit"]));
            return Str(table);
        }

        /// <summary>
        /// T{Id, Title} of the level, under the nearest parent given (-1 = not given).
        /// </summary>
        public string GetKladr(Client client, int terminalId, int gateId, KladrLevels level, int regionId, int subRegionId, int distinctId, int cityId)
        {
            Check(client);
            int parent = new[] { cityId, distinctId, subRegionId, regionId }.FirstOrDefault(id => id >= 0);
            var table = NewTable("Kladr", "Id", typeof(int), "Title", typeof(string));
            foreach (var row in Rows("Kladr", r => I(r["Level"]) == (int)level && (level == KladrLevels.Regions || I(r["ParentId"]) == parent)))
                table.Rows.Add(row["Id"], row["Title"]);
            return Str(table);
        }

        /// <summary>
        /// The terminal's cash desk is registered under its own number.
        /// </summary>
        public string GetKladrCode(Client client, int subdealerId, int gateId, int regionId, int subRegionId, int distinctId, int cityId, int streetId,
            string phone, string building, string terminalId, string terminalName)
        {
            Check(client);
            if (Find("Kladr", "Id", streetId) == null)
                return "errorCode=1&errorDescription=The street is not in the classifier.";
            return "paydeskId=" + terminalId + "&errorCode=0&errorDescription=";
        }

        public string[] GetTerminalSyncFolders(Client client)
        {
            Check(client);
            return Rows("Terminals").Select(r => r["SyncFolder"] as string).Where(s => !string.IsNullOrEmpty(s)).Distinct().ToArray();
        }

        public bool CopyPriorities(Client client, int terminalId, int[] terminals)
        {
            Check(client);
            var priorities = Get("Terminals", "TerminalID", terminalId)["Priorities"];
            foreach (var row in Rows("Terminals", r => In(terminals, r["TerminalID"])))
                row["Priorities"] = priorities;
            return true;
        }

        public bool ResetPriorities(Client client, int terminalId)
        {
            Check(client);
            Get("Terminals", "TerminalID", terminalId)["Priorities"] = DBNull.Value;
            return true;
        }

        public string SetPreprocessingKey(Client client, int terminalId, string publicKeyBody)
        {
            Check(client);
            Get("Terminals", "TerminalID", terminalId)["PreprocessingKey"] = publicKeyBody;
            return "";
        }

        public void WriteKeysFile(Client client, int terminalId, string data)
        {
            Check(client);
            KeepFile("generic", terminalId, "", "keys", Tools.DefaultEncoding.GetBytes(data), DateTime.Now);
        }

        #endregion

        #region Files kept for terminals

        private void KeepFile(string folder, int terminalId, string path, string fileName, byte[] data, DateTime time)
        {
            Delete("Files", r => IsFile(r, folder, terminalId, path, fileName));
            Add("Files", "Folder", folder, "TerminalID", terminalId, "Path", path, "FileName", fileName, "Data", data, "Time", time);
        }

        private static bool IsFile(DataRow row, string folder, int terminalId, string path, string fileName)
        {
            return (string)row["Folder"] == folder && I(row["TerminalID"]) == terminalId && (path == null || (string)row["Path"] == path)
                   && (string)row["FileName"] == fileName;
        }

        private byte[] FileData(string folder, int terminalId, string path, string fileName)
        {
            var row = Rows("Files", r => IsFile(r, folder, terminalId, path, fileName)).FirstOrDefault();
            return row == null ? null : (byte[])row["Data"];
        }

        private static RemoteFileInfo[] FileInfos(IEnumerable<DataRow> rows)
        {
            return rows.Select(r => new RemoteFileInfo
            {
                Name = (string)r["FileName"],
                Size = ((byte[])r["Data"]).Length,
                Time = (DateTime)r["Time"],
                Attributes = FileAttributes.Normal
            }).ToArray();
        }

        /// <summary>
        /// Terminal 0 holds files shared by several terminals.
        /// </summary>
        public void WriteGenericFile(Client client, int terminalId, string filename, byte[] bytes)
        {
            Check(client);
            KeepFile("generic", terminalId, "", filename, bytes, DateTime.Now);
        }

        public byte[] ReadGenericFile(Client client, int terminalId, string filename)
        {
            Check(client);
            return FileData("generic", terminalId, "", filename);
        }

        public bool IsGenericFileExist(Client client, int terminalId, string filename)
        {
            return ReadGenericFile(client, terminalId, filename) != null;
        }

        /// <summary>
        /// Logs: folders "logs" and "screenshots"; other files: folder "files" with their directory.
        /// </summary>
        public RemoteDirectoryInfo GetRemoteRootDirectoryInfo(Client client, int terminalId, bool logFiles)
        {
            Check(client);
            return new RemoteDirectoryInfo
            {
                RootDirectoryName = logFiles ? "logs" : "files",
                Subdirectories = Rows("Files", r => I(r["TerminalID"]) == terminalId && (string)r["Folder"] == (logFiles ? "logs" : "files"))
                    .Select(r => (string)r["Path"]).Where(p => p != "").Distinct().ToList()
            };
        }

        public RemoteFileInfo[] GetLogsList(Client client, int terminalId, DateTime datefrom, DateTime dateto)
        {
            Check(client);
            return FileInfos(Rows("Files", r => (string)r["Folder"] == "logs" && I(r["TerminalID"]) == terminalId && Between(r["Time"], datefrom, dateto)));
        }

        public byte[] GetLogFile(Client client, int terminalId, string fileName, string path)
        {
            Check(client);
            return FileData(path, terminalId, null, fileName);
        }

        /// <summary>
        /// The files of the directory, then the folders right below it (those the paths of deeper
        /// files name), dated by their newest file.
        /// </summary>
        public RemoteFileInfo[] GetFileList(Client client, int terminalId, string directoryName)
        {
            Check(client);
            string prefix = string.IsNullOrEmpty(directoryName) ? "" : directoryName + "\\";
            var files = Rows("Files", r => (string)r["Folder"] == "files" && I(r["TerminalID"]) == terminalId);
            var folders = files.Where(r => ((string)r["Path"]).Length > prefix.Length && ((string)r["Path"]).StartsWith(prefix))
                .GroupBy(r => ((string)r["Path"]).Substring(prefix.Length).Split('\\')[0])
                .Select(g => new RemoteFileInfo { Name = g.Key, Time = g.Max(r => (DateTime)r["Time"]), Attributes = FileAttributes.Directory });
            return FileInfos(files.Where(r => (string)r["Path"] == (directoryName ?? ""))).Concat(folders).ToArray();
        }

        public byte[] GetFileFromServer(Client client, int terminalId, string directoryName, string fileName)
        {
            Check(client);
            return FileData("files", terminalId, directoryName ?? "", fileName);
        }

        /// <summary>
        /// fileData is a 7z archive of the files named in fileList; it is unpacked with the 7z program.
        /// </summary>
        public void SendFilesToServer(Client client, int terminalId, string directoryName, byte[] fileData, List<string> fileList)
        {
            Check(client);
            string folder = Path.Combine(Path.GetTempPath(), "MonitoringServer" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string archive = Path.Combine(folder, "files.7z");
                File.WriteAllBytes(archive, fileData);
                using (var unpack = Process.Start(new ProcessStartInfo("7z", "x -y -o\"" + folder + "\" \"" + archive + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    unpack.StandardOutput.ReadToEnd();
                    unpack.WaitForExit();
                }
                foreach (var name in fileList)
                {
                    string file = Path.Combine(folder, Path.GetFileName(name));
                    if (!File.Exists(file))
                        throw Fail("The archive holds no file " + name + ".");
                    KeepFile("files", terminalId, directoryName ?? "", Path.GetFileName(name), File.ReadAllBytes(file), DateTime.Now);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        #endregion

        #region Work time

        private static readonly string[] days = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };

        /// <summary>
        /// Columns by position: TerminalID, TerminalName, Subdealer, then open and close time of each
        /// day (null = day off).
        /// </summary>
        public string GetTerminalsWorkTime(Client client, int subdealerId, bool onlyActive)
        {
            var terminals = TerminalsOf(client, subdealerId, !onlyActive).Rows.Cast<DataRow>().ToDictionary(r => (int)r["TerminalID"]);
            var table = NewTable("WorkTime", "TerminalID", typeof(int), "TerminalName", typeof(string), "Subdealer", typeof(string));
            foreach (var day in days)
            {
                table.Columns.Add(day + "OpenTime", typeof(TimeSpan));
                table.Columns.Add(day + "CloseTime", typeof(TimeSpan));
            }
            foreach (var row in Rows("TerminalWorkTime", r => terminals.ContainsKey((int)r["TerminalID"])))
            {
                var terminal = terminals[(int)row["TerminalID"]];
                var values = new List<object> { row["TerminalID"], terminal["Name"], terminal["SubdealerName"] };
                values.AddRange(days.SelectMany(d => new[] { row[d + "OpenTime"], row[d + "CloseTime"] }));
                table.Rows.Add(values.ToArray());
            }
            return Str(table);
        }

        /// <summary>
        /// Adds work time rows (open round the clock) for the terminals listed, or for every terminal
        /// of the client that has none when the list is empty.
        /// </summary>
        public void AddTerminalWorkTime(Client client, int[] terminals)
        {
            Check(client);
            var ids = terminals != null && terminals.Length > 0 ? terminals
                : TerminalsOf(client, -1, false).Rows.Cast<DataRow>().Select(r => (int)r["TerminalID"]).ToArray();
            foreach (var id in ids.Where(id => Find("TerminalWorkTime", "TerminalID", id) == null))
            {
                var row = Add("TerminalWorkTime", "TerminalID", id);
                foreach (var day in days)
                    Set(row, day + "OpenTime", TimeSpan.Zero, day + "CloseTime", new TimeSpan(23, 59, 0));
            }
        }

        public void DeleteTerminalWorkTime(Client client, int[] terminals)
        {
            Check(client);
            Delete("TerminalWorkTime", r => In(terminals, r["TerminalID"]));
        }

        /// <summary>
        /// T{TerminalID, the 14 day columns as "HH:mm" text or null}.
        /// </summary>
        public void SaveTerminalsWorkTime(Client client, string data, List<Changes> changes)
        {
            Check(client);
            foreach (DataRow saved in Tools.DataTableFromString(data).Rows)
            {
                var row = Find("TerminalWorkTime", "TerminalID", I(saved["TerminalID"])) ?? Add("TerminalWorkTime", "TerminalID", I(saved["TerminalID"]));
                foreach (var column in days.SelectMany(d => new[] { d + "OpenTime", d + "CloseTime" }))
                {
                    var value = saved[column];
                    row[column] = value is DBNull || value is TimeSpan ? value : (object)TimeSpan.Parse(value.ToString());
                }
            }
        }

        #endregion

        #region Device errors and fiscal data

        /// <summary>
        /// Keeps the device errors asked for in the session's cache for GetTableFromCache; selectType
        /// 0 keeps those not processed (status 7), 1 the new ones (status 0), whatever their date;
        /// 2 all of the period (the program offers the dates only then).
        /// </summary>
        public int RequestDeviceErrorsTable(Client client, int[] terminals, int[] errors, DateTime dateFrom, DateTime dateTo, int selectType,
            int heartBeatExpired, bool zeroErrorCode)
        {
            var session = Check(client);
            var table = Select("DeviceErrors", r => In(terminals, r["TerminalID"])
                                                    && (selectType == 2 ? Between(r["EventDateTime"], dateFrom, dateTo)
                                                        : selectType == 1 ? I(r["Status"]) == 0 : I(r["Status"]) != 7)
                                                    && (errors == null || errors.Length == 0 || In(errors, r["ErrorCode"]))
                                                    && (zeroErrorCode || I(r["ErrorCode"]) != 0));
            With(table, "TerminalName", typeof(string), r => Name("Terminals", "TerminalID", r["TerminalID"]));
            With(table, "LastHeartbeat", typeof(DateTime), r => Name("Terminals", "TerminalID", r["TerminalID"], "LastConnectTime"));
            session.Cache = new DataSet();
            session.Cache.Tables.Add(table);
            return 1;
        }

        /// <summary>
        /// Hands out the session's cached tables in one block; 0 tells the program nothing is left.
        /// </summary>
        public int GetTableFromCache(Client client, out string dataSetBlock)
        {
            var session = Check(client);
            dataSetBlock = Tools.DataSetToString(session.Cache ?? new DataSet());
            session.Cache = null;
            return 0;
        }

        public void UpdateDeviceErrorStatus(Client client, int[] errors, int status)
        {
            Check(client);
            foreach (var row in Rows("DeviceErrors", r => In(errors, r["ErrorID"])))
                row["Status"] = status;
        }

        public string GetTerminalErrorCodes(Client client)
        {
            Check(client);
            var table = NewTable("ErrorCodes", "DeviceType", typeof(int), "ErrorCode", typeof(int), "Description", typeof(string));
            foreach (var row in Rows("DeviceErrors").GroupBy(r => new { Device = I(r["DeviceType"]), Code = I(r["ErrorCode"]) }).Select(g => g.First()))
                table.Rows.Add(row["DeviceType"], row["ErrorCode"], row["Description"]);
            return Str(table);
        }

        public string GetFiscalData(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo)
        {
            Check(client);
            var table = Select("FiscalData", r => In(terminals, r["TerminalID"]) && Between(r["ServerDateTime"], dateFrom, dateTo));
            With(table, "TerminalName", typeof(string), r => Name("Terminals", "TerminalID", r["TerminalID"]));
            return Str(With(table, "SubdealerName", typeof(string),
                r => Name("Subdealers", "SubdealerID", Name("Terminals", "TerminalID", r["TerminalID"], "SubdealerID") ?? DBNull.Value)));
        }

        #endregion
    }
}
