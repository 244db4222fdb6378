using System;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog that picks subdealers from the subdealer tree. Selection, IsAllSelected and
    /// SelectionNames are read from the hosted list; ApplyLater reports the "apply later" box,
    /// which is shown only after ShowApplyLater.
    /// </summary>
    public partial class SubdealerSelectionForm : Form
    {
        private readonly SubdealerSelectionControl subdealerSelectionControl;

        public SubdealerSelectionForm()
        {
            InitializeComponent();
            subdealerSelectionControl = new SubdealerSelectionControl {Dock = DockStyle.Fill};
            listPanel.Controls.Add(subdealerSelectionControl);
            Text = string.Format(Resources.TermSubdealerSelectionForm_Select,
                InterfaceSettings.GetText(Caption.Subdealers, Padej.Vinit));
            subdealerSelectionControl.SetVisibleColumns();
        }

        public int[] Selection
        {
            get { return subdealerSelectionControl.Selection; }
            set { subdealerSelectionControl.Selection = value; }
        }

        public bool IsAllSelected
        {
            get { return subdealerSelectionControl.IsAllSelected; }
        }

        public string[] SelectionNames
        {
            get { return subdealerSelectionControl.SelectionNames; }
        }

        public string GroupName
        {
            get { return groupName.Text; }
            set { groupName.Text = value; }
        }

        public bool ApplyLater
        {
            get { return applyLaterCheckBox.Checked; }
        }

        public void ShowGroupName()
        {
            groupPanel.Visible = true;
            // TextChanged does not fire for a name set before this call, so OK is set here too.
            okButton.Enabled = groupName.Text != "";
        }

        public void ShowApplyLater()
        {
            applyLaterCheckBox.Visible = true;
        }

        private void groupName_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = groupName.Text != "";
        }
    }
}
