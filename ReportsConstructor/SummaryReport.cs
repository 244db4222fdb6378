/*
 * Builds one SQL batch that returns two totals for a period. TermSum is the change in terminal
 * cash between a two-hour window at the start and one at the end, plus all incassations in
 * between. Balance is the drop in summed balances across the same two windows. Set must run first
 * so that the declaration and an EmptyCellFactory over the Field table are in place.
 */
namespace ReportsConstructor
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class SummaryReport : Report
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
            // {0} and {1} are the start and end windows and {2} the whole period; the terminal
            // filter {3} applies to TerminalsHistory and Incassations, while the subdealer {4} and
            // gateway {5} filters apply only to Balances.
            string cmdText = @"
DECLARE @Last FLOAT
DECLARE @First FLOAT
DECLARE @TermSum FLOAT
DECLARE @Balance FLOAT

SET @First = (SELECT ISNULL(Sum(TerminalAmount),0) FROM TerminalsHistory WHERE {0} {3})
SET @Last = (SELECT ISNULL(Sum(TerminalAmount),0) FROM TerminalsHistory WHERE {1} {3})
SET @TermSum = @Last - @First

SELECT @TermSum = @TermSum + ISNULL(Sum(Amount),0) FROM Incassations WHERE {2} {3}

SET @First = (SELECT ISNULL(Sum(Balance),0) FROM Balances WHERE {0} {4} {5})
SET @Last = (SELECT ISNULL(Sum(Balance),0) FROM Balances WHERE {1} {4} {5})
SET @Balance = @First - @Last 

SELECT @TermSum AS TermSum, @Balance AS Balance
";
            string str2 = "(EventDateTime BETWEEN '{0}' AND '{1}') ";
            string str3 = "AND SubdealerID IN ({0}) ";
            string str4 = "AND GatewayID IN ({0}) ";
            string str5 = "AND TerminalID IN ({0}) ";
            StringBuilder builder = new StringBuilder();
            DateTime time = DateTime.Parse(dateFrom);
            DateTime time2 = DateTime.Parse(dateTo);
            // Each window spans two hours from its moment, so a start of 08:00 reads rows from
            // 08:00 to 10:00; an empty list drops its filter entirely.
            builder.AppendFormat(cmdText, new object[] { string.Format(str2, DateTime2Str(time), DateTime2Str(time.AddHours(2.0))), string.Format(str2, DateTime2Str(time2), DateTime2Str(time2.AddHours(2.0))), string.Format(str2, DateTime2Str(time), DateTime2Str(time2)), (terminals != "") ? string.Format(str5, IdList(terminals)) : "", (subdealers != "") ? string.Format(str3, IdList(subdealers)) : "", (gateways != "") ? string.Format(str4, IdList(gateways)) : "" });
            return new SqlCommand(builder.ToString());
        }

        private static string DateTime2Str(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string IdList(string list)
        {
            // Keeps only digits, commas and spaces, so '1, 2;x3' yields '1, 23'.
            StringBuilder builder = new StringBuilder();
            foreach (char ch in list)
            {
                if (char.IsDigit(ch) || (ch == ',') || (ch == ' '))
                {
                    builder.Append(ch);
                }
            }
            return builder.ToString();
        }
    }
}
