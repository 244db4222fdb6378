using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Text-entry overlay for a message to terminals. OK keeps the typed text in MessageText, so
    /// the transaction worker reads it without touching the text box, then raises OK.
    /// </summary>
    public partial class MessageInputGag : UserControl
    {
        public MessageInputGag()
        {
            InitializeComponent();
        }

        public event EventHandler OK;
        public event EventHandler Cancel;

        public string MessageText { get; private set; }

        /// <summary>
        /// Sets the captions for a message shown on the POS terminals of the selection.
        /// </summary>
        public void SetPOSMessageText()
        {
            label.Values.Text = string.Format("Message to the selected POS {0}", InterfaceSettings.GetText(Caption.Terminals));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            MessageText = messageTextBox.Text;
            if (OK != null)
                OK(this, new EventArgs());
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, new EventArgs());
        }
    }
}
