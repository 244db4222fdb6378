using System;
using System.IO;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Replaces the key a terminal signs in with by a public key made elsewhere (pasted or loaded
    /// from a file). The terminal's account is its id, so the key is registered with
    /// SetAccountKey under TerminalId. OK is raised once the server has accepted it.
    /// </summary>
    public partial class KeyReplaceControl : AsyncTransactionControl
    {
        private string keyBody;
        private AccountKeyType keyType;

        public KeyReplaceControl()
        {
            InitializeComponent();
            foreach (AccountKeyType type in Enum.GetValues(typeof(AccountKeyType)))
            {
                keyTypeComboBox.Items.Add(type);
            }
        }

        public event EventHandler OK;
        public event EventHandler Cancel;

        public string TerminalId { get; set; }

        protected override Control GagParent
        {
            get { return this; }
        }

        public void SetCaptions()
        {
            label.Values.Text = string.Format("Replace the key of the {0}", InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
        }

        /// <summary>
        /// Clears the key left from the previous terminal.
        /// </summary>
        public void ResetData()
        {
            label.Values.ExtraText = TerminalId;
            keyTextBox.Text = "";
            keyTypeComboBox.SelectedIndex = 0;
        }

        protected override void DoTransaction()
        {
            RemoteServiceProvider.Bridge.SetAccountKey(RemoteServiceProvider.ClientId, TerminalId, keyBody, keyType);
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            if (successFlag && OK != null)
                OK(this, new EventArgs());
        }

        private void keyTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = keyTextBox.Text.Trim() != "";
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    keyTextBox.Text = File.ReadAllText(dialog.FileName);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Read here, because DoTransaction runs on the worker thread.
            keyBody = keyTextBox.Text;
            keyType = (AccountKeyType)keyTypeComboBox.SelectedItem;
            RunTransaction();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, new EventArgs());
        }
    }
}
