using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Waiting overlay with a progress bar. The host drives the bar directly through ProgressBar
    /// (Minimum, Maximum, Step, Value, PerformStep).
    /// </summary>
    public partial class ProgressBarGag : UserControl
    {
        public ProgressBarGag()
        {
            InitializeComponent();
        }

        public ProgressBar ProgressBar
        {
            get { return progressBar; }
        }
    }
}
