using System.ComponentModel;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Plain cover for a panel that has nothing to show yet, such as the details of a row when no
    /// row is selected. The host sets Text and calls Show or Hide.
    /// </summary>
    public partial class SimpleGag : UserControl
    {
        public SimpleGag()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        public override string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }
}
