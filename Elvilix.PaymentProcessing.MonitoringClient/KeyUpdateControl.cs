using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Replaces the preprocessing keys of one terminal. A new RSA key pair is made here, the public
    /// key is registered with SetPreprocessingKey, and the keys file (the private key with the
    /// server's answer) goes to the terminal through WriteKeysFile. When "send profile" is ticked
    /// the profile, and the config if the terminal has one, are queued after it. OK is raised
    /// once this has succeeded.
    /// </summary>
    public partial class KeyUpdateControl : AsyncTransactionControl
    {
        /// <summary>
        /// Header format; {0} is the terminal caption.
        /// </summary>
        protected string HeaderFormat = "Update the keys of the {0} through the server";

        private bool sendProfile;

        public KeyUpdateControl()
        {
            InitializeComponent();
        }

        public event EventHandler OK;
        public event EventHandler Cancel;

        public string TerminalName { get; set; }
        public string TerminalAddress { get; set; }
        public int TerminalID { get; set; }
        public string SubdealerName { get; set; }

        /// <summary>
        /// -1 when the terminal has no config.
        /// </summary>
        public int ConfigID { get; set; }

        /// <summary>
        /// The initial state of the "send profile" box.
        /// </summary>
        public bool SendProfileAdv { get; set; }

        protected override Control GagParent
        {
            get { return this; }
        }

        public void SetCaptions()
        {
            label.Values.Text = string.Format(HeaderFormat, InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
        }

        /// <summary>
        /// Shows the terminal set through the properties.
        /// </summary>
        public void UpdateTable()
        {
            infoTextBox.Text = TerminalID + "  " + TerminalName + "\r\n" + TerminalAddress + "\r\n" + SubdealerName;
            sendProfileCheckBox.Checked = SendProfileAdv;
        }

        protected override void DoTransaction()
        {
            string publicKey, privateKey;
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                publicKey = rsa.ToXmlString(false);
                privateKey = rsa.ToXmlString(true);
            }
            string signedKey = RemoteServiceProvider.Bridge.SetPreprocessingKey(RemoteServiceProvider.ClientId, TerminalID, publicKey);

            var doc = new XmlDocument();
            XmlNode keys = doc.AppendChild(doc.CreateElement("keys"));
            keys.AppendChild(doc.CreateElement("private")).InnerText = privateKey;
            keys.AppendChild(doc.CreateElement("signed")).InnerText = signedKey;
            SaveKeys(doc.OuterXml);

            if (sendProfile)
            {
                RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new[] {TerminalID}, CommandId.SendProfile, "");
                if (ConfigID != -1)
                    RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new[] {TerminalID}, CommandId.SendConfig, "");
            }
        }

        /// <summary>
        /// Delivers the keys file; here it is written for the terminal on the server.
        /// </summary>
        protected virtual void SaveKeys(string keysFile)
        {
            RemoteServiceProvider.Bridge.WriteKeysFile(RemoteServiceProvider.ClientId, TerminalID, keysFile);
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            if (successFlag && OK != null)
                OK(this, new EventArgs());
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Read here, because DoTransaction runs on the worker thread.
            sendProfile = sendProfileCheckBox.Checked;
            RunTransaction();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, new EventArgs());
        }
    }
}
