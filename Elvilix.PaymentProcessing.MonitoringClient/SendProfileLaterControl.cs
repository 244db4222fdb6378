using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Schedules a profile to be assigned to the selected terminals and sent to them at a chosen
    /// time. UpdateTable loads the profiles to choose from; OK of the hosted DateTimeGag queues
    /// the apply-later command (Object = profile id, Data = the terminal ids joined with commas),
    /// and this control's OK is raised once the server has it.
    /// </summary>
    public partial class SendProfileLaterControl : AsyncTransactionControl
    {
        private enum TransType
        {
            LoadProfiles,
            Schedule
        }

        protected ProfileType ListProfileType = ProfileType.Profile;
        protected string ProfileIdColumn = "ProfileID";
        protected ApplyLaterCommandId ApplyLaterCommand = ApplyLaterCommandId.AssignAndSendProfile;
        protected string HeaderFormat = "Profile to assign to the selected {0} and send:";

        private TransType transType;
        private DataTable profiles;
        private int profileId;
        private DateTime executeDateTime;

        public SendProfileLaterControl()
        {
            InitializeComponent();
        }

        public event EventHandler OK;
        public event EventHandler Cancel;

        /// <summary>
        /// The selected terminals: TerminalID, SubdealerId and TerminalType.
        /// </summary>
        public DataTable Terminals { get; set; }

        protected override Control GagParent
        {
            get { return this; }
        }

        public void SetCaptions()
        {
            profileLabel.Text = string.Format(HeaderFormat, InterfaceSettings.GetText(Caption.Terminals, Padej.Dat));
        }

        public void UpdateTable()
        {
            dateTimeGag.Reset();
            transType = TransType.LoadProfiles;
            RunTransaction();
        }

        protected override void DoTransaction()
        {
            if (transType == TransType.LoadProfiles)
            {
                profiles = Tools.DataTableFromString(
                    RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ListProfileType, false));
                return;
            }

            var terminals = new List<string>();
            foreach (DataRow row in Terminals.Rows)
            {
                // Virtual terminals get no profile, as with the immediate send.
                if (row["TerminalType"] is DBNull || ((int)row["TerminalType"] & (int)TerminalTypes.Virtual) == 0)
                    terminals.Add(row["TerminalID"].ToString());
            }
            var data = new DataTable();
            data.Columns.Add("Object", typeof(string));
            data.Columns.Add("Data", typeof(string));
            data.Rows.Add(profileId.ToString(), string.Join(",", terminals));
            RemoteServiceProvider.AddApplyLaterCommand(RemoteServiceProvider.ClientId, ApplyLaterCommand, data, executeDateTime);
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            if (transType == TransType.Schedule)
            {
                if (successFlag && OK != null)
                    OK(this, new EventArgs());
                return;
            }
            profileComboBox.Items.Clear();
            if (!successFlag)
                return;
            foreach (DataRow row in profiles.Rows)
            {
                profileComboBox.Items.Add(new NameIdPair(row["Name"] as string, (int)row[ProfileIdColumn]));
            }
            if (profileComboBox.Items.Count > 0)
                profileComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Nothing is queued while no profile is chosen.
        /// </summary>
        private void dateTimeGag_OK(object sender, EventArgs e)
        {
            var profile = profileComboBox.SelectedItem as NameIdPair;
            if (profile == null)
                return;
            profileId = profile.Id;
            executeDateTime = dateTimeGag.DateTimeValue;
            transType = TransType.Schedule;
            RunTransaction();
        }

        private void dateTimeGag_Cancel(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, new EventArgs());
        }
    }
}
