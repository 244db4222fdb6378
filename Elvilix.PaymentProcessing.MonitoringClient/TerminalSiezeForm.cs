using System;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog that hosts TerminalSiezeControl: the terminals of a subdealer, or of an account when
    /// a login is given. OK saves the new assignment; the window closes once the save has
    /// completed and stays open with the control's error overlay when it fails.
    /// </summary>
    public partial class TerminalSiezeForm : Form
    {
        private readonly TerminalSiezeControl terminalSiezeControl;

        public TerminalSiezeForm(int subdealerId, string login, bool allowViewAllTerminals)
        {
            InitializeComponent();
            terminalSiezeControl = new TerminalSiezeControl(subdealerId, login, allowViewAllTerminals) {Dock = DockStyle.Fill};
            terminalSiezeControl.SiezeComplete += siezeControl_SiezeComplete;
            listPanel.Controls.Add(terminalSiezeControl);
            Text = string.Format(Resources.TermSubdealerSelectionForm_Select,
                InterfaceSettings.GetText(Caption.Terminals, Padej.Vinit));
            terminalSiezeControl.SetCaptions();
            terminalSiezeControl.SetVisibleColumns();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            terminalSiezeControl.RunSiezing();
        }

        private void siezeControl_SiezeComplete(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
