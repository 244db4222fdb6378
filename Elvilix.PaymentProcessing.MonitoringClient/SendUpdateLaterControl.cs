using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Asks for an update file and the time to send it. It hosts DateTimeGag for the time, whose
    /// OK and Cancel become this control's events; the host then reads FilePath and DateTimeValue
    /// and queues the apply-later upload.
    /// </summary>
    public partial class SendUpdateLaterControl : UserControl
    {
        public SendUpdateLaterControl()
        {
            InitializeComponent();
        }

        public event EventHandler OK;
        public event EventHandler Cancel;

        public string FilePath
        {
            get { return filePathTextBox.Text; }
        }

        public DateTime DateTimeValue
        {
            get { return dateTimeGag.DateTimeValue; }
        }

        public void SetCaptions()
        {
            fileLabel.Text = string.Format("Update file for the {0}:", InterfaceSettings.GetText(Caption.Terminals, Padej.Rodit));
        }

        /// <summary>
        /// Starts a new request: no file, and the current time.
        /// </summary>
        public void UpdateTable()
        {
            filePathTextBox.Text = "";
            dateTimeGag.Reset();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "ElvilixKiosk update file (*.exe;*.7z)|*.exe;*.7z";
                if (dialog.ShowDialog() == DialogResult.OK)
                    filePathTextBox.Text = dialog.FileName;
            }
        }

        private void dateTimeGag_OK(object sender, EventArgs e)
        {
            if (OK != null)
                OK(this, new EventArgs());
        }

        private void dateTimeGag_Cancel(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, new EventArgs());
        }
    }
}
