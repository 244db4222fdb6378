// Stand-in for the processing server, written for this project: news, private cabinet, SMS adverts, report queries, scheduler tasks, registries.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace MonitoringServer
{
    public partial class MonitoringService
    {
        #region News

        /// <summary>
        /// DS [0] news of the period (with one of the tags, when tags are given), [1] their tags,
        /// [2] all tags.
        /// </summary>
        public string GetNews(Client client, List<int> tags, DateTime datefrom, DateTime dateto)
        {
            Check(client);
            var tagged = new HashSet<int>(Rows("NewsTags", r => tags == null || tags.Count == 0 || tags.Contains(I(r["TagID"]))).Select(r => I(r["NewsID"])));
            var news = Select("News", r => Between(r["NewsDate"], datefrom, dateto) && (tags == null || tags.Count == 0 || tagged.Contains(I(r["NewsID"]))));
            With(news, "SubdealerName", typeof(string), r => Name("Subdealers", "SubdealerID", r["SubdealerID"]));
            var ids = news.Rows.Cast<DataRow>().Select(r => I(r["NewsID"])).ToArray();
            return SetStr(news, Select("NewsTags", r => In(ids, r["NewsID"])), Select("Tags"));
        }

        private void TagNews(int newsId, List<int> tags)
        {
            Delete("NewsTags", r => I(r["NewsID"]) == newsId);
            foreach (var tag in tags ?? new List<int>())
                Add("NewsTags", "NewsID", newsId, "TagID", tag);
        }

        /// <summary>
        /// News of the top subdealer are marked Admin.
        /// </summary>
        public void AddNews(Client client, string header, string body, List<int> tags)
        {
            var session = Check(client);
            int id = NextId("News", "NewsID");
            Add("News", "NewsID", id, "NewsDate", DateTime.Now, "Header", header, "Body", body, "SubdealerID", session.SubdealerId,
                "AccountName", Name("Accounts", "Login", session.Login), "Admin", session.SubdealerId == GetAdminSubdealerId(client) ? 1 : 0);
            TagNews(id, tags);
        }

        public void ModifyNews(Client client, int newsId, string header, string body, List<int> tags)
        {
            Check(client);
            Set(Get("News", "NewsID", newsId), "Header", header, "Body", body);
            TagNews(newsId, tags);
        }

        public void DeleteNews(Client client, int newsId)
        {
            Check(client);
            Delete("News", r => I(r["NewsID"]) == newsId);
            TagNews(newsId, null);
        }

        #endregion

        #region Private cabinet

        public string GetPrivateCabinetTable(Client client)
        {
            Check(client);
            return Str(Select("PrivateCabinet"));
        }

        public string GetPrivateCabinetTableByPhrase(Client client, string searchPhrase)
        {
            Check(client);
            return Str(Select("PrivateCabinet", r => new[] { "PhoneNumber", "PersonalInfo", "Comment" }
                .Any(c => (r[c] as string ?? "").IndexOf(searchPhrase ?? "", StringComparison.OrdinalIgnoreCase) >= 0)));
        }

        /// <summary>
        /// Rows meeting every node whose ColumnId names a column. An empty value and the choice 0
        /// ("all") of a list set no condition; the Blocked list offers 1 blocked, 2 not blocked. A
        /// date condition passes an empty cell.
        /// </summary>
        public string GetPrivateCabinetTableWithFilters(Client client, List<ExtendedFilterNode> extendedFilter)
        {
            Check(client);
            var columns = T("PrivateCabinet").Columns;
            return Str(Select("PrivateCabinet", r => (extendedFilter ?? new List<ExtendedFilterNode>())
                .All(n => !columns.Contains(n.ColumnId) || string.IsNullOrEmpty(n.Value) || (n.Type == FilterFieldType.Enum && n.Value == "0")
                          || (n.Type == FilterFieldType.Date && r[n.ColumnId] is DBNull)
                          || Meets(r[n.ColumnId], n.Rule, n.ColumnId == "Blocked" ? (n.Value == "1" ? "1" : "0") : n.Value))));
        }

        private static bool Meets(object cell, ExtendedFilterRule rule, string value)
        {
            string text = cell is DBNull ? "" : cell.ToString();
            double a, b;
            DateTime date;
            // Dates come in the program's short date form.
            int order = cell is DateTime && (DateTime.TryParse(value, out date) || DateTime.TryParse(value, new CultureInfo("ru-RU"), DateTimeStyles.None, out date))
                ? ((DateTime)cell).CompareTo(date)
                : double.TryParse(text, out a) && double.TryParse(value, out b) ? a.CompareTo(b) : string.Compare(text, value, StringComparison.OrdinalIgnoreCase);
            bool contains = text.IndexOf(value ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
            switch (rule.ToString())
            {
                case "NotContains": return !contains;
                case "Equal": return order == 0;
                case "NotEqual": return order != 0;
                case "GreaterThan": return order > 0;
                case "LessThan": return order < 0;
                case "GreaterOrEqualThan": return order >= 0;
                case "LessOrEqualThan": return order <= 0;
                default: return contains;
            }
        }

        /// <summary>
        /// The table as DataSet XML packed by the 7z program.
        /// </summary>
        public byte[] GetPrivateCabinetTableFile(Client client)
        {
            Check(client);
            string folder = Path.Combine(Path.GetTempPath(), "MonitoringServer" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Select("PrivateCabinet").WriteXml(Path.Combine(folder, "privatecabinet.xml"), XmlWriteMode.WriteSchema);
                using (var pack = Process.Start(new ProcessStartInfo("7z", "a -y \"" + Path.Combine(folder, "privatecabinet.7z") + "\" \"" +
                                                                              Path.Combine(folder, "privatecabinet.xml") + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    pack.StandardOutput.ReadToEnd();
                    pack.WaitForExit();
                }
                return File.ReadAllBytes(Path.Combine(folder, "privatecabinet.7z"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The PIN tries a subscriber gets back when unblocked.
        /// </summary>
        private const int PinTries = 3;

        /// <summary>
        /// Blocks a subscriber who has tries left (TryCount 0 is blocked) and unblocks a blocked
        /// one; the comment is added as a line of the subscriber's comment.
        /// </summary>
        public void PrivateCabinetBlockUnblock(Client client, string phoneNumber, string comment)
        {
            Check(client);
            var row = Get("PrivateCabinet", "PhoneNumber", phoneNumber);
            bool block = I(row["TryCount"]) != 0;
            Set(row, "Blocked", block ? 1 : 0, "TryCount", block ? 0 : PinTries, "Comment", row["Comment"] as string + comment + "\r\n");
        }

        /// <summary>
        /// Puts a reminder SMS in the outbox.
        /// </summary>
        public void RemindUserAboutPin(Client client, string phoneNumber)
        {
            Check(client);
            Get("PrivateCabinet", "PhoneNumber", phoneNumber);
            Add("SmsOutbox", "Phone", phoneNumber, "Text", "Reminder: the PIN of your private cabinet was sent to this number.", "DateTime", DateTime.Now);
        }

        public void UpdatePrivateCabinetData(Client client, PrivateCabinetParams prm)
        {
            Check(client);
            foreach (var row in Rows("PrivateCabinet", r => prm.PhoneNumbers.Contains((string)r["PhoneNumber"])))
                Set(row, "DayLimit", prm.DayLimit, "WeekLimit", prm.WeekLimit, "MonthLimit", prm.MonthLimit);
        }

        /// <summary>
        /// all = false leaves out the canceled and finished tasks.
        /// </summary>
        public string GetPrivateCabinetTasks(Client client, bool all)
        {
            Check(client);
            return Str(Select("PrivateCabinetTasks", r => all || (Open(r) && I(r["Status"]) != (int)CommandStatus.Canceled)));
        }

        public void UpdatePrivateCabinetTasksStatus(Client client, int[] ids, CommandStatus status)
        {
            Check(client);
            foreach (var row in Rows("PrivateCabinetTasks", r => In(ids, r["TaskID"])))
                row["Status"] = (int)status;
        }

        public void DeletePrivateCabinetTask(Client client, int taskId)
        {
            Check(client);
            Delete("PrivateCabinetTasks", r => I(r["TaskID"]) == taskId);
        }

        #endregion

        #region SMS adverts

        private static bool Open(DataRow row)
        {
            int status = I(row["Status"]);
            return status != (int)CommandStatus.Complete && status != (int)CommandStatus.Failed && status != (int)CommandStatus.Deleted;
        }

        /// <summary>
        /// DS [0] adverts, [1] row0 col0 the number of phones in the SMS black list.
        /// </summary>
        public string GetSmsAdvertTable(Client client, bool active)
        {
            Check(client);
            var blackList = NewTable("BlackListCount", "Count", typeof(int));
            blackList.Rows.Add(T("SmsBlackList").Rows.Count);
            return SetStr(Select("SmsAdverts", r => !active || Open(r)), blackList);
        }

        private void SetSmsAdvert(DataRow row, SmsAdvertParams prm)
        {
            Set(row, "AmountFrom", prm.AmountFrom, "AmountTo", prm.AmountTo, "Terminals", prm.Terminals, "Operators", prm.Operators, "Codes", prm.Codes,
                "Count", prm.SmsCount, "Sender", prm.Sender, "Comment", prm.Comment, "Text", prm.Text, "Parts", prm.Parts,
                "PaymentType", (int)prm.PaymentType, "PaymentParams", prm.PaymentParams, "BeginTime", prm.BeginTime, "EndTime", prm.EndTime,
                "UpdateDateTime", DateTime.Now);
        }

        public void AddSmsAdvert(Client client, SmsAdvertParams smsAdvertParams)
        {
            Check(client);
            var row = Add("SmsAdverts", "SmsAdvertID", NextId("SmsAdverts", "SmsAdvertID"), "InitializeDateTime", DateTime.Now, "Status", (int)CommandStatus.Created,
                "Priority", 0, "CountRest", smsAdvertParams.SmsCount);
            SetSmsAdvert(row, smsAdvertParams);
        }

        public void UpdateSmsAdvert(Client client, SmsAdvertParams smsAdvertParams)
        {
            Check(client);
            SetSmsAdvert(Get("SmsAdverts", "SmsAdvertID", smsAdvertParams.Id), smsAdvertParams);
        }

        /// <summary>
        /// A time other than MinValue is when the status takes effect.
        /// </summary>
        private void SetStatus(string table, string key, int id, CommandStatus status, DateTime executeDateTime)
        {
            var row = Get(table, key, id);
            Set(row, "Status", (int)status, "UpdateDateTime", DateTime.Now);
            if (executeDateTime != DateTime.MinValue && row.Table.Columns.Contains("ExecuteDateTime"))
                row["ExecuteDateTime"] = executeDateTime;
        }

        private void MovePriority(string table, string key, int id, int priority)
        {
            var row = Get(table, key, id);
            row["Priority"] = I(row["Priority"]) + priority;
        }

        public void UpdateSmsAdvertStatus(Client client, int id, CommandStatus status, DateTime executeDateTime)
        {
            Check(client);
            SetStatus("SmsAdverts", "SmsAdvertID", id, status, executeDateTime);
        }

        public void UpdateSmsAdvertPriority(Client client, int id, int priority)
        {
            Check(client);
            MovePriority("SmsAdverts", "SmsAdvertID", id, priority);
        }

        public void DeleteSmsAdvert(Client client, int id)
        {
            Check(client);
            Delete("SmsAdverts", r => I(r["SmsAdvertID"]) == id);
        }

        public void SmsBlackListAdd(Client client, string phone)
        {
            Check(client);
            if (Find("SmsBlackList", "Phone", phone) == null)
                Add("SmsBlackList", "Phone", phone, "DateTime", DateTime.Now);
        }

        public string GetSmsAdvertPCProfileTable(Client client, bool active)
        {
            Check(client);
            return SetStr(Select("SmsAdvertPCProfiles", r => !active || Open(r)));
        }

        private static void SetSmsAdvertPCProfile(DataRow row, SmsAdvertProfileParams prm)
        {
            Set(row, "ProfileName", prm.ProfileName, "BalanceCondition", prm.BalanceCondition, "BalanceValue", prm.BalanceValue,
                "MessageTemplate", prm.MessageTemplate, "Events", prm.Events, "Interfaces", prm.Interfaces, "Operators", prm.Operators,
                "UpdateDateTime", DateTime.Now);
        }

        public void AddSmsAdvertPCProfile(Client client, SmsAdvertProfileParams smsAdvertParams)
        {
            Check(client);
            var row = Add("SmsAdvertPCProfiles", "Id", NextId("SmsAdvertPCProfiles", "Id"), "InitializeDateTime", DateTime.Now,
                "Status", (int)CommandStatus.Created, "Priority", smsAdvertParams.Priority);
            SetSmsAdvertPCProfile(row, smsAdvertParams);
        }

        public void UpdateSmsAdvertPCProfile(Client client, SmsAdvertProfileParams smsAdvertParams)
        {
            Check(client);
            SetSmsAdvertPCProfile(Get("SmsAdvertPCProfiles", "Id", smsAdvertParams.Id), smsAdvertParams);
        }

        public void UpdateSmsAdvertPCProfileStatus(Client client, int id, CommandStatus status, DateTime executeDateTime)
        {
            Check(client);
            SetStatus("SmsAdvertPCProfiles", "Id", id, status, executeDateTime);
        }

        public void UpdateSmsAdvertPCProfilePriority(Client client, int id, int priority)
        {
            Check(client);
            MovePriority("SmsAdvertPCProfiles", "Id", id, priority);
        }

        public void DeleteSmsAdvertPCProfile(Client client, int id)
        {
            Check(client);
            Delete("SmsAdvertPCProfiles", r => I(r["Id"]) == id);
        }

        #endregion

        #region Report queries

        /// <summary>
        /// Queries initialised in the period, or with activeOnly every one still queued or running;
        /// all = false keeps the client's own.
        /// </summary>
        public string GetReportQueries(Client client, DateTime dateFrom, DateTime dateTo, bool activeOnly, bool all)
        {
            var session = Check(client);
            var table = Select("ReportQueries", r => (activeOnly ? QueryActive(r) : Between(r["InitializeDateTime"], dateFrom, dateTo))
                                                     && (all || (string)r["Login"] == session.Login));
            table.Columns.Remove("Data");
            return Str(table);
        }

        public void CancelReportQuery(Client client, int reportId)
        {
            Check(client);
            Get("ReportQueries", "ReportID", reportId)["Status"] = (int)CommandStatus.Stopped;
        }

        public void RestartReportQuery(Client client, int[] reportQueryList)
        {
            Check(client);
            foreach (var row in Rows("ReportQueries", r => In(reportQueryList, r["ReportID"])))
                Set(row, "Status", (int)CommandStatus.Undefined, "ProgressPercent", 0, "ExecuteDateTime", null, "CompleteDateTime", null);
        }

        public void UpdateReportQueryPriority(Client client, string reportQueryList, int priority)
        {
            Check(client);
            foreach (var id in Ids(reportQueryList))
                MovePriority("ReportQueries", "ReportID", id, priority);
        }

        /// <summary>
        /// Row0 {Data, Template, QueryId, DateFrom, DateTo} of a finished query.
        /// </summary>
        public string GetQueryReport(Client client, int reportId)
        {
            Check(client);
            var table = Select("ReportQueries", r => I(r["ReportID"]) == reportId);
            if (table.Rows.Count == 0 || table.Rows[0]["Data"] is DBNull)
                throw Fail("Report " + reportId + " is not ready.");
            return Str(table);
        }

        #endregion

        #region Scheduler tasks

        public string GetTasks(Client client, bool all)
        {
            var session = Check(client);
            return Str(Select("SchedulerTasks", r => all || (string)r["Login"] == session.Login));
        }

        public string GetTasksXml(Client client)
        {
            Check(client);
            return Str(Select("TaskTemplates"));
        }

        public void UpdateTaskStatus(Client client, string ids, CommandStatus status)
        {
            Check(client);
            foreach (var row in Rows("SchedulerTasks", r => In(Ids(ids), r["ID"])))
                Set(row, "Status", (int)status, "UpdateDateTime", DateTime.Now);
        }

        /// <summary>
        /// id 0 adds a task, a negative id deletes task -id, type -1 copies task id under the name;
        /// a task is not added or saved without a name.
        /// </summary>
        public void SaveSchedulerTask(Client client, int id, DateTime executeTime, int type, string xml, string name)
        {
            var session = Check(client);
            if (id < 0)
            {
                Delete("SchedulerTasks", r => I(r["ID"]) == -id);
                return;
            }
            if (type == -1)
            {
                var source = Get("SchedulerTasks", "ID", id);
                Add("SchedulerTasks", "ID", NextId("SchedulerTasks", "ID"), "Type", source["Type"], "Name", name, "ExecuteDateTime", source["ExecuteDateTime"],
                    "Xml", source["Xml"], "Login", session.Login, "Status", source["Status"], "UpdateDateTime", DateTime.Now);
                return;
            }
            if (string.IsNullOrWhiteSpace(name))
                throw Fail("The task needs a name.");
            var row = id == 0 ? Add("SchedulerTasks", "ID", NextId("SchedulerTasks", "ID"), "Login", session.Login, "Status", (int)CommandStatus.Created)
                : Get("SchedulerTasks", "ID", id);
            Set(row, "Type", type, "Name", name, "ExecuteDateTime", executeTime, "Xml", xml, "UpdateDateTime", DateTime.Now);
        }

        #endregion

        #region Registries

        public void ProcessZKHData(Client client, string tableName, string table, int operatorId, int regionId)
        {
            Check(client);
            Add("ZKHData", "TableName", tableName, "OperatorID", operatorId, "RegionID", regionId, "CyberID", 0, "DateTime", DateTime.Now,
                "Rows", Tools.DataTableFromString(table).Rows.Count, "Data", table);
        }

        public void ProcessZKHAddresses(Client client, string tableName, int cyberId, string table)
        {
            Check(client);
            Add("ZKHData", "TableName", tableName, "OperatorID", 0, "RegionID", 0, "CyberID", cyberId, "DateTime", DateTime.Now,
                "Rows", Tools.DataTableFromString(table).Rows.Count, "Data", table);
        }

        /// <summary>
        /// prms {methodName, extraData, operatorIDs (int[]), dateFrom, dateTo}: the report rows of the
        /// payments to those operators (all, when none are listed) in the period, the account taken
        /// from the ACCOUNT or NUMBER parameter of the payment.
        /// </summary>
        public string GetZKHData(Client client, Dictionary<string, object> prms)
        {
            Check(client);
            var operators = prms.ContainsKey("operatorIDs") ? prms["operatorIDs"] as int[] : null;
            var from = prms.ContainsKey("dateFrom") ? Convert.ToDateTime(prms["dateFrom"]) : DateTime.MinValue;
            var to = prms.ContainsKey("dateTo") ? Convert.ToDateTime(prms["dateTo"]) : DateTime.MaxValue;
            var report = NewTable("Report", "TerminalID", typeof(int), "SessionNumber", typeof(string), "OperatorName", typeof(string),
                "AccountID", typeof(string), "AccountName", typeof(string), "Amount", typeof(double), "AmountAll", typeof(double),
                "InitializeDateTime", typeof(DateTime), "DateTime", typeof(DateTime), "PaymentTime", typeof(DateTime), "Period", typeof(string));
            foreach (DataRow payment in Payments(r => (operators == null || operators.Length == 0 || In(operators, r["OperatorID"])) && Between(r["PaymentDateTime"], from, to)).Rows)
            {
                var account = (payment["Params"] as string ?? "").Split(new[] { "\\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                    .Where(p => p.StartsWith("ACCOUNT=") || p.StartsWith("NUMBER=")).Select(p => p.Substring(p.IndexOf('=') + 1)).FirstOrDefault();
                report.Rows.Add(payment["TerminalID"], payment["SessionNumber"], payment["OperatorName"], account, null, payment["Amount"], payment["AmountAll"],
                    payment["InitializeDateTime"], payment["PaymentDateTime"], payment["PaymentDateTime"], null);
            }
            return Str(report);
        }

        #endregion
    }
}
