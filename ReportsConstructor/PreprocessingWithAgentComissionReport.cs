/*
 * Builds the SQL command for a detail report of preprocessing payments with dealer commission, for
 * exactly one subdealer. Set stores the declaration, creates a payment cell factory from its Field
 * table and switches on day-by-day processing. Sql reads the declaration's Condition rows into SQL
 * filter fragments and normalises every id list with IntList. It then joins a setup script, which
 * fills temp tables and opens a CTE, to a SELECT over four UNION ALL branches:
 * PreprocessingPayments and PreprocessingNewPayments, each split into two date rules. Without a
 * declaration, Sql falls back to the base query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace ReportsConstructor
{
    /// <summary>
    /// Отчет-детализация по подготовительным платежам к основным
    /// </summary>
    public class PreprocessingWithAgentComissionReport : Report
    {
        /// <summary>
        /// Установка декларации
        /// </summary>
        /// <param name="declaration">декларация</param>
        public override bool Set(DataSet declaration)
        {
            // The Field table is read from m_Declaration only after base.Set has run, so these two
            // calls must stay in this order.
            base.Set(declaration);
            m_CellFactory = new PaymentCellFactory(m_Declaration.Tables["Field"]);
            DayByDayProcessing = true;
            // Returns true no matter what base.Set returned.
            return true;
        }

        /// <summary>
        /// Построить SQL-команду отчета: детализация с комиссией дилера за период
        /// </summary>
        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            // When no declaration has been set, the base report's query is used and none of the
            // filters below apply.
            if (m_Declaration == null)
                return base.Sql(dateFrom, dateTo);

            // Exactly one subdealer must be chosen: an empty list is rejected, and so is any list
            // with a comma after its first character, such as "5,6".
            if (subdealers == "" || subdealers.IndexOf(',') > 0)
                throw new Exception("Необходимо выбрать ОДНОГО субдилера");

            //Внутренний скрипт выбора данных из таблицы Payments
            string vInnerScript =
            @"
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
            WHERE q.NormenoOperatorID =so.NormenoOperatorID;

            with TerminalsTable (TerminalID, Name ,Address ,SubdealerID, ExtraInfo, Branch, Department, TerritorialAttribute, EuroID) as (
                SELECT t.TerminalID, Name ,Address ,t.SubdealerID, ExtraInfo  ,NULL ,NULL ,NULL ,NULL FROM Terminals AS t)";

            //Выборка subdealerid вложенного дилера в скрипте vInnerScript
            const string vInnerSrcipItemIDNested = "SubdealerID FROM HierarchyMap WHERE (HierarchyMap.ParentID = {0})";

            //Собственно скрипт выборки
            string vOuterScript =
            @"SELECT {1} p.TerminalID, p.NormenoOperatorID,p.StatusID,p.InitializeDateTime,p.Params,p.InitialSessionNumber,
            p.SessionNumber,(CASE WHEN p.PaymentDateTime IS NULL THEN p.InitializeDateTime ELSE p.PaymentDateTime END) AS PaymentDateTime
            ,p.PaymentDateTime AS PaymentDateTimeReal,(SELECT GatewayId FROM NormenoOperators WHERE NormenoOperatorId = p.NormenoOperatorId) as GateId,
            GateKeyID,(SELECT [Name] FROM Gateways WHERE GatewayId = (SELECT GatewayId FROM NormenoOperators WHERE NormenoOperatorId = p.NormenoOperatorId) ) as PaySystem
            ,(SELECT Description FROM PaymentCriteria WHERE PaymentCriteria.CriteriaID IN 
            (SELECT CriteriaID FROM PaymentCriteriaMap 
            WHERE PaymentCriteriaMap.statusid = p.statusid AND PaymentCriteriaMap.CriteriaId IN (" + IntList(string.Join(",", ConditionCriteria.ToArray())) + @"))) AS MStatus 
            ,p.ErrorCode, (CASE WHEN p.ErrorCode >= 0 THEN (SELECT PaymentErrorCodes.[Description] FROM PaymentErrorCodes
                WHERE PaymentErrorCodes.ErrorCode = p.ErrorCode)
                ELSE (SELECT PaymentErrorDescriptions.[Description] FROM PaymentErrorDescriptions
                WHERE PaymentErrorDescriptions.ID = -p.ErrorCode) END) AS ErrorMessage
            ,CASE 
            WHEN ROUND(p.Amount,2) = ROUND(p.AmountAll,2) 
            THEN 'Без доп. комиссии' 
            ELSE 'С доп. комиссией' 
            END AS ComissionType
            ,CASE 
            WHEN p.Flags & 8 = 8 
            THEN 'Фискальный' 
            ELSE 'Нефискальный' 
            END AS FiscalFlag
            ,ISNULL((SELECT TOP 1 AgentAmount FROM SubdealerAgentComission sac WHERE sac.InitialSessionNumber=p.InitialSessionNumber), ISNULL(p.AmountAll,0)) as AmountFromSubdealer
            ,ISNULL(p.Amount,0) AS Amount, ISNULL(p.OriginalAmount,0) AS OriginalAmount, ISNULL(p.AmountAll,0) AS AmountAll,
            t.Name AS TerminalName, t.Address AS TerminalAddress, t.ExtraInfo, s.Name AS SubdealerName
            ,s.SubdealerId,o.Name AS NormenoOperatorName, o.OperatorID FROM {0} AS p, TerminalsTable AS t, Subdealers AS s, NormenoOperators AS o, #SubdealerOperatorsTable AS so1
            WHERE t.TerminalID = p.TerminalID
            AND t.SubdealerID=s.SubdealerId
            AND p.NormenoOperatorID=o.NormenoOperatorID
            AND t.SubdealerID IN (SELECT SubdealerID FROM #SubdealerTable)
            AND t.TerminalID IN (SELECT TerminalID FROM #TerminalTable)
            AND o.GroupID = so1.GroupID 
			";

            // Payments whose status is in criterion 2 are placed in the period by PaymentDateTime.
            // This is the same status set for which Reward is computed.
            const string vDateFilter1 = @"AND ((PaymentDateTime BETWEEN @dateFrom AND @dateTo) AND
            p.StatusID IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID=2)) ";

            // This is the complement of vDateFilter1: statuses outside criterion 2 are dated by
            // InitializeDateTime. Within each table, a payment matches only one of the two
            // branches.
            const string vDateFilter2 = @"AND ((InitializeDateTime BETWEEN @dateFrom AND @dateTo) AND
            p.StatusID NOT IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID=2)) ";

            //subdealer filter
            const string vSubdealerFilter = @"AND s.SubdealerID IN ({0}) ";

            //terminal filter
            const string vTerminalFilter = @"AND p.TerminalID IN ({0}) ";

            // The gateway and operator filters compare against o, the NormenoOperators row
            // joined to the payment. The operator filter matches by GroupID, so every operator
            // sharing a group with a chosen OperatorID is included.
            const string vGatewayFilter = @"AND o.GatewayID IN ({0}) ";

            const string vOperatorFilter = @"AND o.GroupID IN 
            (SELECT GroupID FROM NormenoOperators WHERE NormenoOperators.OperatorID IN ({0})) ";

            //status filter
            const string vStatusFilter = @"AND p.StatusID IN 
            (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID IN ({0})) ";

            //поле вознаграждения
            string vRewardField = @"CASE WHEN p.StatusID IN (SELECT StatusID FROM PaymentCriteriaMap WHERE CriteriaID=2) THEN dbo.GetPaymentReward(p.TerminalID, p.NormenoOperatorID, p.PaymentDateTime, p.OriginalAmount) ELSE 0 END AS Reward,";

            //flags filter
            const string vFlagsFilter = @"AND ~((~(p.Flags ^ {0})) | {1}) = 0 ";

            //gate key filter
            const string vGateKeyIDListFilter = @"AND GateKeyID IN (SELECT number FROM iter_intlist_to_table('{0}')) ";

            // Every option below is looked up by Code in this table, and only the first matching
            // row's Value is used.
            DataTable vConditionTable = m_Declaration.Tables["Condition"];

            //получаем строку с условием CriteriaID
            String rCriteriaString = "";
            DataRow[] rows = vConditionTable.Select("Code='CriteriaID'");
            if (rows.Length > 0)
                rCriteriaString = (String)rows[0]["Value"];

            // If no CriteriaID was given, the status filter falls back to all of
            // ConditionCriteria, the same list used for the MStatus column.
            if (rCriteriaString == "")
                rCriteriaString = string.Join(",", ConditionCriteria.ToArray());
            rCriteriaString = IntList(rCriteriaString);

            //переменная если не пустая, добавляет поля и суммы
            //на основании параметра отчета CalcFields
            //формируем строку с калькулируемыми полями
            string calcFields = "";
            rows = vConditionTable.Select("Code='CalcFields'");
            if (rows.Length > 0)
                calcFields = (String)rows[0]["Value"];
            // Only a non-empty CalcFields value computes Reward through dbo.GetPaymentReward.
            // Otherwise a constant 0 float keeps the column present. Both forms end in a comma
            // because they fill {1} straight after SELECT.
            vRewardField = calcFields == "" ? "CAST(0 as FLOAT) AS Reward," : vRewardField;

            //получаем строку с условием ComissionType - обычным или с доп.комиссией
            String vComissionTypeString = "";
            rows = vConditionTable.Select("Code='ComissionType'");
            if (rows.Length > 0)
                vComissionTypeString = (String)rows[0]["Value"];

            // This matches the ComissionType column labels: "0" keeps rows whose rounded Amount
            // and AmountAll differ (with extra commission), and "1" keeps rows where they are
            // equal. Any other value, including a missing row, adds no filter.
            switch (vComissionTypeString)
            {
                case "0":
                    vComissionTypeString = "AND ROUND(p.Amount,2) != ROUND(p.AmountAll,2) ";
                    break;
                case "1":
                    vComissionTypeString = "AND ROUND(p.Amount,2) = ROUND(p.AmountAll,2) ";
                    break;
                default:
                    vComissionTypeString = "";
                    break;
            }            

            //платежи мониторинга
            String vMonitoringFilter = "AND p.InitialSessionNumber NOT LIKE '%P%'";
            rows = vConditionTable.Select("Code='MonitoringPaymentsFlags'");
            // By default, payments whose InitialSessionNumber contains 'P' are excluded. Only an
            // explicit "0" drops that exclusion.
            if (rows.Length > 0 && (String)rows[0]["Value"] == "0")
                vMonitoringFilter = "";

            String vGateKeyIDString = "";
            rows = vConditionTable.Select("Code='GateKeyIDList'");
            if (rows.Length > 0)
                vGateKeyIDString = (String)rows[0]["Value"];
            // The value is embedded inside a quoted SQL literal passed to iter_intlist_to_table,
            // so single quotes are doubled.
            vGateKeyIDString = vGateKeyIDString.Replace("'", "''");

            // Empty lists stay empty and their filters are skipped below. Non-empty ones are
            // normalised, for example " 3, 8" becomes "3,8".
            string vSubdealers = subdealers != "" ? IntList(subdealers) : subdealers;
            string vTerminals = terminals != "" ? IntList(terminals) : terminals;
            string vGateways = gateways != "" ? IntList(gateways) : gateways;
            string vOperators = operators != "" ? IntList(operators) : operators;

            int flagsValue = 0;
            // Flags filter: ~((~(Flags ^ value)) | mask) = 0 holds when every bit outside the mask
            // equals the same bit of value, so mask bits are ignored. The default mask of -1
            // ignores every bit, and then the filter is not appended. Example: value 8 with mask
            // -9 checks only bit 3, so Flags 12 passes and Flags 4 does not.
            int flagsMask = -1;

            SetConditionsFlags(vConditionTable, ref flagsValue, ref flagsMask);

            StringBuilder sbInner = new StringBuilder();
            // {0} is the subdealer set. A negative subdealerID such as -15 becomes the nested
            // select of HierarchyMap children whose ParentID is 15, while a positive id inserts
            // itself. {1} is the login with doubled quotes, or empty when null. {2} passes
            // subdealerID unchanged, sign included, to GetSubdealerOperatorsFunc. For that login,
            // subdealers and terminals are trimmed to its AccountSubdealers and AccountTerminals
            // rows, but only when such rows exist.
            sbInner.AppendFormat(vInnerScript, subdealerID < 0 ? string.Format(vInnerSrcipItemIDNested, -subdealerID) : subdealerID.ToString(), (client.login ?? "").Replace("'", "''"), subdealerID);

            StringBuilder sb = new StringBuilder();
            // {0} is the payment table and {1} the reward field. PaymentDateTime falls back to
            // InitializeDateTime when null. AmountFromSubdealer takes the first AgentAmount
            // recorded for the session, else AmountAll, else 0. Joining #SubdealerOperatorsTable
            // keeps only operators in groups returned for the subdealer.
            sb.AppendFormat(vOuterScript, "PreprocessingPayments", vRewardField);
            sb.Append(vDateFilter1);

            if (subdealers != "")
                sb.AppendFormat(vSubdealerFilter, vSubdealers);
            if (terminals != "")
                sb.AppendFormat(vTerminalFilter, vTerminals);
            if (gateways != "")
                sb.AppendFormat(vGatewayFilter, vGateways);
            if (operators != "")
                sb.AppendFormat(vOperatorFilter, vOperators);
            sb.AppendFormat(vStatusFilter, rCriteriaString);
            sb.Append(vComissionTypeString);
            sb.Append(vMonitoringFilter);

            //флаги
            if (flagsMask != -1)
                sb.AppendFormat(vFlagsFilter, flagsValue, flagsMask);

            if (vGateKeyIDString != "")
                sb.AppendFormat(vGateKeyIDListFilter, vGateKeyIDString);

            // UNION ALL keeps duplicate rows. The same filters are appended to each of the four
            // branches, so a change to one branch must be repeated in the others.
            sb.Append("UNION ALL ");

            // Second branch: same table, with statuses outside criterion 2 dated by
            // InitializeDateTime.
            sb.AppendFormat(vOuterScript, "PreprocessingPayments", vRewardField);
            sb.Append(vDateFilter2);

            if (subdealers != "")
                sb.AppendFormat(vSubdealerFilter, vSubdealers);
            if (terminals != "")
                sb.AppendFormat(vTerminalFilter, vTerminals);
            if (gateways != "")
                sb.AppendFormat(vGatewayFilter, vGateways);
            if (operators != "")
                sb.AppendFormat(vOperatorFilter, vOperators);
            sb.AppendFormat(vStatusFilter, rCriteriaString);
            sb.Append(vComissionTypeString);
            sb.Append(vMonitoringFilter);

            //флаги
            if (flagsMask != -1)
                sb.AppendFormat(vFlagsFilter, flagsValue, flagsMask);

            if (vGateKeyIDString != "")
                sb.AppendFormat(vGateKeyIDListFilter, vGateKeyIDString);

            sb.Append("UNION ALL ");

            // Third branch: PreprocessingNewPayments with the payment-date rule.
            sb.AppendFormat(vOuterScript, "PreprocessingNewPayments", vRewardField);
            sb.Append(vDateFilter1);

            if (subdealers != "")
                sb.AppendFormat(vSubdealerFilter, vSubdealers);
            if (terminals != "")
                sb.AppendFormat(vTerminalFilter, vTerminals);
            if (gateways != "")
                sb.AppendFormat(vGatewayFilter, vGateways);
            if (operators != "")
                sb.AppendFormat(vOperatorFilter, vOperators);
            sb.AppendFormat(vStatusFilter, rCriteriaString);
            sb.Append(vComissionTypeString);
            sb.Append(vMonitoringFilter);

            //флаги
            if (flagsMask != -1)
                sb.AppendFormat(vFlagsFilter, flagsValue, flagsMask);

            if (vGateKeyIDString != "")
                sb.AppendFormat(vGateKeyIDListFilter, vGateKeyIDString);

            sb.Append("UNION ALL ");

            // Fourth branch: PreprocessingNewPayments with the initialize-date rule.
            sb.AppendFormat(vOuterScript, "PreprocessingNewPayments", vRewardField);
            sb.Append(vDateFilter2);

            if (subdealers != "")
                sb.AppendFormat(vSubdealerFilter, vSubdealers);
            if (terminals != "")
                sb.AppendFormat(vTerminalFilter, vTerminals);
            if (gateways != "")
                sb.AppendFormat(vGatewayFilter, vGateways);
            if (operators != "")
                sb.AppendFormat(vOperatorFilter, vOperators);
            sb.AppendFormat(vStatusFilter, rCriteriaString);
            sb.Append(vComissionTypeString);
            sb.Append(vMonitoringFilter);

            //флаги
            if (flagsMask != -1)
                sb.AppendFormat(vFlagsFilter, flagsValue, flagsMask);

            if (vGateKeyIDString != "")
                sb.AppendFormat(vGateKeyIDListFilter, vGateKeyIDString);

            // The inner script creates the temp tables that the outer UNION reads, so it must come
            // first in the same batch. TOP caps the row count at maxReportSelect across all four
            // branches.
            SqlCommand command = new SqlCommand($"{sbInner}\r\nSELECT {"TOP " + maxReportSelect} * FROM ({sb}) AS p\r\n{"ORDER BY TerminalName,p.InitializeDateTime "}");
            // Dates are passed as parameters. Only dateTo goes through FormatDateTo before
            // binding.
            command.Parameters.AddWithValue("@dateFrom", dateFrom);
            command.Parameters.AddWithValue("@dateTo", FormatDateTo(dateTo));
            // The command carries only its text and parameters, and the caller supplies the
            // connection.
            return command;
        }

        /// <summary>
        /// Normalises a comma-separated id list by parsing each trimmed item as a long in the
        /// invariant culture and rejoining the items, so " 12, 7" becomes "12,7". A non-numeric
        /// item makes long.Parse throw, and no command is built. Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string IntList(string list)
        {
            if (string.IsNullOrEmpty(list))
                return list;
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
                items[i] = long.Parse(items[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            return string.Join(",", items);
        }
    }
}
