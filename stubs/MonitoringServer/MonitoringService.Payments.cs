// Stand-in for the processing server, written for this project: payments, incassations, black and white lists.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace MonitoringServer
{
    public partial class MonitoringService
    {
        #region Payments

        /// <summary>
        /// Payments with the names of their terminal, subdealer and operator and the count of their
        /// validator rejections. Column Kind: 0 monitoring, 1 preprocessing, 2 payback.
        /// </summary>
        private DataTable Payments(Func<DataRow, bool> where)
        {
            var table = Select("Payments", where);
            With(table, "TerminalName", typeof(string), r => Name("Terminals", "TerminalID", r["TerminalID"]));
            With(table, "SubdealerName", typeof(string),
                r => Name("Subdealers", "SubdealerID", Name("Terminals", "TerminalID", r["TerminalID"], "SubdealerID") ?? DBNull.Value));
            With(table, "ValidatorErrors", typeof(int), r => Rows("ValidatorErrors", v => Equals(v["TerminalID"], r["TerminalID"])
                && Equals(v["SessionNumber"], r["InitialSessionNumber"]) && Equals(v["Kind"], r["Kind"])).Sum(v => I(v["Count"])));
            return With(table, "OperatorName", typeof(string), r => Name("Operators", "OperatorID", r["OperatorID"]));
        }

        /// <summary>
        /// paymentCriteria: the kind times 1024 (PaymentTableCriteriaFilter) plus the status filter, a
        /// PaymentCriteriaFilter: the statuses PaymentCriteriaMap gives it (every status for AllPayments or a
        /// criterion the map does not name); searchPhrase "!PARAMS!=text" or "!OPERATOR!=text"; timeType 0 by creation, 1 by payment time.
        /// </summary>
        public string GetPaymentsTable(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo, int paymentCriteria, string searchPhrase,
            int timeType)
        {
            Check(client);
            int kind = paymentCriteria < 0 ? 0 : paymentCriteria / 1024;
            int criteria = paymentCriteria < 0 ? 0 : paymentCriteria % 1024;
            var statuses = Rows("PaymentCriteriaMap", m => I(m["CriteriaID"]) == criteria).Select(m => I(m["StatusID"])).ToArray();
            string time = timeType == 0 ? "InitializeDateTime" : "PaymentDateTime";
            string search = searchPhrase ?? "";
            string inParams = search.StartsWith("!PARAMS!=") ? search.Substring(9) : null;
            string inOperator = search.StartsWith("!OPERATOR!=") ? search.Substring(11) : null;
            var table = Payments(r => In(terminals, r["TerminalID"]) && I(r["Kind"]) == kind && Between(r[time], dateFrom, dateTo)
                                      && (criteria == (int)PaymentCriteriaFilter.AllPayments || statuses.Length == 0 || In(statuses, r["StatusID"]))
                                      && (inParams == null || (r["Params"] as string ?? "").Contains(inParams)));
            if (inOperator != null)
            {
                foreach (var row in table.Rows.Cast<DataRow>().Where(r => !(r["OperatorName"] as string ?? "").Contains(inOperator)
                                                                          && r["OperatorID"].ToString() != inOperator).ToList())
                    table.Rows.Remove(row);
            }
            return Str(table);
        }

        public string SearchPayments(Client client, DateTime dateFrom, DateTime dateTo, int[] terminalId, string searchPhrase)
        {
            Check(client);
            return Str(Payments(r => In(terminalId, r["TerminalID"]) && Between(r["InitializeDateTime"], dateFrom, dateTo)
                                     && new[] { "Params", "SessionNumber", "InitialSessionNumber" }.Any(c => (r[c] as string ?? "").Contains(searchPhrase ?? ""))));
        }

        /// <summary>
        /// Keeps the payments table in the session's cache for GetTableFromCache.
        /// </summary>
        public int RequestPaymentsTable(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo, int paymentCriteria, string searchPhrase,
            int timeType)
        {
            var session = Check(client);
            session.Cache = Tools.DataSetFromString(SetStr(Tools.DataTableFromString(GetPaymentsTable(client, terminals, dateFrom, dateTo, paymentCriteria,
                searchPhrase, timeType))));
            return 1;
        }

        /// <summary>
        /// The notes of the payments named by two space-separated lists: terminals and session numbers
        /// in the same order.
        /// </summary>
        public string GetPaymentNotes(Client client, string terminals, string sessionNumber)
        {
            Check(client);
            var pairs = new HashSet<string>(Ids(terminals).Zip((sessionNumber ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries),
                (t, s) => t + " " + s));
            return Str(Select("PaymentNotes", r => pairs.Contains(r["TerminalID"] + " " + r["InitialSessionNumber"])));
        }

        public string GetPaymentsNotesAll(Client client, string terminals, string sessionNumber)
        {
            return GetPaymentNotes(client, terminals, sessionNumber);
        }

        /// <summary>
        /// tableType 0: a monitoring payment, 1: a preprocessing one.
        /// </summary>
        public void AddComment(Client client, int tableType, int termId, string initSessNum, string commentText)
        {
            Check(client);
            var payment = Rows("Payments", r => I(r["Kind"]) == tableType && I(r["TerminalID"]) == termId && (string)r["InitialSessionNumber"] == initSessNum)
                .FirstOrDefault();
            if (payment == null)
                throw Fail("There is no payment " + initSessNum + " of terminal " + termId + ".");
            payment["Comment"] = commentText;
        }

        /// <summary>
        /// Other preprocessing payments of the terminal with the same parameters and amount.
        /// </summary>
        public string GetExistencePreprocessingPayments(Client client, int terminalId, string prms, double amountAll, string session)
        {
            Check(client);
            return Str(Payments(r => I(r["Kind"]) == 1 && I(r["TerminalID"]) == terminalId && (r["Params"] as string) == prms
                                     && D(r["AmountAll"]) == amountAll && (r["InitialSessionNumber"] as string) != session));
        }

        #endregion

        #region Incassations

        private DataTable Incassations(Func<DataRow, bool> where)
        {
            return With(Select("Incassations", where), "TerminalName", typeof(string), r => Name("Terminals", "TerminalID", r["TerminalID"]));
        }

        /// <summary>
        /// The count latest rows of each terminal.
        /// </summary>
        private static DataTable Latest(DataTable table, int count)
        {
            var keep = new HashSet<DataRow>(table.Rows.Cast<DataRow>().GroupBy(r => r["TerminalID"])
                .SelectMany(g => g.OrderByDescending(r => r["EventDateTime"] is DBNull ? DateTime.MinValue : (DateTime)r["EventDateTime"]).Take(count)));
            foreach (var row in table.Rows.Cast<DataRow>().Where(r => !keep.Contains(r)).ToList())
                table.Rows.Remove(row);
            return table;
        }

        /// <summary>
        /// timeType 0 by the server's time, 1 by the terminal's (the event time the program offers with
        /// feature IncassationsEventTimeFilter); flags 0 incassed, 1 not incassed (bit IncasForNO).
        /// </summary>
        public string GetIncassationsTableByDate(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo, int timeType, int flags)
        {
            Check(client);
            string time = timeType == 0 ? "ServerDateTime" : "EventDateTime";
            return Str(Incassations(r => In(terminals, r["TerminalID"]) && Between(r[time], dateFrom, dateTo)
                                         && (I(r["Flags"]) & (int)IncassationFlags.IncasForNO) == (flags & (int)IncassationFlags.IncasForNO)));
        }

        public string GetIncassationsTable(Client client, int[] terminals, int count, int flags)
        {
            Check(client);
            return Str(Latest(Incassations(r => In(terminals, r["TerminalID"])
                                                && (I(r["Flags"]) & (int)IncassationFlags.IncasForNO) == (flags & (int)IncassationFlags.IncasForNO)), count));
        }

        public void UpdateIncassation(Client client, int incassId, double printAmount, int flags)
        {
            Check(client);
            Set(Get("Incassations", "IncassID", incassId), "PrintAmount", printAmount, "Flags", flags);
        }

        /// <summary>
        /// Sums again the monitoring payments of each incassation's terminal between its start and end.
        /// </summary>
        public void RecalculateIncassation(Client client, int[] incassIdz)
        {
            Check(client);
            foreach (var incassation in Rows("Incassations", r => In(incassIdz, r["IncassID"])))
            {
                var from = incassation["IncassBeginDate"] is DBNull ? DateTime.MinValue : (DateTime)incassation["IncassBeginDate"];
                var payments = Rows("Payments", r => I(r["Kind"]) == 0 && Equals(r["TerminalID"], incassation["TerminalID"])
                                                     && Between(r["PaymentDateTime"], from, (DateTime)incassation["EventDateTime"]));
                Set(incassation, "MonitoringAmount", payments.Sum(r => D(r["Amount"])), "FullMonitoringAmount", payments.Sum(r => D(r["AmountAll"])));
            }
        }

        private DataTable Deincassations(Func<DataRow, bool> where)
        {
            return With(Select("Deincassations", where), "TerminalName", typeof(string), r => Name("Terminals", "TerminalID", r["TerminalID"]));
        }

        public string GetDeincassationsTableByDate(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo)
        {
            Check(client);
            return Str(Deincassations(r => In(terminals, r["TerminalID"]) && Between(r["EventDateTime"], dateFrom, dateTo)));
        }

        public string GetDeincassationsTable(Client client, int[] terminals, int count)
        {
            Check(client);
            return Str(Latest(Deincassations(r => In(terminals, r["TerminalID"])), count));
        }

        #endregion

        #region Black list and phone white list

        public string GetBlackList(Client client, string filter)
        {
            Check(client);
            return Str(Select("BlackList", r => string.IsNullOrEmpty(filter) || (r["ItemName"] as string ?? "").IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        public void AddBlackListItem(Client client, string name, string data, int falgs, string user)
        {
            Check(client);
            Add("BlackList", "ID", NextId("BlackList", "ID"), "ItemName", name, "ItemData", data, "Flags", falgs, "LastEditTime", DateTime.Now, "UserLogin", user);
        }

        public void UpdateBlackList(Client client, int id, string name, string data, int flags)
        {
            Check(client);
            Set(Get("BlackList", "ID", id), "ItemName", name, "ItemData", data, "Flags", flags, "LastEditTime", DateTime.Now);
        }

        public void DeleteBlackListItem(Client client, int id)
        {
            Check(client);
            Delete("BlackList", r => I(r["ID"]) == id);
        }

        public string GetAllBlackListAccessHistory(Client client)
        {
            Check(client);
            return Str(Select("BlackListAccessHistory"));
        }

        public string GetPhoneWhiteList(Client client, string filter)
        {
            Check(client);
            return Str(Select("PhoneWhiteList", r => string.IsNullOrEmpty(filter) || (r["number"] as string ?? "").Contains(filter)));
        }

        public string GetPhoneWhiteListItem(Client client, int operatorId, string number)
        {
            Check(client);
            return Str(Select("PhoneWhiteList", r => I(r["operatorId"]) == operatorId && (string)r["number"] == number));
        }

        public void AddPhoneWhiteListItem(Client client, int operatorId, string number)
        {
            var session = Check(client);
            if (Rows("PhoneWhiteList", r => I(r["operatorId"]) == operatorId && (string)r["number"] == number).Count == 0)
                Add("PhoneWhiteList", "operatorId", operatorId, "number", number, "addClientName", session.Login, "addDate", DateTime.Now);
        }

        public void RemovePhoneWhiteListItem(Client client, int operatorId, string number)
        {
            Check(client);
            Delete("PhoneWhiteList", r => I(r["operatorId"]) == operatorId && (string)r["number"] == number);
        }

        #endregion
    }
}
