/*
 * Hosts a SubdealerSiezeControl, built from the given subdealer ID and login, in the list panel,
 * under the same title format as the subdealer selection dialog. The OK click only starts the
 * control's run, and the dialog result is set later from the control's SiezeComplete event.
 */
using System;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog that hosts SubdealerSiezeControl for the subdealers an account may work with. OK
    /// saves; the window closes once the save has completed.
    /// </summary>
    public partial class SubdealerSiezeForm : Form
    {
        private readonly SubdealerSiezeControl subdealerSiezeControl;

        public SubdealerSiezeForm(int subdealerId, string login)
        {
            InitializeComponent();
            subdealerSiezeControl = new SubdealerSiezeControl(subdealerId, login) {Dock = DockStyle.Fill};
            subdealerSiezeControl.SiezeComplete += siezeControl_SiezeComplete;
            listPanel.Controls.Add(subdealerSiezeControl);
            Text = string.Format(Resources.TermSubdealerSelectionForm_Select,
                InterfaceSettings.GetText(Caption.Subdealers, Padej.Vinit));
            subdealerSiezeControl.SetVisibleColumns();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            subdealerSiezeControl.RunSiezing();
        }

        private void siezeControl_SiezeComplete(object sender, EventArgs e)
        {
            // The OK button has no DialogResult of its own, so this handler is the only path that
            // returns OK. Setting DialogResult closes a form shown with ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
