using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Small window showing a text under a table cell. Read-only it only shows the text; editable it
    /// has an OK button that raises OK with the edited text as the sender and closes the window.
    /// </summary>
    public partial class InformationForm : Form
    {
        public InformationForm()
        {
            InitializeComponent();
        }

        public event EventHandler OK;

        public string Title
        {
            set { Text = value; }
        }

        public string Info
        {
            set { infoTextBox.Text = value; }
        }

        public bool Readonly
        {
            set
            {
                infoTextBox.ReadOnly = value;
                buttonPanel.Visible = !value;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (OK != null)
                OK(infoTextBox.Text, new EventArgs());
            Close();
        }
    }
}
