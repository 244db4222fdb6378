/*
 * Edits one subdealer: the properties load values into the form's text boxes, checkboxes and
 * profile combo boxes and read them back, and SetComboBox fills each profile combo from a
 * DataTable. SubdealerId, ResponsibleLogin, the captions and the combos need to be set before
 * UpdateTable, because UpdateTable and its TableUpdate transaction read them. That transaction
 * loads the extra-info template and the responsible accounts, then fills the account combo,
 * snapshots the displayed values for change tracking and runs validation. The OK button starts a
 * Save transaction that builds SubdealerParams plus a change list and calls AddSubdealer or
 * UpdateSubdealer by ModeAdd, raising OK on success. textChanged checks every numeric field and
 * the name, and enables the OK button only when all of them pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;
using Elvilix.ToolsAndExtensions;
using Tools = Elvilix.ToolsAndExtensions.Tools;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class SubdealerEditControl : AsyncTransactionControl
    {
        /// <summary>
        /// Holds the PreviousValues snapshot taken after a TableUpdate and the Changes list rebuilt
        /// at each Save.
        /// </summary>
        private readonly ChangesProcessing changesProcessing;
        /// <summary>
        /// Wraps extraInfoGroupBox; its TextChanged callback is textChanged, so edits to the extra
        /// fields also rerun validation.
        /// </summary>
        private readonly ExtraInfoProcessing extraInfoProcessing;
        /// <summary>
        /// Selects AddSubdealer over UpdateSubdealer, makes the name editable whatever the
        /// permission, and changes how SetComboBox filters operator restriction profiles.
        /// </summary>
        public bool ModeAdd = false;
        /// <summary>
        /// The value last given to PreprocessingMinimumBalance; textChanged accepts this value even
        /// when it is below MaxCredit.
        /// </summary>
        private double origCredLimit;
        /// <summary>
        /// Set by the caller; the parent-money checkbox is enabled only when this is true and the
        /// virtual account box is checked.
        /// </summary>
        public bool ParentMoneyFlagEnabled;
        /// <summary>
        /// Filled in DoTransaction and read in CompleteTransaction; stays null when the
        /// ResponsibleLogin feature is not allowed.
        /// </summary>
        private DataTable responsibleAccountsTable;
        /// <summary>
        /// Login to preselect in comboAccounts. The ResponsibleLogin setter writes here while its
        /// getter reads the combo, so the two can differ.
        /// </summary>
        private string responsibleLogin;
        /// <summary>
        /// Set just before each RunTransaction call; DoTransaction and CompleteTransaction both
        /// switch on it.
        /// </summary>
        private transType transactionType;

        public SubdealerEditControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // -1 stands for no subdealer until the caller assigns one.
            SubdealerId = -1;

            extraInfoProcessing = new ExtraInfoProcessing(extraInfoGroupBox)
                                  {
                                      TextChanged = textChanged
                                  };
            changesProcessing = new ChangesProcessing();
        }

        public string ExtraInfoData
        {
            get
            {
                // Flushes the panel's controls first, so the returned data includes the latest
                // edits.
                extraInfoProcessing.SaveExtraInfoPanel();
                return extraInfoProcessing.ExtraInfoData;
            }
            set { extraInfoProcessing.ExtraInfoData = value; }
        }

        public string SubdealerName
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }

        public int SubdealerId { get; set; }

        public string ResponsibleLogin
        {
            // Index 0 holds the "account not selected" placeholder, so choosing it, or having no
            // selection, yields an empty login.
            get { return comboAccounts.SelectedIndex != 0 && comboAccounts.SelectedItem != null ? ((AccountData) comboAccounts.SelectedItem).Login : ""; }
            set { responsibleLogin = value; }
        }

        /// <summary>
        /// Counts only while the virtual account box is checked; otherwise, or when the text fails
        /// to convert through OtoF, it returns 0.
        /// </summary>
        public double PreprocessingMinimumBalance
        {
            get
            {
                double ret = 0;

                if (virtualAccountCheckBox.Checked)
                {
                    try
                    {
                        ret = minimumMoneyTextBox.Text.OtoF();
                    }
                    catch
                    {
                    }
                }

                return ret;
            }
            set
            {
                // Also recorded as the reference value that the credit check in textChanged
                // compares against.
                origCredLimit = value;
                minimumMoneyTextBox.Text = value.FtoS();
            }
        }

        /// <summary>
        /// A text that OtoF cannot convert yields 0 here; textChanged marks such text pink and
        /// disables OK.
        /// </summary>
        public double SubComissionPercent
        {
            get
            {
                double ret = 0;

                try
                {
                    ret = comissionTextBox.Text.OtoF();
                }
                catch
                {
                }

                return ret;
            }
            set { comissionTextBox.Text = value.FtoS(); }
        }

        public double SubMinComission
        {
            get
            {
                double ret = 0;

                try
                {
                    ret = minComissionTextBox.Text.OtoF();
                }
                catch
                {
                }

                return ret;
            }
            set { minComissionTextBox.Text = value.FtoS(); }
        }

        public double SubRewardPercent
        {
            get
            {
                double ret = 0;

                try
                {
                    ret = rewardTextBox.Text.OtoF();
                }
                catch
                {
                }

                return ret;
            }
            set { rewardTextBox.Text = value.FtoS(); }
        }

        public double PreprocLimit
        {
            get
            {
                double ret = 0;

                try
                {
                    ret = limitTextBox.Text.OtoF();
                }
                catch
                {
                }

                return ret;
            }
            set { limitTextBox.Text = value.FtoS(); }
        }

        public string WhiteList
        {
            get { return whiteListTextBox.Text; }
            set { whiteListTextBox.Text = value; }
        }

        /// <summary>
        /// Packs three checkboxes into bits 1, 2 and 64; with fiscal-only and prohibit-resurrect
        /// checked the result is 1 | 64 = 65.
        /// </summary>
        public int Flags
        {
            get
            {
                int flags = 0;

                if (fiscalPaymentsOnly.Checked)
                {
                    flags |= 1;
                }

                if (useParentMoneyCheckBox.Checked)
                {
                    flags |= 2;
                }

                if (prohibitResurrect.Checked)
                {
                    flags |= 64;
                }

                return flags;
            }
            // Only bits 1, 2 and 64 are read, so any other bits in the value are not kept when
            // Flags is read back.
            set
            {
                fiscalPaymentsOnly.Checked = ((value & 1) != 0);
                useParentMoneyCheckBox.Checked = ((value & 2) != 0);
                prohibitResurrect.Checked = ((value & 64) != 0);
            }
        }

        /// <summary>
        /// Bit 1 is the virtual account box and bit 2 the apply-commission box. Bit 2 counts only
        /// while that box is enabled, and it is enabled only when the virtual account box is
        /// checked.
        /// </summary>
        public int PreprocessingFlags
        {
            get
            {
                int flags = 0;

                if (virtualAccountCheckBox.Checked)
                {
                    flags |= 1;
                }

                if (applySubdealerComissionCheckBox.Checked && applySubdealerComissionCheckBox.Enabled)
                {
                    flags |= 2;
                }

                return flags;
            }
            // Calling the handler syncs the enabled states, so loading 2 alone leaves
            // apply-commission checked but disabled and the getter returns 0.
            set
            {
                virtualAccountCheckBox.Checked = ((value & 1) != 0);
                applySubdealerComissionCheckBox.Checked = ((value & 2) != 0);
                virtualAccountCheckBox_CheckedChanged(this, new EventArgs());
            }
        }

        public string Description
        {
            get { return descriptionTextBox.Text; }
            set { descriptionTextBox.Text = value; }
        }
        

        protected override Control GagParent
        {
            get { return this; }
        }

        public event EventHandler OK;
        public event EventHandler Cancel;

        /// <summary>
        /// Applies the remote permissions and feature switches to each control's Enabled or Visible
        /// state, then starts the TableUpdate transaction.
        /// </summary>
        public void UpdateTable()
        {
            useParentMoneyCheckBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.SubVirtualAccount) && RemoteServiceProvider.AllowModifySubVirtual;
            // The account combo stays disabled when the edited subdealer is the one
            // RemoteServiceProvider itself reports.
            comboAccounts.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.ResponsibleLogin) && SubdealerId != RemoteServiceProvider.SubdealerId && RemoteServiceProvider.AllowModifySubLogin;
            comboConfig.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.MultiGates) && RemoteServiceProvider.AllowModifyTerminal;

            nameTextBox.Enabled = ModeAdd || RemoteServiceProvider.AllowModifySubName;
            comboCoordinator.Enabled = RemoteServiceProvider.AllowModifySubCoord;
            comboSubcom.Enabled = RemoteServiceProvider.AllowModifySubComiss;
            comboGateProfile.Enabled = RemoteServiceProvider.AllowModifySubGate;
            comboOperRestrictions.Enabled = RemoteServiceProvider.AllowModifySubRestricts;
            comboComisRestrictions.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.ComisRestrict) && RemoteServiceProvider.AllowModifySubComisRestricts;
            comboFictiveAddComission.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.FictiveAddComission) && RemoteServiceProvider.AllowModifySubComisRestricts;
            fictiveAddComissionLabel.Visible = comboFictiveAddComission.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.FictiveAddComission);

            agentComissionLabel.Visible = comboAgentComission.Visible = RemoteServiceProvider.AllowModifyAgentComission;
            whiteListTextBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.WhiteList) && RemoteServiceProvider.AllowModifyTermWhiteList;
            comboMenu.Enabled = true;

            virtualAccountCheckBox.Enabled = RemoteServiceProvider.AllowModifySubVirtual || RemoteServiceProvider.AllowModifySubLimit;
            useParentMoneyCheckBox.Enabled = ParentMoneyFlagEnabled;
            // Same rule as in virtualAccountCheckBox_CheckedChanged, repeated here so the state is
            // right before any checkbox event fires.
            minimumMoneyTextBox.Enabled = virtualAccountCheckBox.Checked && RemoteServiceProvider.AllowModifySubLimit;
            // The maximum-credit hint is hidden only for the user named "admin".
            maxCreditLabel.Visible = RemoteServiceProvider.User != "admin";

            maxCreditLabel.Text = string.Format(Properties.Resources.SubdealerEditControl_MaxCreditLabel, RemoteServiceProvider.MaxCredit.FtoS());

            // For SubdealerId 5 the label takes another resource text; since label texts key the
            // change tracking, changes for that combo are recorded under that caption.
            if (SubdealerId == 5)
            {
                comissionRestrictionsLabel.Text = Properties.Resources.SubdealerEditControl_SecondExtraComission;
            }
            else
            {
                comissionRestrictionsLabel.Text = Properties.Resources.SubdealerEditControl_ComisRestriction;
            }

            // Realigned because the new label text may change the label's width.
            alignLabels(InterfaceSettings.LabelOffset);

            transactionType = transType.TableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Returns -1 for the placeholder at index 0 or for no selection; otherwise the Id of the
        /// chosen NameIdTrio.
        /// </summary>
        public int GetProfileId(ProfileType type)
        {
            ComboBox box = getProfileComboBox(type);
            return (box.SelectedIndex != 0 && box.SelectedItem != null) ? ((NameIdTrio) box.SelectedItem).Id : -1;
        }

        /// <summary>
        /// Maps each profile type to its combo; any other type throws NotImplementedException.
        /// </summary>
        private ComboBox getProfileComboBox(ProfileType type)
        {
            switch (type)
            {
                case ProfileType.GateProfile:
                    return comboGateProfile;
                case ProfileType.CoordinatorProfile:
                    return comboCoordinator;
                case ProfileType.MenuProfile:
                    return comboMenu;
                case ProfileType.SubdealerComissionProfile:
                    return comboSubcom;
                case ProfileType.OperatorRestrictionProfile:
                    return comboOperRestrictions;
                case ProfileType.ComissiomRestrictionProfile:
                    return comboComisRestrictions;
                case ProfileType.AgentComissionProfile:
                    return comboAgentComission;
                case ProfileType.ConfigProfile:
                    return comboConfig;
                case ProfileType.FictiveAddComissionProfile:
                    return comboFictiveAddComission;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Rebuilds one profile combo. The placeholder text depends on parentProfileID being
        /// nonzero and starts selected, so it stays selected when nothing matches profileID. Ids
        /// are compared by absolute value: profileID -7 selects the item with Id 7, and
        /// parentProfileID -3 hides the item with Id 3.
        /// </summary>
        public void SetComboBox(ProfileType type, DataTable t, int profileID, int parentProfileID)
        {
            ComboBox box = getProfileComboBox(type);

            string wiseString = parentProfileID != 0 ? Properties.Resources.SubdealerEditControl_ProfileInherited : Properties.Resources.SubdealerEditControl_ProfileNotSelected;

            box.Items.Clear();
            box.Items.Add(wiseString);
            box.SelectedIndex = box.Items.Count - 1;

            ArrayList al = new ArrayList();

            // A null table leaves the combo holding only the placeholder.
            if (t == null)
            {
                return;
            }

            foreach (DataRow row in t.Rows)
            {
                int subdealerId = (int) row["SubdealerID"];

                int accessType = (int) row["AccessType"];
                string n = row["Name"] as string;
                NameIdTrio s = new NameIdTrio(n, (int) row[CommonMethods.GetProfileColumnId(type)]);

                // Operator restriction profiles are filtered by ownership alone; other profile
                // types also accept profiles shared by a subdealer that SubdealerIsChild relates
                // to this one.
                if (type == ProfileType.OperatorRestrictionProfile)
                {
                    // In add mode only profiles owned by SubdealerId are offered, and the parent's
                    // profile is not excluded.
                    if (ModeAdd)
                    {
                        if (subdealerId == SubdealerId)
                        {
                            al.Add(s);
                        }
                    }
                    else
                    {
                        // In edit mode, profiles of this subdealer and of its parent are offered,
                        // except the one matching the parent profile.
                        SubdealerNode subdealer = Program.MainForm.GetSubdealer(SubdealerId);

                        if ((subdealerId == subdealer.parentID || subdealerId == SubdealerId) && s.Id != Math.Abs(parentProfileID))
                        {
                            al.Add(s);
                        }
                    }
                }
                else
                {
                    // A profile from another subdealer needs a nonzero AccessType and a nonzero
                    // SubdealerIsChild result.
                    if (subdealerId == SubdealerId ||
                        (accessType != 0 && Program.MainForm.SubdealerIsChild(subdealerId, SubdealerId) != 0))
                    {
                        if (s.Id != Math.Abs(parentProfileID))
                        {
                            al.Add(s);
                        }
                    }
                }
            }

            // An empty NameIdTrio serves only as the comparer; names sort by ordinal, so
            // case-sensitive order.
            al.Sort(new NameIdTrio());

            foreach (NameIdTrio item in al)
            {
                box.Items.Add(item);

                // If several items match, the last one added stays selected.
                if (item.Id == Math.Abs(profileID))
                {
                    box.SelectedIndex = box.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Performs the remote calls for the current transaction type; the UI work is done
        /// afterwards in CompleteTransaction.
        /// </summary>
        protected override void DoTransaction()
        {
            base.DoTransaction();

            switch (transactionType)
            {
                case transType.TableUpdate:

                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraInfo))
                    {
                        // The template is fetched only while it is empty, so later UpdateTable
                        // calls reuse it.
                        if (extraInfoProcessing.ExtraInfoTemplate == "")
                        {
                            extraInfoProcessing.ExtraInfoTemplate = RemoteServiceProvider.Bridge.GetExtraInfoTemplate(RemoteServiceProvider.ClientId, ExtraInfoType.Subdealer);
                        }
                    }

                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.ResponsibleLogin))
                    {
                        // The bridge returns the accounts as a string, which
                        // Tools.DataTableFromString turns into a table for CompleteTransaction.
                        string accountsString = RemoteServiceProvider.Bridge.GetResponsibleAccounts(RemoteServiceProvider.ClientId, SubdealerId);
                        responsibleAccountsTable = Tools.DataTableFromString(accountsString);
                    }

                    break;
                case transType.Save:

                    // A fresh list on each Save keeps entries from an earlier failed attempt out
                    // of the new one.
                    changesProcessing.Changes = new List<Changes>();
                    // Each caption is paired with the current displayed text; the same captions
                    // are the keys of PreviousValues, so they must match the texts the labels had
                    // at the snapshot.
                    changesProcessing.ConstructChanges(nameLabel.Text, SubdealerName);
                    changesProcessing.ConstructChanges(subComisProfileLabel.Text, comboSubcom.Text);
                    changesProcessing.ConstructChanges(gateLabel.Text, comboGateProfile.Text);
                    changesProcessing.ConstructChanges(coordinatorLabel.Text, comboCoordinator.Text);
                    changesProcessing.ConstructChanges(menuLabel.Text, comboMenu.Text);
                    changesProcessing.ConstructChanges(operatorRestrictionsLabel.Text, comboOperRestrictions.Text);
                    changesProcessing.ConstructChanges(comissionRestrictionsLabel.Text, comboComisRestrictions.Text);
                    changesProcessing.ConstructChanges(agentComissionLabel.Text, comboAgentComission.Text);
                    changesProcessing.ConstructChanges(configLabel.Text, comboConfig.Text);
                    changesProcessing.ConstructChanges(accountLabel.Text, comboAccounts.Text);

                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraInfo))
                    {
                        changesProcessing.Changes.AddRange(extraInfoProcessing.GetChanges());
                    }

                    // ExtraInfoData's getter flushes the extra-info panel once more; each numeric
                    // property returns 0 for text that OtoF cannot convert.
                    SubdealerParams param = new SubdealerParams
                                            {
                                                SubdealerId = SubdealerId,
                                                SubdealerName = SubdealerName,
                                                MinimumBalance = PreprocessingMinimumBalance,
                                                SubdealerBalanceFlags = PreprocessingFlags,
                                                SubdealerComissionId = GetProfileId(ProfileType.SubdealerComissionProfile),
                                                GateProfileId = GetProfileId(ProfileType.GateProfile),
                                                CoordinatorProfileId = GetProfileId(ProfileType.CoordinatorProfile),
                                                MenuProfileId = GetProfileId(ProfileType.MenuProfile),
                                                OperatorRestrictionId = GetProfileId(ProfileType.OperatorRestrictionProfile),
                                                ComissiomRestrictionId = GetProfileId(ProfileType.ComissiomRestrictionProfile),
                                                FictiveAddComissionId = GetProfileId(ProfileType.FictiveAddComissionProfile),
                                                AgentComissionId = GetProfileId(ProfileType.AgentComissionProfile),
                                                ConfigId = GetProfileId(ProfileType.ConfigProfile),
                                                Login = ResponsibleLogin,
                                                Description = Description,
                                                ExtraInfo = ExtraInfoData,
                                                Changes = changesProcessing.Changes,
                                                PreprocLimit = PreprocLimit,
                                                WhiteList = WhiteList,
                                                SubComissionPercent = SubComissionPercent,
                                                SubMinComission = SubMinComission,
                                                SubRewardPercent = SubRewardPercent,
                                                Flags = Flags
                                            };

                    if (ModeAdd)
                    {
                        RemoteServiceProvider.Bridge.AddSubdealer(RemoteServiceProvider.ClientId, param);
                    }
                    else
                    {
                        RemoteServiceProvider.Bridge.UpdateSubdealer(RemoteServiceProvider.ClientId, param);
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Runs the UI part of the transaction after DoTransaction, with successFlag telling
        /// whether it succeeded.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            switch (transactionType)
            {
                case transType.TableUpdate:

                    if (extraInfoProcessing.ExtraInfoTemplate != "")
                    {
                        // The offset passed is the vertical distance from the name box to the gate
                        // profile combo.
                        extraInfoProcessing.LoadExtraInfoPanel(comboGateProfile.Location.Y - nameTextBox.Location.Y, 0);
                    }
                    else
                    {
                        // With no template, the layout column is narrowed to the main group box
                        // plus 10 pixels, leaving no room for the extra-info panel.
                        tableLayoutPanel.ColumnStyles[1].Width = mainGroupBox.Size.Width + 10;
                    }

                    // Clearing removes the selection; the placeholder goes in at index 0, which
                    // the ResponsibleLogin getter depends on.
                    comboAccounts.Items.Clear();
                    comboAccounts.Items.Add(Properties.Resources.SubdealerEditControl_AccountNotSelected);

                    ArrayList al = new ArrayList();

                    // Accounts are listed only when the combo is enabled and the table was loaded;
                    // otherwise only the placeholder is shown.
                    if (comboAccounts.Enabled && responsibleAccountsTable != null)
                    {
                        foreach (DataRow row in responsibleAccountsTable.Rows)
                        {
                            al.Add(new AccountData(row["Name"] as string, row["Login"] as string));
                        }
                    }

                    al.Sort(new AccountData());

                    foreach (AccountData account in al)
                    {
                        comboAccounts.Items.Add(account);

                        // When responsibleLogin is non-empty but no account matches, nothing gets
                        // selected and ResponsibleLogin returns an empty string.
                        if (account.Login == responsibleLogin)
                        {
                            comboAccounts.SelectedIndex = comboAccounts.Items.Count - 1;
                        }
                    }

                    if (responsibleLogin == "")
                    {
                        comboAccounts.SelectedIndex = 0;
                    }

                    // A new dictionary on each TableUpdate keeps Add from throwing on keys left by
                    // an earlier call; all captions used here must differ from one another.
                    changesProcessing.PreviousValues = new Dictionary<string, string>();
                    changesProcessing.PreviousValues.Add(nameLabel.Text, SubdealerName);
                    changesProcessing.PreviousValues.Add(subComisProfileLabel.Text, comboSubcom.Text);
                    changesProcessing.PreviousValues.Add(gateLabel.Text, comboGateProfile.Text);
                    changesProcessing.PreviousValues.Add(coordinatorLabel.Text, comboCoordinator.Text);
                    changesProcessing.PreviousValues.Add(menuLabel.Text, comboMenu.Text);
                    changesProcessing.PreviousValues.Add(operatorRestrictionsLabel.Text, comboOperRestrictions.Text);
                    changesProcessing.PreviousValues.Add(comissionRestrictionsLabel.Text, comboComisRestrictions.Text);
                    changesProcessing.PreviousValues.Add(configLabel.Text, comboConfig.Text);
                    changesProcessing.PreviousValues.Add(accountLabel.Text, comboAccounts.Text);

                    // Validates once after loading so the colours and OK state match the loaded
                    // values.
                    textChanged(null, null);

                    limitTextBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.PreprocessingLimit) && RemoteServiceProvider.AllowModifyTermLimit;
                    comissionTextBox.Enabled = minComissionTextBox.Enabled = rewardTextBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.SubdealerComissionPercent);

                    break;
                case transType.Save:

                    // The OK event is raised only after a successful save; after a failure the
                    // control stays as it is.
                    if (successFlag)
                    {
                        if (OK != null)
                        {
                            OK(this, new EventArgs());
                        }
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Flushes the extra-info fields before the save reads them.
            extraInfoProcessing.SaveExtraInfoPanel();
            transactionType = transType.Save;
            RunTransaction();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Only raises Cancel; the edits are not saved or reset here.
            if (Cancel != null)
            {
                Cancel(this, new EventArgs());
            }
        }

        /// <summary>
        /// Also called by the PreprocessingFlags setter and on a subdealer commission profile
        /// change; it refreshes the dependent controls and revalidates.
        /// </summary>
        private void virtualAccountCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            minimumMoneyTextBox.Enabled = virtualAccountCheckBox.Checked && RemoteServiceProvider.AllowModifySubLimit;
            useParentMoneyCheckBox.Enabled = virtualAccountCheckBox.Checked && ParentMoneyFlagEnabled;
            applySubdealerComissionCheckBox.Enabled = virtualAccountCheckBox.Checked;
            textChanged(null, null);
        }

        private void comboSubcom_SelectedIndexChanged(object sender, EventArgs e)
        {
            virtualAccountCheckBox_CheckedChanged(this, new EventArgs());
        }

        public void SetCaptions()
        {
            kryptonLabel4.Text = InterfaceSettings.GetText(Caption.CreditLimit, true) + ":";
            nameLabel.Text = InterfaceSettings.GetText(Caption.SubdealerName, true) + ":";
            subComisProfileLabel.Text = InterfaceSettings.GetText(Caption.SubComProfile, true) + ":";
            // configLabel's current text is the format pattern, so only the first call inserts the
            // terminal word; later calls keep the text already formatted.
            configLabel.Text = string.Format(configLabel.Text, InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));

            // Captions should be set before the TableUpdate snapshot, since its keys are these
            // label texts.
            alignLabels(InterfaceSettings.LabelOffset);
        }

        /// <summary>
        /// Right-aligns every BoldPanel KryptonLabel so its right edge lies offset pixels left of
        /// the name box. Example: name box X 150, offset 6, label width 80, giving label X 64.
        /// Plain labels and other label styles keep their position.
        /// </summary>
        private void alignLabels(int offset)
        {
            foreach (object control in mainGroupBox.Controls)
            {
                KryptonLabel oLabel = control as KryptonLabel;

                if (oLabel != null && oLabel.LabelStyle == LabelStyle.BoldPanel)
                {
                    oLabel.Location = new Point(nameTextBox.Location.X - offset - oLabel.Size.Width, oLabel.Location.Y);
                }
            }
        }

        /// <summary>
        /// Validates the inputs, colouring each bad field LightPink and each good one White, and
        /// enables OK only when every check passes.
        /// </summary>
        private void textChanged(object sender, EventArgs e)
        {
            bool correctFlag = true;

            try
            {
                // The limit may be empty; otherwise it must convert and be zero or more.
                if (limitTextBox.Text != "" && limitTextBox.Text.OtoF() < 0)
                {
                    throw new Exception();
                }
                limitTextBox.BackColor = Color.White;
            }
            catch
            {
                limitTextBox.BackColor = Color.LightPink;
                correctFlag = false;
            }

            try
            {
                if (minComissionTextBox.Text.OtoF() < 0)
                {
                    throw new Exception();
                }
                minComissionTextBox.BackColor = Color.White;
            }
            catch
            {
                minComissionTextBox.BackColor = Color.LightPink;
                correctFlag = false;
            }

            try
            {
                // Commission and reward only need to convert; negative values pass.
                comissionTextBox.Text.OtoF();
                comissionTextBox.BackColor = Color.White;
            }
            catch
            {
                comissionTextBox.BackColor = Color.LightPink;
                correctFlag = false;
            }

            try
            {
                rewardTextBox.Text.OtoF();
                rewardTextBox.BackColor = Color.White;
            }
            catch
            {
                rewardTextBox.BackColor = Color.LightPink;
                correctFlag = false;
            }

            try
            {
                // With no virtual account the credit field is not checked and shows the system
                // control colour.
                if (!virtualAccountCheckBox.Checked)
                {
                    minimumMoneyTextBox.BackColor = SystemColors.Control;
                }
                else
                {
                    if (minimumMoneyTextBox.Enabled)
                    {
                        double newCredit = minimumMoneyTextBox.Text.OtoF();

                        // A value changed by more than 0.001 from origCredLimit must not be below
                        // MaxCredit. Example: original 0, MaxCredit 100; 50 fails, 150 passes, and
                        // 0 passes because it is unchanged.
                        if (Math.Abs(newCredit - origCredLimit) > 0.001 && newCredit < RemoteServiceProvider.MaxCredit)
                        {
                            throw new Exception();
                        }
                    }

                    minimumMoneyTextBox.BackColor = Color.White;
                }
            }
            catch
            {
                minimumMoneyTextBox.BackColor = Color.LightPink;
                correctFlag = false;
            }

            // An empty name fails the check.
            if (nameTextBox.Text == "")
            {
                nameTextBox.BackColor = Color.LightPink;
                correctFlag = false;
            }
            else
            {
                nameTextBox.BackColor = Color.White;
            }

            okButton.Enabled = correctFlag;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Centres the layout once the control first appears and again on each resize.
            centerTableLayoutPanel();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            centerTableLayoutPanel();
        }

        private void centerTableLayoutPanel()
        {
            // Centring applies only when the table fits the control's width. Example: width 800,
            // table 600 gives X = 100.
            if (tableLayoutPanel.Width <= this.Width)
            {
                tableLayoutPanel.Location = new Point((this.Width - tableLayoutPanel.Width) / 2, (this.Height - tableLayoutPanel.Height) / 2);
            }
        }

        #region private classes

        /// <summary>
        /// Combo item pairing a profile name with its Id; ToString supplies the displayed text, and
        /// the parameterless instance is used only as the name comparer.
        /// </summary>
        private class NameIdTrio : IComparer
        {
            public readonly int Id;
            private readonly string name;

            public NameIdTrio()
            {
            }

            public NameIdTrio(string n, int i)
            {
                name = n;
                Id = i;
            }

            int IComparer.Compare(object x, object y)
            {
                return string.CompareOrdinal(((NameIdTrio) x).name, ((NameIdTrio) y).name);
            }

            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// Combo item for a responsible account, compared by name. It shows "name (login)", for
        /// example "Ops (ops1)", or just the login when the name is empty.
        /// </summary>
        private class AccountData : IComparer
        {
            public readonly string Login;
            private readonly string name;

            public AccountData()
            {
            }

            public AccountData(string n, string l)
            {
                name = n;
                Login = l;
            }

            int IComparer.Compare(object x, object y)
            {
                return String.CompareOrdinal(((AccountData)x).name, ((AccountData)y).name);
            }

            public override string ToString()
            {
                return name == "" ? Login : string.Format("{0} ({1})", name, Login);
            }
        }

        #endregion

        #region Nested type: transType

        /// <summary>
        /// Chooses what DoTransaction and CompleteTransaction do: load the data for the form or
        /// save the subdealer.
        /// </summary>
        private enum transType
        {
            TableUpdate,
            Save
        }

        #endregion
    }
}
