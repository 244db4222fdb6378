using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog that hosts OperatorSiezeControl for the operators an account may pay to. OK saves;
    /// the window closes once the save has completed.
    /// </summary>
    public partial class OperatorSiezeForm : Form
    {
        private readonly OperatorSiezeControl operatorSiezeControl;

        public OperatorSiezeForm(string login)
        {
            InitializeComponent();
            operatorSiezeControl = new OperatorSiezeControl(login) {Dock = DockStyle.Fill};
            operatorSiezeControl.SiezeComplete += siezeControl_SiezeComplete;
            listPanel.Controls.Add(operatorSiezeControl);
            operatorSiezeControl.SetCaptions();
            operatorSiezeControl.SetVisibleColumns();
        }

        /// <summary>
        /// The operator list is read for this subdealer when the control loads.
        /// </summary>
        public int SubdealerId
        {
            set { operatorSiezeControl.SubdealerId = value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            operatorSiezeControl.RunSiezing();
        }

        private void siezeControl_SiezeComplete(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
