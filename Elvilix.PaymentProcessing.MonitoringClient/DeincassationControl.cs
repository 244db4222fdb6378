/*
 * Shows deincassation records in a sortable grid, tints rows whose two payback figures differ, and
 * exports rows as tab-separated UTF-8 text. UpdateDataTable binds a DataTable and then walks the
 * grid rows, whose Tag holds the source DataRow. For each row it fills in the subdealer name and
 * tints mismatches, and when asked it drops matching rows before sorting by event time. The export
 * methods read those same DataRows plus the subdealer cell text, so an export reflects the last
 * update and its filtering.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;

using XPDataTable;
using XPTable.Models;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Common;

namespace Elvilix.PaymentProcessing.MonitoringClient {
    public sealed partial class DeincassationControl : UserControl {
        /// <summary>
        /// The twelve grid columns in display order; the name map in the constructor and the cell
        /// indexes 8, 9 and 11 follow this same order.
        /// </summary>
        enum ColumnType { Number, TerminalName, EventDateTime, ServerDateTime, Nominal, AddedCount, DispensedCount,
            IncassCount, MonitoringPayback, DispensedAmount, RemainCount, SubdealerName};

        /// <summary>
        /// Stays true until the first update sorts the grid, so the first update calls Sort and
        /// later ones call Resort.
        /// </summary>
        private bool firstTimeSorting = true;

        public DeincassationControl() {
            InitializeComponent();

            InterfaceSettings.PaintXpTable(this.dataTable);

            this.dataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // Pairs each grid column index with the data column it shows, in the designer's column
            // order; index 11 maps to the subdealer ID, whose cell text UpdateDataTable replaces
            // with the subdealer name.
            this.dataTable.ColumnsNameMap = new Dictionary<int, string>();
            this.dataTable.ColumnsNameMap[0] = "DeincassationID";
            this.dataTable.ColumnsNameMap[1] = "TerminalName";
            this.dataTable.ColumnsNameMap[2] = "EventDateTime";
            this.dataTable.ColumnsNameMap[3] = "ServerDateTime";
            this.dataTable.ColumnsNameMap[4] = "NominalR";
            this.dataTable.ColumnsNameMap[5] = "AddedCount";
            this.dataTable.ColumnsNameMap[6] = "DispensedCount";
            this.dataTable.ColumnsNameMap[7] = "IncassCount";
            this.dataTable.ColumnsNameMap[8] = "MonitoringPayback";
            this.dataTable.ColumnsNameMap[9] = "DispensedAmount";
            this.dataTable.ColumnsNameMap[10] = "RemainCount";
            this.dataTable.ColumnsNameMap[11] = "SubdealerID";

            dateTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            // Both date columns sort with the DateComparer type and draw with a date-time cell
            // renderer.
            dateTimeColumn.Comparer = typeof(DateComparer);
            serverTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            serverTimeColumn.Comparer = typeof(DateComparer);
        }

        public XPDataTable.XPDataTable XPDataTable { get { return this.dataTable; } }

        /// <summary>
        /// Returns a one-element array holding a resource string; when viewProblemData is set, only
        /// rows whose two payback values differ stay in the grid.
        /// </summary>
        public string[] UpdateDataTable(DataTable theDataTable, bool viewProblemData) {
            this.dataTable.DataTable = theDataTable;
            // Each tint lowers some channels of the table's back color; a white back color
            // (255,255,255) gives (255,180,180) here.
            Color lighterCellColor = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G - 75, dataTable.BackColor.B - 75);
            Color problemAddingE1Color = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G - 50, dataTable.BackColor.B - 50);
            Color problemAddingE2Color = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G - 20, dataTable.BackColor.B - 20);
            Color problemDispensingE1Color = Color.FromArgb(dataTable.BackColor.R - 35, dataTable.BackColor.G - 35, dataTable.BackColor.B);
            Color problemDispensingE2Color = Color.FromArgb(dataTable.BackColor.R - 20, dataTable.BackColor.G - 20, dataTable.BackColor.B);
            Color problemDispensingE3Color = Color.FromArgb(dataTable.BackColor.R - 10, dataTable.BackColor.G, dataTable.BackColor.B - 10);

            if (dataTable.DataTable != null) {
                List<XPTable.Models.Row> toRemove = new List<XPTable.Models.Row>();
                foreach (Row row in this.dataTable.TableModel.Rows) {
                    bool hasDispensedCheckProblem = false;
                    double monitoringCalculatedPayback = 0.0d;
                    double dispensedCalculatedPayback = 0.0d;
                    DataRow dr = (DataRow)row.Tag;
                    Cell cell = row.Cells[11];
                    try {
                        // The name is looked up by the row's SubdealerID; any failure in the cast
                        // or the lookup leaves the cell empty.
                        cell.Text = ((Program.MainForm.GetSubdealer((int)dr["SubdealerID"])).row["Name"] as string);
                    } catch {
                        cell.Text = "";
                    }
                    //  calculating monitoringCalculatedPayback
                    if (!(dr["MonitoringPayback"] is DBNull)) {
                        monitoringCalculatedPayback = Tools.OtoF(dr["MonitoringPayback"]);
                    } else {
                        // A null value blanks the cell and leaves the payback at 0.0, so a row
                        // with both values null counts as matching.
                        row.Cells[8].Text = "";
                    }
                    //  calculating dispensedCalculatedPayback
                    if (!(dr["DispensedAmount"] is DBNull)) {
                        dispensedCalculatedPayback = Tools.OtoF(dr["DispensedAmount"]);
                    } else {
                        row.Cells[9].Text = "";
                    }


                    // A row with differing values, such as 500.0 against 450.0, gets the tint; a
                    // row with equal values is marked, so it is removed when viewProblemData is
                    // set.
                    if (monitoringCalculatedPayback != dispensedCalculatedPayback) {
                        row.BackColor = lighterCellColor;
                    } else {
                        hasDispensedCheckProblem = true;
                    }
                    // if problem data - remove other from list
                    if (viewProblemData & hasDispensedCheckProblem) {
                        toRemove.Add(row);
                    }
                }
                // Rows are collected during the loop and removed afterwards, so the row collection
                // is not changed while it is being enumerated.
                this.dataTable.TableModel.Rows.RemoveRange(toRemove.ToArray());
                if (firstTimeSorting) {
                    // Column 2 holds the event date-time, so the newest events come first.
                    this.dataTable.Sort(2, SortOrder.Descending);
                    firstTimeSorting = false;
                } else {
                    this.dataTable.Resort(2, SortOrder.Descending);
                }
            }
            
            
            return new string[] { Properties.Resources.DeincassationControl_Result };    
        }

        public void SetCaptions() {
            terminalColumn.Text = InterfaceSettings.GetText(Caption.Terminal, true);
            subdealerColumn.Text = InterfaceSettings.GetText(Caption.Subdealer, true);
        }

        public void ExportSelected(string fileName) {
            // The resource template stores tab and line-break escapes as literal backslash text;
            // they become real characters before the row text is inserted as format argument 0.
            File.WriteAllText(fileName, string.Format(Properties.Resources.DeincassationControl_ExportSelectedContents.Replace(@"\t","\t").Replace(@"\r\n","\r\n"), getDeIncassationText(this.dataTable.SelectedItems, "\t")), Encoding.UTF8);
        }

        public void ExportAll(string fileName) {
            // The rows are copied into an array because the text builder takes Row[].
            Row[] rows = new Row[this.dataTable.TableModel.Rows.Count];
            for (int i = 0; i < rows.Length; i++) {
                rows[i] = this.dataTable.TableModel.Rows[i];
            }
            File.WriteAllText(fileName, string.Format(Properties.Resources.DeincassationControl_ExportAllContents.Replace(@"\t", "\t").Replace(@"\r\n", "\r\n"), getDeIncassationText(rows, "\t")), Encoding.UTF8);
        }

        /// <summary>
        /// Writes one line per row: eleven DataRow fields, TerminalID among them even though the
        /// grid has no column for it, then the subdealer cell text, joined by the delimiter and
        /// ended with CRLF. Null fields become empty strings. An exception stops the loop, and the
        /// text built so far is returned.
        /// </summary>
        private string getDeIncassationText(Row[] rows, string delimiter) {
            StringBuilder builder = new StringBuilder();

            try {
                foreach (Row row in rows) {
                    DataRow q = (DataRow)row.Tag;
                    builder.Append((q["TerminalName"] is DBNull ? "" : q["TerminalName"].ToString()) + delimiter);
                    builder.Append((q["TerminalID"] is DBNull ? "" : q["TerminalID"].ToString()) + delimiter);
                    builder.Append((q["EventDateTime"] is DBNull ? "" : q["EventDateTime"].ToString()) + delimiter);
                    builder.Append((q["ServerDateTime"] is DBNull ? "" : q["ServerDateTime"].ToString()) + delimiter);
                    // NominalR, MonitoringPayback and DispensedAmount pass through Tools.OtoF
                    // before formatting; the other fields use their own ToString.
                    builder.Append((q["NominalR"] is DBNull ? "" : Tools.OtoF(q["NominalR"]).ToString()) + delimiter);
                    builder.Append((q["AddedCount"] is DBNull ? "" : q["AddedCount"]).ToString() + delimiter);
                    builder.Append((q["DispensedCount"] is DBNull ? "" : q["DispensedCount"].ToString()) + delimiter);
                    builder.Append((q["IncassCount"] is DBNull ? "" : q["IncassCount"].ToString()) + delimiter);
                    builder.Append((q["MonitoringPayback"] is DBNull ? "" : Tools.OtoF(q["MonitoringPayback"]).ToString()) + delimiter);
                    builder.Append((q["DispensedAmount"] is DBNull ? "" : Tools.OtoF(q["DispensedAmount"]).ToString()) + delimiter);
                    builder.Append((q["RemainCount"] is DBNull ? "" : q["RemainCount"]).ToString() + delimiter);
                    // This field comes from cell 11, which UpdateDataTable filled with the
                    // looked-up name, not from the DataRow.
                    builder.Append(row.Cells[11].Text + "\r\n");
                }
            } catch { }
            return builder.ToString();
        }
    }
}
