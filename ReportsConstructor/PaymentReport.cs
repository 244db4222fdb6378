/*
 * Builds the SQL batch for the payment report and sets up its cells. Set installs a
 * PaymentCellFactory and turns on day-by-day processing. Sql restricts subdealers and terminals to
 * those the login may see. It then runs one filtered SELECT template against Payments, NewPayments
 * and ProblemPayments, joins the three with UNION ALL, and wraps the union in an outer TOP/ORDER
 * BY. Criteria, payment-type flags and the time column come from the declaration's Condition
 * table, and ID lists are normalized through IdList.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace ReportsConstructor
{
    public class PaymentReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            // The base Set runs first; m_Declaration's Field table is read only after it returns.
            base.Set(Declaration);
            m_CellFactory = new PaymentCellFactory(m_Declaration.Tables["Field"]);
            DayByDayProcessing = true;
            return true;
        }

        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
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

            // {0} is the source table with its alias p, and {1} is the subdealerID passed to
            // GetSubdealerOperatorsFunc. MStatus looks up descriptions only for criteria in
            // Report.ConditionCriteria. FiscalFlag reflects Flags bit 3 (value 8), and
            // OriginalAmount repeats Amount.
            string Sql =
@"SELECT p.TerminalID, p.OperatorID,p.StatusID,p.InitializeDateTime,p.Params,p.PaymentDateTime,p.InitialSessionNumber,p.SessionNumber,p.ServerDateTime,
(SELECT Description FROM PaymentCriteria WHERE PaymentCriteria.CriteriaID IN (
    SELECT CriteriaID FROM PaymentCriteriaMap WHERE PaymentCriteriaMap.statusid = p.statusid AND PaymentCriteriaMap.CriteriaId IN (" + string.Join(",", Report.ConditionCriteria.ToArray()) + @"))) AS MStatus,p.ErrorCode,
(SELECT Description FROM PaymentErrorCodes WHERE PaymentErrorCodes.ErrorCode = p.ErrorCode) AS ErrorMessage,ISNULL(p.Amount,0) AS Amount, ISNULL(p.AmountAll,0) AS AmountAll,
	ISNULL(p.Amount,0) AS OriginalAmount,CASE WHEN p.Flags & 8 = 8 THEN 'Фискальный' ELSE 'Нефискальный' END AS FiscalFlag,CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID,t.Name AS TerminalName, t.Address AS TerminalAddress, t.ExtraInfo, s.Name AS SubdealerName,
	s.SubdealerId,o.Name AS OperatorName FROM {0}, 
	Terminals AS t, 
	Subdealers AS s, 
	Operators AS o WHERE t.TerminalID = p.TerminalID 
	AND t.SubdealerID=s.SubdealerId 
	AND p.OperatorID=o.OperatorID
    AND t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable)
	AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable)
	AND o.NormenoOperatorID IN (SELECT NormenoOperatorID FROM GetSubdealerOperatorsFunc({1})) ";

            string WhereDate = @"AND (InitializeDateTime BETWEEN @DateFrom AND @DateTo) ";
            const string WhereSubdealers = @"AND s.SubdealerID IN ({0}) ";
            const string WhereTerminals = @"AND p.TerminalID IN ({0}) ";
            const string WhereGateways = @"AND o.NormenoOperatorID IN (SELECT NormenoOperatorID FROM NormenoOperators WHERE NormenoOperators.GatewayID IN ({0})) ";
            const string WhereOperators = @"AND o.OperatorID IN ({0}) ";
            const string WhereCriteria = @"AND p.StatusID IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID IN ({0})) ";
            // In p.Flags, every bit that is 0 in the second argument must equal the same bit of
            // the first argument; bits set in the second argument are ignored. With 8 and -9, only
            // bit 3 is compared and it must be set. A second argument of -1 ignores every bit, so
            // skipping the filter in that case gives the same rows.
            const string WhereType = @"AND ~((~(p.Flags ^ {0})) | {1}) = 0 ";
            const string OrderBy = "ORDER BY TerminalName,p.InitializeDateTime ";

            DataRow[] rows = null;
            DataTable ConditionTable = m_Declaration.Tables["Condition"];
            string CriteriaId = "";
            rows = ConditionTable.Select("Code='CriteriaID'");
            if (rows.Length != 0)
                CriteriaId = (string)rows[0]["Value"];
            // With no CriteriaID condition, every ConditionCriteria ID is used, so the criteria
            // filter is always appended.
            if (CriteriaId == "")
                CriteriaId = string.Join(",", Report.ConditionCriteria.ToArray());
            else
                CriteriaId = IdList(CriteriaId);

            int TypeFlagsMask = 0;
            int TypeFlagsValue = -1;
            // Both values are passed by reference and may be replaced from the Condition table;
            // while TypeFlagsValue keeps its initial -1, the type filter is left off.
            SetConditionsFlags(ConditionTable, ref TypeFlagsMask, ref TypeFlagsValue);

            string TimeField = "";
            rows = ConditionTable.Select("Code='PaymentTimeType'");
            if (rows.Length != 0)
                TimeField = (string)rows[0]["Value"];
            // Rejects a missing or empty PaymentTimeType, and one holding a comma after its first
            // character.
            if (TimeField == "" || TimeField.IndexOf(',') > 0)
                throw new Exception("Необходимо указать ОДНО поле, по которому производить выборку");

            // "1" moves the range to ServerDateTime; "0" and any other value keep
            // InitializeDateTime.
            switch (TimeField)
            {
                case "0":
                    WhereDate = @"AND (InitializeDateTime BETWEEN @DateFrom AND @DateTo) ";
                    break;
                case "1":
                    WhereDate = @"AND (ServerDateTime BETWEEN @DateFrom AND @DateTo) ";
                    break;
            }

            StringBuilder baseSqlsb = new StringBuilder();
            // The table-variable declarations go into their own builder so they can precede the
            // outer SELECT. A negative subdealerID expands to its HierarchyMap children.
            baseSqlsb.AppendFormat(baseSql,
                    subdealerID < 0 ? string.Format(WhereHierarchy, (-subdealerID).ToString()) : subdealerID.ToString());

            StringBuilder SqlBaseCommand = new StringBuilder();
            // Each of the three branches gets the same filter sequence. A filter left off one
            // branch would let that table's rows through unfiltered.
            SqlBaseCommand.AppendFormat(Sql, "Payments AS p", subdealerID);
            SqlBaseCommand.Append(WhereDate);
            if (subdealers != "") SqlBaseCommand.AppendFormat(WhereSubdealers, IdList(subdealers));
            if (terminals != "") SqlBaseCommand.AppendFormat(WhereTerminals, IdList(terminals));
            if (gateways != "") SqlBaseCommand.AppendFormat(WhereGateways, IdList(gateways));
            if (operators != "") SqlBaseCommand.AppendFormat(WhereOperators, IdList(operators));
            SqlBaseCommand.AppendFormat(WhereCriteria, CriteriaId);
            if (TypeFlagsValue != -1) SqlBaseCommand.AppendFormat(WhereType, TypeFlagsMask, TypeFlagsValue);
            SqlBaseCommand.Append("UNION ALL ");

            SqlBaseCommand.AppendFormat(Sql, "NewPayments AS p", subdealerID);
            SqlBaseCommand.Append(WhereDate);
            if (subdealers != "") SqlBaseCommand.AppendFormat(WhereSubdealers, IdList(subdealers));
            if (terminals != "") SqlBaseCommand.AppendFormat(WhereTerminals, IdList(terminals));
            if (gateways != "") SqlBaseCommand.AppendFormat(WhereGateways, IdList(gateways));
            if (operators != "") SqlBaseCommand.AppendFormat(WhereOperators, IdList(operators));
            SqlBaseCommand.AppendFormat(WhereCriteria, CriteriaId);
            if (TypeFlagsValue != -1) SqlBaseCommand.AppendFormat(WhereType, TypeFlagsMask, TypeFlagsValue);
            SqlBaseCommand.Append("UNION ALL ");

            SqlBaseCommand.AppendFormat(Sql, "ProblemPayments AS p", subdealerID);
            SqlBaseCommand.Append(WhereDate);
            if (subdealers != "") SqlBaseCommand.AppendFormat(WhereSubdealers, IdList(subdealers));
            if (terminals != "") SqlBaseCommand.AppendFormat(WhereTerminals, IdList(terminals));
            if (gateways != "") SqlBaseCommand.AppendFormat(WhereGateways, IdList(gateways));
            if (operators != "") SqlBaseCommand.AppendFormat(WhereOperators, IdList(operators));
            SqlBaseCommand.AppendFormat(WhereCriteria, CriteriaId);
            if (TypeFlagsValue != -1) SqlBaseCommand.AppendFormat(WhereType, TypeFlagsMask, TypeFlagsValue);

            // TOP and ORDER BY sit on the outer query over the union, so rows from all three
            // tables are sorted before maxReportSelect of them are kept.
            SqlCommand command = new SqlCommand(String.Format("{0}\r\nSELECT {1} * FROM ({2}) AS p\r\n{3}", 
                baseSqlsb.ToString(),
                "TOP " + maxReportSelect,
                SqlBaseCommand.ToString(), OrderBy));
            command.Parameters.AddWithValue("@Login", client.login);
            command.Parameters.AddWithValue("@DateFrom", dateFrom);
            command.Parameters.AddWithValue("@DateTo", FormatDateTo(dateTo));
            return command;
        }

        /// <summary>
        /// Each trimmed item is parsed as a long and the items are rejoined, so "5, 007" gives
        /// "5,7"; empty or non-numeric items throw.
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
