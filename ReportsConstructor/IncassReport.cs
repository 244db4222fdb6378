/*
 * Builds the SQL batch behind the incassation report. The batch first fills two table variables
 * with the subdealer and terminal IDs the caller's login may see. It then selects Incassations
 * rows joined to their terminal and subdealer, narrowed by a date range and by optional terminal
 * and subdealer lists, and ordered by event time. The declaration's Condition table decides which
 * time column the range uses. List filters pass through IdList before being spliced into the text,
 * while the login and both dates travel as command parameters.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace ReportsConstructor
{
    public class IncassReport : Report
    {
        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            if (m_Declaration == null) return base.Sql(dateFrom, dateTo);
            // The deletes narrow the tables only when the login has rows in AccountSubdealers or
            // AccountTerminals; a login with none keeps every subdealer and terminal. {0} becomes
            // the subdealer source.
            string baseSql =
                @"
    DECLARE @SubdealerTable TABLE (SubdealerID INT)
	INSERT INTO @SubdealerTable (SubdealerID) SELECT {0} 
    DELETE FROM @SubdealerTable WHERE EXISTS (SELECT * FROM AccountSubdealers WHERE Login = @Login) AND SubdealerID NOT IN (SELECT SubdealerID FROM AccountSubdealers WHERE Login = @Login) 

    DECLARE @TerminalTable TABLE (TerminalID INT)
	INSERT INTO @TerminalTable (TerminalID) SELECT TerminalID FROM Terminals
    DELETE FROM @TerminalTable WHERE EXISTS (SELECT * FROM AccountTerminals WHERE Login = @Login) AND TerminalID NOT IN (SELECT TerminalID FROM AccountTerminals WHERE Login = @Login) 
";
            string WhereHierarchy = @"SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = {0})";

            // Rows whose Flags have bit 0 set are excluded. IncassBeginDate is the terminal's
            // latest earlier incassation, or NULL for its first one.
            string Sql =
@"SELECT p.TerminalID, p.EventDateTime,p.ServerDateTime,p.NoteData,
    ISNULL(p.Amount,0) AS Amount, ISNULL(p.MonitoringAmount,0) AS MonitoringAmount,
    ISNULL(p.FullMonitoringAmount,0) AS FullMonitoringAmount,ISNULL(p.FiscalMemoryAmount,0) AS FiscalMemoryAmount,
	t.Name AS TerminalName, t.Address AS TerminalAddress, t.ExtraInfo, s.Name AS SubdealerName, s.SubdealerId,
	CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID,
    (SELECT Max(Dates.EventDateTime) FROM Incassations AS Dates 
    WHERE (Dates.TerminalID = p.TerminalID)AND(Dates.EventDateTime < p.EventDateTime)) AS IncassBeginDate
	FROM {0} AS p, Terminals AS t, Subdealers AS s
	WHERE (p.Flags & 1) = 0 AND t.TerminalID = p.TerminalID AND t.SubdealerID=s.SubdealerId 
    AND t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable)
	AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable) ";

            string WhereDate = @"AND (EventDateTime BETWEEN @DateFrom AND @DateTo) ";
            const string WhereTerminals = @"AND p.TerminalID IN ({0}) ";
            const string WhereSubdealers = @"AND s.SubdealerID IN ({0}) ";
            const string OrderBy = "ORDER BY EventDateTime";

            DataRow[] rows = null;
            DataTable ConditionTable = m_Declaration.Tables["Condition"];

            string TimeField = "";
            rows = ConditionTable.Select("Code='TimeType'");
            if (rows.Length != 0)
                TimeField = (string)rows[0]["Value"];
            // Rejects a missing or empty TimeType, and one holding a comma after its first
            // character.
            if (TimeField == "" || TimeField.IndexOf(',') > 0)
                throw new Exception("Необходимо указать ОДНО поле по которому производить выборку");

            // "1" filters on ServerDateTime; "0" and any other value keep the EventDateTime
            // default.
            switch (TimeField)
            {
                case "0":
                    WhereDate = @"AND (EventDateTime BETWEEN @DateFrom AND @DateTo) ";
                    break;
                case "1":
                    WhereDate = @"AND (ServerDateTime BETWEEN @DateFrom AND @DateTo) ";
                    break;
            }

            StringBuilder SqlCommand = new StringBuilder();
            // A negative subdealerID selects its children from HierarchyMap and a positive one is
            // inserted as is: -5 gives "SELECT SubdealerID FROM HierarchyMap WHERE
            // (HierarchyMap.ParentID = 5)", and 7 gives "SELECT 7".
            SqlCommand.AppendFormat(baseSql,
                   subdealerID < 0 ? string.Format(WhereHierarchy, (-subdealerID).ToString()) : subdealerID.ToString());
            
            SqlCommand.AppendFormat(Sql, "Incassations");
            SqlCommand.Append(WhereDate);
            if (terminals != "") SqlCommand.AppendFormat(WhereTerminals, IdList(terminals));
            if (subdealers != "") SqlCommand.AppendFormat(WhereSubdealers, IdList(subdealers));
            // ORDER BY is appended last, after every filter.
            SqlCommand command = new SqlCommand(SqlCommand.ToString() + OrderBy);
            command.Parameters.AddWithValue("@Login", client.login);
            command.Parameters.AddWithValue("@DateFrom", dateFrom);
            command.Parameters.AddWithValue("@DateTo", FormatDateTo(dateTo));
            return command;
        }

        /// <summary>
        /// Splits on commas, parses each trimmed item as a long and rejoins them, so " 3, 04"
        /// becomes "3,4". An empty or non-numeric item makes long.Parse throw.
        /// </summary>
        private static string IdList(string list)
        {
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
                items[i] = long.Parse(items[i].Trim()).ToString();
            return string.Join(",", items);
        }
    }
}
