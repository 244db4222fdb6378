/*
 * Turns a report declaration into a call of a stored procedure. The procedure name comes from the
 * StoredProc table, the fixed date and filter parameters come from the base report fields, and
 * each Condition row adds one more named parameter. Set must run before Sql so that m_Declaration
 * is filled; otherwise Sql falls back to the base query.
 */
namespace ReportsConstructor
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class StoredProcReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            // Marks the report for day-by-day processing on the base class; Set always reports
            // success.
            base.DayByDayProcessing = true;
            return true;
        }

        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            if (m_Declaration == null)
            {
                return base.Sql(dateFrom, dateTo);
            }
            DataTable table = m_Declaration.Tables["StoredProc"];
            if (table == null)
            {
                throw new Exception("Не указана хранимая процедура!");
            }
            string str = table.Rows[0]["Value"].ToString();
            if (str == "")
            {
                throw new Exception("Не указана хранимая процедура!");
            }
            // Only names that begin with Report and use nothing but letters, digits, underscore,
            // dot and brackets pass, which keeps spaces, quotes and semicolons out of the name
            // that opens the batch.
            if (!str.StartsWith("Report") || !IsSqlName(str))
            {
                throw new Exception("Попытка вызова процедуры, не предназначенной для отчета!");
            }
            DataTable table2 = m_Declaration.Tables["Condition"];
            string str2 = "";
            foreach (DataRow row in table2.Rows)
            {
                string str3 = row["Value"].ToString();
                if (row["Type"].ToString() == "DATETIME")
                {
                    // An unparsable date is sent as typed, because the empty catch swallows the
                    // error.
                    try
                    {
                        str3 = DateTime.Parse(str3).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                    }
                }
                if (row["Type"].ToString() == "PREDEFINED")
                {
                    // A list such as 3,5,7 is sent as '3 5 7'.
                    str3 = str3.Replace(",", " ");
                }
                if (!IsSqlName(row["Code"].ToString()))
                {
                    throw new Exception("Недопустимое имя параметра!");
                }
                // Each condition adds a line of the form ,@Code = 'value', so every value is sent
                // as quoted text.
                str2 = str2 + string.Format(",\r\n\t@{0} = '{1}'", row["Code"].ToString(), Quote(str3));
            }
            StringBuilder builder = new StringBuilder();
            // The text opens with the bare procedure name, which SQL Server runs as a procedure
            // call when it starts the batch. All four list filters have their commas turned into
            // spaces, and subdealerID goes in unquoted.
            builder.AppendFormat(str + " \r\n            @DateFrom = '{0}', \r\n            @DateTo = '{1}', \r\n            @SubdealerID = {2}, \r\n            @SubdealersList = '{3}', \r\n            @TerminalsList = '{4}', \r\n            @GatewaysList = '{5}', \r\n            @OperatorsList = '{6}'", new object[] { Quote(dateFrom), FormatDateTo(dateTo), subdealerID, Quote(subdealers.Replace(",", " ")), Quote(terminals.Replace(",", " ")), Quote(gateways.Replace(",", " ")), Quote(operators.Replace(",", " ")) });
            builder.Append(str2);
            return new SqlCommand(builder.ToString());
        }

        private static string Quote(string value)
        {
            // Doubles single quotes, so O'Neil becomes O''Neil inside a literal; null stays null.
            return (value == null) ? null : value.Replace("'", "''");
        }

        private static bool IsSqlName(string name)
        {
            foreach (char ch in name)
            {
                if (!char.IsLetterOrDigit(ch) && (ch != '_') && (ch != '.') && (ch != '[') && (ch != ']'))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
