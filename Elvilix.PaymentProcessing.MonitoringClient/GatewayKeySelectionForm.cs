/*
 * Dialog for picking gateway keys in an embedded GatewayKeySelectionControl, returning the choice
 * as space-separated strings. The constructor places the control in the split container's first
 * panel and forwards its SkipRow event. Typing in the search box is delayed by a timer before the
 * filter reaches the control. Set loads a stored selection, and the OK button rebuilds Result and
 * VisibleResult from the selected rows before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MonitoringClient;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class GatewayKeySelectionForm : Form
    {
        /// <summary>
        /// Re-raised from the embedded control's SkipRow, so callers can subscribe without reaching
        /// into the control.
        /// </summary>
        public event EventHandler<GatewayKeySelectionControlEventArgs> SkipRow;

        /// <summary>
        /// Delay timer for the search box; as a Windows Forms timer, its Tick runs on the UI
        /// thread.
        /// </summary>
        private Timer timer = new Timer();

        /// <summary>
        /// Each selected key as KeyID(GateName), space-separated; only the OK button builds it.
        /// </summary>
        private string visibleResult = string.Empty;
        public string VisibleResult
        {
            get
            {
                return visibleResult;
            }
        }

        /// <summary>
        /// Only the KeyIDs, space-separated, in the same order as VisibleResult; this is the format
        /// Set parses back.
        /// </summary>
        private string result = string.Empty;
        public string Result
        {
            get
            {
                return result;
            }
        }

        public GatewayKeySelectionForm()
        {
            InitializeComponent();

            // KeyPreview lets the form see F5 before the focused child control does.
            KeyPreview = true;
            KeyDown += new KeyEventHandler(precessKeyDown);

            gatewayKeySelectionControl = new GatewayKeySelectionControl();
            gatewayKeySelectionControl.Dock = DockStyle.Fill;
            gatewayKeySelectionControl.SkipRow += OnSkipRow;
            splitContainer.Panel1.Controls.Add(gatewayKeySelectionControl);

            SetCaptions();

            // The search box is disabled when the AdvancedSearch feature is not allowed.
            searchPanel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedSearch);

            timer.Interval = Program.SearchTimeout;
            timer.Tick += new EventHandler(timer_Tick);
        }

        public int[] Selection
        {
            get
            {
                return gatewayKeySelectionControl.Selection;
            }
            set
            {
                gatewayKeySelectionControl.Selection = value;
            }
        }

        public bool IsAllSelected
        {
            get
            {
                return gatewayKeySelectionControl.IsAllSelected;
            }
        }

        public string[] SelectionNames
        {
            get
            {
                return gatewayKeySelectionControl.SelectionNames;
            }
        }

        public void SetCaptions()
        {
            gatewayKeySelectionControl.SetCaptions();
        }

        /// <summary>
        /// Reads the Value column, splits it on spaces and drops empty entries, then converts each
        /// piece to int, so "5 12" selects keys 5 and 12. An empty or blank value leaves the
        /// current selection unchanged, and a non-numeric piece makes Convert.ToInt32 throw.
        /// </summary>
        public void Set(DataRow row)
        {
            string[] selectionStrings= ((string)row["Value"]).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            if (selectionStrings.Length != 0)
            {
                Selection = Array.ConvertAll(selectionStrings, Convert.ToInt32);
            }
        }

        private void OnSkipRow(object sender, GatewayKeySelectionControlEventArgs e)
        {
            if (SkipRow != null)
            {
                SkipRow(sender, e);
            }
        }


        void precessKeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled keeps F5 from reaching the focused control once the embedded
            // control's transaction has been started.
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                gatewayKeySelectionControl.RunTransaction();
            }
        }

        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            // Turning Enabled off and on restarts the interval, so the filter is applied only once
            // typing pauses for Program.SearchTimeout milliseconds.
            timer.Enabled = false;
            timer.Enabled = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the filter is applied once per pause rather than on every interval.
            timer.Enabled = false;
            gatewayKeySelectionControl.SetSearchFilter(searchTextBox.Text);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Selected rows with KeyID 5/GateName A and KeyID 12/GateName B give VisibleResult
            // "5(A) 12(B)" and Result "5 12". A space is added only before entries after the
            // first, and with no rows selected both strings stay empty.
            visibleResult = string.Empty;
            result = string.Empty;
            foreach(DataRow row in gatewayKeySelectionControl.SelectedRows)
            {
                if(visibleResult!="")
                {
                    visibleResult += " ";
                }
                if (result != "")
                {
                    result += " ";
                }
                visibleResult += string.Format("{0}({1})", (int)row["KeyID"], (string)row["GateName"]);
                result += (int)row["KeyID"];
            }
            // The designer sets this button's DialogResult to OK, so a modal caller sees OK after
            // Close.
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel leaves Result and VisibleResult as they were.
            Close();
        }
    }
}
