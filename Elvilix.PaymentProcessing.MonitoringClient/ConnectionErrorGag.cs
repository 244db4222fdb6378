/*
 * Shows a connection-error panel and passes its button's click on as the GoButtonClick event, so a
 * hosting form can react.
 */
using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ConnectionErrorGag : UserControl
    {
        public ConnectionErrorGag()
        {
            InitializeComponent();
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click is silently dropped.
            if (GoButtonClick != null)
            {
                GoButtonClick(this, new EventArgs());
            }
        }

        public event EventHandler GoButtonClick;
    }
}
