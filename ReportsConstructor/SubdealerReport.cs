/*
 * Sets up two procedure-backed reports, both with an EmptyCellFactory. SubdealerReport calls
 * GetModifySubdealerReport with subdealerID written into the text, plus the subdealer list (commas
 * turned into spaces) and both dates as parameters. SubRewardReport calls GetSubdealerRewardReport
 * for a single subdealer and writes every value into the text.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace ReportsConstructor
{
    public class SubdealerReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            m_CellFactory = new EmptyCellFactory(m_Declaration.Tables["Field"]);
            return true;
        }

        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            if (m_Declaration == null) return base.Sql(dateFrom, dateTo);
            string Sql = @"GetModifySubdealerReport @SubdealerID = {0}, @SubdealersList = @SubdealersList, @DateFrom = @DateFrom, @DateTo = @DateTo";
            StringBuilder SqlCommand = new StringBuilder();
            SqlCommand.AppendFormat(Sql, subdealerID);
            SqlCommand command = new SqlCommand(SqlCommand.ToString());
            command.Parameters.AddWithValue("@SubdealersList", subdealers.Replace(',', ' '));
            command.Parameters.AddWithValue("@DateFrom", dateFrom);
            command.Parameters.AddWithValue("@DateTo", FormatDateTo(dateTo));
            return command;
        }
    }

    public class SubRewardReport : Report
    {
        public override bool Set(DataSet Declaration)
        {
            base.Set(Declaration);
            m_CellFactory = new EmptyCellFactory(m_Declaration.Tables["Field"]);
            return true;
        }

        public override SqlCommand Sql(string dateFrom, string dateTo)
        {
            if (m_Declaration == null) return base.Sql(dateFrom, dateTo);
            const string Sql = @"GetSubdealerRewardReport @SubdealerID = -{0},@DateFrom ='{1}',@DateTo = '{2}'";
            StringBuilder SqlCommand = new StringBuilder();
            // Exactly one subdealer is required. An empty list, or one with a comma after its
            // first character, throws, and long.Parse throws on a non-numeric ID.
            if (subdealers == "" || subdealers.IndexOf(',') > 0)
                throw new Exception("Необходимо выбрать ОДНОГО субдилера");
            // The ID is written negated, so "12" gives "@SubdealerID = -12". Each date is shifted
            // forward 12 hours, so a midnight input becomes 12:00:00 on the same day.
            SqlCommand.AppendFormat(Sql, long.Parse(subdealers.Trim()), DateTime.Parse(dateFrom).
                AddHours(12).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Parse(dateTo).
                AddHours(12).ToString("yyyy-MM-dd HH:mm:ss"));
            return new SqlCommand(SqlCommand.ToString());
        }
    }
}
