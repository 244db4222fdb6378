/*
 * Lets the user build a report from a declaration (a built-in kind or a template kept on the
 * server), has the server build it, shows the returned table in the grid and exports a stored
 * report to a file. Each request is started by setting transactionType and calling RunTransaction.
 * DoTransaction switches on that type for the server call, and CompleteTransaction switches on it
 * for the screen update after a success. The combo and list handlers edit the declaration in
 * place. UpdateTable serializes a copy into queryData. The report's ReportQuery table supplies
 * reportId, which gates export.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    using Elvilix.PaymentProcessing.MonitoringClientRemoting;
    using Elvilix.ToolsAndExtensions;
    using ReportsConstructor;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Report constructor: the user picks a report kind, its period, terminals, subdealers,
    /// grouping and conditions; the server builds the report from the template and the table it
    /// returns is shown as it is.
    /// </summary>
    public partial class ReportsConstructorTab : AsyncTransactionControl
    {
        /// <summary>
        /// Only LoadLists and GetReport have a follow-up in CompleteTransaction. Export only writes
        /// the file.
        /// </summary>
        private enum TransactionType { LoadLists, GetReport, Export }

        /// <summary>
        /// Both DoTransaction and CompleteTransaction read this, so it must not change while a
        /// request is InProgress. UpdateIfNeeded, UpdateTable and exportButton_Click check
        /// InProgress before they set it.
        /// </summary>
        private TransactionType transactionType;
        /// <summary>
        /// The selected kind's declaration, with Section, Row, Col and Condition tables. The
        /// condition handlers write into its rows, and UpdateTable sends a copy with the grouping
        /// added.
        /// </summary>
        private DataSet declaration;
        /// <summary>
        /// The last report shown, either received from the server or passed to SetReport.
        /// showReport reads it.
        /// </summary>
        private DataSet report;
        /// <summary>
        /// Stays null until the first LoadLists succeeds, and UpdateIfNeeded uses that as a reason
        /// to load.
        /// </summary>
        private DataTable criteriaCache;
        /// <summary>
        /// Row i of this table matches item i of conditionValuesListBox, and
        /// conditionValuesListBox_ItemCheck relies on that to map checks back to values.
        /// </summary>
        private DataTable conditionOptions;
        /// <summary>
        /// Maps a template name to its XML. It is rebuilt on every LoadLists.
        /// </summary>
        private readonly Dictionary<string, string> savedTemplates = new Dictionary<string, string>();
        /// <summary>
        /// An empty array is sent as no filter at all, which SetCaptions and the selection handlers
        /// show as the "all" text.
        /// </summary>
        private int[] filteredTerminals = new int[0];
        private int[] filteredSubdealers = new int[0];
        private string queryData;
        /// <summary>
        /// -1 means the shown report has no stored query, so export stays disabled.
        /// </summary>
        private int reportId = -1;
        /// <summary>
        /// The export format and file name are taken from the dialog before RunTransaction, because
        /// DoTransaction reads them from here.
        /// </summary>
        private ExportFilterIndex exportType;
        private string exportFileName;

        /// <summary>
        /// Set after a connect; the next UpdateIfNeeded reloads the server's lists.
        /// </summary>
        public bool NeedUpdate { get; set; }

        public ReportsConstructorTab()
        {
            transactionType = TransactionType.LoadLists;
            InitializeComponent();
            RefreshColors();

            // The first button on the filter header rebuilds the report, as the go button does.
            filterHeaderGroup.ButtonSpecs[0].Click += goFilterButton_Click;

            // Whatever the hour, the range starts at today's midnight and ends 1 ms before the
            // next midnight, i.e. at 23:59:59.999.
            dateFromFilterBox.Value = DateTime.Now.Date;
            dateToFilterBox.Value = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
            // savedTemplates is still empty here, so only the built-in kinds are listed and the
            // first one is selected.
            fillReportTypes();
        }

        protected override Control GagParent { get { return dataTable; } }

        public void RefreshColors()
        {
            fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(dataTable);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
        }

        public void SetCaptions()
        {
            terminalFilterLabel.Text = InterfaceSettings.GetText(Caption.Terminals, true) + ":";
            subdealerFilterLabel.Text = InterfaceSettings.GetText(Caption.Subdealers, true) + ":";
            // An empty selection sends no filter, so the box names everything.
            if (filteredTerminals.Length == 0) terminalFilterTextBox.Text = Strings.AllTerminalFilterText;
            if (filteredSubdealers.Length == 0) subdealerFilterTextBox.Text = Strings.AllSubdealersFilterText;
        }

        public ReportsConstructorTab UpdateIfNeeded()
        {
            // A request under way keeps its own type, which CompleteTransaction goes by.
            if ((NeedUpdate || criteriaCache == null) && !InProgress)
            {
                transactionType = TransactionType.LoadLists;
                RunTransaction();
            }
            // Returns the tab itself so the caller can chain on it.
            return this;
        }

        /// <summary>
        /// Builds the report again with the settings as they stand.
        /// </summary>
        public void UpdateTable()
        {
            // A kind without a Section table has no template to query.
            if (InProgress || declaration == null || declaration.Tables["Section"] == null) return;

            // The grouping goes in as positions in the Row and Col tables, which is how
            // Report.Set reads RowIdx and ColIdx.
            DataSet set = declaration.Copy();
            // SelectedIndex is -1 when a list is empty or nothing is picked. Math.Max turns that
            // into 0, so an empty Row list still sends RowIdx "0".
            ReportDeclarationFactory.AppendParam(set, "RowIdx", Math.Max(rowComboBox.SelectedIndex, 0).ToString());
            ReportDeclarationFactory.AppendParam(set, "ColIdx", Math.Max(colComboBox.SelectedIndex, 0).ToString());
            // Serialized here, on the caller's side, so DoTransaction only needs the string.
            queryData = ReportFactory.ToString(set);

            transactionType = TransactionType.GetReport;
            RunTransaction();
        }

        /// <summary>
        /// Shows a stored report: its tables, plus "Template" (the template name) and
        /// "ReportQuery" (QueryId, DateFrom, DateTo) when the query is known.
        /// </summary>
        public void SetReport(DataSet set)
        {
            // No request is made. Selecting the template's name below can swap the declaration
            // through reportTypeComboBox_SelectedIndexChanged, but the stored tables are still
            // what gets shown.
            report = set;
            DataTable template = set.Tables["Template"];
            // A template name not in the list leaves the current kind selected.
            if (template != null && template.Rows.Count > 0 && reportTypeComboBox.Items.Contains(template.Rows[0]["Template"].ToString()))
                reportTypeComboBox.SelectedItem = template.Rows[0]["Template"].ToString();
            DataTable query = set.Tables["ReportQuery"];
            if (query != null && query.Rows.Count > 0)
            {
                // Both columns are cast straight to DateTime.
                dateFromFilterBox.Value = (DateTime)query.Rows[0]["DateFrom"];
                dateToFilterBox.Value = (DateTime)query.Rows[0]["DateTo"];
            }
            showReport();
        }

        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case TransactionType.LoadLists:
                    // criteriaCache is replaced before the templates are fetched. If the second
                    // call fails, the new criteria are kept and NeedUpdate stays set.
                    criteriaCache = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetPaymentCriteria(RemoteServiceProvider.ClientId));
                    DataTable templates = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetReportsXml(RemoteServiceProvider.ClientId));
                    // On a repeated name the later row wins, since the indexer overwrites.
                    savedTemplates.Clear();
                    foreach (DataRow row in templates.Rows)
                        savedTemplates[row["Name"].ToString()] = row["Xml"].ToString();
                    break;

                case TransactionType.GetReport:
                    // The period comes from the date boxes, and the subdealer and terminal filters
                    // go as they are, empty meaning all.
                    report = Tools.DataSetFromString(RemoteServiceProvider.Bridge.GetDynReport(RemoteServiceProvider.ClientId, queryData,
                        filteredSubdealers, filteredTerminals, new int[0], new int[0], dateFromFilterBox.Value, dateToFilterBox.Value, false));
                    break;

                case TransactionType.Export:
                    // WriteAllBytes creates the file or overwrites an existing one.
                    File.WriteAllBytes(exportFileName, RemoteServiceProvider.Bridge.ExportReport(exportType, RemoteServiceProvider.ClientId, reportId));
                    break;
            }
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            // After a failure nothing on screen changes, and NeedUpdate keeps its value, so the
            // next UpdateIfNeeded can try again.
            if (!successFlag) return;

            switch (transactionType)
            {
                case TransactionType.LoadLists:
                    NeedUpdate = false;
                    fillReportTypes();
                    break;

                case TransactionType.GetReport:
                    showReport();
                    break;
            }
        }

        /// <summary>
        /// The kinds of ReportsConstructor's declarations, then the templates kept on the server under their own
        /// names.
        /// </summary>
        private void fillReportTypes()
        {
            // Kept so a list refresh does not move the user off the kind they had. If it is gone,
            // the first item is picked.
            object selected = reportTypeComboBox.SelectedItem;
            reportTypeComboBox.Items.Clear();
            foreach (DataRow row in ReportDeclarationFactory.Sections().Rows)
                reportTypeComboBox.Items.Add(row["Name"].ToString());
            foreach (string name in savedTemplates.Keys)
                if (!reportTypeComboBox.Items.Contains(name))
                    reportTypeComboBox.Items.Add(name);

            if (selected != null && reportTypeComboBox.Items.Contains(selected))
                reportTypeComboBox.SelectedItem = selected;
            else
                reportTypeComboBox.SelectedIndex = 0;
        }

        private void reportTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = reportTypeComboBox.SelectedItem as string;
            if (name == null) return;
            // A server template takes precedence over the built-in declaration of the same name.
            declaration = savedTemplates.ContainsKey(name) ? ReportFactory.FromString(savedTemplates[name]) : ReportDeclarationFactory.CreateReport(name);

            rowComboBox.Items.Clear();
            colComboBox.Items.Clear();
            conditionComboBox.Items.Clear();
            conditionValuesListBox.Items.Clear();
            // A kind without a template (no Section table) offers nothing, and UpdateTable skips it.
            if (declaration.Tables["Section"] == null) return;

            // The items follow the table's row order, so SelectedIndex is a row position, as
            // UpdateTable and the condition handlers need.
            foreach (DataRow row in declaration.Tables["Row"].Rows)
                rowComboBox.Items.Add(row["Name"].ToString());
            foreach (DataRow row in declaration.Tables["Col"].Rows)
                colComboBox.Items.Add(row["Name"].ToString());
            foreach (DataRow row in declaration.Tables["Condition"].Rows)
                conditionComboBox.Items.Add(row["Name"].ToString());

            if (rowComboBox.Items.Count > 0) rowComboBox.SelectedIndex = 0;
            if (colComboBox.Items.Count > 0) colComboBox.SelectedIndex = 0;
            // Selecting the first condition fills the value list for it.
            if (conditionComboBox.Items.Count > 0) conditionComboBox.SelectedIndex = 0;
        }

        private void conditionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            conditionValuesListBox.Items.Clear();
            conditionOptions = null;
            if (conditionComboBox.SelectedIndex < 0) return;

            // The combo items were added in row order, so the index picks the matching Condition
            // row.
            DataRow condition = declaration.Tables["Condition"].Rows[conditionComboBox.SelectedIndex];
            // The earlier VisibleValue goes to the pick-list builders so the options picked before
            // come back checked.
            string visible = condition["VisibleValue"].ToString();
            switch (condition["Code"].ToString())
            {
                case "CriteriaID":
                    // StatusTable trims the table it is given, so it gets a copy.
                    if (criteriaCache != null)
                        conditionOptions = ReportDeclarationFactory.StatusTable(criteriaCache.Copy(), visible);
                    break;
                case "CommandType":
                    conditionOptions = ReportDeclarationFactory.CommandTypeTable(visible);
                    break;
                case "CommandStatus":
                    conditionOptions = ReportDeclarationFactory.CommandStatusTable(visible);
                    break;
                default:
                    // A typed condition (such as the INT interval) keeps the value it comes with.
                    if (condition["Type"].ToString() == "")
                        conditionOptions = ReportDeclarationFactory.CreateConditionTable(condition);
                    break;
            }
            if (conditionOptions == null) return;

            foreach (DataRow option in conditionOptions.Rows)
                conditionValuesListBox.Items.Add(option["Name"].ToString(), (bool)option["Checked"]);
        }

        /// <summary>
        /// The checked options go into the condition as comma-separated values, and their names as
        /// VisibleValue, which the pick-lists use to check them again.
        /// </summary>
        private void conditionValuesListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Without an option table there is nothing to map checks onto, so the declaration is
            // left alone.
            if (conditionOptions == null || conditionComboBox.SelectedIndex < 0) return;

            var values = new List<string>();
            var names = new List<string>();
            for (int i = 0; i < conditionValuesListBox.Items.Count; i++)
            {
                // ItemCheck comes before the box changes, so the clicked item takes its new state.
                bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : conditionValuesListBox.GetItemChecked(i);
                if (!isChecked) continue;
                values.Add(conditionOptions.Rows[i]["Value"].ToString());
                names.Add(conditionOptions.Rows[i]["Name"].ToString());
            }
            DataRow condition = declaration.Tables["Condition"].Rows[conditionComboBox.SelectedIndex];
            // If nothing is checked, both Value and VisibleValue become empty strings.
            condition["Value"] = string.Join(",", values.ToArray());
            condition["VisibleValue"] = string.Join(",", names.ToArray());
        }

        /// <summary>
        /// The pivot comes as string columns C0..Cn with its header rows first, so the grid gets
        /// one untitled column per table column.
        /// </summary>
        private void showReport()
        {
            // A table named "Report" is used first. Otherwise the first table that is neither
            // Template nor ReportQuery is used, in the set's order.
            DataTable table = report.Tables["Report"];
            foreach (DataTable t in report.Tables)
                if (table == null && t.TableName != "Template" && t.TableName != "ReportQuery")
                    table = t;

            DataTable query = report.Tables["ReportQuery"];
            // QueryId is cast straight to int. A report without a ReportQuery row cannot be
            // exported.
            reportId = query != null && query.Rows.Count > 0 ? (int)query.Rows[0]["QueryId"] : -1;
            exportButton.Enabled = reportId >= 0;

            // The export button state is already set before the grid is cleared, so a set with
            // only a query still allows export.
            if (table == null)
            {
                dataTable.DataTable = null;
                return;
            }

            var model = new XPTable.Models.ColumnModel();
            var map = new Dictionary<int, string>();
            int k = 0;
            foreach (DataColumn column in table.Columns)
            {
                model.Columns.Add(new XPTable.Models.TextColumn
                {
                    Editable = false,
                    Resizable = true,
                    Selectable = false,
                    Sortable = false,
                    Text = "",
                    Width = 100
                });
                // The map ties each grid column position to the table's column name, since the
                // headers are left blank.
                map[k++] = column.ColumnName;
            }
            dataTable.ColumnModel = model;
            dataTable.ColumnsNameMap = map;
            dataTable.DataTable = table;
        }

        private void goFilterButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            // Also guards against a click when no stored query exists, even if the button state
            // lags behind.
            if (InProgress || reportId < 0) return;

            using (var dialog = new SaveFileDialog())
            {
                // FilterIndex counts from 1 in this order, as ExportFilterIndex does (Xlsx = 1,
                // Excel, Csv).
                dialog.Filter = "Excel 2007 (*.xlsx)|*.xlsx|Excel 2003 (*.xls)|*.xls|CSV (*.csv)|*.csv";
                // The suggested name is the selected kind's text followed by a space and today's
                // date in yyyy-MM-dd form.
                dialog.FileName = reportTypeComboBox.Text + DateTime.Now.ToString(" yyyy-MM-dd");
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // The cast works only while the filter string keeps the same order as
                // ExportFilterIndex.
                exportType = (ExportFilterIndex)dialog.FilterIndex;
                exportFileName = dialog.FileName;
            }
            transactionType = TransactionType.Export;
            RunTransaction();
        }

        private void selectTerminalsFilterButton_Click(object sender, EventArgs e)
        {
            using (var selectForm = new TerminalSelectionForm())
            {
                selectForm.Selection = filteredTerminals;
                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    // A dialog that returns a null Selection is treated as no filter.
                    filteredTerminals = selectForm.Selection ?? new int[0];
                    // With everything selected, the box shows the "all" text, yet the chosen ids
                    // are still kept and sent.
                    if (selectForm.IsAllSelected || filteredTerminals.Length == 0) terminalFilterTextBox.Text = Strings.AllTerminalFilterText;
                    else terminalFilterTextBox.Text = string.Join(", ", selectForm.SelectionNames);
                }
            }
        }

        private void selectSubdealersFilterButton_Click(object sender, EventArgs e)
        {
            using (var selectForm = new SubdealerSelectionForm())
            {
                selectForm.Selection = filteredSubdealers;
                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    // A dialog that returns a null Selection is treated as no filter.
                    filteredSubdealers = selectForm.Selection ?? new int[0];
                    if (selectForm.IsAllSelected || filteredSubdealers.Length == 0) subdealerFilterTextBox.Text = Strings.AllSubdealersFilterText;
                    else subdealerFilterTextBox.Text = string.Join(", ", selectForm.SelectionNames);
                }
            }
        }

        private void dateFilterBox_CloseUp(object sender, EventArgs e)
        {
            // Keeps the range whole days and never inverted, as the other tabs do.
            if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
            {
                // For example, if From is moved to the 12th while To is on the 10th, To becomes
                // the 12th. The lines below then give the 12th 00:00 to the 12th 23:59:59.999.
                if (sender == dateFromFilterBox) dateToFilterBox.Value = dateFromFilterBox.Value;
                else dateFromFilterBox.Value = dateToFilterBox.Value;
            }
            dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
            // The end is pushed to 1 ms before the next midnight, matching the constructor's
            // default.
            dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
        }
    }
}
