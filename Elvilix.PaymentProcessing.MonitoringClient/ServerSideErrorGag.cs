using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Shows the message of a failed server call. Go raises GoButtonClick with this control as the
    /// sender; the host only removes the overlay, it does not retry.
    /// </summary>
    public partial class ServerSideErrorGag : UserControl
    {
        public ServerSideErrorGag()
        {
            InitializeComponent();
        }

        public event EventHandler GoButtonClick;

        /// <summary>
        /// The transaction worker sets the text before the overlay is brought up; once the box has
        /// a handle the change is queued to the UI thread, ahead of the queued BringGag.
        /// </summary>
        public string ErrorText
        {
            set
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(() => errorTextBox.Text = value));
                    return;
                }
                errorTextBox.Text = value;
            }
        }

        /// <summary>
        /// Mono wraps a text set before the box has its window at the box's default width, and
        /// keeps that wrapping once the window is made; turning wrapping off and on wraps it again
        /// at the box's own width.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            errorTextBox.WordWrap = false;
            errorTextBox.WordWrap = true;
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            if (GoButtonClick != null)
                GoButtonClick(this, new EventArgs());
        }
    }
}
