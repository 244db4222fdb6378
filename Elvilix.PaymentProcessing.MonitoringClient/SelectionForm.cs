using System.Collections.Generic;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog around SelectionControl. The caller loads the rows through SelectionControl and, after
    /// OK, reads the ids of the ticked rows from Selection.
    /// </summary>
    public partial class SelectionForm : Form
    {
        public SelectionForm(string caption)
        {
            InitializeComponent();
            Text = caption;
        }

        public SelectionControl SelectionControl
        {
            get { return selectionControl; }
        }

        public List<int> Selection
        {
            get { return selectionControl.Selection; }
        }
    }
}
