/*
 * Builds the SQL command for the preprocessing payments report. Set configures the base report and
 * swaps in a payment cell factory. Sql reads the filter codes from the declaration's Condition
 * table, along with the subdealer, terminal, gateway and operator lists and the login set by
 * ReportFactory. It emits a batch that first fills temp tables limiting which subdealers,
 * terminals and operator groups the login may see. It then runs one SELECT over a UNION ALL of
 * four branches, capped at maxReportSelect rows and sorted by terminal name and initialize time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace ReportsConstructor
{
  /// <summary>
  /// Preprocessing report; overrides only setup and SQL generation, and the row and column layout
  /// comes from the base Report.
  /// </summary>
  public class PredprocReport : Report
  {

    /// <summary>
    /// Runs the base setup first, so keys, caption factories and sort settings exist, then replaces
    /// the cell factory built there with one for payment fields.
    /// </summary>
    public override Boolean Set(DataSet Declaration)
    {
      base.Set(Declaration);

      // Фабрика ячеек показателя платежей
      m_CellFactory = new PaymentCellFactory(m_Declaration.Tables["Field"]);
      DayByDayProcessing = true;
      return true;
    }

    /// <summary>
    /// Doubles every apostrophe so the value stays inside a single-quoted SQL literal; null passes
    /// through as null.
    /// </summary>
    private static string QuoteSql(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Normalises a comma-separated id list by parsing each item as a long and re-rendering it with
    /// the invariant culture, e.g. " 5, 12" becomes "5,12". A non-numeric item throws
    /// FormatException; null or empty input is returned unchanged, so callers compare the result
    /// with "".
    /// </summary>
    private static string IdList(string value)
    {
      if (string.IsNullOrEmpty(value))
        return value;
      string[] items = value.Split(',');
      for (int i = 0; i < items.Length; i++)
      {
        items[i] = long.Parse(items[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
      }
      return string.Join(",", items);
    }
    
    /// <summary>
    /// Without a declaration there are no conditions to read, so it defers to the base placeholder
    /// command.
    /// </summary>
    public override SqlCommand Sql(string dateFrom, string dateTo)
    {
      if (m_Declaration == null)
        return base.Sql(dateFrom, dateTo);

      #region prepare sql

      // {0} is a SELECT expression of subdealer ids, {1} the quoted login and {2} the raw
      // subdealerID. The DELETE steps remove ids not linked to the login, but only when that login
      // has at least one link row; a login with none keeps every subdealer and terminal.
      string strSqlFormatC = @"
    if object_id ('tempdb..#SubdealerTable','u' ) is not null
        drop table #SubdealerTable;

    create TABLE #SubdealerTable (SubdealerID INT);
    INSERT INTO #SubdealerTable (SubdealerID)
    SELECT {0};
    DELETE FROM #SubdealerTable
        WHERE EXISTS (SELECT * FROM AccountSubdealers WHERE Login = '{1}') 
        AND SubdealerID NOT IN (SELECT SubdealerID FROM AccountSubdealers WHERE Login = '{1}');

    if object_id ('tempdb..#TerminalTable') is not null
        drop TABLE #TerminalTable;

    create TABLE #TerminalTable (TerminalID INT);
    INSERT INTO #TerminalTable (TerminalID)
    SELECT TerminalID FROM Terminals;
    DELETE FROM #TerminalTable
        WHERE EXISTS (SELECT * FROM AccountTerminals WHERE Login = '{1}') 
        AND TerminalID NOT IN (SELECT TerminalID FROM AccountTerminals WHERE Login = '{1}');
    
    if object_id ('tempdb..#SubdealerOperatorsTable') is not null
        drop TABLE #SubdealerOperatorsTable;

    create TABLE #SubdealerOperatorsTable (GroupID INT);
    INSERT INTO #SubdealerOperatorsTable (GroupID)
    SELECT distinct GroupID
    FROM NormenoOperators q, GetSubdealerOperatorsFunc ({2}) AS so
    WHERE q.NormenoOperatorID =so.NormenoOperatorID
    ;

    with TerminalsTable (TerminalID, Name ,Address ,SubdealerID, ExtraInfo, Branch, Department, TerritorialAttribute, EuroID) as (
        SELECT t.TerminalID, Name ,Address ,t.SubdealerID, ExtraInfo  ,NULL,NULL,NULL,
                    CONVERT(XML,t.ExtraInfo).value (
                        'data(/root/euro_id)[1]',
                        'varchar(20)') FROM Terminals AS t
                        )
                    ";

      // Used when subdealerID is negative: -7 yields "SELECT SubdealerID FROM HierarchyMap WHERE
      // (HierarchyMap.ParentID = 7)", which selects the children of subdealer 7 instead of one
      // literal id.
      string strSubdealerC = "SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = {0})";
      // {0} is the source table and {1} the Reward expression placed directly after SELECT, so
      // strSqlCalcFields must end with a comma.
      string strMainSqlFormat = @"SELECT {1} p.TerminalID, p.NormenoOperatorID,p.StatusID,p.InitializeDateTime,p.Params,p.InitialSessionNumber,p.SessionNumber,(CASE WHEN p.PaymentDateTime IS NULL THEN p.InitializeDateTime ELSE p.PaymentDateTime END) AS PaymentDateTime,p.PaymentDateTime AS PaymentDateTimeReal,(SELECT GatewayId FROM NormenoOperators WHERE NormenoOperatorId = p.NormenoOperatorId) as GateId, GateKeyID,(SELECT [Name] FROM Gateways WHERE GatewayId = (SELECT GatewayId FROM NormenoOperators WHERE NormenoOperatorId = p.NormenoOperatorId) ) as PaySystem,(SELECT Description FROM PaymentCriteria WHERE PaymentCriteria.CriteriaID IN (SELECT CriteriaID FROM PaymentCriteriaMap WHERE PaymentCriteriaMap.statusid = p.statusid AND PaymentCriteriaMap.CriteriaId IN (" + string.Join(",", Report.ConditionCriteria.ToArray()) + @"))) AS MStatus,p.ErrorCode, (CASE WHEN p.ErrorCode >= 0 THEN (SELECT PaymentErrorCodes.[Description] FROM PaymentErrorCodes
                                WHERE PaymentErrorCodes.ErrorCode = p.ErrorCode)
                                ELSE (SELECT PaymentErrorDescriptions.[Description] FROM PaymentErrorDescriptions
                                WHERE PaymentErrorDescriptions.ID = -p.ErrorCode) END) AS ErrorMessage,CASE WHEN ROUND(p.Amount,2) = ROUND(p.AmountAll,2) THEN 'Без доп. комиссии' ELSE 'С доп. комиссией' END AS ComissionType,CASE WHEN p.Flags & 8 = 8 THEN 'Фискальный' ELSE 'Нефискальный' END AS FiscalFlag,ISNULL(p.Amount,0) AS Amount, ISNULL(p.OriginalAmount,0) AS OriginalAmount, ISNULL(p.AmountAll,0) AS AmountAll,t.EuroID,t.Name AS TerminalName, t.Address AS TerminalAddress, t.ExtraInfo, s.Name AS SubdealerName, s.SubdealerId,o.Name AS NormenoOperatorName, o.OperatorID FROM {0} AS p,TerminalsTable AS t, Subdealers AS s, NormenoOperators AS o, #SubdealerOperatorsTable AS so1 
                                WHERE t.TerminalID = p.TerminalID AND t.SubdealerID=s.SubdealerId AND p.NormenoOperatorID=o.NormenoOperatorID AND t.SubdealerID IN (SELECT SubdealerID FROM #SubdealerTable) AND t.TerminalID IN (SELECT TerminalID FROM #TerminalTable) AND o.GroupID = so1.GroupID ";
      // Statuses mapped to criterion 2 are filtered by PaymentDateTime; all other statuses use
      // InitializeDateTime in the next template. The two clauses are therefore disjoint, so one
      // table's two branches never return the same row twice.
      string strSqlInitializeDate = "AND ((PaymentDateTime BETWEEN '{0}' AND '{1}') AND p.StatusID IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID=2)) ";
      string strSqlPaymentDate = "AND ((InitializeDateTime BETWEEN '{0}' AND '{1}') AND p.StatusID NOT IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID=2)) ";
      string strSqlSubdealers = "AND s.SubdealerID IN ({0}) ";
      string strSqlTerminals = "AND p.TerminalID IN ({0}) ";
      string strSqlGateways = "AND o.GatewayID IN ({0}) ";
      string strSqlOperators = "AND o.GroupID IN (SELECT GroupID FROM NormenoOperators WHERE NormenoOperators.OperatorID IN ({0})) ";
      string strSqlCriteria = "AND p.StatusID IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID IN ({0})) ";
      string strSqlCalcFields = "CASE WHEN p.StatusID IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID=2) THEN dbo.GetPaymentReward(p.TerminalID, p.NormenoOperatorID, p.PaymentDateTime, p.OriginalAmount) ELSE 0 END AS Reward,";
      // Keeps rows whose Flags match flags on every bit not set in ignoreFlags. Trace: ~(Flags ^
      // flags) has 1 where the bits agree, OR-ing ignoreFlags forces the ignored bits to 1, and
      // the outer ~ is 0 only if every bit is 1.
      string strSqlFlagsCondition = "AND ~((~(p.Flags ^ {0})) | {1}) = 0 ";
      // The list is embedded as one quoted string and expanded to integers by the database
      // function.
      string strSqlGateKeysCondition = "AND GateKeyID IN (SELECT number FROM iter_intlist_to_table('{0}')) ";
      string strSqlOrderBy = "ORDER BY TerminalName,p.InitializeDateTime ";

      DataRow[] rows = null;
      DataTable conditionTable = m_Declaration.Tables["Condition"];

      // Uses the first CriteriaID condition row if present; an empty value falls back to the full
      // default criteria list.
      string sCriteria = "";
      rows = conditionTable.Select("Code='CriteriaID'");
      if (rows.Length != 0)
      {
        sCriteria = IdList((string)rows[0]["Value"]);
      }
      if (sCriteria == "")
      {
        sCriteria = string.Join(",", Report.ConditionCriteria.ToArray());
      }

      string subdealers = IdList(this.subdealers);
      string terminals = IdList(this.terminals);
      string gateways = IdList(this.gateways);
      string operators = IdList(this.operators);


      string sCalcFields = "";
      rows = conditionTable.Select("Code='CalcFields'");
      if (rows.Length != 0)
      {
        sCalcFields = (string)rows[0]["Value"];
      }
      // не было по умолчанию
      if (sCalcFields == "")
      {
        // Without CalcFields the Reward column is a constant 0, so the column set still matches
        // across every UNION ALL branch.
        strSqlCalcFields = "CAST(0 as FLOAT) AS Reward,";
      }

      string sComissionType = "";
      rows = conditionTable.Select("Code='ComissionType'");
      if (rows.Length != 0)
      {
        sComissionType = (string)rows[0]["Value"];
      }
      // "0" keeps only rows whose amounts differ at two decimals, "1" only rows where they are
      // equal; any other value adds no filter.
      if (sComissionType == "0")
      {
        sComissionType = "AND ROUND(p.Amount,2) != ROUND(p.AmountAll,2) ";
      }
      else if (sComissionType == "1")
      {
        sComissionType = "AND ROUND(p.Amount,2) = ROUND(p.AmountAll,2) ";
      }
      else
      {
        sComissionType = "";
      }
      string GateKeyIDList = "";
      rows = conditionTable.Select("Code='GateKeyIDList'");
      if (rows.Length != 0)
      {
        GateKeyIDList = QuoteSql((string)rows[0]["Value"]);
      }
      // Blanking the template makes the later AppendFormat calls with GateKeyIDList append
      // nothing.
      if (GateKeyIDList == "")
      {
        strSqlGateKeysCondition = "";
      }

      int flags = 0;
      // -1 means every bit is ignored; SetConditionsFlags clears the bit of each flag that has a
      // "0" or "1" condition, and sets that bit in flags for "1".
      int ignoreFlags = -1;

      SetConditionsFlags(conditionTable, ref flags, ref ignoreFlags);

      string sMtsRegionsSql = "";
      rows = conditionTable.Select("Code='MtsRegions'");
      if (rows.Length != 0 && (string)rows[0]["Value"] != "")
      {
        sMtsRegionsSql = string.Format("AND dbo.CheckParamsForMTSRegions(p.Params,'{0}') = 1 ", QuoteSql((string)rows[0]["Value"]));
      }
      //=================
      System.Text.StringBuilder sbComplete = new System.Text.StringBuilder();
      // Both login placeholders get the same quoted login, while {2} passes subdealerID unchanged,
      // negative or not, to the operators function.
      sbComplete.AppendFormat(strSqlFormatC,
        subdealerID < 0 ? string.Format(strSubdealerC, (-subdealerID).ToString()) : subdealerID.ToString(),
        QuoteSql(client.login), subdealerID);

      System.Text.StringBuilder sbSelect = new System.Text.StringBuilder();
      sbSelect.AppendFormat(strMainSqlFormat, "PreprocessingPayments", strSqlCalcFields);
      // FormatDateTo subtracts 2 ms from the end, so an end of 00:00:00 becomes 23:59:59.998 of
      // the previous day and BETWEEN excludes the end instant.
      sbSelect.AppendFormat(strSqlInitializeDate, dateFrom, FormatDateTo(dateTo));
      if (subdealers != "")
      {
        sbSelect.AppendFormat(strSqlSubdealers, subdealers);
      }
      if (terminals != "")
      {
        sbSelect.AppendFormat(strSqlTerminals, terminals);
      }
      if (gateways != "")
      {
        sbSelect.AppendFormat(strSqlGateways, gateways);
      }
      if (operators != "")
      {
        sbSelect.AppendFormat(strSqlOperators, operators);
      }
      sbSelect.AppendFormat(strSqlCriteria, sCriteria);
      sbSelect.Append(sComissionType);
      // Adds the bit test only when some flag condition cleared a bit; otherwise every row would
      // pass it anyway.
      if (ignoreFlags != -1)
      {
        sbSelect.AppendFormat(strSqlFlagsCondition, flags, ignoreFlags);
      }
      sbSelect.AppendFormat(strSqlGateKeysCondition, GateKeyIDList);
      sbSelect.Append(sMtsRegionsSql);
      // The four branches cover both date rules for PreprocessingPayments and then for
      // PreprocessingNewPayments, each with the same filter clauses in the same order.
      sbSelect.Append("UNION ALL ");
      sbSelect.AppendFormat(strMainSqlFormat, "PreprocessingPayments", strSqlCalcFields);
      sbSelect.AppendFormat(strSqlPaymentDate, dateFrom, FormatDateTo(dateTo));
      if (subdealers != "")
      {
        sbSelect.AppendFormat(strSqlSubdealers, subdealers);
      }
      if (terminals != "")
      {
        sbSelect.AppendFormat(strSqlTerminals, terminals);
      }
      if (gateways != "")
      {
        sbSelect.AppendFormat(strSqlGateways, gateways);
      }
      if (operators != "")
      {
        sbSelect.AppendFormat(strSqlOperators, operators);
      }
      sbSelect.AppendFormat(strSqlCriteria, sCriteria);
      sbSelect.Append(sComissionType);
      if (ignoreFlags != -1)
      {
        sbSelect.AppendFormat(strSqlFlagsCondition, flags, ignoreFlags);
      }
      sbSelect.AppendFormat(strSqlGateKeysCondition, GateKeyIDList);
      sbSelect.Append(sMtsRegionsSql);
      sbSelect.Append("UNION ALL ");

      // Second table, same filters; UNION ALL keeps duplicates between the two tables.
      sbSelect.AppendFormat(strMainSqlFormat, "PreprocessingNewPayments", strSqlCalcFields);
      sbSelect.AppendFormat(strSqlInitializeDate, dateFrom, FormatDateTo(dateTo));
      if (subdealers != "")
      {
        sbSelect.AppendFormat(strSqlSubdealers, subdealers);
      }
      if (terminals != "")
      {
        sbSelect.AppendFormat(strSqlTerminals, terminals);
      }
      if (gateways != "")
      {
        sbSelect.AppendFormat(strSqlGateways, gateways);
      }
      if (operators != "")
      {
        sbSelect.AppendFormat(strSqlOperators, operators);
      }
      sbSelect.AppendFormat(strSqlCriteria, sCriteria);
      sbSelect.Append(sComissionType);
      if (ignoreFlags != -1)
      {
        sbSelect.AppendFormat(strSqlFlagsCondition, flags, ignoreFlags);
      }
      sbSelect.AppendFormat(strSqlGateKeysCondition, GateKeyIDList);
      sbSelect.Append(sMtsRegionsSql);
      sbSelect.Append("UNION ALL ");
      sbSelect.AppendFormat(strMainSqlFormat, "PreprocessingNewPayments", strSqlCalcFields);
      sbSelect.AppendFormat(strSqlPaymentDate, dateFrom, FormatDateTo(dateTo));
      if (subdealers != "")
      {
        sbSelect.AppendFormat(strSqlSubdealers, subdealers);
      }
      if (terminals != "")
      {
        sbSelect.AppendFormat(strSqlTerminals, terminals);
      }
      if (gateways != "")
      {
        sbSelect.AppendFormat(strSqlGateways, gateways);
      }
      if (operators != "")
      {
        sbSelect.AppendFormat(strSqlOperators, operators);
      }
      sbSelect.AppendFormat(strSqlCriteria, sCriteria);
      sbSelect.Append(sComissionType);
      if (ignoreFlags != -1)
      {
        sbSelect.AppendFormat(strSqlFlagsCondition, flags, ignoreFlags);
      }
      sbSelect.AppendFormat(strSqlGateKeysCondition, GateKeyIDList);
      sbSelect.Append(sMtsRegionsSql);


      #endregion

      // Формируется SQL запрос
      return new SqlCommand(string.Format("{0}\r\nSELECT {1} * FROM ({2}) AS p\r\n{3}",
          sbComplete.ToString(),
          "TOP "+ maxReportSelect,
          sbSelect.ToString(), strSqlOrderBy));

    }
  }
}
