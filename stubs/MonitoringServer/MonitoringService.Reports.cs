// Stand-in for the processing server, written for this project: the report operations. The server
// runs ReportsConstructor's report: ReportFactory builds it from the template, Sql() gives the period of each pass
// (day by day when the report asks so), the rows that SQL would select are taken from the tables
// here, and the pivot (PrepareReportData, MakeReport) turns them into the report table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ReportsConstructor;

namespace MonitoringServer
{
    public partial class MonitoringService
    {
        /// <summary>
        /// Reports made online, by id. Ids continue after the report queries of the data file, so
        /// ExportReport tells the two apart.
        /// </summary>
        private readonly Dictionary<int, DataTable> madeReports = new Dictionary<int, DataTable>();

        /// <summary>
        /// T{CriteriaID, Description}: the payment criteria the status condition offers.
        /// </summary>
        public string GetPaymentCriteria(Client client)
        {
            Check(client);
            return Str(Select("PaymentCriteria"));
        }

        /// <summary>
        /// T{Name, Xml}: the report templates kept by the server, each as ReportFactory.ToString
        /// wrote it.
        /// </summary>
        public string GetReportsXml(Client client)
        {
            Check(client);
            return Str(Select("ReportTemplates"));
        }

        /// <summary>
        /// Builds the report of the template for the period and answers a set of two tables: the
        /// pivot "Report" and "ReportQuery" {QueryId, DateFrom, DateTo}, the id ExportReport takes.
        /// There is one database here, so replicateReport changes nothing.
        /// </summary>
        public string GetDynReport(Client client, string queryData, int[] subdealers, int[] terminals, int[] gateways, int[] operators,
            DateTime dateFrom, DateTime dateTo, bool replicateReport)
        {
            var session = Check(client);
            var declaration = ReportFactory.FromString(queryData);
            // A negative id stands for the subdealer and every subdealer below it.
            var report = ReportFactory.Create(declaration, new ClientConnectionData { login = session.Login }, -session.SubdealerId,
                IdList(subdealers), IdList(terminals), IdList(gateways), IdList(operators), dateFrom, dateTo,
                int.Parse(Setting("MaxReportSelect") ?? "100000"));

            if (!(report is PaymentReport || report is IncassReport))
                throw Fail("This server keeps no data for the report kind " + declaration.Tables["Section"].Rows[0]["Name"] + ".");

            var from = dateFrom;
            while (from < dateTo)
            {
                var to = report.DayByDayProcessing ? new DateTime(Math.Min(from.Date.AddDays(1).Ticks, dateTo.Ticks)) : dateTo;
                // Sql checks the conditions as the real server's run would, and gives the bounds.
                SqlCommand command = report.Sql(from.ToString("yyyy-MM-dd HH:mm:ss"), to.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                report.PrepareReportData(ReportRows(report, declaration.Tables["Condition"], session, command, subdealers, terminals, gateways, operators));
                from = to;
            }

            var made = report.MakeReport();
            int id = 1 + Math.Max(madeReports.Keys.DefaultIfEmpty(0).Max(), NextId("ReportQueries", "ReportID") - 1);
            madeReports[id] = made;
            var query = NewTable("ReportQuery", "QueryId", typeof(int), "DateFrom", typeof(DateTime), "DateTo", typeof(DateTime));
            query.Rows.Add(id, dateFrom, dateTo);
            return Str(made, query);
        }

        /// <summary>
        /// The report as a file: Xlsx, Excel (SpreadsheetML 2003) or Csv. The id is one of a report
        /// made online or of a stored report query (its Data as GetQueryReport gives it).
        /// </summary>
        public byte[] ExportReport(ExportFilterIndex exportType, Client client, int reportId)
        {
            Check(client);
            DataTable report;
            if (!madeReports.TryGetValue(reportId, out report))
            {
                var stored = Tools.DataTableFromString(GetQueryReport(client, reportId));
                byte[] data = (byte[])stored.Rows[0]["Data"];
                if (data.Length > 1 && data[0] == 0x37 && data[1] == 0x7a)
                {
                    var unpacked = new MemoryStream();
                    SevenZip.Unzip(new MemoryStream(data), unpacked, null);
                    data = unpacked.ToArray();
                }
                var set = new DataSet();
                set.ReadXml(new MemoryStream(data));
                report = set.Tables["Report"] ?? set.Tables[0];
            }
            var rows = report.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v.ToString()).ToArray()).ToList();
            switch (exportType)
            {
                case ExportFilterIndex.Csv:
                    var csv = string.Join("\r\n", rows.Select(r => string.Join(";", r.Select(v => "\"" + v.Replace("\"", "\"\"") + "\""))));
                    return Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(csv)).ToArray();
                case ExportFilterIndex.Excel:
                    return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><?mso-application progid=\"Excel.Sheet\"?>"
                        + "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">"
                        + "<Worksheet ss:Name=\"Report\"><Table>" + SheetRows(rows, "<Row>", "<Cell><Data ss:Type=\"String\">{0}</Data></Cell>", "</Row>")
                        + "</Table></Worksheet></Workbook>");
                default:
                    const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
                    const string rels = "http://schemas.openxmlformats.org/package/2006/relationships";
                    const string office = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
                    return StoredZip(
                        "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                            + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                            + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                            + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                            + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                        "_rels/.rels", "<Relationships xmlns=\"" + rels + "\"><Relationship Id=\"rId1\" Type=\"" + office + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                        "xl/workbook.xml", "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + office + "\"><sheets><sheet name=\"Report\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                        "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + rels + "\"><Relationship Id=\"rId1\" Type=\"" + office + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                        "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + main + "\"><sheetData>"
                            + SheetRows(rows, "<row>", "<c t=\"inlineStr\"><is><t>{0}</t></is></c>", "</row>") + "</sheetData></worksheet>");
            }
        }

        /// <summary>
        /// A report query waiting in the queue (Undefined, WaitingLockList) or being made.
        /// </summary>
        private static bool QueryActive(DataRow query)
        {
            var status = (CommandStatus)I(query["Status"]);
            return status == CommandStatus.Undefined || status == CommandStatus.WaitingLockList || status == CommandStatus.Running;
        }

        private static string IdList(int[] ids)
        {
            return ids == null ? "" : string.Join(",", ids);
        }

        private static string SheetRows(List<string[]> rows, string rowStart, string cell, string rowEnd)
        {
            var text = new StringBuilder();
            foreach (var row in rows)
            {
                text.Append(rowStart);
                foreach (var value in row)
                {
                    text.AppendFormat(cell, System.Security.SecurityElement.Escape(value));
                }
                text.Append(rowEnd);
            }
            return text.ToString();
        }

        /// <summary>
        /// A zip of entries from name/text pairs, which is all an xlsx needs.
        /// </summary>
        private static byte[] StoredZip(params string[] entries)
        {
            var file = new MemoryStream();
            using (var zip = new System.IO.Compression.ZipArchive(file, System.IO.Compression.ZipArchiveMode.Create))
            {
                for (int i = 0; i < entries.Length; i += 2)
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(entries[i]).Open(), new UTF8Encoding(false)))
                        writer.Write(entries[i + 1]);
                }
            }
            return file.ToArray();
        }

        private static string ConditionValue(DataTable conditions, string code)
        {
            var rows = conditions.Select("Code='" + code + "'");
            return rows.Length == 0 ? "" : rows[0]["Value"].ToString();
        }

        /// <summary>
        /// The rows the report's SQL selects for the period of the command, with its columns.
        /// </summary>
        private DataTable ReportRows(Report report, DataTable conditions, Session session, SqlCommand command,
            int[] subdealers, int[] terminals, int[] gateways, int[] operators)
        {
            var from = DateTime.Parse((string)command.Parameters["@DateFrom"].Value);
            var to = DateTime.Parse((string)command.Parameters["@DateTo"].Value);

            // The account's own subdealers and terminals (AccountSubdealers, AccountTerminals)
            // narrow the subtree of its subdealer when it has any.
            var own = Subtree(session.SubdealerId);
            var accountSubdealers = Rows("AccountSubdealers", r => (string)r["Login"] == session.Login).Select(r => I(r["SubdealerID"])).ToArray();
            var accountTerminals = Rows("AccountTerminals", r => (string)r["Login"] == session.Login).Select(r => I(r["TerminalID"])).ToArray();
            Func<DataRow, bool> visible = t => own.Contains(I(t["SubdealerID"]))
                && (accountSubdealers.Length == 0 || In(accountSubdealers, t["SubdealerID"]))
                && (accountTerminals.Length == 0 || In(accountTerminals, t["TerminalID"]))
                && (subdealers == null || subdealers.Length == 0 || In(subdealers, t["SubdealerID"]))
                && (terminals == null || terminals.Length == 0 || In(terminals, t["TerminalID"]));

            return report is PaymentReport ? PaymentRows(conditions, from, to, visible, gateways, operators, report.maxReportSelect)
                : IncassationRows(conditions, from, to, visible);
        }

        /// <summary>
        /// The terminal, subdealer and text columns both reports take from the terminal's row.
        /// </summary>
        private void TerminalColumns(DataRow row, DataRow terminal)
        {
            var subdealer = Find("Subdealers", "SubdealerID", terminal["SubdealerID"]);
            Set(row, "TerminalName", terminal["Name"], "TerminalAddress", terminal["Address"], "ExtraInfo", terminal["ExtraInfo"],
                "EuroID", Tools.XmlGetField(terminal["ExtraInfo"].ToString(), "euro_id"),
                "SubdealerName", subdealer == null ? null : subdealer["Name"], "SubdealerId", terminal["SubdealerID"]);
        }

        private static readonly object[] TerminalColumnTypes =
        {
            "TerminalName", typeof(string), "TerminalAddress", typeof(string), "ExtraInfo", typeof(string), "EuroID", typeof(string),
            "SubdealerName", typeof(string), "SubdealerId", typeof(int)
        };

        /// <summary>
        /// PaymentReport.Sql: payments of visible terminals whose status belongs to the chosen
        /// criteria (all of Report.ConditionCriteria when none is chosen), dated by start or server
        /// time, with the flag conditions, by terminal name and start time, at most the row limit.
        /// </summary>
        private DataTable PaymentRows(DataTable conditions, DateTime from, DateTime to, Func<DataRow, bool> visible, int[] gateways, int[] operators,
            int maxReportSelect)
        {
            string criteria = ConditionValue(conditions, "CriteriaID");
            var chosen = (criteria == "" ? string.Join(",", Report.ConditionCriteria) : criteria).Split(',').Select(int.Parse).ToArray();
            var map = Rows("PaymentCriteriaMap");
            string time = ConditionValue(conditions, "PaymentTimeType") == "1" ? "ServerDateTime" : "InitializeDateTime";

            // SetConditionsFlags: a "0"/"1" condition on FiscalFlags or CardFlags asks for the bit
            // clear or set; the others stay ignored.
            int flags = 0, ignored = -1;
            foreach (var flag in new[] { PaymentFlags.Fiscal, PaymentFlags.Card })
            {
                string value = ConditionValue(conditions, flag + "Flags");
                if (value == "0" || value == "1")
                {
                    ignored &= ~(int)flag;
                    if (value == "1") flags |= (int)flag;
                }
            }

            var table = NewTable("Payments", new object[]
            {
                "TerminalID", typeof(int), "OperatorID", typeof(int), "StatusID", typeof(int), "InitializeDateTime", typeof(DateTime),
                "Params", typeof(string), "PaymentDateTime", typeof(DateTime), "InitialSessionNumber", typeof(string),
                "SessionNumber", typeof(string), "ServerDateTime", typeof(DateTime), "MStatus", typeof(string), "ErrorCode", typeof(int),
                "ErrorMessage", typeof(string), "Amount", typeof(double), "AmountAll", typeof(double), "OriginalAmount", typeof(double),
                "FiscalFlag", typeof(string), "OperatorName", typeof(string)
            }.Concat(TerminalColumnTypes).ToArray());

            // Kind 0: the monitoring payments, which are the report's Payments tables.
            var payments = Rows("Payments", r => I(r["Kind"]) == 0).Select(p => new { p, t = Find("Terminals", "TerminalID", p["TerminalID"]), o = Find("Operators", "OperatorID", p["OperatorID"]) })
                .Where(x => x.t != null && x.o != null && visible(x.t) && Between(x.p[time], from, to)
                    && (gateways == null || gateways.Length == 0 || In(gateways, x.o["GatewayID"]))
                    && (operators == null || operators.Length == 0 || In(operators, x.o["OperatorID"]))
                    && map.Any(m => In(chosen, m["CriteriaID"]) && Equals(m["StatusID"], x.p["StatusID"]))
                    && (ignored == -1 || ((~(I(x.p["Flags"]) ^ flags)) | ignored) == -1))
                .OrderBy(x => x.t["Name"].ToString()).ThenBy(x => x.p["InitializeDateTime"] as DateTime? ?? DateTime.MinValue)
                .Take(maxReportSelect);

            foreach (var x in payments)
            {
                var status = map.FirstOrDefault(m => Report.ConditionCriteria.Contains(m["CriteriaID"].ToString()) && Equals(m["StatusID"], x.p["StatusID"]));
                var row = table.NewRow();
                foreach (var column in new[] { "TerminalID", "OperatorID", "StatusID", "InitializeDateTime", "Params", "PaymentDateTime",
                    "InitialSessionNumber", "SessionNumber", "ServerDateTime", "ErrorCode" })
                {
                    row[column] = x.p[column];
                }
                Set(row, "MStatus", status == null ? null : Name("PaymentCriteria", "CriteriaID", status["CriteriaID"], "Description"),
                    "ErrorMessage", Name("PaymentErrorCodes", "ErrorCode", x.p["ErrorCode"], "Description"),
                    "Amount", D(x.p["Amount"]), "AmountAll", D(x.p["AmountAll"]), "OriginalAmount", D(x.p["Amount"]),
                    "FiscalFlag", (I(x.p["Flags"]) & (int)PaymentFlags.Fiscal) == (int)PaymentFlags.Fiscal ? "Фискальный" : "Нефискальный", "OperatorName", x.o["Name"]);
                TerminalColumns(row, x.t);
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// IncassReport.Sql: incassations of visible terminals (Flags bit 1 clear) dated by event or
        /// server time, by event time, each with the time of the terminal's previous incassation.
        /// </summary>
        private DataTable IncassationRows(DataTable conditions, DateTime from, DateTime to, Func<DataRow, bool> visible)
        {
            string time = ConditionValue(conditions, "TimeType") == "1" ? "ServerDateTime" : "EventDateTime";
            var table = NewTable("Incassations", new object[]
            {
                "TerminalID", typeof(int), "EventDateTime", typeof(DateTime), "ServerDateTime", typeof(DateTime), "NoteData", typeof(string),
                "Amount", typeof(double), "MonitoringAmount", typeof(double), "FullMonitoringAmount", typeof(double),
                "FiscalMemoryAmount", typeof(double), "IncassBeginDate", typeof(DateTime)
            }.Concat(TerminalColumnTypes).ToArray());

            var incassations = Rows("Incassations").Select(p => new { p, t = Find("Terminals", "TerminalID", p["TerminalID"]) })
                .Where(x => x.t != null && (I(x.p["Flags"]) & (int)IncassationFlags.IncasForNO) == 0 && visible(x.t) && Between(x.p[time], from, to))
                .OrderBy(x => (DateTime)x.p["EventDateTime"]);

            foreach (var x in incassations)
            {
                var begin = Rows("Incassations", r => Equals(r["TerminalID"], x.p["TerminalID"]) && (DateTime)r["EventDateTime"] < (DateTime)x.p["EventDateTime"])
                    .Select(r => (DateTime?)r["EventDateTime"]).Max();
                var row = table.NewRow();
                Set(row, "TerminalID", x.p["TerminalID"], "EventDateTime", x.p["EventDateTime"], "ServerDateTime", x.p["ServerDateTime"],
                    "NoteData", x.p["NoteData"], "Amount", D(x.p["Amount"]), "MonitoringAmount", D(x.p["MonitoringAmount"]),
                    "FullMonitoringAmount", D(x.p["FullMonitoringAmount"]), "FiscalMemoryAmount", D(x.p["FiscalMemoryAmount"]),
                    "IncassBeginDate", begin);
                TerminalColumns(row, x.t);
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
