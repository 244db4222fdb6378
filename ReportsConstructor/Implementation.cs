/*
 * Builds SQL Server command text for six report types, each a Report subclass whose Set picks a
 * cell factory from the declaration's Field table and whose Sql assembles a batch from constant
 * templates. Once past the null-declaration check, each Sql fills a @SubdealerTable with one
 * subdealer ID, or with all children of a parent when subdealerID is negative, and trims it to the
 * login's AccountSubdealers rows when that login has any; most also build a matching
 * @TerminalTable. Optional comma-separated ID lists become IN filters after IdList reparses each
 * item as a long. The login is either quoted through SqlLiteral.Escape or passed as a parameter.
 */
using System;
using System.Data;
using System.Text;
using System.Xml.Schema;
using System.Data.SqlClient;

namespace ReportsConstructor
{
	//--------------------------------------------------------------
	//	Отчет Сверка (Settlement)
	//--------------------------------------------------------------
	public class SettlementReport : Report
	{
		/// <summary>
		/// Always returns true, whatever base.Set returns; the count cell factory is built from the
		/// declaration's Field table, and day-by-day processing is switched on.
		/// </summary>
		public override bool Set( DataSet Declaration )
		{
			base.Set( Declaration );
			m_CellFactory = new CountCellFactory( m_Declaration.Tables["Field"] );
			DayByDayProcessing = true;
			return true;
		}

		public override SqlCommand Sql( string dateFrom, string dateTo )
		{
			if( m_Declaration == null )
				return base.Sql(dateFrom,dateTo);
			// {0} is a subdealer ID or a Q7 fragment, {1} the escaped login. Each DELETE narrows
			// only when the login has rows in the access table; a login with none keeps every
			// subdealer or terminal.
			const string Q6
				   = @"
    DECLARE @SubdealerTable TABLE (SubdealerID INT)
	INSERT INTO @SubdealerTable (SubdealerID) SELECT {0} 
    DELETE FROM @SubdealerTable WHERE EXISTS (SELECT * FROM AccountSubdealers WHERE Login = '{1}') AND SubdealerID NOT IN (SELECT SubdealerID FROM AccountSubdealers WHERE Login = '{1}') 

    DECLARE @TerminalTable TABLE (TerminalID INT)
	INSERT INTO @TerminalTable (TerminalID) SELECT TerminalID FROM Terminals
    DELETE FROM @TerminalTable WHERE EXISTS (SELECT * FROM AccountTerminals WHERE Login = '{1}') AND TerminalID NOT IN (SELECT TerminalID FROM AccountTerminals WHERE Login = '{1}') 
";
			// Used for {0} when subdealerID is negative, so the INSERT selects the parent's
			// children; e.g. -5 gives SELECT SubdealerID FROM HierarchyMap WHERE
			// (HierarchyMap.ParentID = 5).
			const string Q7 = "SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = {0})";

			// {0} terminal filter, {1}/{2} bounds, {3} the hour shift added to PaymentDateTime,
			// {4} operator, {5} gateway, {6} subdealer filter. Grouping by TerminalId and
			// InitialSessionNumber yields one row per pair, which the UNIQUE constraint on both
			// temp tables requires.
			const string Q1 = @"
DECLARE	@TempTable1	TABLE (
    TerminalID INT,EuroID VARCHAR(20),InitialSessionNumber VARCHAR(20), 
    PaymentDateTime DATETIME, 
    SessionNumber VARCHAR(20), 
    Amount float, 
    NormenoOperatorId int, 
    Params VARCHAR(256), 
    PaySystem VARCHAR(20), 
    NormenoOperatorName VARCHAR(256), 
    UNIQUE(InitialSessionNumber,TerminalID)
)
DECLARE	@TempTable2	TABLE (
    TerminalID INT,EuroID VARCHAR(20),InitialSessionNumber VARCHAR(20), 
    PaymentDateTime DATETIME, 
    SessionNumber VARCHAR(20), 
    Amount float, 
    NormenoOperatorId int, 
    Params VARCHAR(256), 
    PaySystem VARCHAR(20), 
    NormenoOperatorName VARCHAR(256), 
    UNIQUE(InitialSessionNumber,TerminalID)
)
INSERT INTO @TempTable1
	SELECT p.TerminalId, CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID, p.InitialSessionNumber,
    Min(DATEADD(Hour, {3}, p.PaymentDateTime)) as PaymentDateTime,Min(p.[Transaction]) as [Transaction],Sum(p.Amount) as Amount,Max(p.NormenoOperatorId) as NormenoOperatorId,Max(p.Params) as Params,
    (SELECT [Name] FROM Gateways WHERE GatewayId = (SELECT GatewayId FROM NormenoOperators WHERE NormenoOperatorId = Max(p.NormenoOperatorId))) as PaySystem,
    Max(o.Name) AS NormenoOperatorName
    FROM NormenoPayments as p
    LEFT JOIN NormenoOperators o ON p.NormenoOperatorID = o.NormenoOperatorID
    LEFT JOIN Terminals t ON p.TerminalId = t.TerminalId 
	WHERE t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable) AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable) {0} {4} {5} {6}	
    AND p.PaymentDateTime BETWEEN '{1}' AND '{2}' 
    GROUP BY p.TerminalId,InitialSessionNumber ";

