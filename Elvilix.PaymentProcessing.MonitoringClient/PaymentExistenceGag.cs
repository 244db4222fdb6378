/*
 * Shows a question in a read-only text box with yes and no buttons; QuestionText sets that text,
 * and each button click is raised as YesButtonClick or NoButtonClick with this control as sender.
 */
using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient {
    public partial class PaymentExistenceGag : UserControl {
        public string QuestionText {
            set {
                txtError.Text = value;
            }
        }

        public PaymentExistenceGag() {
            InitializeComponent();
        }

        public event EventHandler YesButtonClick;
        public event EventHandler NoButtonClick;
       
        /// <summary>
        /// Nothing is raised when no handler is attached.
        /// </summary>
        private void yesButton_Click(object sender, EventArgs e) {
            // Raise event
            if (YesButtonClick != null)
                YesButtonClick(this, new EventArgs());
        }

        private void noButton_Click(object sender, EventArgs e) {
            // Raise event
            if (NoButtonClick != null)
                NoButtonClick(this, new EventArgs());
        }
    }
}
