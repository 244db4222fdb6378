/*
 * Dialog that hosts an AccountSelectionControl in the split container's first panel and passes its
 * SkipRow event, Selection and IsAllSelected through to callers. An optional group-name field
 * enables the OK button only while it is non-empty. F5 reloads the accounts from the server.
 * Search text goes through a timer, so the list is filtered only after typing pauses for
 * Program.SearchTimeout milliseconds.
 */
using System.Windows.Forms;
using XPTable.Models;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using System;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class AccountSelectionForm : Form
    {
        readonly AccountSelectionControl accountSelectionControl;

        private readonly Timer timer = new Timer();

        public event EventHandler<AccountSelectionControlEventArgs> SkipRow;

        public AccountSelectionForm()
        {
            InitializeComponent();
            // Lets the form see F5 before the focused child control does.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(precessKeyDown);
            accountSelectionControl = new AccountSelectionControl
            {
                Dock = DockStyle.Fill
            };
            // Relays each row to handlers attached to the form; the sender passed on is still the
            // control.
            accountSelectionControl.SkipRow += onSkipRow;
            this.splitContainer.Panel1.Controls.Add(accountSelectionControl);
            SetCaptions();
            accountSelectionControl.SetVisibleColumns();

            // Search is available only when the AdvancedSearch feature is allowed.
            searchPanel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Features.Feature.AdvancedSearch);

            timer.Interval = Program.SearchTimeout;
            timer.Tick += timer_Tick;
        }

        void onSkipRow(object sender, AccountSelectionControlEventArgs e)
        {
            if (SkipRow != null)
            {
                SkipRow(sender, e);
            }
        }

        private void precessKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                accountSelectionControl.RunTransaction();
            }
        }

        public string[] Selection
        {
            get
            {
                return accountSelectionControl.Selection;
            }
            set
            {
                accountSelectionControl.Selection = value;
            }
        }

        public bool IsAllSelected
        {
            get
            {
                return accountSelectionControl.IsAllSelected;
            }
        }

        private void groupName_TextChanged(object sender, System.EventArgs e)
        {
            // OK stays disabled while the name is empty; ShowGroupName applies the same rule when
            // the panel is shown.
            okButton.Enabled = (groupName.Text != "");
        }

        public string GroupName
        {
            get { return groupName.Text; }
            set
            {
                groupName.Text = value;
            }
        }

        public void ShowGroupName()
        {
            groupPanel.Visible = true;
            okButton.Enabled = (groupName.Text != "");
        }

        public void SetCaptions()
        {
            accountSelectionControl.SetCaptions();
            this.Text = string.Format(Resources.AccountSelectionForm_Caption,
                            InterfaceSettings.GetText(Caption.Accounts, Padej.Rodit));
        }

        private void searchTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Turning the timer off and on restarts its interval, so each keystroke postpones the
            // search.
            timer.Enabled = false;
            timer.Enabled = true;
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Stopped first, so one pause in typing applies the filter only once.
            timer.Enabled = false;
            accountSelectionControl.SetSearchFilter(searchTextBox.Text);
        }
    }
}
