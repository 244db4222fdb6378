using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog around ExtendedFilterControl. The caller fills the control's columns first and reads
    /// the built filter from extendedFilterControl.Filter after OK; Selection carries the same
    /// filter as "columnId:slot:Rule:value" strings for stored groups.
    /// </summary>
    public partial class ExtendedFilterForm : Form
    {
        public ExtendedFilterForm()
        {
            InitializeComponent();
        }

        public string GroupName
        {
            get { return extendedFilterControl.GroupName; }
            set { extendedFilterControl.GroupName = value; }
        }

        public string[] Selection
        {
            get { return extendedFilterControl.Selection; }
            set { extendedFilterControl.Selection = value; }
        }

        public void ShowGroupName()
        {
            extendedFilterControl.ShowGroupName();
        }

        /// <summary>
        /// The control raises OK for its OK button, for Enter in a value box and after its reset
        /// button; each closes the dialog with OK.
        /// </summary>
        private void extendedFilterControl_OK(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void extendedFilterControl_Cancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