			// Adds rows with TerminalId 0 to @TempTable1; this insert is limited by the operator
			// filter and dates only, not by the scope tables.
			const string Q11 = @"
INSERT INTO @TempTable1
	SELECT p.TerminalId, CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID, p.InitialSessionNumber,
    Min(DATEADD(Hour, {3}, p.PaymentDateTime)) as PaymentDateTime,Min(p.[Transaction]) as [Transaction],Sum(p.Amount) as Amount,Max(p.NormenoOperatorId) as NormenoOperatorId,Max(p.Params) as Params,
    (SELECT [Name] FROM Gateways WHERE GatewayId = (SELECT GatewayId FROM NormenoOperators WHERE NormenoOperatorId = Max(p.NormenoOperatorId))) as PaySystem,
    Max(o.Name) AS NormenoOperatorName
	FROM NormenoPayments as p
    LEFT JOIN NormenoOperators o ON p.NormenoOperatorID = o.NormenoOperatorID
    LEFT JOIN Terminals t ON p.TerminalId = t.TerminalId 
	WHERE p.TerminalId = 0 {4}
	AND p.PaymentDateTime BETWEEN '{1}' AND '{2}'
    GROUP BY p.TerminalId,InitialSessionNumber ";

			// {0} source table, {1} terminal filter, {2}/{3} bounds, {4} operator, {5} gateway,
			// {6} subdealer filter, {7} subdealerID. Rows whose status is in criteria 2 are dated
			// by PaymentDateTime, all others by InitializeDateTime. The text ends inside its WHERE
			// clause, so the Q25 fragment appended after it extends the same INSERT.
			const string Q2 = @"
INSERT INTO @TempTable2
	SELECT p.TerminalId, CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID, p.InitialSessionNumber,
    (CASE WHEN p.PaymentDateTime IS NULL THEN p.InitializeDateTime ELSE p.PaymentDateTime END),
    p.SessionNumber,p.Amount,p.NormenoOperatorId,p.Params,
    (SELECT [Name] FROM Gateways WHERE GatewayId = (SELECT GatewayId FROM NormenoOperators WHERE NormenoOperatorId = p.NormenoOperatorId) ) as PaySystem,
    o.Name AS NormenoOperatorName 
    FROM {0} AS p
    LEFT JOIN NormenoOperators o ON p.NormenoOperatorID = o.NormenoOperatorID
    LEFT JOIN Terminals t ON p.TerminalId = t.TerminalId 
	WHERE t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable) AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable) {1} {4} {6}
    {5} 
    AND (((p.PaymentDateTime BETWEEN '{2}' AND '{3}') AND p.StatusID IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID=2)) OR 
    ((p.InitializeDateTime BETWEEN '{2}' AND '{3}') AND p.StatusID NOT IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID=2)))
    AND (o.GatewayId = 1 OR o.GatewayId = 3 OR o.GatewayId = 13 OR o.GatewayId = 50 OR o.GatewayId = 99 OR o.GatewayId = 100 
        OR o.GatewayId = 156 OR o.GatewayId = 157 OR o.GatewayId = 160 OR o.GatewayId = 161) 
    AND o.GroupID IN (SELECT GroupID FROM NormenoOperators AS c WHERE c.NormenoOperatorID IN (SELECT NormenoOperatorID FROM GetSubdealerOperatorsFunc({7}))) ";

			// Each fragment starts with AND so it can be dropped into an existing WHERE clause, or
			// replaced by an empty string.
			const string Q21
				= @"AND t.SubdealerID IN ({0}) ";
			const string Q22
				= @"AND p.TerminalID IN ({0}) ";

			const string Q23
				= @"AND o.GroupID IN (SELECT GroupID FROM NormenoOperators WHERE NormenoOperators.OperatorID IN ({0})) ";
			const string Q24
				= @"AND o.GatewayID IN ({0}) ";
			const string Q25
				= @"AND p.StatusID IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID IN ({0})) ";

			// Variable names do not follow the template names: Q3 holds the subdealer filter, Q5
			// terminals, Q4 operators, Q8 gateways. An empty list means no filter.
			string Q3 = subdealers != "" ? string.Format(Q21,IdList(subdealers)) : "";
			string Q5 = terminals != "" ? string.Format(Q22,IdList(terminals)) : "";
			string Q4 = operators != "" ? string.Format(Q23,IdList(operators)) : "";
			string Q8 = gateways != "" ? string.Format(Q24,IdList(gateways)) : "";

			StringBuilder sb = new StringBuilder();
			DataRow[] rows = null;
			{
				DataTable table = m_Declaration.Tables["Condition"];

				// Indexes into Q34; by default all four branches are emitted, in index order.
				string[] SettleResults = {"0","1","2","3"};
				rows = table.Select("Code='SettleResult'");
				if(rows.Length != 0)
				{
					// An empty value keeps all four; otherwise the given order decides the order
					// of the UNION ALL branches.
					string sConditionSettleResult = rows[0]["Value"].ToString();
					if(sConditionSettleResult != "")
						SettleResults = sConditionSettleResult.Split(',');
				}

				string sConditionCriteria = "";
				// An empty or absent CriteriaID falls back to Report.ConditionCriteria joined with
				// commas, and the result is normalised by IdList.
				rows = table.Select("Code='CriteriaID'");
				if (rows.Length != 0)
					sConditionCriteria = (string)rows[0]["Value"];

				if (sConditionCriteria == "")
					sConditionCriteria = string.Join(",", Report.ConditionCriteria.ToArray());
				sConditionCriteria = IdList(sConditionCriteria);

				//UnknownPayments
				bool UnknownPayments = false;
				rows = table.Select("Code='UnknownPayments'");
				// Any non-empty value enables the extra terminal-0 insert (Q11).
				if(rows.Length != 0)
					UnknownPayments = ((string)rows[0]["Value"]) != "";

				// Common leading columns; each Q34 element supplies the rest. All four branches
				// must keep the same column count and order for UNION ALL.
				string Q33 = "SELECT t1.TerminalId,t1.InitialSessionNumber,t1.SessionNumber,t.Name AS TerminalName,t.Address AS TerminalAddress,t.ExtraInfo,";

				// Branch 0 pairs rows from both tables with equal amounts and branch 1 with
				// differing amounts. Branch 2 lists @temptable1 rows lacking a @temptable2 match
				// and branch 3 the reverse, with '' or 0 in the missing side's columns. In branch
				// 3 the alias t1 names @temptable2.
				string[] Q34 = {
@"
'Данные совпали' AS SettleResult,t1.Amount AS AmountPS,t2.Amount, t2.PaySystem,
t1.PaymentDateTime AS PaymentDateTimePS,t2.PaymentDateTime AS PaymentDateTimePP,t2.PaymentDateTime,
t1.Params AS ParamsPS,t2.Params,
t1.NormenoOperatorId AS NormenoOperatorIdPS,t2.NormenoOperatorId AS NormenoOperatorIdPP,t2.NormenoOperatorId,
t1.NormenoOperatorName AS NormenoOperatorNamePS,t2.NormenoOperatorName AS NormenoOperatorNamePP,t2.NormenoOperatorName
FROM @temptable1 AS t1, @temptable2 AS t2, Terminals AS t
WHERE t1.TerminalId = t2.TerminalId AND t1.TerminalId = t.TerminalId AND t1.InitialSessionNumber = t2.InitialSessionNumber AND t1.Amount = t2.Amount ",
@"
'Данные НЕ совпали' AS SettleResult,t1.Amount AS AmountPS,t2.Amount, t2.PaySystem,
t1.PaymentDateTime AS PaymentDateTimePS,t2.PaymentDateTime AS PaymentDateTimePP,t2.PaymentDateTime,
t1.Params AS ParamsPS,t2.Params,
t1.NormenoOperatorId AS NormenoOperatorIdPS,t2.NormenoOperatorId AS NormenoOperatorIdPP,t2.NormenoOperatorId,
t1.NormenoOperatorName AS NormenoOperatorNamePS,t2.NormenoOperatorName AS NormenoOperatorNamePP,t2.NormenoOperatorName
FROM @temptable1 AS t1, @temptable2 AS t2, Terminals AS t
WHERE t1.TerminalId = t2.TerminalId AND t1.TerminalId = t.TerminalId AND t1.InitialSessionNumber = t2.InitialSessionNumber AND t1.Amount != t2.Amount ",	
@"
'Нет в процессинге' AS SettleResult,t1.Amount AS AmountPS,CAST(0 as FLOAT) AS Amount, t1.PaySystem,
t1.PaymentDateTime AS PaymentDateTimePS,'' AS PaymentDateTimePP,t1.PaymentDateTime AS PaymentDateTime,
t1.Params AS ParamsPS,'' AS Params,
t1.NormenoOperatorId AS NormenoOperatorIdPS,'' AS NormenoOperatorIdPP,t1.NormenoOperatorId AS NormenoOperatorId,
t1.NormenoOperatorName AS NormenoOperatorNamePS,'' AS NormenoOperatorNamePP,t1.NormenoOperatorName AS NormenoOperatorName
FROM @temptable1 AS t1, Terminals AS t
WHERE t1.TerminalId = t.TerminalId AND (NOT EXISTS(SELECT * FROM @temptable2 AS t2 WHERE (t1.TerminalId = t2.TerminalId AND t1.InitialSessionNumber = t2.InitialSessionNumber))) ",
@"
'Нет в ПС' AS SettleResult,CAST(0 as FLOAT) AS AmountPS,t1.Amount, t1.PaySystem,
'' AS PaymentDateTimePS,t1.PaymentDateTime AS PaymentDateTimePP,t1.PaymentDateTime,
'' AS ParamsPS,t1.Params,
'' AS NormenoOperatorIdPS,t1.NormenoOperatorId AS NormenoOperatorIdPP,t1.NormenoOperatorId,
'' AS NormenoOperatorNamePS,t1.NormenoOperatorName AS NormenoOperatorNamePP,t1.NormenoOperatorName
FROM @temptable2 AS t1, Terminals AS t
WHERE t1.TerminalId = t.TerminalId AND (NOT EXISTS(SELECT * FROM @temptable1 AS t2 WHERE (t1.TerminalId = t2.TerminalId AND t1.InitialSessionNumber = t2.InitialSessionNumber))) ORDER BY SettleResult,t1.PaymentDateTime "};

				// Months November to February take one hour off the UTC reading; March and October
				// are decided below.
				DateTime utcNow = DateTime.UtcNow;
				if( utcNow.Month > 10 || utcNow.Month < 3 )
					utcNow = utcNow - TimeSpan.FromHours( 1 );
				// Walks forward day by day from today while still in the same month; LastSaturday
				// becomes true if a Saturday is reached before the month ends, today included.
				if( utcNow.Month == 3 || utcNow.Month == 10)
				{
					DateTime dt = utcNow;
					bool LastSaturday = false;
					while( dt.Month == 3 || dt.Month == 10)
					{
						if( dt.DayOfWeek == DayOfWeek.Saturday )
						{
							LastSaturday = true;
							break;
						}
						dt = dt + TimeSpan.FromDays( 1 );
					}
					// The hour is taken off in March while a Saturday is still ahead, and in
					// October once none is left; otherwise the reading stays as is.
					if( LastSaturday == (utcNow.Month == 3 ))
						utcNow = utcNow - TimeSpan.FromHours( 1 );
				}

				// Offset in whole hours between the server's local clock and UTC+4 adjusted by the
				// seasonal shift above; the difference is rounded to the nearest hour, so the gap
				// between the two clock reads does not change the result. Example: local UTC+3 in winter gives UTC-1+4 minus UTC+3, which is 0.
				int timeZoneOffset = (int)Math.Round((utcNow.AddHours(4.0) - DateTime.Now).TotalHours);
				{
					// dateFrom is moved by the offset and written to whole seconds.
					DateTime dt = DateTime.Parse( dateFrom );
					dt = dt.AddHours( timeZoneOffset );
					dateFrom = dt.ToString( "yyyy-MM-dd HH:mm:ss" );
					dt = DateTime.Parse( dateTo );
					// Taking 2 ms off keeps the inclusive BETWEEN bound before the next period; a
					// midnight dateTo becomes 23:59:59.998 of the previous day before the offset
					// is added.
					dt = dt.AddMilliseconds( -2 );
					dt = dt.AddHours( timeZoneOffset );
					dateTo = dt.ToString( "yyyy-MM-dd HH:mm:ss.fff" );

					// Scope tables come first, since every later insert reads them.
					sb.AppendFormat( Q6, subdealerID < 0 ? 
						string.Format(Q7,(-subdealerID).ToString()):
						subdealerID.ToString(), SqlLiteral.Escape( client.login ) );
					// The negated offset moves stored PaymentDateTime values back by the same
					// hours that were added to the bounds; e.g. offset 1 gives DATEADD(Hour, -1,
					// ...).
					sb.AppendFormat( Q1, Q5, dateFrom, dateTo, (-timeZoneOffset).ToString(), Q4, Q8, Q3 );
					if (UnknownPayments )
						sb.AppendFormat(Q11, Q5, dateFrom, dateTo, (-timeZoneOffset).ToString(), Q4);
					sb.AppendFormat( Q2, "PreprocessingPayments", Q5, dateFrom, dateTo, Q4, Q8, Q3, subdealerID );
					// Closes the preceding Q2 insert with the status criteria filter; it must
					// directly follow each Q2.
					sb.AppendFormat( Q25, sConditionCriteria );
					sb.AppendFormat( Q2, "PreprocessingNewPayments", Q5, dateFrom, dateTo, Q4, Q8, Q3, subdealerID );
					sb.AppendFormat( Q25, sConditionCriteria );
					// Each item is parsed with int.Parse, so a non-numeric entry throws
					// FormatException and a value outside 0..3 throws IndexOutOfRangeException
					// before any SQL runs.
					for(int n = 0; n < SettleResults.Length; n++)
					{
						if( n != 0)
							sb.Append( "UNION ALL " );
						sb.AppendFormat( Q33 );
						sb.AppendFormat( Q34[int.Parse(SettleResults[n])] );
					}

					return new SqlCommand( sb.ToString() );
				}
			}
		}

		/// <summary>
		/// Reparses every comma-separated item as a long, so " 007, 12" becomes "7,12"; an empty
		/// item, as from "" or "1,,2", makes long.Parse throw FormatException.
		/// </summary>
		private static string IdList( string list )
		{
			string[] items = list.Split( ',' );
			for( int i = 0; i < items.Length; i++ )
				items[i] = long.Parse( items[i] ).ToString();
			return string.Join( ",", items );
		}
	}

	//--------------------------------------------------------------
	//	Отчет Resurrect
	//--------------------------------------------------------------
	public class ResurrectReport : Report
	{
		/// <summary>
		/// Always returns true; fields are built by the payment cell factory.
		/// </summary>
		public override bool Set( DataSet Declaration )
		{
			base.Set( Declaration );
			m_CellFactory = new PaymentCellFactory( m_Declaration.Tables["Field"] );
			return true;
		}

		public override SqlCommand Sql( string dateFrom, string dateTo )
		{
			if( m_Declaration == null )
				return base.Sql(dateFrom,dateTo);

			const string Q1 = @"
    DECLARE @SubdealerTable TABLE (SubdealerID INT)
	INSERT INTO @SubdealerTable (SubdealerID) SELECT {0} 
    DELETE FROM @SubdealerTable WHERE EXISTS (SELECT * FROM AccountSubdealers WHERE Login = '{1}') AND SubdealerID NOT IN (SELECT SubdealerID FROM AccountSubdealers WHERE Login = '{1}') 

    DECLARE @TerminalTable TABLE (TerminalID INT)
	INSERT INTO @TerminalTable (TerminalID) SELECT TerminalID FROM Terminals
    DELETE FROM @TerminalTable WHERE EXISTS (SELECT * FROM AccountTerminals WHERE Login = '{1}') AND TerminalID NOT IN (SELECT TerminalID FROM AccountTerminals WHERE Login = '{1}') 
";
			const string Q7 = "SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = {0})";

			// {0} is the date filter and {1} the terminal filter; both appear twice, in the X and
			// Y Commands subqueries. SUBSTRING(...,0,21) returns the first 20 characters, which
			// are compared with InitialSessionNumber. X takes, per session, operator and Params
			// from the earliest row by ServerDateTime; Y takes Data and CompleteDateTime from the
			// latest command by CompleteDateTime.
			const string Q2 = @"SELECT 
	t.TerminalId, CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID,t.Name,
	t.Address,
	t.Memo,
    t.ExtraInfo, 
	X.Initialsessionnumber, 
	X.InitializeDateTime,
	Y.CompleteDateTime, 
	Y.[Login], 
	(SELECT Name FROM NormenoOperators as c WHERE c.normenooperatorId = x.normenooperatorId) + ' (' + LTRIM(STR(x.normenooperatorId)) + ')' as OrigOperator,
	REPLACE(REPLACE(REPLACE(REPLACE(OrigData,'NUMBER=',''),'ACCOUNT=',''),'\n',' '),' TRANSID= ','') as OrigData,  
	SUBSTRING(Data,0,CHARINDEX(',',Data)) as NewOperator,
	REPLACE(REPLACE(REPLACE(REPLACE(SUBSTRING(Data,CHARINDEX(',',Data)+2,100),'NUMBER=',''),'ACCOUNT=',''),'\n',' '),' TRANSID= ','') as NewData,
	X.Amount, 
	X.AmountAll
FROM
Terminals as t,
(	
	SELECT DISTINCT Initialsessionnumber, InitializeDateTime, Amount, AmountAll, TerminalId,
	(SELECT TOP 1 p1.normenooperatorId FROM preprocessingpayments as p1 WHERE p1.Initialsessionnumber = p2.Initialsessionnumber ORDER BY ServerDateTime) as normenooperatorId,
	(SELECT TOP 1 p1.Params FROM preprocessingpayments as p1 WHERE p1.Initialsessionnumber = p2.Initialsessionnumber ORDER BY ServerDateTime) as OrigData
	FROM preprocessingpayments as p2
	WHERE statusid = 106 AND
	 Initialsessionnumber in
		(SELECT SUBSTRING(c.Data,0,21) as Initialsessionnumber
		FROM Commands as c
		WHERE Type =10 {0} {1}
		)
) AS X
LEFT JOIN
(
	SELECT DISTINCT SUBSTRING(c1.Data,0,21) as Initialsessionnumber,[Login],
	(SELECT TOP 1 c2.CompleteDateTime FROM Commands as c2 WHERE SUBSTRING(c1.Data,0,21) = SUBSTRING(c2.Data,0,21) AND c2.Type = 10 ORDER BY CompleteDateTime DESC) as CompleteDateTime,
	SUBSTRING((SELECT TOP 1 c2.Data FROM Commands as c2 WHERE SUBSTRING(c1.Data,0,21) = SUBSTRING(c2.Data,0,21) AND c2.Type = 10 ORDER BY CompleteDateTime DESC),23,100) as Data
	FROM Commands as c1
	WHERE c1.Type = 10 {0} {1}
) AS Y
ON (X.Initialsessionnumber = Y.Initialsessionnumber )
WHERE t.TerminalId = X.TerminalId AND t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable) AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable) 
 ";
			// Unqualified, so it binds to the Commands columns inside each subquery.
			const string Q3 = "AND (CompleteDateTime BETWEEN @DateFrom AND @DateTo) ";
			const string Q4 = "AND TerminalID IN ({0}) ";
			const string Q5 = "AND t.SubdealerID IN ({0}) ";
			const string Q6 = "ORDER BY CompleteDateTime";

			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(Q1, subdealerID < 0 ? 
				string.Format(Q7,(-subdealerID).ToString()): 
				subdealerID.ToString(), SqlLiteral.Escape(client.login));
			sb.AppendFormat(Q2, Q3,terminals != "" ? string.Format(Q4,IdList(terminals)) : "");
			// Appended after Q2, so the subdealer filter extends the outer WHERE, before the ORDER
			// BY added when the command is built.
			if(subdealers != "")
				sb.AppendFormat(Q5,IdList(subdealers));
			SqlCommand command = new SqlCommand( sb.ToString()+Q6 );
			command.Parameters.AddWithValue( "@DateFrom", dateFrom );
			command.Parameters.AddWithValue( "@DateTo", FormatDateTo(dateTo) );
			return command;
		}

		/// <summary>
		/// Normalises a comma-separated list to canonical long values; whitespace around digits is
		/// accepted, an empty item throws.
		/// </summary>
		private static string IdList( string list )
		{
			string[] items = list.Split( ',' );
			for( int i = 0; i < items.Length; i++ )
				items[i] = long.Parse( items[i] ).ToString();
			return string.Join( ",", items );
		}
	}

	//--------------------------------------------------------------
	//	Отчет События (Events)
	//--------------------------------------------------------------
	public class EventsReport : Report
	{
		/// <summary>
		/// Always returns true; uses the empty cell factory and day-by-day processing.
		/// </summary>
		public override bool Set( DataSet Declaration )
		{
			base.Set( Declaration );
			m_CellFactory = new EmptyCellFactory( m_Declaration.Tables["Field"] );
			DayByDayProcessing = true;
			return true;
		}

		public override SqlCommand Sql( string dateFrom, string dateTo )
		{
			if( m_Declaration == null )
				return base.Sql(dateFrom,dateTo);
			// Only subdealer scope is built here; events are selected through the Accounts logins
			// of the scoped subdealers, with no terminal scope.
			const string Q1 = @"
    DECLARE @SubdealerTable TABLE (SubdealerID INT)
	INSERT INTO @SubdealerTable (SubdealerID) SELECT {0} 
    DELETE FROM @SubdealerTable WHERE EXISTS (SELECT * FROM AccountSubdealers WHERE Login = '{1}') AND SubdealerID NOT IN (SELECT SubdealerID FROM AccountSubdealers WHERE Login = '{1}') ";
			const string Q7 = "SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = {0})";

			const string Q2 = @"
    SELECT * FROM Events 
    WHERE EventDateTime BETWEEN @DateFrom AND @DateTo AND 
    Login IN (SELECT Login From Accounts WHERE Accounts.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable)) ";
			const string Q4 = "ORDER BY EventDateTime ";

			StringBuilder sb = new StringBuilder();
			// A negative subdealerID selects all children of its absolute value; the login is
			// quoted by doubling single quotes.
			sb.AppendFormat(Q1,	subdealerID < 0 ? 
				string.Format(Q7, (-subdealerID).ToString()):
				subdealerID.ToString(), SqlLiteral.Escape(client.login));
			sb.Append(Q2);
			SqlCommand command = new SqlCommand( sb.ToString()+Q4 );
			command.Parameters.AddWithValue( "@DateFrom", dateFrom );
			command.Parameters.AddWithValue( "@DateTo", FormatDateTo(dateTo) );
			return command;
		}
	}

	//--------------------------------------------------------------
	//	Отчет Профили
	//--------------------------------------------------------------
	public class ProfilesReport : Report
	{
		/// <summary>
		/// Always returns true; fields are built by the count cell factory.
		/// </summary>
		public override bool Set( DataSet Declaration )
		{
			base.Set( Declaration );
			m_CellFactory = new CountCellFactory( m_Declaration.Tables["Field"] );
			return true;
		}

		public override SqlCommand Sql( string dateFrom, string dateTo )
		{
			if( m_Declaration == null )
				return base.Sql(dateFrom,dateTo);

			// A terminal list is required and may hold at most three items, counted by commas:
			// "1,2,3,4" splits into four and throws.
			if( terminals == "" )
				throw new Exception( "Необходимо выбрать терминалы" );
			if( terminals.Split( ',' ).Length > 3 )
				throw new Exception( "Отчет можно снимать максимум по ТРЕМ терминалам" );

			// Profiles are limited by the subdealer and login access scope as well as by the
			// chosen terminals.
			const string Q0 = @"
    DECLARE @SubdealerTable TABLE (SubdealerID INT)
	INSERT INTO @SubdealerTable (SubdealerID) SELECT {0} 
    DELETE FROM @SubdealerTable WHERE EXISTS (SELECT * FROM AccountSubdealers WHERE Login = @Login) AND SubdealerID NOT IN (SELECT SubdealerID FROM AccountSubdealers WHERE Login = @Login) 

    DECLARE @TerminalTable TABLE (TerminalID INT)
	INSERT INTO @TerminalTable (TerminalID) SELECT TerminalID FROM Terminals
    DELETE FROM @TerminalTable WHERE EXISTS (SELECT * FROM AccountTerminals WHERE Login = @Login) AND TerminalID NOT IN (SELECT TerminalID FROM AccountTerminals WHERE Login = @Login) 
";
			// Used as the SELECT source when subdealerID is negative; otherwise the INSERT selects
			// @SubdealerID itself.
			const string Q7 = "SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = @SubdealerID)";

			const string Q1 = @"
    SELECT p.Name as ProfileName, t.ExtraInfo, 
    t.TerminalId, t.Name as TerminalName, t.Address as TerminalAddress, t.ExtraInfo, CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID,t.SubdealerID, (SELECT Name FROM Subdealers WHERE SubdealerID = t.SubdealerID) as SubdealerName,
    d.OperatorID, (SELECT Name FROM Operators WHERE OperatorID = d.OperatorID) as OperatorName,  
    (SELECT Name FROM Tickets WHERE TicketID = d.TicketID) as TicketName,  
    (SELECT Name FROM Tickets WHERE TicketID = d.ErrorTicketID) as ErrorTicketName,  
    (SELECT Name FROM Comissions WHERE ComissionID = d.ComissionID) as ComissionName,
    (SELECT NormenoOperatorID FROM Operators WHERE OperatorID = d.OperatorID) as NormenoOperatorID,  
    d.MinPayment, d.MaxPayment
    FROM Profiles as p, ProfileData as d, Terminals as t
    WHERE p.ProfileId = d.ProfileId AND d.ProfileId = t.ProfileId AND t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable) AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable) ";

			const string Q3 = "AND t.TerminalID IN ({0}) ";
			const string Q4 = "AND d.OperatorID IN ({0}) ";
			const string Q5 = "ORDER BY TerminalID";

			string Q2 = terminals != "" ? string.Format(Q3,IdList(terminals)) : "";
			string Q6 = operators != "" ? string.Format(Q4,IdList(operators)) : "";
			// Because terminals was checked above, Q2 is never empty here. Math.Abs lets both
			// shapes use one parameter: -5 gives the children of 5, 7 gives 7 alone.
			SqlCommand command = new SqlCommand( string.Format(Q0, subdealerID < 0 ? Q7 : "@SubdealerID")+Q1+Q2+Q6+Q5 );
			command.Parameters.AddWithValue( "@SubdealerID", Math.Abs(subdealerID) );
			// A null login is sent as an empty string.
			command.Parameters.AddWithValue( "@Login", client.login ?? "" );
			return command;
		}

		/// <summary>
		/// Rewrites each list item through long.Parse and joins them back with commas.
		/// </summary>
		private static string IdList( string list )
		{
			string[] items = list.Split( ',' );
			for( int i = 0; i < items.Length; i++ )
				items[i] = long.Parse( items[i] ).ToString();
			return string.Join( ",", items );
		}
	}

	//--------------------------------------------------------------
	//	Отчет История терминала
	//--------------------------------------------------------------
	public class TerminalsHistoryReport : Report
	{
		/// <summary>
		/// Always returns true; uses the empty cell factory.
		/// </summary>
		public override bool Set( DataSet Declaration )
		{
			base.Set( Declaration );
			m_CellFactory = new EmptyCellFactory( m_Declaration.Tables["Field"] );
			return true;
		}

		public override SqlCommand Sql( string dateFrom, string dateTo )
		{
			if( m_Declaration == null )
				return base.Sql(dateFrom,dateTo);

			const string Q1 = @"
    DECLARE @SubdealerTable TABLE (SubdealerID INT)
	INSERT INTO @SubdealerTable (SubdealerID) SELECT {0} 
    DELETE FROM @SubdealerTable WHERE EXISTS (SELECT * FROM AccountSubdealers WHERE Login = '{1}') AND SubdealerID NOT IN (SELECT SubdealerID FROM AccountSubdealers WHERE Login = '{1}') 

    DECLARE @TerminalTable TABLE (TerminalID INT)
	INSERT INTO @TerminalTable (TerminalID) SELECT TerminalID FROM Terminals
    DELETE FROM @TerminalTable WHERE EXISTS (SELECT * FROM AccountTerminals WHERE Login = '{1}') AND TerminalID NOT IN (SELECT TerminalID FROM AccountTerminals WHERE Login = '{1}') 
";
			const string Q7 = "SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = {0})";

			// Missing note and amount values are reported as 0 through ISNULL.
			const string Q2 = @"
    SELECT 
        h.SubdealerID, 
        h.TerminalID, CONVERT(XML,t.ExtraInfo).value('data(/root/euro_id)[1]', 'varchar(20)') AS EuroID,t.[Name] as TerminalName,
        t.Address as TerminalAddress,
        t.ExtraInfo, 
        h.EventDateTime, 
        ISNULL(h.TerminalNotes,0) as TerminalNotes,
        ISNULL(h.TerminalAmount,0) as TerminalAmount FROM TerminalsHistory as h, Terminals as t
    WHERE h.TerminalID = t.TerminalID AND t.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable) AND t.TerminalID IN (SELECT TerminalID FROM @TerminalTable)";

			const string Q3 = "AND (EventDateTime BETWEEN @DateFrom AND @DateTo) ";
			const string Q4 = "AND h.TerminalID IN ({0}) ";
			const string Q5 = "ORDER BY EventDateTime";

			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(Q1,	subdealerID < 0 ? 
				string.Format(Q7,(-subdealerID).ToString()): 
				subdealerID.ToString(), SqlLiteral.Escape(client.login));
			sb.Append(Q2);
			// The date filter is always applied; the terminal filter only when a list was chosen.
			sb.Append(Q3);
			sb.Append(terminals != "" ? string.Format(Q4, IdList(terminals)) : "");
			SqlCommand command = new SqlCommand( sb.ToString()+Q5 );
			command.Parameters.AddWithValue( "@DateFrom", dateFrom );
			command.Parameters.AddWithValue( "@DateTo", FormatDateTo(dateTo) );
			return command;
		}

		/// <summary>
		/// Same normalisation: each item parsed as long, an empty item throws FormatException.
		/// </summary>
		private static string IdList( string list )
		{
			string[] items = list.Split( ',' );
			for( int i = 0; i < items.Length; i++ )
				items[i] = long.Parse( items[i] ).ToString();
			return string.Join( ",", items );
		}
	}

	//--------------------------------------------------------------
	//	Отчет Балансы
	//--------------------------------------------------------------
	public class BalancesReport : Report
	{
		/// <summary>
		/// Always returns true; uses the empty cell factory.
		/// </summary>
		public override bool Set( DataSet Declaration )
		{
			base.Set( Declaration );
			m_CellFactory = new EmptyCellFactory( m_Declaration.Tables["Field"] );
			return true;
		}

		public override SqlCommand Sql( string dateFrom, string dateTo )
		{
			if( m_Declaration == null )
				return base.Sql(dateFrom,dateTo);

			const string Q1 = @"
    DECLARE @SubdealerTable TABLE (SubdealerID INT)
	INSERT INTO @SubdealerTable (SubdealerID) SELECT {0} 
    DELETE FROM @SubdealerTable WHERE EXISTS (SELECT * FROM AccountSubdealers WHERE Login = '{1}') AND SubdealerID NOT IN (SELECT SubdealerID FROM AccountSubdealers WHERE Login = '{1}') ";
			const string Q7 = "SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = {0})";

			// Only subdealer scope applies; a missing balance reads as 0.
			const string Q2 = @"
    SELECT 
        b.EventDateTime, 
        s.SubdealerID, 
        s.[Name] as SubdealerName,
        b.GateProfileID as GateProfileID,
        (SELECT Name FROM GateProfiles WHERE GateProfiles.GateProfileID = b.GateProfileID) as GateProfileName,
        (SELECT Name FROM Gateways WHERE Gateways.GatewayID = b.GatewayID) as Gateway,
        ISNULL(b.Balance,0) as Balance
    FROM Balances as b, Subdealers as s
    WHERE b.SubdealerID = s.SubdealerID AND s.SubdealerID IN (SELECT SubdealerID FROM @SubdealerTable) ";

			const string Q3 = "AND (EventDateTime BETWEEN @DateFrom AND @DateTo) ";
			const string Q4 = "AND b.SubdealerID IN ({0}) ";
			const string Q5 = "AND b.GatewayID IN ({0}) ";
			const string Q6 = "ORDER BY EventDateTime";

			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(Q1,	subdealerID < 0 ? 
				string.Format(Q7,(-subdealerID).ToString()): 
				subdealerID.ToString(), SqlLiteral.Escape(client.login));
			sb.Append(Q2);
			sb.Append(Q3);
			// Subdealer and gateway filters are added only for non-empty lists, after the date
			// filter and before ORDER BY.
			sb.Append(subdealers != "" ? string.Format(Q4, IdList(subdealers)) : "");
			sb.Append(gateways != "" ? string.Format(Q5, IdList(gateways)) : "");
			SqlCommand command = new SqlCommand( sb.ToString()+Q6 );
			command.Parameters.AddWithValue( "@DateFrom", dateFrom );
			command.Parameters.AddWithValue( "@DateTo", FormatDateTo(dateTo) );
			return command;
		}

		/// <summary>
		/// Each item is parsed as a long and written back in canonical form, e.g. "+3" becomes "3".
		/// </summary>
		private static string IdList( string list )
		{
			string[] items = list.Split( ',' );
			for( int i = 0; i < items.Length; i++ )
				items[i] = long.Parse( items[i] ).ToString();
			return string.Join( ",", items );
		}
	}

	//--------------------------------------------------------------
	//	Экранирование строковых литералов SQL
	//--------------------------------------------------------------
	internal static class SqlLiteral
	{
		/// <summary>
		/// Doubles every single quote so the value stays inside a '...' literal, e.g. a'b becomes
		/// a''b. Null stays null, and string.Format writes a null argument as an empty string.
		/// </summary>
		public static string Escape( string value )
		{
			return value == null ? null : value.Replace( "'", "''" );
		}
	}
}
