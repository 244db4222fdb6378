using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog that picks device error codes from the server's list of terminal error codes.
    /// Selection holds the ticked codes; a selection set before the list loads is applied once it
    /// is there.
    /// </summary>
    public partial class DeviceErrorSelectionForm : Form
    {
        private int[] selection = new int[0];
        private bool excludeResponse;
        private bool loaded;

        public DeviceErrorSelectionForm()
        {
            InitializeComponent();
            selectionControl.IDFieldName = "ErrorCode";
        }

        public int[] Selection
        {
            get { return loaded ? selectionControl.Selection.ToArray() : selection; }
            set
            {
                selection = value;
                if (loaded)
                    selectionControl.Selection = new List<int>(value);
            }
        }

        public string GroupName
        {
            get { return groupName.Text; }
            set { groupName.Text = value; }
        }

        /// <summary>
        /// Leaves out code 0, the device's normal answer, which the device errors tab filters with
        /// its own check button.
        /// </summary>
        public void ExcludeResponse()
        {
            excludeResponse = true;
        }

        public void ShowGroupName()
        {
            groupPanel.Visible = true;
            okButton.Enabled = groupName.Text != "";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DataTable codes = Tools.DataTableFromString(
                RemoteServiceProvider.Bridge.GetTerminalErrorCodes(RemoteServiceProvider.ClientId));
            var table = new DataTable();
            table.Columns.Add("ErrorCode", typeof(int));
            table.Columns.Add("Name", typeof(string));
            foreach (DataRow row in codes.Rows)
            {
                int code = Convert.ToInt32(row["ErrorCode"]);
                if (excludeResponse && code == 0)
                    continue;
                table.Rows.Add(code, code + " - " + row["Description"]);
            }
            selectionControl.LoadTable(table);
            selectionControl.Selection = new List<int>(selection);
            loaded = true;
        }

        private void groupName_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = groupName.Text != "";
        }
    }
}
