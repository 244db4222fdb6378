/*
 * Sets up the statistics report with a PerfomanceCellFactory and a zero Total, and builds a call
 * to the stat_show procedure. The procedure name opens the batch, so no EXEC is needed. weightOnly
 * is 1 only when the Param table holds a RowIdx row whose Value isn't "0". The terminal list is
 * passed with its commas turned into spaces, so "3,5" becomes "3 5".
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace ReportsConstructor
{
    public class StatisticsReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            m_CellFactory = new PerfomanceCellFactory(m_Declaration.Tables["Field"]);
            Total = m_CellFactory.CreateZero();
            return true;
        }

        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            if (m_Declaration == null) return base.Sql(dateFrom, dateTo);
            string Sql = @"stat_show @SubdealerID = NULL,@TerminalsList = @TerminalsList,@begin_date = @DateFrom,@end_date = @DateTo,@weightOnly = {0}";
            StringBuilder SqlCommand = new StringBuilder();
            DataRow[] rows = m_Declaration.Tables["Param"].Select("Name='RowIdx'");
            int weightOnly = 0;
            if (rows.Length != 0 && rows[0]["Value"].ToString() != "0") weightOnly = 1; 
            SqlCommand.AppendFormat(Sql, weightOnly);
            SqlCommand command = new SqlCommand(SqlCommand.ToString());
            command.Parameters.AddWithValue("@TerminalsList", terminals.Replace(',',' '));
            command.Parameters.AddWithValue("@DateFrom", dateFrom);
            command.Parameters.AddWithValue("@DateTo", FormatDateTo(dateTo));
            return command;
        }
    }
}
