using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Covers a list until its filter is set up. Go raises GoButtonClick with this control as the
    /// sender, so the host applies the filter the same way as its own Go button.
    /// </summary>
    public partial class SetupFilterGag : UserControl
    {
        public SetupFilterGag()
        {
            InitializeComponent();
            SetCaptions();
        }

        public event EventHandler GoButtonClick;

        /// <summary>
        /// The hint names the terminals with the caption currently set in the interface settings.
        /// </summary>
        public void SetCaptions()
        {
            hintLabel.Text = string.Format("Select the {0} and the dates in the filter, then press Go.",
                InterfaceSettings.GetText(Caption.Terminals, Padej.Vinit));
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            if (GoButtonClick != null)
                GoButtonClick(this, new EventArgs());
        }
    }
}
