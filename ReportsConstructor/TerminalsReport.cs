/*
 * Defines four report types. TerminalsReport and CommandsReport build their own SQL batches, each
 * starting from table variables that hold the subdealers and terminals the login may see.
 * TerminalsReport then gathers the latest errors per terminal and device, and CommandsReport lists
 * terminal commands in a date range. ConfigDifferenciesReport and ConfigTermInfoXmlReport only set
 * an EmptyCellFactory and an ExecuteReport RepType, leaving query building to the base Report.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace ReportsConstructor
{
    public class TerminalsReport : Report
    {
        /// <summary>
        /// Count-based cells are built from the declaration's Field table once the base Set has
        /// run.
        /// </summary>
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            m_CellFactory = new CountCellFactory(m_Declaration.Tables["Field"]);
            return true;
        }

        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            if (m_Declaration == null) return base.Sql(dateFrom, dateTo);
            // Both deletes narrow the tables only when the login has AccountSubdealers or
            // AccountTerminals rows; otherwise every subdealer and terminal stays.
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

            // Copies LastErrors into @tmp keyed by ErrorID. An optional WHERE on TerminalID is
            // appended straight after this text, so the text has to end on the FROM clause.
            const string SqlError =
@"
    DECLARE	@tmp	TABLE (ErrorID INT, [Message] TEXT COLLATE Cyrillic_General_CI_AS NULL PRIMARY KEY (ErrorID))
	INSERT @tmp
    SELECT ErrorID, [Message] FROM LastErrors ";

            // @ErrorTable left-joins @tmp to Errors and adds each code's Description and Weight
            // from TerminalErrorCodes. The main SELECT that follows gives one row per visible
            // terminal. DeviceTypes 1, 2 and 3 each yield a message, time, code and description,
            // DeviceType 4 supplies SoftVersion, and any other type takes its highest-Weight row.
            // EklzType tests 0x08 before 0x10, so a Type with both bits takes the first case.
            const string SqlLastErrors =
@"
    DECLARE	@ErrorTable TABLE (ErrorID INT, [Message] TEXT COLLATE Cyrillic_General_CI_AS NULL PRIMARY KEY (ErrorID),
	TerminalId INT, EventDateTime DATETIME, ErrorCode INT, DeviceType INT, DeviceNumber INT, Description TEXT, Weight INT)

	INSERT @ErrorTable

	SELECT
		X.ErrorID,
		X.[Message],
		Y.TerminalID,
		Y.EventDateTime,
		Y.ErrorCode,
		Y.DeviceType,
		Y.DeviceNumber,
		Y.Description,
		Y.Weight
	FROM
		@tmp as X
		LEFT JOIN (
			SELECT 
				Errors.ErrorID,
				Errors.TerminalID,
				Errors.EventDateTime,
				Errors.ErrorCode,
				Errors.DeviceType,
				Errors.DeviceNumber,
				(SELECT [Description] FROM TerminalErrorCodes WHERE TerminalErrorCodes.ErrorCode = Errors.ErrorCode) AS [Description],
				(SELECT [Weight] FROM TerminalErrorCodes WHERE TerminalErrorCodes.ErrorCode = Errors.ErrorCode) AS [Weight]
			FROM
				Errors
			
		) as Y
		ON X.ErrorID = Y.ErrorID SELECT t.TerminalID,t.[Name] as TerminalName,t.Address as TerminalAddress,t.ExtraInfo,t.Memo as TerminalMemo,t.SubdealerID,t.Version,t.IP,t.LastConnectTime,s.SubdealerID,s.Name as SubdealerName,CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID,t.LastPaymentTime,t.LastPaymentCompleteTime,ISNULL(t.TerminalNotes,0) as TerminalNotes,ISNULL(t.TerminalAmount,0) as TerminalAmount,t.Status,t.SimBalance,t.SignalLevel,t.ProfileID,t.Type, 
		ISNULL((SELECT TOP 1 e.Message FROM @ErrorTable as e WHERE (e.DeviceType = 4)AND(t.TerminalId = e.TerminalId)),'Неизвестно') as SoftVersion,

        CASE WHEN t.Type & 0x08 = 0x08 THEN 'ЭКЛЗ малый' WHEN t.Type & 0x10 = 0x10 THEN 'ЭКЛЗ большой' ELSE 'Не установлен' END AS EklzType,
        {1}(SELECT TOP 1 e.Message FROM @ErrorTable as e WHERE (e.DeviceType = 1)AND(t.TerminalId = e.TerminalId){0}){2} as PrinterMessage,
		(SELECT TOP 1 e.EventDateTime FROM @ErrorTable as e WHERE (e.DeviceType = 1)AND(t.TerminalId = e.TerminalId){0}) as PrinterErrorDateTime,
		(SELECT TOP 1 e.Errorcode FROM @ErrorTable as e WHERE (e.DeviceType = 1)AND(t.TerminalId = e.TerminalId){0}) as PrinterErrorCode,
		{1}(SELECT TOP 1 e.Description FROM @ErrorTable as e WHERE (e.DeviceType = 1)AND(t.TerminalId = e.TerminalId){0}){2} as PrinterErrorDescription,

		{1}(SELECT TOP 1 e.Message FROM @ErrorTable as e WHERE (e.DeviceType = 2)AND(t.TerminalId = e.TerminalId){0}){2} as ValidatorMessage,
		(SELECT TOP 1 e.EventDateTime FROM @ErrorTable as e WHERE (e.DeviceType = 2)AND(t.TerminalId = e.TerminalId){0}) as ValidatorErrorDateTime,
		(SELECT TOP 1 e.Errorcode FROM @ErrorTable as e WHERE (e.DeviceType = 2)AND(t.TerminalId = e.TerminalId){0}) as ValidatorErrorCode,
		{1}(SELECT TOP 1 e.Description FROM @ErrorTable as e WHERE (e.DeviceType = 2)AND(t.TerminalId = e.TerminalId){0}){2} as ValidatorErrorDescription,

        {1}(SELECT TOP 1 e.Message FROM @ErrorTable as e WHERE (e.DeviceType = 3)AND(t.TerminalId = e.TerminalId){0}){2} as DogMessage,
        (SELECT TOP 1 e.EventDateTime FROM @ErrorTable as e WHERE (e.DeviceType = 3)AND(t.TerminalId = e.TerminalId){0}) as DogErrorDateTime,
		(SELECT TOP 1 e.Errorcode FROM @ErrorTable as e WHERE (e.DeviceType = 3)AND(t.TerminalId = e.TerminalId){0}) as DogErrorCode,
		{1}(SELECT TOP 1 e.Description FROM @ErrorTable as e WHERE (e.DeviceType = 3)AND(t.TerminalId = e.TerminalId){0}){2} as DogErrorDescription,

		(SELECT TOP 1 e.DeviceType FROM @ErrorTable as e WHERE (e.DeviceType != 1 AND e.DeviceType != 2 AND e.DeviceType != 3 AND e.DeviceType != 4)AND(t.TerminalId = e.TerminalId){0} ORDER BY Weight DESC) as OtherDeviceType,
		(SELECT TOP 1 e.Message FROM @ErrorTable as e WHERE (e.DeviceType != 1 AND e.DeviceType != 2 AND e.DeviceType != 3 AND e.DeviceType != 4)AND(t.TerminalId = e.TerminalId){0} ORDER BY Weight DESC) as OtherMessage,
		(SELECT TOP 1 e.EventDateTime FROM @ErrorTable as e WHERE (e.DeviceType != 1 AND e.DeviceType != 2 AND e.DeviceType != 3 AND e.DeviceType != 4)AND(t.TerminalId = e.TerminalId){0} ORDER BY Weight DESC) as OtherErrorDateTime,
		(SELECT TOP 1 e.Errorcode FROM @ErrorTable as e WHERE (e.DeviceType != 1 AND e.DeviceType != 2 AND e.DeviceType != 3 AND e.DeviceType != 4)AND(t.TerminalId = e.TerminalId){0} ORDER BY Weight DESC) as OtherErrorCode,
		(SELECT TOP 1 e.Description FROM @ErrorTable as e WHERE (e.DeviceType != 1 AND e.DeviceType != 2 AND e.DeviceType != 3 AND e.DeviceType != 4)AND(t.TerminalId = e.TerminalId){0} ORDER BY Weight DESC) as OtherErrorDescription,
        Traffic, TrafficOut
        FROM Terminals as t, Subdealers as s WHERE t.SubdealerID = s.SubdealerID AND t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable) AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable) ";

            // Appended twice: after "WHERE " to filter the LastErrors copy, and after "AND " to
            // filter the final terminal list.
            const string WhereTerminal = @"(TerminalID IN ({0})) ";
            const string OrderBy = "ORDER BY TerminalAmount DESC";
            DataRow[] rows = null;
            DataTable ConditionTable = m_Declaration.Tables["Condition"];
            bool ShowErrorDevices = true;
            // ShowErrorDevices stays true when there is no such condition or its Value is empty;
            // any non-empty Value sets it false.
            rows = ConditionTable.Select("Code='ShowErrorDevices'");
            if (rows.Length != 0)
                ShowErrorDevices = (string)rows[0]["Value"] == "";

            StringBuilder SqlCommand = new StringBuilder();
            // A negative subdealerID expands to its HierarchyMap children, so -5 takes the
            // children of 5; a positive one is inserted as is.
            SqlCommand.AppendFormat(baseSql,
                   subdealerID < 0 ? string.Format(WhereHierarchy, (-subdealerID).ToString()) : subdealerID.ToString());
            // The subdealer list narrows the account-restricted table further, which only works
            // after baseSql has declared and filled @SubdealerTable.
            if (subdealers != "") SqlCommand.AppendFormat(" DELETE FROM @SubdealerTable WHERE SubdealerID NOT IN ({0})", IdList(subdealers));
            SqlCommand.AppendFormat(SqlError);
            if (terminals != "") SqlCommand.AppendFormat("WHERE " + WhereTerminal, IdList(terminals));
            // When ShowErrorDevices is true, {0} is empty and the message and description columns
            // are wrapped in ISNULL with a fallback text. When it is false, each device subquery
            // also requires e.Weight > 0, and those columns can be NULL.
            SqlCommand.AppendFormat(SqlLastErrors, ShowErrorDevices ? "" : "AND(e.Weight > 0)", ShowErrorDevices ? "ISNULL(" : "", ShowErrorDevices ?",'Неизвестно')" : "");
            if (terminals != "") SqlCommand.AppendFormat("AND " + WhereTerminal, IdList(terminals));
            // The batch binds only @Login, and ORDER BY TerminalAmount DESC closes it.
            SqlCommand command = new SqlCommand(SqlCommand.ToString() + OrderBy);
            command.Parameters.AddWithValue("@Login", client.login);
            return command;
        }

        /// <summary>
        /// Each trimmed item is parsed as a long and the items are rejoined, so " 3, 04" gives
        /// "3,4"; empty or non-numeric items throw.
        /// </summary>
        private static string IdList(string list)
        {
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
                items[i] = long.Parse(items[i].Trim()).ToString();
            return string.Join(",", items);
        }
    }

    public class CommandsReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            m_CellFactory = new CountCellFactory(m_Declaration.Tables["Field"]);
            return true;
        }

        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            // Without a declaration, the base Report builds the query.
            if (m_Declaration == null) return base.Sql(dateFrom, dateTo);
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

            // Joins Commands to Terminals and keeps only terminals present in both table
            // variables; the filters below extend this WHERE.
            string Sql =
@"SELECT c.CommandID,c.TerminalID,c.[Type],c.Data,c.Status,c.SubdealerID,c.[Login],
    c.InitializeDateTime,c.CompleteDateTime,CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID,t.Name AS TerminalName, t.ExtraInfo, t.Address AS TerminalAddress FROM Commands as c,Terminals as t WHERE t.TerminalID = c.TerminalID 
    AND t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable)
	AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable) ";

            const string WhereDate = @"AND (InitializeDateTime BETWEEN @DateFrom AND @DateTo) ";
            const string WhereTerminals = @"AND c.TerminalID IN ({0}) ";
            const string WhereType = @"AND c.[Type] IN ({0}) ";
            const string WhereStatus = @"AND c.Status IN ({0}) ";
            const string OrderBy = "ORDER BY CommandID ASC";

            DataRow[] rows = null;
            DataTable ConditionTable = m_Declaration.Tables["Condition"];

            // CommandStatus and CommandType are optional comma lists. When present, they are
            // normalized by IdList and filter c.Status and c.[Type].
            string Status = "";
            rows = ConditionTable.Select("Code='CommandStatus'");
            if (rows.Length != 0)
                Status = (string)rows[0]["Value"];

            string Type = "";
            rows = ConditionTable.Select("Code='CommandType'");
            if (rows.Length != 0)
                Type = (string)rows[0]["Value"];

            StringBuilder SqlCommand = new StringBuilder();
            SqlCommand.AppendFormat(baseSql,
                   subdealerID < 0 ? string.Format(WhereHierarchy, (-subdealerID).ToString()) : subdealerID.ToString());
            SqlCommand.AppendFormat(Sql, "Terminals");
            // The date filter is always applied; the terminal, status and type filters are added
            // only when their lists are non-empty.
            SqlCommand.Append(WhereDate);
            if (terminals != "") SqlCommand.AppendFormat(WhereTerminals, IdList(terminals));
            if (Status != "") SqlCommand.AppendFormat(WhereStatus, IdList(Status));
            if (Type != "") SqlCommand.AppendFormat(WhereType, IdList(Type));
            // ORDER BY CommandID ASC follows all filters, and @Login and the two dates are bound
            // as parameters.
            SqlCommand command = new SqlCommand(SqlCommand.ToString() + OrderBy);
            command.Parameters.AddWithValue("@Login", client.login);
            command.Parameters.AddWithValue("@DateFrom", dateFrom);
            command.Parameters.AddWithValue("@DateTo", FormatDateTo(dateTo));
            return command;
        }

        private static string IdList(string list)
        {
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
                items[i] = long.Parse(items[i].Trim()).ToString();
            return string.Join(",", items);
        }
    }	 

    public class ConfigDifferenciesReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            m_CellFactory = new EmptyCellFactory(m_Declaration.Tables["Field"]);
            // There is no Sql override here, so the base Report's Sql applies together with this
            // RepType.
            RepType = ExecuteReport.ConfigDifferencies;
            return true;
        }
    }	 

    public class ConfigTermInfoXmlReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            m_CellFactory = new EmptyCellFactory(m_Declaration.Tables["Field"]);
            // There is no Sql override here either; the report is driven by the
            // ExecuteReport.TermInfoXml RepType and the base Report.
            RepType = ExecuteReport.TermInfoXml;
            return true;
        }
    }
}
