using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Ticket assignment of a config profile: one row per ticket type (TicketType) with the ticket
    /// chosen for it (TicketID, null for none). Only tickets visible to the profile's subdealer are
    /// offered.
    /// </summary>
    public partial class ConfigTicketsControl : UserControl
    {
        /// <summary>
        /// Cell and column indexes; the order must match the columns of dataColumnModel.
        /// </summary>
        private enum ColumnType
        {
            TicketType = 0,
            TicketName = 1,
            Last = 2
        }

        private ArrayList ticketList = new ArrayList();

        public ConfigTicketsControl()
        {
            InitializeComponent();
            InterfaceSettings.PaintXpTable(dataTable);
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            for (var i = 0; i < (int)ColumnType.Last; i++)
            {
                dataTable.ColumnsNameMap.Add(i, ((ColumnType)i).ToString());
            }
        }

        /// <summary>
        /// The ticket type of the selected row, or "" when no row is selected.
        /// </summary>
        public string SelectedTypeName
        {
            get
            {
                if (dataTable.TableModel == null || dataTable.SelectedItems.Length == 0)
                    return "";
                return ((DataRow)dataTable.SelectedItems[0].Tag)["TicketType"].ToString();
            }
        }

        /// <summary>
        /// Shows the config's ticket table. Tickets of the profile's subdealer, of its children and
        /// shared tickets of its parents are offered, after an empty "no ticket" entry.
        /// </summary>
        public void UpdateTable(DataTable configTickets, DataTable tickets, int subdealerId)
        {
            ticketList = new ArrayList {new NameIdFour("", -1, 0, 0)};
            if (tickets != null)
            {
                foreach (DataRow row in tickets.Rows)
                {
                    var ticket = new NameIdFour(row["Name"] as string, (int)row["TicketID"], (int)row["SubdealerID"], (int)row["AccessType"]);
                    if (ticket.SubdealerId == subdealerId || Program.MainForm.SubdealerIsChild(subdealerId, ticket.SubdealerId) != 0
                        || (ticket.Access != 0 && Program.MainForm.SubdealerIsChild(ticket.SubdealerId, subdealerId) != 0))
                        ticketList.Add(ticket);
                }
            }
            ticketList.Sort(new NameIdFour());

            dataTable.DataTable = configTickets;
            if (dataTable.TableModel == null)
                return;
            foreach (Row row in dataTable.TableModel.Rows)
            {
                var dbRow = (DataRow)row.Tag;
                row.Cells[(int)ColumnType.TicketName].Text = "";
                if (dbRow["TicketID"] is DBNull)
                    continue;
                foreach (NameIdFour ticket in ticketList)
                {
                    if (ticket.Id == (int)dbRow["TicketID"])
                        row.Cells[(int)ColumnType.TicketName].Text = ticket.Name;
                }
            }
        }

        /// <summary>
        /// The table saved with the config: TicketType and TicketID of every row.
        /// </summary>
        public DataTable GetConfigTicketsTable()
        {
            var table = new DataTable();
            table.Columns.Add("TicketType", typeof(string));
            table.Columns.Add("TicketID", typeof(int));
            if (dataTable.TableModel == null)
                return table;
            foreach (Row row in dataTable.TableModel.Rows)
            {
                var dbRow = (DataRow)row.Tag;
                table.Rows.Add(dbRow["TicketType"], dbRow["TicketID"]);
            }
            return table;
        }

        private void dataTable_BeginEditing(object sender, CellEditEventArgs e)
        {
            var editor = e.Editor as ComboBoxCellEditor;
            if (editor == null)
                return;
            editor.Items.Clear();
            foreach (NameIdFour ticket in ticketList)
            {
                editor.Items.Add(ticket);
            }
        }

        private void dataTable_EditingStopped(object sender, CellEditEventArgs e)
        {
            var editor = e.Editor as ComboBoxCellEditor;
            if (editor == null)
                return;
            var ticket = editor.SelectedItem as NameIdFour;
            if (ticket == null)
                return;
            var dbRow = (DataRow)e.Cell.Row.Tag;
            e.Cell.Text = ticket.Name;
            // The empty entry clears the assignment.
            dbRow["TicketID"] = ticket.Id < 0 ? (object)DBNull.Value : ticket.Id;
        }
    }
}
