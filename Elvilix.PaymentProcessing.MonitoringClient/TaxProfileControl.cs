/*
 * Shows tax rows in an editable grid and turns the user's choices back into a DataTable.
 * UpdateTable loads rows and resets change tracking. It turns the Enabled text into checkbox
 * state, hides rows that miss the search text when the search feature is allowed, and sorts by id.
 * The edit handlers give empty numeric cells the column minimum before editing and copy an edited
 * integer into every selected row. GenerateTable then collects the checked rows under a given
 * profile id, and the save button only raises OnSave for the host to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Events;

namespace Elvilix.PaymentProcessing.MonitoringClient
{

    public class TaxProfileControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Its PreviousValues and Changes are replaced with empty collections on every UpdateTable,
        /// so NewChanges only covers edits made since the last load.
        /// </summary>
        private readonly ChangesProcessing changesProcessing;

        /// <summary>
        /// Each value is a cell index into row.Cells and must match the order the columns are added
        /// to columnModel in InitializeComponent; reordering either one breaks every index lookup
        /// here.
        /// </summary>
        private enum ColumnType
        {
            TaxProfileId = 0,
            Enabled = 1,
            Name = 2,
            Threshold = 3,
            Percent = 4,
            FixedPart = 5
        }

        public event EventHandler OnSave;

        /// <summary>
        /// Shared by FilterRows, UpdateTable and hide; an empty value makes hide keep every row.
        /// </summary>
        string searchString = string.Empty;

        private IContainer components;

        public TaxProfileControl()
        {
            InitializeComponent();
            RefreshColors();

            // Maps each column index to the name of the matching enum member, so the index and
            // name stay tied to ColumnType.
            this.dataTable.ColumnsNameMap = new Dictionary<int, string>();
            foreach (int columnType in Enum.GetValues(typeof(ColumnType)))
            {
                this.dataTable.ColumnsNameMap.Add(columnType, ((ColumnType)columnType).ToString());
            }

            changesProcessing = new ChangesProcessing();
        }

        public List<Changes> NewChanges
        {
            get
            {
                return changesProcessing.Changes;
            }
        }

        public KryptonButton SaveButton
        {
            get
            {
                return saveButton;
            }
        }

        private void dataTable_BeginEditing(object sender, CellEditEventArgs e)
        {
            // Wenn der Wert null oder DBNull ist, bearbeiten wir die Cell
            // nicht sofort sondern legen erstmal den Minimalwert vorher fest.
            if (e.Cell.Data is DBNull)
            {
                // The cast assumes the edited column is a NumberColumn; the cell then starts from
                // that column's Minimum instead of an empty value.
                e.Cell.Data = ((XPTable.Models.NumberColumn)this.dataTable.ColumnModel.Columns[e.Column]).Minimum;
            }
        }

        private void dataTable_EditingStopped(object sender, CellEditEventArgs e)
        {
            var value = ((XPTable.Editors.NumberCellEditor)e.Editor).TextBox.Text;

            // Empty editor text stores DBNull in the cell and marks the event handled.
            if (string.IsNullOrEmpty(value) || (!string.IsNullOrEmpty(value) && Math.Abs(value.OtoF() - decimal.ToDouble(((XPTable.Models.NumberColumn)this.dataTable.ColumnModel.Columns[e.Column]).Minimum)) < 0))
            {
                e.Cell.Data = DBNull.Value;
                e.Handled = true;
            }

            // The raw editor text is written as the cell's display text whatever branch ran above.
            e.Cell.Text = value;

            if (!(e.Editor is XPTable.Editors.NumberCellEditor editor))
            {
                return;
            }

            string strval = editor.TextBox.Text;
            // Copies the edited value into the same column of every selected row, so with
            // MultiSelect one edit can update several rows. Text that int.Parse rejects, such as
            // "2.5", leaves that row's data unchanged.
            foreach (XPTable.Models.Row row in e.Table.SelectedItems)
            {
                try
                {
                    row.Cells[e.Column].Data = int.Parse(strval);
                }
                catch
                {
                }
            }
        }

        public void FilterRows(string searchStr)
        {
            // Without the search feature the call does nothing, and the stored search string is
            // not updated either.
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.SearchInIndividualAndCompanyList))
            {
                return;
            }

            searchString = searchStr;
            if (dataTable.TableModel == null)
            {
                return;
            }

            List<XPTable.Models.Row> rowsToRemove = new List<XPTable.Models.Row>();

            foreach (XPTable.Models.Row row in dataTable.TableModel.AllRows)
            {
                if (hide(row))
                {
                    rowsToRemove.Add(row);
                }
            }

            // Rows are hidden rather than removed, so GenerateTable, which reads AllRows, still
            // sees them.
            dataTable.TableModel.HideRows(rowsToRemove);
        }

        public DataTable GenerateTable(int taxProfileId)
        {
            var result = new DataTable();
            result.Columns.Add(new DataColumn("TaxProfileId", typeof(int)));
            result.Columns.Add(new DataColumn("TaxId", typeof(int)));
            result.Columns.Add(new DataColumn("Threshold", typeof(float)));
            result.Columns.Add(new DataColumn("Percent", typeof(float)));
            result.Columns.Add(new DataColumn("FixedPart", typeof(float)));

            foreach (XPTable.Models.Row row in dataTable.TableModel.AllRows)
            {
                // Only rows that carry their source DataRow in Tag and have Enabled checked are
                // exported; tag["Id"] becomes the TaxId column.
                var tag = row.Tag as DataRow;
                if ((tag != null) && row.Cells[(int)ColumnType.Enabled].Checked)
                {
                    // The grid cells' text is passed as is, and the DataTable converts it to the
                    // float column type when the row is added.
                    result.Rows.Add(
                        taxProfileId,
                        (int)tag["Id"],
                        row.Cells[(int)ColumnType.Threshold].Text,
                        row.Cells[(int)ColumnType.Percent].Text,
                        row.Cells[(int)ColumnType.FixedPart].Text);
                }
            }

            return result;
        }

        bool hide(XPTable.Models.Row row)
        {
            // Returns false, meaning visible, when the feature is off or no search text is set.
            // Any exception while reading the Name cell also leaves the row visible.
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.SearchInIndividualAndCompanyList) || string.IsNullOrEmpty(searchString))
            {
                return false;
            }

            bool isHidden = false;
            try
            {
                if (!isCellContainsSearchString(row, ColumnType.Name))
                {
                    isHidden = true;
                }
            }
            catch
            {
            }

            return isHidden;
        }

        bool isCellContainsSearchString(XPTable.Models.Row row, ColumnType columnType)
        {
            // The search text is split on ';' and empty parts are skipped. For example,
            // "vat;;sales" keeps a row whose name contains either "vat" or "sales", in any case.
            string[] parts = searchString.Split(';');
            string name = row.Cells[(int)columnType].Text.ToLower();

            return parts.Where(sa => !string.IsNullOrEmpty(sa)).Any(sa => name.Contains(sa, StringComparison.OrdinalIgnoreCase));
        }

        public void RefreshColors()
        {
            InterfaceSettings.PaintXpTable(this.dataTable);
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            OnSave?.Invoke(sender, e);
        }

        public void UpdateTable(DataTable table, string searchStr)
        {
            // Clears change tracking before new data arrives, so edits from the previous load are
            // dropped.
            changesProcessing.PreviousValues = new Dictionary<string, string>();
            changesProcessing.Changes = new List<Changes>();

            this.dataTable.DataTable = table;
            // When the feature is off, the earlier searchString is kept, but the checks below skip
            // hiding anyway.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchInIndividualAndCompanyList))
            {
                searchString = searchStr;
            }

            List<XPTable.Models.Row> rowsToRemove = new List<XPTable.Models.Row>();
            foreach (XPTable.Models.Row row in (System.Collections.CollectionBase)this.dataTable.TableModel.Rows)
            {
                // The Enabled column arrives as text: "1" checks the box and any other value
                // clears it. The text is then blanked so only the checkbox is shown.
                row.Cells[(int)ColumnType.Enabled].Checked = row.Cells[(int)ColumnType.Enabled].Text == "1";
                row.Cells[(int)ColumnType.Enabled].Text = "";
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchInIndividualAndCompanyList) && !string.IsNullOrEmpty(searchString))
                {
                    if (hide(row))
                    {
                        rowsToRemove.Add(row);
                    }
                }
            }

            if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchInIndividualAndCompanyList) && !string.IsNullOrEmpty(searchString))
            {
                this.dataTable.TableModel.HideRows(rowsToRemove);
            }

            // Sorted ascending by the hidden TaxProfileId column.
            this.dataTable.Sort((int)ColumnType.TaxProfileId, System.Windows.Forms.SortOrder.Ascending);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxProfileControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.paymentLimitsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.dataTable = new XPDataTable.XPDataTable();
            this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.IdColumn = new XPTable.Models.NumberColumn();
            this.EnabledCheckBox = new XPTable.Models.CheckBoxColumn();
            this.NameColumn = new XPTable.Models.TextColumn();
            this.ThresholdColumn = new XPTable.Models.NumberColumn();
            this.PercentColumn = new XPTable.Models.NumberColumn();
            this.FixedPartColumn = new XPTable.Models.NumberColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentLimitsPanel)).BeginInit();
            this.paymentLimitsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.paymentLimitsPanel);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // paymentLimitsPanel
            // 
            this.paymentLimitsPanel.Controls.Add(this.dataTable);
            this.paymentLimitsPanel.Controls.Add(this.saveButton);
            resources.ApplyResources(this.paymentLimitsPanel, "paymentLimitsPanel");
            this.paymentLimitsPanel.Name = "paymentLimitsPanel";
            this.paymentLimitsPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // dataTable
            // 
            resources.ApplyResources(this.dataTable, "dataTable");
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.columnModel;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.dataTable_BeginEditing);
            this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] { this.IdColumn, this.EnabledCheckBox, this.NameColumn, this.ThresholdColumn, this.PercentColumn, this.FixedPartColumn });
            this.columnModel.HeaderHeight = 30;
            // 
            // IdColumn
            // 
            this.IdColumn.Editable = false;
            this.IdColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.IdColumn, "IdColumn");
            this.IdColumn.Visible = false;
            // 
            // EnabledCheckBox
            // 
            this.EnabledCheckBox.IsTextTrimmed = false;
            resources.ApplyResources(this.EnabledCheckBox, "EnabledCheckBox");
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.saveButton.Values.Text = resources.GetString("saveButton.Values.Text");
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // ThresholdColumn
            // 
            resources.ApplyResources(this.ThresholdColumn, "ThresholdColumn");
            this.ThresholdColumn.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ThresholdColumn.IsTextTrimmed = false;
            // 
            // FixedPartColumn
            // 
            resources.ApplyResources(this.FixedPartColumn, "FixedPartColumn");
            this.FixedPartColumn.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.FixedPartColumn.IsTextTrimmed = false;
            // 
            // NameColumn
            // 
            this.NameColumn.Editable = false;
            this.NameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.NameColumn, "NameColumn");
            // 
            // PercentColumn
            // 
            resources.ApplyResources(this.PercentColumn, "PercentColumn");
            this.PercentColumn.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.PercentColumn.IsTextTrimmed = false;
            // 
            // TaxProfileControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "TaxProfileControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentLimitsPanel)).EndInit();
            this.paymentLimitsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private XPTable.Models.ColumnModel columnModel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel paymentLimitsPanel;
        /// <summary>
        /// The grid that UpdateTable fills, the edit handlers change and GenerateTable reads.
        /// </summary>
        private XPDataTable.XPDataTable dataTable;
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveButton;
        private XPTable.Models.NumberColumn IdColumn;
        private XPTable.Models.CheckBoxColumn EnabledCheckBox;
        private XPTable.Models.NumberColumn ThresholdColumn;
        private XPTable.Models.NumberColumn FixedPartColumn;
        private XPTable.Models.TextColumn NameColumn;
        private XPTable.Models.NumberColumn PercentColumn;

        #endregion
    }
}
