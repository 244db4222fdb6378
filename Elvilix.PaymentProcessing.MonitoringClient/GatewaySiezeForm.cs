using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog that hosts GatewaySiezeControl for the gateways of a subdealer. OK saves; the window
    /// closes once the save has completed.
    /// </summary>
    public partial class GatewaySiezeForm : Form
    {
        private readonly GatewaySiezeControl gatewaySiezeControl;

        public GatewaySiezeForm(int subdealerId)
        {
            InitializeComponent();
            gatewaySiezeControl = new GatewaySiezeControl(subdealerId) {Dock = DockStyle.Fill};
            gatewaySiezeControl.SiezeComplete += siezeControl_SiezeComplete;
            listPanel.Controls.Add(gatewaySiezeControl);
            gatewaySiezeControl.SetCaptions();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            gatewaySiezeControl.RunSiezing();
        }

        private void siezeControl_SiezeComplete(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
