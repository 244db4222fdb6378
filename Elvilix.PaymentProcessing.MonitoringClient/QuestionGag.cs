using System;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Yes/No overlay. The answer reaches the host through YesButtonClick or NoButtonClick, both
    /// raised with this control as the sender. The check box is shown only after CheckBoxText is
    /// set, and ResetToDefault hides it again.
    /// </summary>
    public partial class QuestionGag : UserControl
    {
        public QuestionGag()
        {
            InitializeComponent();
            ResetToDefault();
        }

        public event EventHandler YesButtonClick;
        public event EventHandler NoButtonClick;

        public string TitleText
        {
            set { label.Values.Text = value; }
        }

        public string QuestionText
        {
            set { questionTextBox.Text = value; }
        }

        public string CheckBoxText
        {
            set
            {
                checkBox.Text = value;
                checkBox.Visible = true;
            }
        }

        /// <summary>
        /// A hidden check box always reads as unchecked.
        /// </summary>
        public bool AddPhoneToWhiteListChecked
        {
            get { return checkBox.Visible && checkBox.Checked; }
        }

        /// <summary>
        /// Restores the default title and clears and hides the check box. Callers may reset from
        /// the transaction worker thread, so the change is then queued to the UI thread.
        /// </summary>
        public void ResetToDefault()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ResetToDefault));
                return;
            }
            label.Values.Text = Resources.ConfirmPlease;
            checkBox.Checked = false;
            checkBox.Visible = false;
        }

        /// <summary>
        /// Mono wraps a text set before the box has its window at the box's default width, and
        /// keeps that wrapping once the window is made; turning wrapping off and on wraps it again
        /// at the box's own width.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            questionTextBox.WordWrap = false;
            questionTextBox.WordWrap = true;
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            if (YesButtonClick != null)
                YesButtonClick(this, new EventArgs());
        }

        private void noButton_Click(object sender, EventArgs e)
        {
            if (NoButtonClick != null)
                NoButtonClick(this, new EventArgs());
        }
    }
}
