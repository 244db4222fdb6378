// Stand-in for the processing server, written for this project: the command queue of the terminals and deferred commands.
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
        /// <summary>
        /// A command still waiting for or being carried out by its terminal.
        /// </summary>
        private static bool Active(DataRow command)
        {
            int status = I(command["Status"]);
            return status < (int)CommandStatus.Complete || status == (int)CommandStatus.FileTransfer;
        }

        private void Queue(Session session, int terminalId, CommandId type, string data, string machineName, string machineIp, string systemLogin)
        {
            Add("Commands", "CommandID", NextId("Commands", "CommandID"), "TerminalID", terminalId, "Type", (int)type, "Data", data,
                "Status", (int)CommandStatus.Created, "InitializeDateTime", DateTime.Now, "Login", session.Login, "UserIP", machineIp,
                "UserPCName", machineName, "UserSystemLogin", systemLogin);
        }

        public void AddCommandForTerminals(Client client, int[] terminals, CommandId type, string data, string machineName, string machineIp,
            string systemLogin)
        {
            var session = Check(client);
            if (terminals == null || terminals.Length == 0)
                throw Fail("No terminal is given for the command.");
            foreach (var terminal in terminals)
            {
                Queue(session, terminal, type, data, machineName, machineIp, systemLogin);
            }
        }

        /// <summary>
        /// Queues one command per row of the table for the row's terminal, the row as "column=value"
        /// lines for data. A created payment is kept at once and its initial session number answered;
        /// imported payments are kept and their count answered; otherwise the count of commands.
        /// </summary>
        public string AddCommand(Client client, string data, CommandId type, string machineName, string machineIp, string systemLogin)
        {
            var session = Check(client);
            var table = Tools.DataTableFromString(data);
            string answer = table.Rows.Count.ToString();
            foreach (DataRow row in table.Rows)
            {
                int terminalId = table.Columns.Contains("TerminalID") ? I(row["TerminalID"]) : 0;
                if (type == CommandId.CreatePayment)
                    answer = KeepPayment(row, terminalId);
                else if (type == CommandId.ImportPayments)
                    KeepPayment(row, terminalId);
                // A command on a payment (its initial session number in SessionNumber) is the payment's pending command.
                foreach (var payment in Rows("Payments", p => table.Columns.Contains("SessionNumber") && I(p["TerminalID"]) == terminalId
                                                              && Equals(p["InitialSessionNumber"], row["SessionNumber"])))
                    payment["CommandType"] = (int)type;
                string text = string.Join("\n", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + row[c]));
                Queue(session, terminalId, type, text, machineName, machineIp, systemLogin);
            }
            return answer;
        }

        /// <summary>
        /// A new preprocessing payment from a row {TerminalID, Params, Amount, AmountAll, Comment, Flags, ...}.
        /// </summary>
        private string KeepPayment(DataRow row, int terminalId)
        {
            string session = (Rows("Payments").Select(r => { long n; return long.TryParse(r["InitialSessionNumber"] as string, out n) ? n : 0; })
                .DefaultIfEmpty(0).Max() + 1).ToString();
            var payment = Add("Payments", "Kind", 1, "TerminalID", terminalId, "SessionNumber", session, "InitialSessionNumber", session,
                "StatusID", 0, "InitializeDateTime", DateTime.Now, "OriginalAmount", 0.0, "PaybackAmount", 0.0, "Flags", 0);
            foreach (var column in new[] { "Params", "Amount", "AmountAll", "Comment", "Flags", "StatusID", "OperatorID" })
            {
                if (row.Table.Columns.Contains(column) && !(row[column] is DBNull))
                    payment[column] = row[column];
            }
            payment["OriginalAmount"] = payment["Amount"];
            return session;
        }

        /// <summary>
        /// T{Object, Data}: one deferred command per row.
        /// </summary>
        public void AddApplyLaterCommand(Client client, string data, ApplyLaterCommandId type, DateTime executeDateTime, string machineName,
            string machineIp, string systemLogin)
        {
            var session = Check(client);
            foreach (DataRow row in Tools.DataTableFromString(data).Rows)
            {
                AddLater(session, type, row["Object"].ToString(), row["Data"].ToString(), executeDateTime, machineName, machineIp, systemLogin);
            }
        }

        private void AddLater(Session session, ApplyLaterCommandId type, string obj, string data, DateTime executeDateTime, string machineName,
            string machineIp, string systemLogin)
        {
            Add("ApplyLaterCommands", "CommandID", NextId("ApplyLaterCommands", "CommandID"), "Type", (int)type, "Object", obj, "Data", data,
                "Status", (int)CommandStatus.Created, "InitializeDateTime", DateTime.Now, "ExecuteDateTime", executeDateTime,
                "Login", session.Login, "UserIP", machineIp, "UserPCName", machineName, "UserSystemLogin", systemLogin);
        }

        public void ApplyLaterSendProfile(Client client, int[] terminals)
        {
            var session = Check(client);
            AddLater(session, ApplyLaterCommandId.SendProfile, "", string.Join(",", terminals), DateTime.Now, null, null, null);
        }

        /// <summary>
        /// activeOnly lists every command still active, whatever its date (the program greys the
        /// dates then); otherwise the commands made in the period.
        /// </summary>
        public string GetApplyLaterCommandsList(Client client, DateTime dateFrom, DateTime dateTo, bool activeOnly)
        {
            Check(client);
            return Str(Select("ApplyLaterCommands", r => activeOnly ? Active(r) : Between(r["InitializeDateTime"], dateFrom, dateTo)));
        }

        public void UpdateApplyLaterCommand(Client client, int commandId, CommandStatus status)
        {
            Check(client);
            Get("ApplyLaterCommands", "CommandID", commandId)["Status"] = (int)status;
        }

        /// <summary>
        /// The terminals' commands: with activeOnly every active one, otherwise those made in the
        /// period (as GetApplyLaterCommandsList).
        /// </summary>
        public string GetCommandsList(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo, bool activeOnly)
        {
            Check(client);
            var table = Select("Commands", r => In(terminals, r["TerminalID"]) && (activeOnly ? Active(r) : Between(r["InitializeDateTime"], dateFrom, dateTo)));
            return Str(With(table, "TerminalName", typeof(string), r => Name("Terminals", "TerminalID", r["TerminalID"])));
        }

        /// <summary>
        /// commandId 0 names the command by terminal, type and data.
        /// </summary>
        public void DeleteCommand(Client client, int terminalId, int commandId, int command, string data)
        {
            Check(client);
            foreach (var row in Rows("Commands", r => commandId != 0 ? I(r["CommandID"]) == commandId
                : I(r["TerminalID"]) == terminalId && I(r["Type"]) == command && (r["Data"] as string ?? "") == (data ?? "")))
                row["Status"] = (int)CommandStatus.Deleted;
        }

        public void DeleteCommands(Client client, int[] terminals)
        {
            Check(client);
            foreach (var row in Rows("Commands", r => In(terminals, r["TerminalID"]) && Active(r)))
                row["Status"] = (int)CommandStatus.Deleted;
        }

        /// <summary>
        /// Stops the file transfers of the terminals.
        /// </summary>
        public void CancelTransfer(Client client, int[] terminals)
        {
            Check(client);
            foreach (var row in Rows("Commands", r => In(terminals, r["TerminalID"]) && Active(r) && IsTransfer(r)))
                row["Status"] = (int)CommandStatus.Stopped;
        }

        private static bool IsTransfer(DataRow command)
        {
            var type = (CommandId)I(command["Type"]);
            return I(command["Status"]) == (int)CommandStatus.FileTransfer || type == CommandId.FILE_EXCELLENT_EXCHANGE || type == CommandId.RequestTerminalFile;
        }

        /// <summary>
        /// Sends a kept file to the terminals ("OneFileForSeveralTerminals" + name is the shared copy).
        /// </summary>
        public void QueueForUpload(Client client, int[] terminals, string filename)
        {
            var session = Check(client);
            foreach (var terminal in terminals)
                Queue(session, terminal, CommandId.FILE_EXCELLENT_EXCHANGE, filename, null, null, null);
        }

        /// <summary>
        /// Asks the terminals for a file.
        /// </summary>
        public void QueueForDownload(Client client, int[] terminals, string filename)
        {
            var session = Check(client);
            foreach (var terminal in terminals)
                Queue(session, terminal, CommandId.RequestTerminalFile, filename, null, null, null);
        }

        /// <summary>
        /// The dates of the log requests still waiting for the terminal.
        /// </summary>
        public string[] GetLogCommandsList(Client client, int terminalId)
        {
            Check(client);
            return Rows("Commands", r => I(r["TerminalID"]) == terminalId && I(r["Type"]) == (int)CommandId.TerminalMonitoringGetLogs && Active(r))
                .Select(r => r["Data"] as string).ToArray();
        }
    }
}
