/*
 * Builds a SQL batch that samples one terminal's state at fixed steps across at most one day and
 * returns one row per step. The script walks a time cursor from the start and, at each step, reads
 * the newest printer error, validator error and heartbeat recorded before that moment. Set must
 * run first to load the declaration and install an EmptyCellFactory over the Field table.
 */
namespace ReportsConstructor
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class TerminalsWorkReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            m_CellFactory = new EmptyCellFactory(m_Declaration.Tables["Field"]);
            return true;
        }

        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            if (m_Declaration == null)
            {
                return base.Sql(dateFrom, dateTo);
            }
            // Placeholders: {0} is the start, {1} the end, {2} the terminal ID and {3} the step in
            // minutes. The loop stops at the end or at the current server time. DeviceType 1 is
            // read as the printer error and 2 as the validator error, and a missing description
            // gets the fallback text. A heartbeat counts as OK only if it is under five minutes
            // old: a step at 10:00 with a heartbeat at 09:57 gives OK, while one at 09:54 gives no
            // connection and dashes for amount and notes.
            string cmdText = "\r\nDECLARE @BaseDateTime DATETIME\r\nSET @BaseDateTime = '{0}'\r\n\r\nDECLARE\t@ResultTable TABLE (\r\n\tTerminalID INT,EuroID VARCHAR(20),EventDateTime DATETIME, \r\n\tHeartBeatTime DATETIME, \r\n\tHeartBeat VARCHAR(20), \r\n\tTerminalNotes VARCHAR(10), \r\n\tTerminalAmount VARCHAR(20),\r\n\tValidatorError VARCHAR(100),\r\n\tPrinterError VARCHAR(100)\r\n)\r\n\r\nDECLARE @TerminalName VARCHAR(256)\r\nDECLARE @TerminalAddress VARCHAR(256)\r\nDECLARE @EuroID VARCHAR(20)\r\n\r\nSELECT \r\n    @TerminalName = [Name],@EuroID = CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)'),@TerminalAddress = Address\r\nFROM Terminals AS t WHERE TerminalID = {2}    \r\n\r\nWHILE (@BaseDateTime < '{1}' AND @BaseDateTime < CURRENT_TIMESTAMP)\r\nBEGIN\r\n\r\n\tDECLARE @PrinterError VARCHAR(100)\r\n\tDECLARE @ValidatorError VARCHAR(100)\r\n\r\n\tSET @PrinterError = \r\n\t\t(SELECT Description FROM TerminalErrorCodes \r\n\t\t\tWHERE ErrorCode = (SELECT TOP 1 ErrorCode FROM Errors \r\n\t\t\t\tWHERE TerminalID = {2} AND EventDateTime < @BaseDateTime AND DeviceType = 1\r\n\t\t\t\tORDER BY EventDateTime DESC))\r\n\r\n\tSET @ValidatorError = \r\n\t\t(SELECT Description FROM TerminalErrorCodes \r\n\t\t\tWHERE ErrorCode = (SELECT TOP 1 ErrorCode FROM Errors \r\n\t\t\t\tWHERE TerminalID = {2} AND EventDateTime < @BaseDateTime AND DeviceType = 2\r\n\t\t\t\tORDER BY EventDateTime DESC))\r\n\t \r\n\tDECLARE @TerminalNotes VARCHAR(10)\r\n\tDECLARE @TerminalAmount VARCHAR(20)\r\n\tDECLARE @ServerDateTime DATETIME\r\n\tDECLARE @HeartBeatText VARCHAR(20)\r\n\r\n\tSELECT TOP 1 \r\n\t\t@ServerDateTime = ServerDateTime,\r\n\t\t@TerminalAmount = TerminalAmount,\r\n\t\t@TerminalNotes = TerminalNotes\r\n\t FROM HeartBeats WHERE TerminalID = {2} AND ServerDateTime < @BaseDateTime\r\n\t ORDER BY ServerDateTime DESC\r\n\r\n\tIF (@BaseDateTime < DATEADD(Minute, 5, @ServerDateTime))\r\n\tBEGIN\r\n\t\tSET @HeartBeatText = 'OK'\r\n\tEND\r\n\tELSE\r\n\tBEGIN\r\n\t\tSET @HeartBeatText = 'Нет связи'\r\n\t\tSET @TerminalAmount = '-'\r\n\t\tSET @TerminalNotes = '-'\r\n\tEND\r\n\r\n\tINSERT INTO @ResultTable (\r\n\t\tEventDateTime, \r\n\t\tTerminalID,EuroID,HeartBeatTime, \r\n\t\tHeartBeat, \r\n\t\tTerminalNotes, \r\n\t\tTerminalAmount,\r\n\t\tValidatorError,\r\n\t\tPrinterError\r\n\t\t)\r\n\t\tVALUES (\r\n\t\t@BaseDateTime,\r\n\t\t{2},@EuroID,@ServerDateTime,\r\n\t\t@HeartBeatText, \r\n\t\t@TerminalNotes, \r\n\t\t@TerminalAmount,\r\n\t\tCASE WHEN @ValidatorError IS NULL THEN 'Неизвестно' ELSE @ValidatorError END,\r\n\t\tCASE WHEN @PrinterError IS NULL THEN 'Неизвестно' ELSE @PrinterError END\r\n\t\t)\r\n\r\n\tSET @BaseDateTime = DATEADD(Minute, {3}, @BaseDateTime)\r\nEND\r\n\r\nSELECT * FROM @ResultTable \r\n";
            DateTime time = DateTime.Parse(dateFrom);
            DateTime time2 = DateTime.Parse(dateTo);
            // A span of exactly one day passes; anything longer throws.
            if (time.AddDays(1.0) < time2)
            {
                throw new Exception("Отчет можно делать ТОЛЬКО за одни сутки");
            }
            DataTable table = m_Declaration.Tables["Condition"];
            string str2 = "5";
            // The first Condition row coded TimeInterval sets the step.
            DataRow[] rowArray = table.Select("Code='TimeInterval'");
            if (rowArray.Length != 0)
            {
                str2 = (string) rowArray[0]["Value"];
            }
            int interval;
            // A missing or non-numeric TimeInterval falls back to 5 minutes, while '15' gives 15.
            str2 = int.TryParse(str2, out interval) ? interval.ToString() : "5";
            try
            {
                // Only a single integer passes, so a list such as 12,13 throws.
                int.Parse(terminals);
            }
            catch
            {
                throw new Exception("Необходимо выбрать ТОЛЬКО один терминал");
            }
            StringBuilder builder = new StringBuilder();
            // The original terminals text goes into {2}; the parse above only checks it.
            builder.AppendFormat(cmdText, new object[] { dateFrom, FormatDateTo(dateTo), terminals, str2 });
            return new SqlCommand(builder.ToString());
        }
    }
}
