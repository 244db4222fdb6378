using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Information overlay: a header, a read-only message and an OK button that raises OK with
    /// this control as the sender. With ShowOK false the button is hidden, so only the host's code
    /// removes the overlay.
    /// </summary>
    public partial class MessageGag : UserControl
    {
        public MessageGag()
        {
            InitializeComponent();
        }

        public event EventHandler OK;

        public string HeaderText
        {
            set { label.Values.Text = value; }
        }

        public string MessageText
        {
            set { messageTextBox.Text = value; }
        }

        public bool ShowOK
        {
            set { okButton.Visible = value; }
        }

        /// <summary>
        /// Mono wraps a text set before the box has its window at the box's default width, and
        /// keeps that wrapping once the window is made; turning wrapping off and on wraps it again
        /// at the box's own width.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            messageTextBox.WordWrap = false;
            messageTextBox.WordWrap = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (OK != null)
                OK(this, new EventArgs());
        }
    }
}
