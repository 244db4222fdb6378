/*
 * Adds or edits one payment terminal in a Windows Forms panel: its name, code, owning dealer,
 * option bits, limits, extra address info and the profiles assigned to it. The host fills the
 * public id fields and properties, then calls SetSubdealers and UpdateTable; the control raises OK
 * after a successful save and Cancel from its button. Each server action sets transactionType and
 * calls RunTransaction from the AsyncTransactionControl base. The DoTransaction override makes the
 * remote calls for that kind, and CompleteTransaction then updates the controls, so
 * transactionType is the state the two overrides share. A table update loads the profile lists,
 * fills the combos and records the displayed texts as PreviousValues. OK copies the chosen ids
 * into the saving fields, and the save compares them with the loaded ids to decide which profiles
 * to reassign and which commands to queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Tools = Elvilix.ToolsAndExtensions.Tools;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MyTools;
using ScintillaNET;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// The loaded profile ids live in the public fields and the ids chosen on OK in the saving
    /// fields. Every profile decision in the save comes from comparing the two sets, so both must
    /// describe the same terminal.
    /// </summary>
    public class TerminalEditControl : AsyncTransactionControl
    {
        /// <summary>
        /// Names the kind of work one RunTransaction call performs. It is read by both
        /// DoTransaction and CompleteTransaction, which must agree on it for a single run.
        /// </summary>
        private enum transType
        {
            TableUpdate,
            Save,
            AddNewExtraMenu,
            GetPaydeskId,
            GetKladrTable,
            ResetPriorities,
            CopyPriorities
        }

        /// <summary>
        /// Written just before each RunTransaction, and by resetPrioritiesButton_Click before it
        /// shows its question. A new action overwrites the kind of any earlier one.
        /// </summary>
        private transType transactionType;
        /// <summary>
        /// Stays null until the first table update finishes. loadProfileComboBoxes tests it to know
        /// whether any list has been loaded yet.
        /// </summary>
        private DataTable profileTable;
        /// <summary>
        /// One table feeds both the config combo and the extra config combo.
        /// </summary>
        private DataTable configTable;
        /// <summary>
        /// Menus and extra menus are fetched as separate lists, but loadCombBox still filters each
        /// by its Type column.
        /// </summary>
        private DataTable menuTable;
        /// <summary>
        /// Replaced both by the table update and by the extra-menu creation, so the newly created
        /// menu can be found and selected.
        /// </summary>
        private DataTable menuExtraTable;
        /// <summary>
        /// Holds the day and blocked amounts for an existing terminal. CompleteTransaction reads
        /// its first row.
        /// </summary>
        private DataTable amountsTable;
        private DataTable advertTable;
        private DataTable advertTopTable;
        private DataTable taxesTable;
        private DataTable interfacesTable;
        /// <summary>
        /// One table feeds both payment limit combos: the check limit and the payment limit.
        /// </summary>
        private DataTable paymentLimitsTable;

        /// <summary>
        /// Loaded only when UploadingCode is allowed and the terminal may be modified, the same
        /// condition under which loadProfileComboBoxes reads it.
        /// </summary>
        private string[] folderSyncList;
        
        /// <summary>
        /// Set once in the constructor. It is passed as the gateway argument of every GetKladr call
        /// and of UpdatePaydeskId.
        /// </summary>
        private readonly int gatewayIdToLoadKladr;

        /// <summary>
        /// Owns the extra-info panel built inside extraInfoGroupBox, the classifier tables, the
        /// current classifier selection and the paydesk id state.
        /// </summary>
        private readonly ExtraInfoProcessing extraInfoProcessing;
        /// <summary>
        /// Holds two things: the PreviousValues snapshot taken after a table update, and the
        /// Changes list built at the start of each save.
        /// </summary>
        private readonly ChangesProcessing changesProcessing;

        /// <summary>
        /// Loaded ids, set by the host before UpdateTable. -1 means none. The save compares each
        /// one with its saving counterpart, and assigns a profile only where the two differ.
        /// </summary>
        public int ProfileId = -1, ConfigId = -1, MenuId = -1, MenuExtraId = -1, ConfigExtraId = -1, ModelId = -1, AdvertId = -1, AdvertTopId = -1, CheckLimitId = -1, PaymentLimitId = -1;

        /// <summary>
        /// Switches the form between creating a terminal and editing an existing one. It is read in
        /// SetSubdealers, the table update, the save and validation.
        /// </summary>
        public bool AddMode;
        /// <summary>
        /// Starts at 0, unlike the ids on the line above. SetSubdealers in add mode and the Type
        /// setter for a POS terminal set it to -1.
        /// </summary>
        public int TaxProfileId;
        public int InterfaceId;

        /// <summary>
        /// Ids chosen on OK, filled by okButton_Click. savingMenuExtraId is also kept current by
        /// the extra-menu combo so that shortMenu_Click can see the current choice.
        /// </summary>
        private int savingProfileId, savingConfigId, savingMenuId, savingMenuExtraId, savingConfigExtraId, savingModelId, savingAdvertId, savingAdvertTopId, savingTaxProfileId, savingInterfaceId, savingCheckLimitId, savingPaymentLimitId;

        /// <summary>
        /// ConfigID of the dealer selected in subSetSubdealers, or -1. loadCombBox uses it to
        /// change the first config entry and to hide that dealer's own config.
        /// </summary>
        private int configSubId = -1;

        /// <summary>
        /// Always inserted as the first sync-folder entry. It is compared by value in the
        /// SyncFolder getter.
        /// </summary>
        const string dontSync = "[не синхр.]";

        /// <summary>
        /// The gateway id is fixed before anything else. ExtraInfoProcessing can only be built
        /// after InitializeComponent, and the feature checks then adjust which controls are shown.
        /// </summary>
        public TerminalEditControl()
        {
            // -1 is passed to GetKladr whenever KladrWithTaxService is not allowed.
            gatewayIdToLoadKladr = -1;
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.KladrWithTaxService))
            {
                gatewayIdToLoadKladr = 70;
            }

            // Creates every control. extraInfoGroupBox, passed on the next line, is null before
            // this call.
            InitializeComponent();

            extraInfoProcessing = new ExtraInfoProcessing(extraInfoGroupBox);

            // These callbacks let the extra-info panel reach this control. Field edits rebuild the
            // address and comment boxes, classifier combo changes start table lookups, and any
            // other edit invalidates the paydesk id.
            extraInfoProcessing.TextChanged = addressChanged;
            extraInfoProcessing.SelectedIndexChanged = comboBox_SelectedIndexChanged;
            extraInfoProcessing.SomeControlTextChanged = control_TextChanged;

            // Its PreviousValues and Changes are filled later, by the table update and by the
            // save.
            changesProcessing = new ChangesProcessing();

            if (RemoteServiceProvider.FeatureIsAllowed(Feature.KladrWithTaxService))
            {
                // The button's Enabled state is kept bound to PaydeskIdUnassigned, so it updates
                // whenever that property changes.
                getPaydeskIdButton.DataBindings.Add("Enabled", extraInfoProcessing, "PaydeskIdUnassigned",
                    false, DataSourceUpdateMode.OnPropertyChanged);
                getPaydeskIdButton.Visible = true;

                // Every control in the main group box reports text changes, so that any edit can
                // invalidate the paydesk id.
                foreach (Control ctrl in this.mainGroupBox.Controls)
                {
                    ctrl.TextChanged += control_TextChanged;
                }
            }
            else
            {
                // With KladrWithTaxService off, the button stays hidden and gets no binding, and
                // the main group box controls get no extra TextChanged handler.
                getPaydeskIdButton.Visible = false;
            }

            if (RemoteServiceProvider.FeatureIsAllowed(Feature.TransferProfiles))
            {
                // Nothing here hides these controls when the feature is off. They then keep the
                // visibility set by the designer resources.
                interfaceLabel.Visible = comboInterface.Visible = true;
            }

            if (RemoteServiceProvider.FeatureIsAllowed(Feature.TaxProfiles))
            {
                // The tax combo is shown by TaxProfiles, but posCheckBox_CheckedChanged enables it
                // by TermTaxProfile.
                taxProfileLabel.Visible = comboTaxProfile.Visible = true;
            }
        }

        /// <summary>
        /// Entry point for the host. It recomputes feature-based visibility on every call, then
        /// starts the table update. The combos it fills depend on SubdealerId and configSubId,
        /// which SetSubdealers sets.
        /// </summary>
        public void UpdateTable()
        {
            // In edit mode CompleteTransaction later sets this again, from AllowModifyTerminal
            // alone.
            modelComboBox.Enabled = (RemoteServiceProvider.FeatureIsAllowed(Feature.TermSetModel));
            // Uses the same condition as the payment limit fetch in DoTransaction and the fill in
            // loadProfileComboBoxes, so the combos are never shown empty for lack of data.
            paymentLimitsLabelCheck.Visible =
                comboPaymentLimitsCheck.Visible =
                    paymentLimitsLabelPayment.Visible =
                        comboPaymentLimitsPayment.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits) && RemoteServiceProvider.AllowModifyTerminal;

            // Same condition as the folder fetch in DoTransaction and the combo fill in
            // loadProfileComboBoxes.
            labelSyncFolder.Visible =
                comboSyncFolder.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.UploadingCode) && RemoteServiceProvider.AllowModifyTerminal;
            // Both priority buttons share one condition, checked again on every table update.
            resetPrioritiesButton.Visible = (RemoteServiceProvider.FeatureIsAllowed(Feature.ChangesRestart) && RemoteServiceProvider.AllowModifyTerminal);
            copyPrioritiesButton.Visible = (RemoteServiceProvider.FeatureIsAllowed(Feature.ChangesRestart) && RemoteServiceProvider.AllowModifyTerminal);
            // Must be set before RunTransaction, because both overrides switch on it.
            transactionType = transType.TableUpdate;
            RunTransaction();
        }

        // ReSharper disable once InconsistentNaming
        public string ExtraInfoData { set { extraInfoProcessing.ExtraInfoData = value; } }

        /// <summary>
        /// Exposes the dictionary owned by extraInfoProcessing. DoTransaction stores fetched tables
        /// in it, and CompleteTransaction_GetKladrTable hands them to the combo boxes.
        /// </summary>
        public Dictionary<KladrLevels, DataTable> KladrTables => extraInfoProcessing.KladrTables;

        /// <summary>
        /// Save sends this sum as TerminalParams.Type. The host loads a stored value through the
        /// setter.
        /// </summary>
        public int Type
        {
            get
            {
                // Bit mask of the option boxes: POS 1, second monitor 2, light box 4, small 8, big
                // 16, fiscal 32. For example, POS with fiscal gives 1 + 32 = 33.
                return
                    (posCheckBox.Checked ? 1 : 0) +
                    (secondMonitorCheckBox.Checked ? 2 : 0) +
                    (lightBoxCheckBox.Checked ? 4 : 0) +
                    (smallEklzCheckBox.Checked ? 8 : 0) +
                    (fiscalCheckBox.Checked ? 32 : 0) +
                    (bigEklzCheckBox.Checked ? 16 : 0);
                                  
            }
            set
            {
                // posCheckBox is set first. Its CheckedChanged handler therefore runs, and clears
                // the other boxes, before they are assigned from value.
                posCheckBox.Checked = ((value & 0x01) != 0);
                secondMonitorCheckBox.Checked = ((value & 0x02) != 0);
                lightBoxCheckBox.Checked = ((value & 0x04) != 0);
                // Small is set before big, and checking big clears small. So value 0x18 (8 + 16)
                // ends with only bigEklzCheckBox checked.
                smallEklzCheckBox.Checked = ((value & 0x08) != 0);
                bigEklzCheckBox.Checked = ((value & 0x10) != 0);
                // fiscalCheckBox has no CheckedChanged handler here, and the POS handler neither
                // clears nor disables it, so bit 0x20 is kept for a POS terminal too.
                fiscalCheckBox.Checked = ((value & 0x20) != 0);

                // A POS terminal keeps no config, menu, advert, tax or interface profiles. Clearing
                // the loaded ids here keeps them equal to the -1 that okButton_Click saves for POS,
                // so no assignment is triggered.
                if (posCheckBox.Checked)
                {
                    ConfigId = ConfigExtraId = MenuId = MenuExtraId = AdvertId = AdvertTopId = TaxProfileId = InterfaceId = -1;
                }
            }
        }

        public string TerminalName
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }

        public string TerminalAddress
        {
            // addressChanged overwrites this box whenever an extra-info field changes. With
            // KladrWithTaxService the box is made read-only after loading.
            get { return addressTextBox.Text; }
            set { addressTextBox.Text = value; }
        }

        /// <summary>
        /// The serial number is logged under validatorLabel and saved as ValidatorSerialNum.
        /// </summary>
        public string ValidatorSn
        {
            get { return validatorTextBox.Text; }
            set { validatorTextBox.Text = value; }
        }

        /// <summary>
        /// After the terminal is saved, this decides whether SetTerminalFlags is called with 4096
        /// or with 0.
        /// </summary>
        public bool ValidatorBind
        {
            get { return chbValidatorBind.Checked; }
            set { chbValidatorBind.Checked = value; }
        }

        public string TerminalComment
        {
            // addressChanged rebuilds this box from the working time and extra-info fields, so
            // typed text is replaced on the next extra-info edit.
            get { return commentTextBox.Text; }
            set { commentTextBox.Text = value; }
        }

        /// <summary>
        /// Any text that does not parse as an int gives 0, and textChanged treats 0 as invalid.
        /// </summary>
        public int NewTerminalId
        {
            get
            {
                try
                {
                    // int.Parse throws on empty, non-numeric or overflowing text. For example "",
                    // "12a" and "3000000000" all give 0, while "-5" parses to -5, which
                    // textChanged also paints pink because it is not above zero.
                    return int.Parse(txtTerminalCode.Text);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set { txtTerminalCode.Text = value.ToString(); }
        }

        /// <summary>
        /// The id the form was loaded with. Unlike NewTerminalId, it does not follow edits to the
        /// code box, and it is what the priority actions and the save's TerminalId use.
        /// </summary>
        private int terminalId;

        public int TerminalId
        {
            get { return terminalId; }
            set
            {
                // The code box is filled first, so NewTerminalId and TerminalId agree until the
                // user edits the code.
                NewTerminalId = value;
                terminalId = value;
            }
        }

        public double PreprocessingLimit
        {
            get
            {
                var limitValue = 0.0;
                try
                {
                    // Any exception from OtoF, for example on text it cannot read, leaves 0.0.
                    limitValue = limitTextBox.Text.OtoF();
                }
                catch
                {
                }
                return limitValue;
            }
            // The box is left blank when the user may not change the limit. The getter turns any
            // parse failure into 0.
            set { limitTextBox.Text = (RemoteServiceProvider.AllowModifyTermLimit) ? value.FtoS() : ""; }
        }

        /// <summary>
        /// Saved as typed. CompleteTransaction enables the box only with TermWhiteList and
        /// AllowModifyTermWhiteList.
        /// </summary>
        public string WhiteList
        {
            get { return whiteListTextBox.Text; }
            set { whiteListTextBox.Text = value; }
        }

        public double Circulation
        {
            get
            {
                var numValue = 0.0;
                try
                {
                    numValue = circulationTextBox.Text.OtoF();
                }
                catch
                {
                }
                return numValue;
            }
            // The value is truncated toward zero, so 12.7 is shown as "12".
            set { circulationTextBox.Text = ((int)(value)).ToString(); }
        }

        private string syncFolder;
        /// <summary>
        /// Holds the raw text, which may be the placeholder itself. Only the getter maps that
        /// placeholder to an empty string.
        /// </summary>
        public string SyncFolder
        {
            // The "[не синхр.]" placeholder entry in the combo is saved as an empty string.
            get { return syncFolder == dontSync ? String.Empty : syncFolder; }
            set { syncFolder = value; }
        }

        public double IncassationPercent
        {
            get
            {
                var numValue = 0.0;
                try
                {
                    numValue = incassationsPercentTextBox.Text.OtoF();
                }
                catch
                {
                }
                return numValue;
            }
            // Truncated like Circulation, so 2.5 is shown as "2", and the getter later returns
            // 2.0.
            set { incassationsPercentTextBox.Text = ((int)value).ToString(); }
        }

        /// <summary>
        /// Walks the dealer tree depth-first. In add mode every node is listed and the matching one
        /// is selected. In edit mode only the matching node is listed, and its subtree is not
        /// visited. configSubId comes from that node's ConfigID, or -1 when it is DBNull.
        /// </summary>
        private void subSetSubdealers(SubdealerNode node, int subdealerID)
        {
            // restart is true when this node is the dealer the terminal belongs to.
            bool restart = subdealerID == node.subdealerID;
            if (restart) configSubId = (int)Tools.IsDbNull(node.row["ConfigID"], -1);
            if (AddMode || restart)
                comboSubdealers.Items.Add(node);
            if (restart)
            {
                // Selecting the node raises comboSubdealers_SelectedIndexChanged, which copies its
                // id into SubdealerId and refills the profile combos.
                comboSubdealers.SelectedItem = node;
                // Edit mode stops descending once the match is found. Add mode continues so that
                // the child dealers are listed too.
                if (!AddMode) return;
            }
            // Recursion goes as deep as the dealer tree. In add mode every node is visited.
            foreach (SubdealerNode child in node.children)
                subSetSubdealers(child, subdealerID);
        }

        /// <summary>
        /// Resets the form for a new terminal in add mode, then rebuilds the dealer list from the
        /// given tree and selects the terminal's dealer.
        /// </summary>
        public void SetSubdealers(SubdealerNode node)
        {
            if (AddMode)
            {
                TerminalId = 0;
                // The TerminalId setter has just written "0" into the code box. Blanking it leaves
                // the code empty, to be typed or generated.
                txtTerminalCode.Text = "";
                TerminalName = "";
                TerminalAddress = "";
                TerminalComment = "";
                // Every loaded id becomes -1, so each profile picked for a new terminal differs
                // from it and is assigned during the save.
                ProfileId = ConfigId = MenuId = MenuExtraId = ConfigExtraId = ModelId = InterfaceId = AdvertId = AdvertTopId = TaxProfileId = -1;
                WhiteList = "";

                pictureBox.Image = Properties.Resources.TerminalAddition;
                // The limit ids are reset too, so chosen limits count as changes.
                CheckLimitId = PaymentLimitId = -1;
                ValidatorSn = "";
                chbValidatorBind.Checked = false;
            }
            else
                pictureBox.Image = Properties.Resources.TerminalEdit;
            // Clearing this makes the short-menu button create a new extra menu until one is
            // selected.
            savingMenuExtraId = -1;
            // Cleared before the tree walk, which sets it again only when it reaches the matching
            // dealer.
            configSubId = -1;

            // The list is rebuilt on every call, so a second call with another tree replaces the
            // entries instead of adding to them.
            comboSubdealers.Items.Clear();
            // SubdealerId must already hold the dealer to select. The walk starts from the root of
            // the given tree.
            subSetSubdealers(node, SubdealerId);
            // The owner can be changed only while adding, and only when at least one dealer is
            // listed.
            comboSubdealers.Enabled = comboSubdealers.Items.Count > 0 && AddMode;
            // In add mode with no matching dealer, the first listed node, which is the root, is
            // selected. In edit mode with no match the list stays empty and nothing is selected.
            if (comboSubdealers.SelectedItem == null && comboSubdealers.Items.Count > 0)
            {
                comboSubdealers.SelectedItem = comboSubdealers.Items[0];
            }

            // The generate box is offered only for new terminals. Save sends 0 as the new id only
            // while it is both visible and checked.
            chkGenerateTerminalID.Visible = AddMode;
            // Invoked directly so that ReadOnly and the validation colours match the checkbox
            // state from the start.
            if (AddMode) chkGenerateTerminalID_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Set by the host, and again whenever a dealer is selected. It filters every profile list,
        /// is sent with the terminal, and is passed to UpdatePaydeskId.
        /// </summary>
        public int SubdealerId { get; set; }

        /// <summary>
        /// Set by the host. This control never writes it.
        /// </summary>
        public int Flags { get; set; }

        /// <summary>
        /// Overlays are attached to this control itself, as resetPrioritiesButton_Click does when
        /// it adds QuestionGag to GagParent.Controls.
        /// </summary>
        protected override Control GagParent => this;

        protected override void DoTransaction()
        {
            base.DoTransaction();

            switch (transactionType)
            {
                // Creates an extra-menu profile with a timestamped name, reloads the list so the
                // new id can be selected, and assigns the profile to the terminal at once. The
                // Reload command is queued only when commands are allowed.
                case transType.AddNewExtraMenu:
                    {
                        // The profile name comes from a resource format filled with the current
                        // local time, written as day-month-year and a 24-hour clock to the second.
                        var newName = String.Format(Properties.Resources.TerminalEditControl_AddNewExtraMenu, DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"));
                        // MenuExtraId takes the new id. Because the profile is also assigned on
                        // the lines below, a later save finds savingMenuExtraId equal to
                        // MenuExtraId and does not assign it again.
                        MenuExtraId = RemoteServiceProvider.Bridge.AddProfile(RemoteServiceProvider.ClientId, ProfileType.ExtraMenu, newName);
                        // The extra-menu list is fetched again so that CompleteTransaction can
                        // find the new profile in menuExtraTable and select it.
                        String s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.ExtraMenu, false);
                        menuExtraTable = Tools.DataTableFromString(s);
                        // The target is the value now in the code box, read through NewTerminalId.
                        RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId, ProfileType.ExtraMenu, MenuExtraId, new int[] { NewTerminalId }, false);
                        if (RemoteServiceProvider.AllowPerformCommands)
                            RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new int[] { NewTerminalId }, CommandId.Reload, String.Empty, false);
                    }
                    break;

                case transType.TableUpdate:
                    {
                        // Each list arrives as a string and is turned into a table by
                        // Tools.DataTableFromString. Every update replaces the tables from the
                        // previous one.
                        String s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.Terminal, false);
                        profileTable = Tools.DataTableFromString(s);

                        s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.Config, false);
                        configTable = Tools.DataTableFromString(s);

                        s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.Menu, false);
                        menuTable = Tools.DataTableFromString(s);

                        s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.ExtraMenu, false);
                        menuExtraTable = Tools.DataTableFromString(s);

                        s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.Advert, false);
                        advertTable = Tools.DataTableFromString(s);

                        s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.AdvertTOP, false);
                        advertTopTable = Tools.DataTableFromString(s);

                        s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.Taxes, false);
                        taxesTable = Tools.DataTableFromString(s);

                        s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.Interface, false);
                        interfacesTable = Tools.DataTableFromString(s);

                        // The payment limit table is fetched under the same condition that later
                        // shows its combo boxes and fills them.
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits) && RemoteServiceProvider.AllowModifyTerminal)
                        {
                            s = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                ProfileType.PaymentLimit, false);
                            paymentLimitsTable = Tools.DataTableFromString(s);
                        }

                        // The amounts are computed for the loaded TerminalId, so in add mode,
                        // where no terminal exists yet, they are not fetched.
                        if (!AddMode && RemoteServiceProvider.FeatureIsAllowed(Feature.TermLimit) && RemoteServiceProvider.AllowModifyTermLimit)
                        {
                            s = RemoteServiceProvider.Bridge.CalcPreprocLimitAmounts(RemoteServiceProvider.ClientId, TerminalId);
                            amountsTable = Tools.DataTableFromString(s);
                        }

                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraInfoTemplate))
                        {
                            // The template is fetched only while it is still empty, so later table
                            // updates reuse it.
                            if (extraInfoProcessing.ExtraInfoTemplate == "")
                                extraInfoProcessing.ExtraInfoTemplate = RemoteServiceProvider.Bridge.GetExtraInfoTemplate(RemoteServiceProvider.ClientId, ExtraInfoType.General);

                            // Loads the address-classifier tables for whatever levels the saved
                            // extra info already holds. Regions are always loaded. Each lower
                            // level is loaded only when its parent id is known, so that the combo
                            // boxes open on the stored address. GetKladr takes the region,
                            // sub-region, district and city ids in that order, with -1 meaning
                            // none.
                            if (RemoteServiceProvider.FeatureIsAllowed(Feature.KladrWithTaxService))
                            {
                                // Regions need no parent, so every parent argument is -1.
                                KladrTables[KladrLevels.Regions] = Tools.DataTableFromString(
                                    RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId, NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Regions, -1, -1, -1, -1));
                                // Maps each classifier level to the id stored for it in the saved
                                // extra info merged with the template.
                                var kladrData = new Dictionary<KladrLevels, int>();
                                // Only elements whose name maps to a classifier level and whose
                                // "id" attribute parses as an int are used. A later element for
                                // the same level overwrites an earlier one.
                                extraInfoProcessing.MergeExtraInfoDataWithTemplate().DocumentElement.OfType<XmlElement>().ToList().ForEach(node =>
                                {
                                    if (!ExtraInfoProcessing.KladrLevelParamNameMap.ContainsKey(node.Name) || 
                                        string.IsNullOrEmpty(node.Attributes["id"]?.Value)) return;
                                    // An id that is present but not a number, such as "x1", is
                                    // skipped. That level, and the levels that depend on it, are
                                    // then not preloaded.
                                    if (int.TryParse(node.Attributes["id"].Value, out var id))
                                    {
                                        kladrData[ExtraInfoProcessing.KladrLevelParamNameMap[node.Name]] = id;
                                    }
                                });

                                if (kladrData.ContainsKey(KladrLevels.Regions))
                                {
                                    KladrTables[KladrLevels.SubRegions] = Tools.DataTableFromString(
                                        RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId,
                                            NewTerminalId, gatewayIdToLoadKladr, KladrLevels.SubRegions,
                                            kladrData[KladrLevels.Regions], -1, -1, -1));
                                }

                                if (kladrData.ContainsKey(KladrLevels.SubRegions))
                                {
                                    KladrTables[KladrLevels.Districts] = Tools.DataTableFromString(
                                        RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId,
                                            NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Districts, -1,
                                            kladrData[KladrLevels.SubRegions], -1, -1));
                                    // Cities are narrowed to the district when one is stored.
                                    // Otherwise every city of the sub-region is loaded.
                                    if (kladrData.ContainsKey(KladrLevels.Districts))
                                    {
                                        KladrTables[KladrLevels.Cities] = Tools.DataTableFromString(
                                            RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId,
                                                NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Cities, -1,
                                                kladrData[KladrLevels.SubRegions],
                                                kladrData[KladrLevels.Districts], -1));
                                    }
                                    else
                                    {
                                        KladrTables[KladrLevels.Cities] = Tools.DataTableFromString(
                                            RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId,
                                                NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Cities, -1,
                                                kladrData[KladrLevels.SubRegions], -1, -1));
                                    }

                                    // Streets are looked up by sub-region and city. The district
                                    // is not passed here.
                                    if (kladrData.ContainsKey(KladrLevels.Cities))
                                    {
                                        KladrTables[KladrLevels.Streets] = Tools.DataTableFromString(
                                            RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId,
                                                NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Streets, -1,
                                                kladrData[KladrLevels.SubRegions],
                                                -1, kladrData[KladrLevels.Cities]));
                                    }
                                }
                            }
                        }

                        // Only the folder names are fetched here. loadProfileComboBoxes puts them
                        // into the combo after the placeholder.
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.UploadingCode) && RemoteServiceProvider.AllowModifyTerminal)
                        {
                            folderSyncList = RemoteServiceProvider.Bridge.GetTerminalSyncFolders(RemoteServiceProvider.ClientId);
                        }
                    }
                    break;

                case transType.Save:
                    // Only DatabaseBridgeException is caught. If anything in this block throws,
                    // the case ends before the profile assignments below run.
                    try
                    {
                        // A fresh list is created on every save, so changes from an earlier failed
                        // attempt do not carry over.
                        changesProcessing.Changes = new List<Changes>();
                        // Each call pairs a label caption with the text shown now. The captions
                        // are the same keys CompleteTransaction stored in PreviousValues, so old
                        // and new values line up by caption.
                        changesProcessing.ConstructChanges(subdealerLabel.Text, comboSubdealers.Text);
                        changesProcessing.ConstructChanges(nameLabel.Text, TerminalName);
                        // The code is logged only when editing, because in add mode it has no
                        // earlier value.
                        if (!AddMode)
                            changesProcessing.ConstructChanges(terminalCodeLabel.Text, NewTerminalId.ToString());
                        // Address and comment are logged as plain fields only when there is no
                        // extra-info template. With a template, the template's own changes are
                        // added below instead. PreviousValues uses the same split.
                        if (!RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraInfoTemplate))
                        {
                            changesProcessing.ConstructChanges(addressLabel.Text, TerminalAddress);
                            changesProcessing.ConstructChanges(commentLabel.Text, TerminalComment);
                        }

                        // Profiles are logged by the text shown in their combo boxes, the same
                        // texts the snapshot holds, and not by their ids.
                        changesProcessing.ConstructChanges(profilesLabel.Text, comboProfiles.Text);
                        changesProcessing.ConstructChanges(configLabel.Text, comboConfigs.Text);
                        changesProcessing.ConstructChanges(menuLabel.Text, comboMenus.Text);
                        changesProcessing.ConstructChanges(menuExtraLabel.Text, comboMenusExtra.Text);
                        changesProcessing.ConstructChanges(configExtraLabel.Text, comboConfigsExtra.Text);
                        changesProcessing.ConstructChanges(advertLabel.Text, comboAdverts.Text);
                        changesProcessing.ConstructChanges(advertTopLabel.Text, comboAdvertsTOP.Text);
                        changesProcessing.ConstructChanges(taxProfileLabel.Text, comboTaxProfile.Text);
                        changesProcessing.ConstructChanges(interfaceLabel.Text, comboInterface.Text);
                        // The limit is logged as typed, before PreprocessingLimit parses it.
                        changesProcessing.ConstructChanges(limitLabel.Text, limitTextBox.Text);
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits) && RemoteServiceProvider.AllowModifyTerminal)
                        {
                            changesProcessing.ConstructChanges(paymentLimitsLabelCheck.Text, comboPaymentLimitsCheck.Text);
                            changesProcessing.ConstructChanges(paymentLimitsLabelPayment.Text, comboPaymentLimitsPayment.Text);
                        }
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraInfoTemplate))
                            changesProcessing.Changes.AddRange(extraInfoProcessing.GetChanges());

                        // The validator change is logged last, after any extra-info changes.
                        changesProcessing.ConstructChanges(validatorLabel.Text, validatorTextBox.Text);

                        // TerminalId carries the id the form was loaded with, which is 0 in add
                        // mode after SetSubdealers. NewTerminalId carries the code to save under,
                        // or 0 when the id is to be generated.
                        var terminalParams = new TerminalParams
                        {
                            SubdealerId = SubdealerId,
                            TerminalId = TerminalId,
                            NewTerminalId =
                                (chkGenerateTerminalID.Visible && chkGenerateTerminalID.Checked)
                                    ? 0
                                    : NewTerminalId,
                            Name = TerminalName,
                            Address = TerminalAddress,
                            Comment = TerminalComment,
                            Type = Type,
                            Model = savingModelId,
                            ExtraInfo = extraInfoProcessing.ExtraInfoData,
                            PreprocLimit = PreprocessingLimit,
                            WhiteList = WhiteList,
                            Changes = changesProcessing.Changes,
                            Circulation = Circulation,
                            IncassPercent = IncassationPercent,
                            SyncFolder = SyncFolder,
                            ValidatorSerialNum = ValidatorSn,
                        };

                        // AddTerminal returns the new terminal's id. Writing it through
                        // NewTerminalId puts it into the code box, so the flags, assignments and
                        // commands below address the new terminal.
                        if (AddMode)
                            NewTerminalId =
                                RemoteServiceProvider.Bridge.AddTerminal(RemoteServiceProvider.ClientId, terminalParams,
                                    CommonMethods.MachineName,
                                    CommonMethods.MachineIp,
                                    CommonMethods.SystemLogin);
                        else
                            RemoteServiceProvider.Bridge.UpdateTerminal(RemoteServiceProvider.ClientId, terminalParams);
                        // NewTerminalId is the id the terminal has now: the one AddTerminal gave
                        // it, or the code it was saved under.
                        var terminalIds = new int[] { NewTerminalId };
                        if (ValidatorBind)
                        {
                            // -4097 is ~4096, meaning every bit except 0x1000. The two branches
                            // differ only in passing 4096 or 0 alongside that mask.
                            RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, terminalIds,
                                4096, -4097);
                        }
                        else
                        {
                            RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, terminalIds, 0,
                                -4097);
                        }
                    }
                    catch (DatabaseBridgeException)
                    {
                        // On add, or when the code field no longer matches the loaded id, any
                        // bridge error is replaced by the "already exists" message. In every other
                        // case the original exception goes up unchanged.
                        if (AddMode || NewTerminalId != TerminalId)
                            throw new DatabaseBridgeException(Properties.Resources.TerminalEditControl_TerminalAlreadyExists);

                        // The bare throw rethrows the same exception, with its stack, for an edit
                        // whose code still equals the loaded id.
                        throw;
                    }

                    // Runs the profile assignments at most twice. On the first
                    // NotLoggedInException, c goes from 0 to 1, the connection is re-established
                    // by assigning ServerAddress to itself, and the whole block starts again from
                    // the top. On a second NotLoggedInException the catch falls through to the
                    // break below, so that exception is not rethrown.
                    int c = 0;
                    while (true)
                    {
                        // Bit 0x2000 of Flags becomes the last argument of every AddCommand in
                        // this block, including the final Reboot.
                        var restart_ = (Flags & 8192) != 0;
                        try
                        {
                            if (RemoteServiceProvider.AllowModifyTerminal)
                            {
                                // Records whether any reload or update command was queued in this
                                // pass. A retry starts it at false again.
                                bool restart = false;
                                // For a POS terminal no per-profile commands are queued. Because
                                // of that, restart stays false and the Reboot at the end is never
                                // sent.
                                bool sendCommand =
                                    posCheckBox
                                        .Checked; // For POS-Terminal we shouldn't reload the full screen. In this case this flag is used

                                // Each profile is reassigned only when the id chosen on OK differs
                                // from the id the form was loaded with. In add mode the loaded ids
                                // are all -1, so every selected profile gets assigned. For a POS
                                // terminal both sides stay -1, so nothing gets assigned.
                                if (savingProfileId != ProfileId)
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.Terminal, savingProfileId, new[] { NewTerminalId }, false);
                                    // A command is queued only for a non-POS terminal, and only
                                    // when the user may perform commands. The assignment above
                                    // happens either way.
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.Reload, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                // A changed config profile queues UpdateConfig instead of Reload.
                                if (savingConfigId != ConfigId)
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.Config, savingConfigId, new[] { NewTerminalId }, false);
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.UpdateConfig, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                if (savingMenuId != MenuId)
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.Menu, savingMenuId, new[] { NewTerminalId }, false);
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.Reload, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                // Besides a changed id, the extra menu also needs TermShortMenu.
                                // With the feature off, the selection is not assigned.
                                if (savingMenuExtraId != MenuExtraId &&
                                    RemoteServiceProvider.FeatureIsAllowed(Feature.TermShortMenu))
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.ExtraMenu, savingMenuExtraId, new[] { NewTerminalId }, false);
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.Reload, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                // Likewise, the extra config is assigned only when ExtraConfig is
                                // allowed.
                                if (savingConfigExtraId != ConfigExtraId &&
                                    RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraConfig))
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.ExtraConfig, savingConfigExtraId, new[] { NewTerminalId }, false);
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.Reload, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                // Adverts queue ReloadAds and TOP adverts queue ReloadAdsTop. The
                                // tax and interface profiles below queue UpdateConfig, like the
                                // config profile.
                                if (savingAdvertId != AdvertId)
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.Advert, savingAdvertId, new[] { NewTerminalId }, false);
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.ReloadAds, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                if (savingAdvertTopId != AdvertTopId)
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.AdvertTOP, savingAdvertTopId, new[] { NewTerminalId }, false);
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.ReloadAdsTop, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                if (savingTaxProfileId != TaxProfileId)
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.Taxes, savingTaxProfileId, new[] { NewTerminalId }, false);
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.UpdateConfig, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                if (savingInterfaceId != InterfaceId)
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.Interface, savingInterfaceId, new[] { NewTerminalId }, false);
                                    if (!sendCommand && RemoteServiceProvider.AllowPerformCommands)
                                    {
                                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                            new[] { NewTerminalId }, CommandId.UpdateConfig, string.Empty,
                                            restart_);
                                        restart = true;
                                    }
                                }
                                // Payment limits are assigned without any command, so they never
                                // set restart and never lead to a Reboot.
                                if (savingCheckLimitId != CheckLimitId &&
                                    RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits))
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.CheckLimit, savingCheckLimitId, new[] { NewTerminalId }, false);
                                }
                                if (savingPaymentLimitId != PaymentLimitId &&
                                    RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits))
                                {
                                    RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId,
                                        ProfileType.PaymentLimit, savingPaymentLimitId, new[] { NewTerminalId }, false);
                                }

                                // A Reboot follows only when at least one reload or update command
                                // was queued above, and only for an existing terminal.
                                if (restart && !AddMode)
                                    RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                        new[] { NewTerminalId }, CommandId.Reboot, String.Empty, restart_);
                            }
                        }
                        catch (NotLoggedInException)
                        {
                            if (c == 0)
                            {
                                // Try 1 time to re-connect and continue
                                RemoteServiceProvider.ServerAddress = RemoteServiceProvider.ServerAddress;
                                ++c;
                                continue;
                            }
                        }
                        // Leaves the loop after a successful pass, after a second
                        // NotLoggedInException, or at once when the user may not modify terminals.
                        break;
                    }
                    break;

                case transType.GetPaydeskId: // for kladr feature
                    {
                        // UpdatePaydeskId takes the dealer, the gateway id, the code box text and
                        // the name, and returns string keys and values. Only paydeskId, errorCode
                        // and errorDescription are read here.
                        var updResult = 
                            extraInfoProcessing.UpdatePaydeskId(SubdealerId, gatewayIdToLoadKladr, 
                                NewTerminalId.ToString(), TerminalName);

                        // A missing "paydeskId" key means registration failed. The reported code
                        // and description are shown only when errorCode is present and not "0".
                        // Otherwise the generic message is shown.
                        if (!updResult.ContainsKey("paydeskId"))
                        {
                            string errMsg = "Ошибка регистрации кассы. Пожалуйста, обратитесь к разработчику.";
                            if (updResult.ContainsKey("errorCode") &&
                                updResult["errorCode"] != "0")
                            {
                                errMsg = $"Ошибка регистрации кассы:\r\nОшибка: {updResult["errorCode"]}\r\nОписание: {updResult["errorDescription"]}";
                            }
                            // The message is put on ServerSideErrorGag before BringGag shows it.
                            ServerSideErrorGag.ErrorText = errMsg;
                            BringGag(ServerSideErrorGag);
                        }
                    }
                    break;
                case transType.CopyPriorities:
                    {
                        // The selection dialog is opened from inside DoTransaction. An empty or
                        // null selection, including a cancelled dialog, ends the case with no
                        // message at all.
                        var terminalIds = Array.Empty<int>();
                        // The form is disposed when the using block ends, after Selection has been
                        // copied out.
                        using (var selectionForm = new TermSubdealerSelectionForm())
                        {
                            // The edited terminal is never offered as a target. A row whose
                            // TerminalID cannot be read is hidden as well.
                            selectionForm.SkipTerminalRow += (sender, args) =>
                            {
                                try
                                {
                                    // Rows are compared with terminalId, the loaded id, not with
                                    // the code box.
                                    if (args.Row.Field<int>("TerminalID") == terminalId)
                                    {
                                        args.Skip = true;
                                    }
                                }
                                catch
                                {
                                    args.Skip = true;
                                }
                            };

                            // Only an OK result takes the selection. Any other result leaves the
                            // empty array, which ends the case below.
                            if (selectionForm.ShowDialog(this) == DialogResult.OK)
                            {
                                terminalIds = selectionForm.Selection;
                            }
                        }

                        if (terminalIds == null || terminalIds.Length == 0)
                        {
                            break;
                        }

                        // Priorities are copied from the loaded TerminalId to every selected
                        // terminal. A false result shows the error gag and ends the case.
                        if (!RemoteServiceProvider.Bridge.CopyPriorities(RemoteServiceProvider.ClientId, TerminalId, terminalIds))
                        {
                            ServerSideErrorGag.ErrorText = "Ошибка при копировании файла счётчиков.";
                            BringGag(ServerSideErrorGag);
                            break;
                        }

                        MessageGag.MessageText = "Файл счётчиков скопирован успешно.";
                        MessageGag.HeaderText = "Успешный результат";
                        BringGag(MessageGag);
                    }
                    break;

                case transType.ResetPriorities:
                    // Reached with transactionType set by resetPrioritiesButton_Click, and acts on
                    // the loaded TerminalId.
                    if (!RemoteServiceProvider.Bridge.ResetPriorities(RemoteServiceProvider.ClientId, TerminalId))
                    {
                        ServerSideErrorGag.ErrorText = "Ошибка при сбросе файла счётчиков.";
                        BringGag(ServerSideErrorGag);
                        break;
                    }

                    MessageGag.MessageText = "Файл счётчиков сброшен успешно.";
                    MessageGag.HeaderText = "Успешный результат";
                    BringGag(MessageGag);
                    break;

                case transType.GetKladrTable:
                    // Both GetKladrTable helpers read processingComboBox to know which level
                    // changed.
                    DoTransaction_GetKladrTable();
                    break;
            }
        }

        /// <summary>
        /// Fills every profile combo from the tables of the last update, marking the loaded ids. It
        /// runs after each table update and whenever the dealer changes.
        /// </summary>
        private void loadProfileComboBoxes()
        {
            // comboSubdealers_SelectedIndexChanged can call this before any table has been
            // fetched, for example when SetSubdealers selects a dealer.
            if (profileTable == null) return;
            loadCombBox(profileTable, ProfileType.Terminal, ProfileId, comboProfiles);
            loadCombBox(configTable, ProfileType.Config, ConfigId, comboConfigs);
            // Both config combos are filled with ProfileType.Config, so the dealer-config rule
            // about configSubId applies to the extra config combo as well.
            loadCombBox(configTable, ProfileType.Config, ConfigExtraId, comboConfigsExtra);
            loadCombBox(menuTable, ProfileType.Menu, MenuId, comboMenus);
            loadCombBox(menuExtraTable, ProfileType.ExtraMenu, MenuExtraId, comboMenusExtra);
            loadCombBox(advertTable, ProfileType.Advert, AdvertId, comboAdverts);
            loadCombBox(advertTopTable, ProfileType.AdvertTOP, AdvertTopId, comboAdvertsTOP);
            loadCombBox(taxesTable, ProfileType.Taxes, TaxProfileId, comboTaxProfile);
            loadCombBox(interfacesTable, ProfileType.Interface, InterfaceId, comboInterface);
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits) && RemoteServiceProvider.AllowModifyTerminal)
            {
                loadCombBox(paymentLimitsTable, ProfileType.PaymentLimit, CheckLimitId, comboPaymentLimitsCheck);
                loadCombBox(paymentLimitsTable, ProfileType.PaymentLimit, PaymentLimitId, comboPaymentLimitsPayment);
            }
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.UploadingCode) && RemoteServiceProvider.AllowModifyTerminal)
            {
                // The combo is cleared first, so repeated loads do not duplicate entries.
                comboSyncFolder.Items.Clear();
                // The placeholder is always the first entry, so "do not sync" can be chosen even
                // when the server returns no folders.
                comboSyncFolder.Items.Add(dontSync);
                if (folderSyncList.Length > 0)
                    comboSyncFolder.Items.AddRange(folderSyncList);

                // The combo is matched against the stored folder text. A stored empty value is not
                // the placeholder text.
                comboSyncFolder.SelectedItem = SyncFolder;
            }
        }

        /// <summary>
        /// Only the Save case reads successFlag. The other cases update the controls whatever its
        /// value.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            switch (transactionType)
            {
                // After an extra menu has been created, the combo is refilled with it selected and
                // the profiles tab opens on it. The currently selected terminal profile is passed
                // along.
                case transType.AddNewExtraMenu:
                    // After refilling, selecting the new entry raises
                    // comboMenusExtra_SelectedIndexChanged, which copies its id into
                    // savingMenuExtraId. The short-menu button then opens this menu instead of
                    // creating another.
                    loadCombBox(menuExtraTable, ProfileType.ExtraMenu, MenuExtraId, comboMenusExtra);

                    // After a table update, loadCombBox always leaves an item selected in
                    // comboProfiles, so the cast yields a pair here.
                    var ps = ((NameIdPair)comboProfiles.SelectedItem).Id;
                    Program.MainForm.SwitchToProfiles(ProfilesManagementTab.ViewMode.ExtraMenus, MenuExtraId, ps);
                    break;

                case transType.TableUpdate:
                    // The combos are filled before the POS handler runs and before the snapshot
                    // below, so the snapshot records the loaded selections.
                    loadProfileComboBoxes();
                    // Reads ModelId, so the host must set it before the table update completes.
                    loadModelComboBox();

                    // Applied once after loading so that enablement follows the loaded POS state,
                    // even when CheckedChanged did not fire.
                    posCheckBox_CheckedChanged(null, null); // Update PosCheckBox components
                    if (AddMode)
                    {
                        // New terminals may always have their texts typed, whatever the text
                        // permissions.
                        nameTextBox.Enabled = addressTextBox.Enabled = commentTextBox.Enabled = true;
                        // In add mode the code can be typed only while automatic generation is
                        // off.
                        txtTerminalCode.ReadOnly = chkGenerateTerminalID.Checked;
                    }
                    else
                    {
                        nameTextBox.Enabled = RemoteServiceProvider.AllowModifyTermText;
                        addressTextBox.Enabled = RemoteServiceProvider.AllowModifyTermText;
                        commentTextBox.Enabled = RemoteServiceProvider.AllowModifyTermText;
                        validatorTextBox.Enabled = RemoteServiceProvider.AllowModifyTermText;

                        // The code cannot be typed in edit mode, so NewTerminalId keeps the loaded
                        // id and the save's catch finds the two equal.
                        txtTerminalCode.ReadOnly = true;

                        profileGroupBox.Enabled = RemoteServiceProvider.AllowModifyTerminal;
                        modelComboBox.Enabled = RemoteServiceProvider.AllowModifyTerminal;
                        optionsGroupBox.Enabled = RemoteServiceProvider.AllowModifyTerminal;
                        extraInfoGroupBox.Enabled = RemoteServiceProvider.AllowModifyTermText;
                    }

                    // Computed on every update, in both modes.
                    whiteListTextBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.TermWhiteList) && RemoteServiceProvider.AllowModifyTermWhiteList;

                    // Both amount boxes are blanked first, so a new terminal, or a user without
                    // limit rights, sees no stale amounts.
                    dayAmountTextBox.Text = "";
                    blockAmountTextBox.Text = "";
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.TermLimit) && RemoteServiceProvider.AllowModifyTermLimit)
                    {
                        if (!AddMode)
                        {
                            // amountsTable is filled only when the condition checked in
                            // DoTransaction holds: not add mode, TermLimit allowed and
                            // AllowModifyTermLimit. The branch here tests the same condition, so
                            // Rows[0] is never read from a table that was not loaded.
                            dayAmountTextBox.Text = (Tools.OtoF(amountsTable.Rows[0]["DayAmountAll"])).CurrencyToS();
                            blockAmountTextBox.Text =
                                (Tools.OtoF(amountsTable.Rows[0]["BlockAmountAll"])).CurrencyToS();
                        }
                        // The limit can be typed only with TermLimit and AllowModifyTermLimit.
                        limitTextBox.Enabled = true;
                    }
                    else
                    {
                        limitTextBox.Enabled = false;
                    }

                    // A non-empty template builds the extra-info panel, positioned from the
                    // spacing between the name and code boxes. Without a template the row is
                    // resized to the main group box height plus 100 instead.
                    if(extraInfoProcessing.ExtraInfoTemplate != "")
                    {
                        // The button becomes usable again when control_TextChanged runs, or
                        // through its binding to PaydeskIdUnassigned when KladrWithTaxService
                        // added one.
                        getPaydeskIdButton.Enabled = false;
                        // The first argument is the vertical distance between the name box and the
                        // code box, and the second is the name box's X position.
                        extraInfoProcessing.LoadExtraInfoPanel(
                            txtTerminalCode.Location.Y - nameTextBox.Location.Y,
                            nameTextBox.Location.X);
                    }
                    else
                    {
                        tableLayoutPanel.RowStyles[1].Height = mainGroupBox.Size.Height + 100;
                    }

                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.KladrWithTaxService))
                    {
                        // Both boxes are rebuilt by addressChanged from the extra-info fields, so
                        // direct typing is blocked.
                        addressTextBox.ReadOnly = true;
                        commentTextBox.ReadOnly = true;
                    }

                    // This snapshot is taken after the combo boxes are filled, so it holds the
                    // texts the user actually sees. Its keys are label captions, the same strings
                    // later passed to ConstructChanges. Dictionary.Add throws ArgumentException if
                    // two of these labels share a caption.
                    changesProcessing.PreviousValues = new Dictionary<string, string>
                    {
                        {subdealerLabel.Text, comboSubdealers.Text},
                        {nameLabel.Text, TerminalName},
                        {terminalCodeLabel.Text, TerminalId.ToString()},
                        {validatorLabel.Text, validatorTextBox.Text}
                    };
                    if (!RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraInfoTemplate))
                    {
                        changesProcessing.PreviousValues.Add(addressLabel.Text, TerminalAddress);
                        changesProcessing.PreviousValues.Add(commentLabel.Text, TerminalComment);
                    }

                    changesProcessing.PreviousValues.Add(profilesLabel.Text, comboProfiles.Text);
                    changesProcessing.PreviousValues.Add(configLabel.Text, comboConfigs.Text);
                    changesProcessing.PreviousValues.Add(menuLabel.Text, comboMenus.Text);
                    changesProcessing.PreviousValues.Add(limitLabel.Text, limitTextBox.Text);
                    changesProcessing.PreviousValues.Add(menuExtraLabel.Text, comboMenusExtra.Text);
                    changesProcessing.PreviousValues.Add(configExtraLabel.Text, comboConfigsExtra.Text);
                    changesProcessing.PreviousValues.Add(advertLabel.Text, comboAdverts.Text);

                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits) && RemoteServiceProvider.AllowModifyTerminal)
                        changesProcessing.PreviousValues.Add(paymentLimitsLabelCheck.Text, comboPaymentLimitsCheck.Text);

                    // Runs validation once, so the colours and the OK button match the loaded
                    // values.
                    textChanged(null, null);
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.KladrWithTaxService))
                    {
                        // Sets the paydesk state from the loaded data before OK's Enabled is
                        // decided on the next line.
                        extraInfoProcessing.CheckPaydeskId();
                        // With the cash-desk feature on, OK stays disabled until a paydesk id is
                        // assigned. Add mode is the exception.
                        okButton.Enabled = extraInfoProcessing.PaydeskIdAssigned || AddMode; //Доступность работы кнопки "ок" зависит от назначения Paydesk
                    }
                    break;

                case transType.Save:
                    // OK is raised only when the save transaction succeeded. A failed save leaves
                    // the form open.
                    if (successFlag)
                    {
                        // Call it direct here to ensure comprehensive operation!!!!!
                        OK?.Invoke(this, new EventArgs());
                    }
                    break;

                case transType.GetPaydeskId:
                    // OK now depends only on whether a paydesk id has been assigned.
                    okButton.Enabled = extraInfoProcessing.PaydeskIdAssigned;
                    break;

                case transType.GetKladrTable:
                    CompleteTransaction_GetKladrTable();
                    break;

                // Both priority actions show their own result gags inside DoTransaction, so
                // nothing is left to do here.
                case transType.ResetPriorities:
                    case transType.CopyPriorities:
                    break;
            }
        }

        /// <summary>
        /// Fills the model combo from InterfaceSettings.XmlTerminalModels, storing each model's
        /// colour name as the pair's Param for modelComboBox_DrawItem.
        /// </summary>
        private void loadModelComboBox()
        {
            modelComboBox.Items.Clear();
            // The first entry has id 0 and colour White, so it is drawn as a white-to-white
            // gradient.
            modelComboBox.Items.Add(new NameIdPair(Properties.Resources.TerminalEditControl_TerminalNotSelected, 0, "White"));
            // A model node with no Color child falls back to White. A missing id attribute or
            // FullName child throws. If ModelId matches no model, the id 0 entry is selected.
            if (InterfaceSettings.XmlTerminalModels != null)
                foreach (System.Xml.XmlNode type in InterfaceSettings.XmlTerminalModels.ChildNodes)
                {
                    string color;
                    try
                    {
                        // Indexing a missing Color child gives null, so InnerText throws and the
                        // catch picks White.
                        color = type["Color"].InnerText;
                    }
                    catch
                    {
                        color = "White";
                    }

                    int model = int.Parse(type.Attributes["id"].Value);
                    int index = modelComboBox.Items.Add(new NameIdPair(type["FullName"].InnerText, model, color));
                    // When several models share ModelId, the last one added keeps the selection.
                    if (ModelId == model) modelComboBox.SelectedIndex = index;
                }
            // With no model matched, or no model list at all, the "not selected" entry is shown.
            if (modelComboBox.SelectedIndex < 0) modelComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds one combo with a -1 first item, followed by the rows the current dealer may
        /// use, sorted, and selects selectedId.
        /// </summary>
        private void loadCombBox(DataTable table, ProfileType type, int selectedId, ComboBox combobox)
        {
            // The dealer word is taken in the Padej.Rodit form and inserted into the resource
            // format for the dealer-profile entry.
            string SubProfileName = string.Format(Properties.Resources.TerminalEditControl_SubProfile, InterfaceSettings.GetText(Caption.Subdealer, Padej.Rodit));
            combobox.Items.Clear();
            // The first item always has id -1. For config lists, when the owning dealer has its
            // own config (configSubId > 0), that item stands for the dealer's profile instead of
            // "not selected". The dealer's own config is also kept out of the list below, so it
            // appears only through this item.
            if (type == ProfileType.Config && configSubId > 0)
                combobox.Items.Add(new NameIdPair(SubProfileName, -1));
            else
                combobox.Items.Add(new NameIdPair(Properties.Resources.TerminalEditControl_ProfileNotSelected, -1));

            ArrayList entries = new ArrayList();
            NameIdPair selectedPair = null;
            foreach (DataRow row in table.Rows)
            {
                // A DBNull name gives null through the as cast.
                string name = row["Name"] as string;
#pragma warning disable 219
                // The id column is named after the profile type plus "ID", except that extra menus
                // read MenuID and TOP adverts read AdvertID.
                int id = type == ProfileType.AdvertTOP ? (int)row["AdvertID"] : (int)row[((type == ProfileType.ExtraMenu) ? "Menu" : type.ToString()) + "ID"];
                // For example ProfileType.Config reads ConfigID and ProfileType.ExtraMenu reads
                // MenuID. Every table passed here needs integer SubdealerID and AccessType
                // columns.
                int rowSubdealerId = (int)row["SubdealerID"];
                int accessType = (int)row["AccessType"];
                // Menus and extra menus share one table and are told apart by Type. Menu keeps
                // rows whose Type is not 1, and ExtraMenu keeps rows whose Type is not 0.
                if (type == ProfileType.Menu && (int)row["Type"] == 1) continue;
                if (type == ProfileType.ExtraMenu && (int)row["Type"] == 0) continue;
                // Applies only when a dealer config exists, because configSubId is -1 otherwise
                // and no real profile has that id.
                if (type == ProfileType.Config && id == configSubId) continue;
                // A row is listed when it belongs to the current dealer, or when its AccessType is
                // non-zero and SubdealerIsChild returns non-zero for its owner and this dealer.
                if (rowSubdealerId != SubdealerId && !(accessType != 0 && Program.MainForm.SubdealerIsChild(rowSubdealerId, SubdealerId) != 0)) continue;
                // The combo shows the name and keeps the id, which okButton_Click later reads
                // back.
                NameIdPair pair = new NameIdPair(name, id);
                entries.Add(pair);
                // If two listed rows share the id, the later one is selected.
                if (id == selectedId) selectedPair = pair;
            }
            // Only the fetched entries are sorted. The -1 item was added before them and so stays
            // first.
            entries.Sort(new NameIdPair());
            combobox.Items.AddRange(entries.ToArray());
            // Setting null, when nothing matched, leaves the index at -1, which the next line
            // turns into 0.
            combobox.SelectedItem = selectedPair;
            // When selectedId is not among the listed rows, the -1 item is selected.
            if (combobox.SelectedIndex < 0) combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// Captures the chosen ids, stores the extra-info panel, and starts the save.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The ids are reset on every OK. A selection missing from a combo leaves -1, and for a
            // POS terminal every profile except the terminal profile stays -1. That matches the -1
            // the Type setter puts into the loaded ids, so a POS save reassigns nothing.
            savingProfileId = savingConfigId = savingMenuId = savingMenuExtraId = savingConfigExtraId = savingAdvertId = savingAdvertTopId = savingTaxProfileId = savingInterfaceId = -1;
            // Zero matches the "not selected" entry that loadModelComboBox puts first.
            savingModelId = 0;

            // Each read checks for items and a selection, so an empty combo leaves its id at -1.
            if (comboProfiles.Items.Count > 0 && comboProfiles.SelectedItem != null)
                savingProfileId = ((NameIdPair)comboProfiles.SelectedItem).Id;

            // A POS terminal saves only the terminal profile, the model and the limits. Every
            // other profile id stays -1.
            if (!posCheckBox.Checked)
            {
                if (comboConfigs.Items.Count > 0 && comboConfigs.SelectedItem != null)
                    savingConfigId = ((NameIdPair)comboConfigs.SelectedItem).Id;
                if (comboMenus.Items.Count > 0 && comboMenus.SelectedItem != null)
                    savingMenuId = ((NameIdPair)comboMenus.SelectedItem).Id;
                if (comboMenusExtra.Items.Count > 0 && comboMenusExtra.SelectedItem != null)
                    savingMenuExtraId = ((NameIdPair)comboMenusExtra.SelectedItem).Id;
                if (comboConfigsExtra.Items.Count > 0 && comboConfigsExtra.SelectedItem != null)
                    savingConfigExtraId = ((NameIdPair)comboConfigsExtra.SelectedItem).Id;
                if (comboAdverts.Items.Count > 0 && comboAdverts.SelectedItem != null)
                    savingAdvertId = ((NameIdPair)comboAdverts.SelectedItem).Id;
                if (comboAdvertsTOP.Items.Count > 0 && comboAdvertsTOP.SelectedItem != null)
                    savingAdvertTopId = ((NameIdPair)comboAdvertsTOP.SelectedItem).Id;
                if (comboTaxProfile.Items.Count > 0 && comboTaxProfile.SelectedItem != null)
                    savingTaxProfileId = ((NameIdPair)comboTaxProfile.SelectedItem).Id;
                if (comboInterface.Items.Count > 0 && comboInterface.SelectedItem != null)
                    savingInterfaceId = ((NameIdPair)comboInterface.SelectedItem).Id;
            }
            // The model is read whatever the POS state.
            if (modelComboBox.Items.Count > 0 && modelComboBox.SelectedItem != null)
                savingModelId = ((NameIdPair)modelComboBox.SelectedItem).Id;            
            // The limits are also read for a POS terminal, so their choice still reaches the save.
            if (comboPaymentLimitsCheck.Items.Count > 0 && comboPaymentLimitsCheck.SelectedItem != null)
                savingCheckLimitId = ((NameIdPair)comboPaymentLimitsCheck.SelectedItem).Id;
            if (comboPaymentLimitsPayment.Items.Count > 0 && comboPaymentLimitsPayment.SelectedItem != null)
                savingPaymentLimitId = ((NameIdPair)comboPaymentLimitsPayment.SelectedItem).Id;

            // Runs before the transaction so that ExtraInfoData, which the save puts into
            // TerminalParams, holds what the panel shows.
            extraInfoProcessing.SaveExtraInfoPanel();
            transactionType = transType.Save;
            RunTransaction();
        }

        /// <summary>
        /// Rebuilds the address and comment boxes from extra-info fields whenever one of those
        /// fields changes, then revalidates.
        /// </summary>
        private void addressChanged(object sender, EventArgs e)
        {
            List<string> addrFields;
            // With TaxProfiles the address comes from the classifier-backed fields. Otherwise it
            // comes from the plain city, region, street and building fields, in that order.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.TaxProfiles))
            {
                addrFields = new List<string>
                {
                    "kladrRegion",
                    "kladrSubRegion",
                    "kladrDistrict",
                    "kladrCity",
                    "kladrStreet",
                    "building"
                };
            }
            else
            {

                addrFields = new List<string>
                {
                    "city",
                    "region",
                    "street",
                    "building"
                };
            }
            
            var addrParts = new List<string>();
            foreach (var addrField in addrFields)
            {
                // Empty fields are left out, so no doubled separators appear.
                var val = extraInfoProcessing.GetFieldData(addrField);
                if (val != "") addrParts.Add(val);
            }
            // For example city "Town", region "", street "Main" and building "5" give "Town, Main,
            // 5". Setting the text also raises TextChanged, which with KladrWithTaxService clears
            // the paydesk id.
            addressTextBox.Text = string.Join(", ", addrParts);

            // The comment is rebuilt from working time followed by extra info. "9-18" and "" give
            // just "9-18".
            var worktimeVal = extraInfoProcessing.GetFieldData("workingtime");
            var comVal = extraInfoProcessing.GetFieldData("extrainfo");
            // The same list is reused for the comment parts.
            addrParts.Clear();
            if (worktimeVal != "")
                addrParts.Add(worktimeVal);
            if (comVal != "")
                addrParts.Add(comVal);
            commentTextBox.Text = string.Join(", ", addrParts);

            // The address change may affect validity and the OK button, so validation runs again.
            textChanged(sender, e);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // No transaction runs and nothing is saved. The host decides what Cancel does.
            Cancel?.Invoke(this, new EventArgs());
        }

        private void comboSubdealers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected the owner becomes 0. The profile lists are refilled because
            // their filter depends on SubdealerId.
            SubdealerId = (comboSubdealers.SelectedItem as SubdealerNode)?.subdealerID ?? 0;

            // The profile lists are filtered by SubdealerId, so they must be refilled after a
            // dealer change.
            loadProfileComboBoxes();
        }

        private void chkGenerateTerminalID_CheckedChanged(object sender, EventArgs e)
        {
            // While generation is on, the code box is read-only, and textChanged paints it in the
            // system control colour.
            txtTerminalCode.ReadOnly = chkGenerateTerminalID.Checked;
            textChanged(null, null);
        }

        /// <summary>
        /// OK is raised after a successful save, and Cancel by the cancel button.
        /// </summary>
        public event EventHandler OK, Cancel;

        /// <summary>
        /// Sets the label captions and aligns the labels. The captions are also the keys of
        /// PreviousValues and of the logged changes, so they should be set before a table update
        /// completes.
        /// </summary>
        public void SetCaptions()
        {
            // The caption ends with ":", which GetTerminalIdText strips.
            terminalCodeLabel.Text = InterfaceSettings.GetText(Caption.Id) + " " + InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit) + ":";
            subdealerLabel.Text = InterfaceSettings.GetText(Caption.Subdealer, true) + ":";
            // The caption is used as a format string with {0} for the terminal word. After the
            // first call the placeholder is gone, so a second call leaves the text as it is.
            limitLabel.Text = string.Format(limitLabel.Text, InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
            modelLabel.Text = string.Format(modelLabel.Text, InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
            // Right-aligns each Krypton label so that it ends offset pixels left of the name box.
            // For example, with the box at X 150, offset 5 and a 60-pixel label, the label goes to
            // X 85.
            alignLabels(InterfaceSettings.LabelOffset);
        }

        private void alignLabels(int offset)
        {
            // Only direct children of mainGroupBox are moved. Labels inside profileGroupBox and
            // other nested panels keep their positions.
            foreach (object o in mainGroupBox.Controls)
            {
                ComponentFactory.Krypton.Toolkit.KryptonLabel label = o as ComponentFactory.Krypton.Toolkit.KryptonLabel;
                if (label != null)
                    label.Location = new Point(nameTextBox.Location.X - offset - label.Size.Width, label.Location.Y);
            }
        }

        /// <summary>
        /// Drops the last character, which is the ":" that SetCaptions appends. An empty label text
        /// would make Substring throw.
        /// </summary>
        public string GetTerminalIdText() => terminalCodeLabel.Text.Substring(0, terminalCodeLabel.Text.Length - 1);

        /// <summary>
        /// Enables or disables the profile combos and option boxes to match the POS state. Runs on
        /// every change of posCheckBox and once after each table update.
        /// </summary>
        private void posCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A POS terminal gets none of these profiles and none of the second monitor, light
            // box, small or big options. Those boxes are also unchecked.
            if (posCheckBox.Checked)
            {
                comboMenus.Enabled = false;
                comboMenusExtra.Enabled = shortMenu.Enabled = false;
                comboConfigs.Enabled = false;
                comboConfigsExtra.Enabled = false;
                comboAdverts.Enabled = false;
                comboAdvertsTOP.Enabled = false;
                comboTaxProfile.Enabled = false;
                comboInterface.Enabled = false;
                secondMonitorCheckBox.Enabled = false;
                secondMonitorCheckBox.Checked = false;
                lightBoxCheckBox.Enabled = false;
                lightBoxCheckBox.Checked = false;
                smallEklzCheckBox.Enabled = false;
                smallEklzCheckBox.Checked = false;
                bigEklzCheckBox.Enabled = false;
                bigEklzCheckBox.Checked = false;
            }
            else
            {
                // When POS is turned off, menus and configs become editable at once. The other
                // combos depend on their features.
                comboMenus.Enabled = true;
                // The short-menu button and label follow the same feature switch as the extra-menu
                // combo box.
                comboMenusExtra.Enabled = shortMenu.Enabled = menuExtraLabel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.TermShortMenu);
                comboConfigs.Enabled = true;
                comboConfigsExtra.Enabled = configExtraLabel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraConfig);
                comboAdverts.Enabled = advertLabel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.AdvertProfiles);
                comboAdvertsTOP.Enabled = advertTopLabel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.AdvertProfiles);
                comboTaxProfile.Enabled = taxProfileLabel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.TermTaxProfile);
                secondMonitorCheckBox.Enabled = true;
                lightBoxCheckBox.Enabled = true;
                // The option boxes unchecked for POS stay unchecked. Only their Enabled state is
                // restored.
                smallEklzCheckBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.TermEklz);
                bigEklzCheckBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.TermEklz);
            }
        }

        /// <summary>
        /// Valid input means: the limit is blank or a non-negative number, the code is positive (or
        /// generated in add mode), and the name is not empty. Invalid fields are painted LightPink.
        /// </summary>
        private void textChanged(object sender, EventArgs e)
        {
            // Wired to TextChanged of the limit, name and code boxes, and called directly after
            // loads and from addressChanged.
            var correctValues = true;
            try
            {
                // For example "" and "150" pass, while "-1" or text OtoF cannot read falls into
                // the catch and turns the box pink.
                if (limitTextBox.Text != "" &&
                    limitTextBox.Text.OtoF() < 0) throw new ApplicationException();
                limitTextBox.BackColor = Color.White;
            }
            catch
            {
                limitTextBox.BackColor = Color.LightPink;
                correctValues = false;
            }

            // In add mode with generation checked, an empty code is valid and shown in the control
            // colour. In edit mode "0" is invalid.
            if (NewTerminalId > 0 || (chkGenerateTerminalID.Checked && AddMode))
                txtTerminalCode.BackColor = (chkGenerateTerminalID.Checked) ? SystemColors.Control : Color.White;
            else
            {
                txtTerminalCode.BackColor = Color.LightPink;
                correctValues = false;
            }

            // Only an empty name fails. A name of spaces counts as filled.
            if (nameTextBox.Text == "")
            {
                nameTextBox.BackColor = Color.LightPink;
                correctValues = false;
            }
            else
                nameTextBox.BackColor = Color.White;

            foreach (var name in new string[] { })
            {
                var textBox = extraInfoProcessing.GetTextBox(name);
                if (textBox != null)
                {
                    if (textBox.Text == "")
                    {
                        textBox.BackColor = Color.LightPink;
                        correctValues = false;
                    }
                    else
                        textBox.BackColor = Color.White;
                }
            }

            // OK needs valid fields and, with KladrWithTaxService, an assigned paydesk id, except
            // in add mode.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.KladrWithTaxService))
                okButton.Enabled = correctValues & (extraInfoProcessing.PaydeskIdAssigned || AddMode); //Доступность работы кнопки "ок" зависит от назначения Paydesk
            else
                okButton.Enabled = correctValues;
        }

        /// <summary>
        /// With no extra menu chosen, a new one is created. Otherwise the existing one is opened in
        /// the profiles tab.
        /// </summary>
        private void shortMenu_Click(object sender, EventArgs e)
        {
            // savingMenuExtraId follows the combo, so it is -1 when the "not selected" entry is
            // chosen.
            if (savingMenuExtraId != -1)
            {
                var ps = ((NameIdPair)comboProfiles.SelectedItem).Id;
                Program.MainForm.SwitchToProfiles(ProfilesManagementTab.ViewMode.ExtraMenus, savingMenuExtraId, ps);
            }
            else
            {
                transactionType = transType.AddNewExtraMenu;
                RunTransaction();
            }

        }

        private void comboMenusExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps savingMenuExtraId in step with the combo. Picking the -1 entry makes the
            // short-menu button create a new extra menu.
            savingMenuExtraId = ((NameIdPair)comboMenusExtra.SelectedItem).Id;
        }

        /// <summary>
        /// modelComboBox is owner-drawn, set in InitializeComponent, so every visible item passes
        /// through here.
        /// </summary>
        private void modelComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Get the Graphics object.
            Graphics g = e.Graphics;

            // Draw the background of the ListBox control for each item.
            Rectangle rectangle = e.Bounds;

            // An index of -1 means there is no item to draw, so nothing is painted.
            if (e.Index < 0) return;
            
            NameIdPair p = modelComboBox.Items[e.Index] as NameIdPair;

            // Each model row is drawn as a gradient from white to the model's named colour, 10
            // pixels wider than the item bounds.
            Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(rectangle.Width + 10, rectangle.Height), Color.White, Color.FromName(p.Param));
            g.FillRectangle(brush, rectangle.X, rectangle.Y, rectangle.Width + 10, rectangle.Height);

            // The pair's text is drawn in black at the item's top-left corner, over the gradient.
            g.DrawString(p.ToString(), modelComboBox.Font, Brushes.Black, rectangle.X, rectangle.Top);
        }

        /// <summary>
        /// Small and big cannot both be checked. Checking either one clears the other.
        /// </summary>
        private void smallEklzCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the other box raises its handler, which does nothing because that box is
            // now unchecked, so the pair never loops.
            if (smallEklzCheckBox.Checked)
                bigEklzCheckBox.Checked = false;
        }

        private void bigEklzCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (bigEklzCheckBox.Checked)
                smallEklzCheckBox.Checked = false;
        }

        /// <summary>
        /// The panel is centred once on load and again on every resize.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            centerTableLayoutPanel();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            centerTableLayoutPanel();
        }

        /// <summary>
        /// Height is not checked, so a panel taller than the control gets a negative Y. For
        /// example, Height 500 with a 700-high panel gives -100.
        /// </summary>
        private void centerTableLayoutPanel()
        {
            // The panel is centred only when it fits in the width. For example, with Width 800 and
            // a panel 600 wide, X becomes 100.
            if (tableLayoutPanel.Width <= Width)
                tableLayoutPanel.Location = new Point((Width - tableLayoutPanel.Width) / 2, (Height - tableLayoutPanel.Height) / 2);
        }

        private void comboPaymentLimitsCheck_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboSyncFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the item text. The placeholder is kept as it is and mapped to empty only by
            // the SyncFolder getter.
            SyncFolder = comboSyncFolder.Items[comboSyncFolder.SelectedIndex].ToString();
        }

        /// <summary>
        /// Set just before RunTransaction for a classifier change. Both GetKladrTable helpers read
        /// it to find the level.
        /// </summary>
        private ComboBox processingComboBox { get; set; }
        /// <summary>
        /// Handles the combo boxes of the extra-info panel. Only those whose name maps to a
        /// classifier level take part. The changed box is stored in processingComboBox for the
        /// transaction that follows.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Senders that are not combo boxes, or whose name maps to no classifier level, are
            // ignored.
            var comboBoxTyped = sender as ComboBox;
            if (comboBoxTyped == null) return;

            if (!ExtraInfoProcessing.KladrLevelParamNameMap.ContainsKey(comboBoxTyped.Name))
                return;

            var selectedItem = (NameIdPair)comboBoxTyped.SelectedItem;
            processingComboBox = comboBoxTyped;
            // The selection as it stood before this change. The new KladrData objects below copy
            // their upper-level ids from it.
            var kladrData = extraInfoProcessing.CurrentKladrData;
            switch (ExtraInfoProcessing.KladrLevelParamNameMap[comboBoxTyped.Name])
            {
                case KladrLevels.Regions:
                    // A new KladrData drops every id below the region, so stale sub-region,
                    // district, city and street ids cannot be carried along.
                    extraInfoProcessing.CurrentKladrData = new KladrData { RegionId = selectedItem.Id };

                    transactionType = transType.GetKladrTable;
                    RunTransaction();

                    break;
                case KladrLevels.SubRegions:
                    // A sub-region keeps the region and drops every lower id.
                    extraInfoProcessing.CurrentKladrData = new KladrData { RegionId = kladrData.RegionId, SubRegionId = selectedItem.Id };

                    transactionType = transType.GetKladrTable;
                    RunTransaction();
                    break;
                case KladrLevels.Districts:
                    // A null selection becomes -1, which means no district.
                    extraInfoProcessing.CurrentKladrData = new KladrData { RegionId = kladrData.RegionId, SubRegionId = kladrData.SubRegionId, DistrictId = (selectedItem != null) ? selectedItem.Id : -1 };

                    transactionType = transType.GetKladrTable;
                    RunTransaction();
                    break;
                case KladrLevels.Cities:
                    // For the city and street levels the existing KladrData is modified in place,
                    // and choosing a city resets the street. Choosing a street needs no lookup, so
                    // no transaction runs.
                    kladrData.CityId = (selectedItem != null) ? selectedItem.Id : -1;
                    kladrData.StreetId = -1;

                    transactionType = transType.GetKladrTable;
                    RunTransaction();
                    break;
                case KladrLevels.Streets:
                    // Only the street id is recorded. No level lies below it, so no table is
                    // fetched.
                    kladrData.StreetId = (selectedItem != null) ? selectedItem.Id : -1;
                    break;
            }
        }

        /// <summary>
        /// Reads from processingComboBox, which was set just before RunTransaction. It fetches the
        /// children of the level that was changed.
        /// </summary>
        private void DoTransaction_GetKladrTable()
        {
            // Finds the changed level from the same combo the selection handler stored.
            var comboBox = processingComboBox;
            if (!ExtraInfoProcessing.KladrLevelParamNameMap.ContainsKey(comboBox.Name))
                return;

            var kladrData = extraInfoProcessing.CurrentKladrData;
            
            var selectedItem = (NameIdPair)comboBox.SelectedItem;

            var propLevel = ExtraInfoProcessing.KladrLevelParamNameMap[comboBox.Name];
            switch (propLevel)
            {
                case KladrLevels.Regions:

                    // Sub-regions are fetched by the chosen region, with every other parent -1.
                    var dataStr = RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId, NewTerminalId, gatewayIdToLoadKladr, KladrLevels.SubRegions, selectedItem.Id, -1, -1, -1);
                    KladrTables[KladrLevels.SubRegions] = Tools.DataTableFromString(dataStr);

                    break;
                // Cities are refreshed together with districts, because a city can be chosen
                // without a district.
                case KladrLevels.SubRegions:

                    // Both tables are fetched by the chosen sub-region, with district and city -1.
                    dataStr = RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId, NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Districts, -1, selectedItem.Id, -1, -1);
                    KladrTables[KladrLevels.Districts] = Tools.DataTableFromString(dataStr);
                    dataStr = RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId, NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Cities, -1, selectedItem.Id, -1, -1);
                    KladrTables[KladrLevels.Cities] = Tools.DataTableFromString(dataStr);
                    break;
                case KladrLevels.Districts:

                    // A null district gives -1, which means every city of the sub-region.
                    dataStr = RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId, NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Cities, -1, kladrData.SubRegionId, (selectedItem!=null) ? selectedItem.Id : -1, -1);
                    KladrTables[KladrLevels.Cities] = Tools.DataTableFromString(dataStr);
                    break;
                case KladrLevels.Cities:
                    // With no city selected, no street table is fetched.
                    // CompleteTransaction_GetKladrTable then passes a null table for streets.
                    if (selectedItem != null)
                    {
                        // Streets are fetched by the current sub-region and the chosen city.
                        dataStr = RemoteServiceProvider.Bridge.GetKladr(RemoteServiceProvider.ClientId, NewTerminalId, gatewayIdToLoadKladr, KladrLevels.Streets, -1, kladrData.SubRegionId, -1, selectedItem.Id);
                        KladrTables[KladrLevels.Streets] = Tools.DataTableFromString(dataStr);
                    }
                    break;
            }
        }

        /// <summary>
        /// Pushes the tables fetched in DoTransaction_GetKladrTable into the combo boxes. The first
        /// list names the levels whose new tables are passed. The second names the lower levels for
        /// which no table is passed.
        /// </summary>
        private void CompleteTransaction_GetKladrTable()
        {
            // Works from the same changed combo as DoTransaction_GetKladrTable, so the table it
            // expects has just been fetched.
            var comboBox = processingComboBox;
            if (!ExtraInfoProcessing.KladrLevelParamNameMap.ContainsKey(comboBox.Name)) return;

            var selectedItem = (NameIdPair)comboBox.SelectedItem;

            switch (ExtraInfoProcessing.KladrLevelParamNameMap[comboBox.Name])
            {
                case KladrLevels.Regions:

                    // The four table arguments go in level order: sub-regions, districts, cities,
                    // streets. null is passed where no new table exists.
                    extraInfoProcessing.UpdateComboBoxes
                    (
                        new List<KladrLevels> { KladrLevels.SubRegions },
                        new List<KladrLevels> { KladrLevels.Districts, KladrLevels.Cities, KladrLevels.Streets },
                        KladrTables[KladrLevels.SubRegions], null, null, null
                    );

                    break;

                case KladrLevels.SubRegions:

                    // Districts and cities get new tables, and streets are listed among the levels
                    // without a table.
                    extraInfoProcessing.UpdateComboBoxes
                    (
                        new List<KladrLevels> { KladrLevels.Districts, KladrLevels.Cities },
                        new List<KladrLevels> { KladrLevels.Streets },
                        null, KladrTables[KladrLevels.Districts], KladrTables[KladrLevels.Cities], null
                    );
                    break;
                case KladrLevels.Districts:

                    extraInfoProcessing.UpdateComboBoxes
                    (
                        new List<KladrLevels> { KladrLevels.Cities },
                        new List<KladrLevels> { KladrLevels.Streets },
                        null, null, KladrTables[KladrLevels.Cities], null
                    );
                    break;
                case KladrLevels.Cities:
                    // For example, choosing a city passes the street table. Clearing the city
                    // passes no table and puts streets in the second list.
                    extraInfoProcessing.UpdateComboBoxes
                    (
                        (selectedItem != null) ? new List<KladrLevels> { KladrLevels.Streets } : new List<KladrLevels>(),
                        (selectedItem != null) ? new List<KladrLevels>() : new List<KladrLevels> { KladrLevels.Streets },
                        null, null, null, (selectedItem != null) ? KladrTables[KladrLevels.Streets] : null
                    );
                    break;
            }
        }

        /// <summary>
        /// Starts the paydesk registration. CompleteTransaction then sets OK from the result.
        /// </summary>
        private void getPaydeskIdButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.GetPaydeskId;
            RunTransaction();
        }

        /// <summary>
        /// Hooked to the main group box controls when KladrWithTaxService is allowed, and given to
        /// ExtraInfoProcessing as SomeControlTextChanged.
        /// </summary>
        private void control_TextChanged(object sender, EventArgs e)
        {
            // Any edit in the main group box invalidates the paydesk id, which must then be
            // requested again.
            extraInfoProcessing.PaydeskIdAssigned = false; //Если что-то изменилось, то надо заново получить правильный paydeskId
            // Lets the user request a new paydesk id right after the edit.
            getPaydeskIdButton.Enabled = true;
        }

        /// <summary>
        /// This only prepares the question: transactionType is set and QuestionGag is shown.
        /// RunTransaction is not called here.
        /// </summary>
        private void resetPrioritiesButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.ResetPriorities;
            QuestionGag.TitleText = "Удалить файл счётчиков";
            QuestionGag.QuestionText = "Вы действительно хотите удалить файл счётчиков?";
            GagParent.Controls.Add(QuestionGag);
            QuestionGag.BringToFront();
        }

        /// <summary>
        /// Copying starts the transaction at once. The target selection dialog opens from
        /// DoTransaction.
        /// </summary>
        private void copyPrioritiesButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.CopyPriorities;
            RunTransaction();
        }

        /// <summary>
        /// Designer container. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.TextBox commentTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel commentLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalCodeLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.TextBox txtTerminalCode;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel addressLabel;
        private System.Windows.Forms.ComboBox comboSubdealers;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel subdealerLabel;
        private System.Windows.Forms.ComboBox comboProfiles;
        private System.Windows.Forms.CheckBox chkGenerateTerminalID;
        private System.Windows.Forms.GroupBox extraInfoGroupBox;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel limitLabel;
        private System.Windows.Forms.TextBox limitTextBox;
        private System.Windows.Forms.GroupBox profileGroupBox;
        private System.Windows.Forms.ComboBox comboMenus;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel menuLabel;
        private System.Windows.Forms.ComboBox comboConfigs;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel configLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel profilesLabel;
        private System.Windows.Forms.CheckBox posCheckBox;
        private System.Windows.Forms.TextBox blockAmountTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox dayAmountTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboMenusExtra;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel menuExtraLabel;
        private System.Windows.Forms.CheckBox lightBoxCheckBox;
        private System.Windows.Forms.CheckBox secondMonitorCheckBox;
        private System.Windows.Forms.GroupBox optionsGroupBox;
        private System.Windows.Forms.ComboBox comboConfigsExtra;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel configExtraLabel;
        private System.Windows.Forms.ComboBox modelComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel modelLabel;
        private System.Windows.Forms.ComboBox comboAdverts;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel advertLabel;
        private System.Windows.Forms.Button shortMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel whiteListLabel;
        private System.Windows.Forms.TextBox whiteListTextBox;
        private System.Windows.Forms.CheckBox bigEklzCheckBox;
        private System.Windows.Forms.CheckBox smallEklzCheckBox;
        private System.Windows.Forms.TextBox circulationTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.TextBox incassationsPercentTextBox;
        private System.Windows.Forms.Panel printIncassPanel;
        private System.Windows.Forms.ComboBox comboPaymentLimitsCheck;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel paymentLimitsLabelCheck;
        private System.Windows.Forms.ComboBox comboPaymentLimitsPayment;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel paymentLimitsLabelPayment;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel advertTopLabel;
        private System.Windows.Forms.ComboBox comboAdvertsTOP;
        private System.Windows.Forms.ComboBox comboSyncFolder;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSyncFolder;
        private System.Windows.Forms.CheckBox chbValidatorBind;
        private System.Windows.Forms.TextBox validatorTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel validatorLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton getPaydeskIdButton;
        private System.Windows.Forms.ComboBox comboTaxProfile;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel taxProfileLabel;
        private System.Windows.Forms.ComboBox comboInterface;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel interfaceLabel;
        private System.Windows.Forms.CheckBox fiscalCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton copyPrioritiesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton resetPrioritiesButton;

        /// <summary>
        /// Disposes the designer container, then lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control from the control's resource file through
        /// ApplyResources. Besides layout, it wires the handlers the class depends on: textChanged
        /// on the limit, name and code boxes, the POS, small, big and generate-id CheckedChanged
        /// handlers, the dealer, extra-menu and sync-folder selection handlers, the model
        /// owner-draw handler, and the button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalEditControl));
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.copyPrioritiesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.resetPrioritiesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comboConfigsExtra = new System.Windows.Forms.ComboBox();
            this.configExtraLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.chbValidatorBind = new System.Windows.Forms.CheckBox();
            this.validatorTextBox = new System.Windows.Forms.TextBox();
            this.validatorLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboSyncFolder = new System.Windows.Forms.ComboBox();
            this.labelSyncFolder = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboPaymentLimitsPayment = new System.Windows.Forms.ComboBox();
            this.paymentLimitsLabelPayment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.whiteListTextBox = new System.Windows.Forms.TextBox();
            this.comboPaymentLimitsCheck = new System.Windows.Forms.ComboBox();
            this.limitTextBox = new System.Windows.Forms.TextBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.printIncassPanel = new System.Windows.Forms.Panel();
            this.circulationTextBox = new System.Windows.Forms.TextBox();
            this.incassationsPercentTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.whiteListLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.modelComboBox = new System.Windows.Forms.ComboBox();
            this.modelLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.optionsGroupBox = new System.Windows.Forms.GroupBox();
            this.fiscalCheckBox = new System.Windows.Forms.CheckBox();
            this.bigEklzCheckBox = new System.Windows.Forms.CheckBox();
            this.smallEklzCheckBox = new System.Windows.Forms.CheckBox();
            this.lightBoxCheckBox = new System.Windows.Forms.CheckBox();
            this.posCheckBox = new System.Windows.Forms.CheckBox();
            this.secondMonitorCheckBox = new System.Windows.Forms.CheckBox();
            this.blockAmountTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dayAmountTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.profileGroupBox = new System.Windows.Forms.GroupBox();
            this.comboInterface = new System.Windows.Forms.ComboBox();
            this.interfaceLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboTaxProfile = new System.Windows.Forms.ComboBox();
            this.taxProfileLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.advertTopLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboAdvertsTOP = new System.Windows.Forms.ComboBox();
            this.shortMenu = new System.Windows.Forms.Button();
            this.comboAdverts = new System.Windows.Forms.ComboBox();
            this.advertLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboMenusExtra = new System.Windows.Forms.ComboBox();
            this.comboConfigs = new System.Windows.Forms.ComboBox();
            this.menuExtraLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.configLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboProfiles = new System.Windows.Forms.ComboBox();
            this.comboMenus = new System.Windows.Forms.ComboBox();
            this.profilesLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.menuLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.paymentLimitsLabelCheck = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.limitLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.terminalCodeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.commentLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkGenerateTerminalID = new System.Windows.Forms.CheckBox();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.comboSubdealers = new System.Windows.Forms.ComboBox();
            this.addressLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.subdealerLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtTerminalCode = new System.Windows.Forms.TextBox();
            this.extraInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.getPaydeskIdButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            this.printIncassPanel.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            this.profileGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // DownloadingGag
            // 
            resources.ApplyResources(this.DownloadingGag, "DownloadingGag");
            // 
            // ServerSideErrorGag
            // 
            resources.ApplyResources(this.ServerSideErrorGag, "ServerSideErrorGag");
            // 
            // MessageGag
            // 
            resources.ApplyResources(this.MessageGag, "MessageGag");
            // 
            // QuestionGag
            // 
            resources.ApplyResources(this.QuestionGag, "QuestionGag");
            // 
            // bottomMostPanel
            // 
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Controls.Add(this.copyPrioritiesButton);
            this.panel.Controls.Add(this.resetPrioritiesButton);
            this.panel.Controls.Add(this.comboConfigsExtra);
            this.panel.Controls.Add(this.configExtraLabel);
            this.panel.Controls.Add(this.mainGroupBox);
            this.panel.Controls.Add(this.extraInfoGroupBox);
            this.panel.Controls.Add(this.cancelButton);
            this.panel.Controls.Add(this.getPaydeskIdButton);
            this.panel.Controls.Add(this.okButton);
            this.panel.Name = "panel";
            // 
            // copyPrioritiesButton
            // 
            resources.ApplyResources(this.copyPrioritiesButton, "copyPrioritiesButton");
            this.copyPrioritiesButton.Name = "copyPrioritiesButton";
            this.copyPrioritiesButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.copyPrioritiesButton.Values.ExtraText = resources.GetString("copyPrioritiesButton.Values.ExtraText");
            this.copyPrioritiesButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("copyPrioritiesButton.Values.ImageTransparentColor")));
            this.copyPrioritiesButton.Values.Text = resources.GetString("copyPrioritiesButton.Values.Text");
            this.copyPrioritiesButton.Click += new System.EventHandler(this.copyPrioritiesButton_Click);
            // 
            // resetPrioritiesButton
            // 
            resources.ApplyResources(this.resetPrioritiesButton, "resetPrioritiesButton");
            this.resetPrioritiesButton.Name = "resetPrioritiesButton";
            this.resetPrioritiesButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.resetPrioritiesButton.Values.ExtraText = resources.GetString("resetPrioritiesButton.Values.ExtraText");
            this.resetPrioritiesButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("resetPrioritiesButton.Values.ImageTransparentColor")));
            this.resetPrioritiesButton.Values.Text = resources.GetString("resetPrioritiesButton.Values.Text");
            this.resetPrioritiesButton.Click += new System.EventHandler(this.resetPrioritiesButton_Click);
            // 
            // comboConfigsExtra
            // 
            resources.ApplyResources(this.comboConfigsExtra, "comboConfigsExtra");
            this.comboConfigsExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConfigsExtra.FormattingEnabled = true;
            this.comboConfigsExtra.Name = "comboConfigsExtra";
            // 
            // configExtraLabel
            // 
            resources.ApplyResources(this.configExtraLabel, "configExtraLabel");
            this.configExtraLabel.Name = "configExtraLabel";
            this.configExtraLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.configExtraLabel.TabStop = false;
            this.configExtraLabel.Values.ExtraText = resources.GetString("configExtraLabel.Values.ExtraText");
            this.configExtraLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("configExtraLabel.Values.ImageTransparentColor")));
            this.configExtraLabel.Values.Text = resources.GetString("configExtraLabel.Values.Text");
            // 
            // mainGroupBox
            // 
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mainGroupBox.Controls.Add(this.chbValidatorBind);
            this.mainGroupBox.Controls.Add(this.validatorTextBox);
            this.mainGroupBox.Controls.Add(this.validatorLabel);
            this.mainGroupBox.Controls.Add(this.comboSyncFolder);
            this.mainGroupBox.Controls.Add(this.labelSyncFolder);
            this.mainGroupBox.Controls.Add(this.comboPaymentLimitsPayment);
            this.mainGroupBox.Controls.Add(this.paymentLimitsLabelPayment);
            this.mainGroupBox.Controls.Add(this.whiteListTextBox);
            this.mainGroupBox.Controls.Add(this.comboPaymentLimitsCheck);
            this.mainGroupBox.Controls.Add(this.limitTextBox);
            this.mainGroupBox.Controls.Add(this.commentTextBox);
            this.mainGroupBox.Controls.Add(this.printIncassPanel);
            this.mainGroupBox.Controls.Add(this.whiteListLabel);
            this.mainGroupBox.Controls.Add(this.modelComboBox);
            this.mainGroupBox.Controls.Add(this.modelLabel);
            this.mainGroupBox.Controls.Add(this.optionsGroupBox);
            this.mainGroupBox.Controls.Add(this.blockAmountTextBox);
            this.mainGroupBox.Controls.Add(this.label3);
            this.mainGroupBox.Controls.Add(this.dayAmountTextBox);
            this.mainGroupBox.Controls.Add(this.label2);
            this.mainGroupBox.Controls.Add(this.profileGroupBox);
            this.mainGroupBox.Controls.Add(this.paymentLimitsLabelCheck);
            this.mainGroupBox.Controls.Add(this.limitLabel);
            this.mainGroupBox.Controls.Add(this.pictureBox);
            this.mainGroupBox.Controls.Add(this.nameLabel);
            this.mainGroupBox.Controls.Add(this.terminalCodeLabel);
            this.mainGroupBox.Controls.Add(this.commentLabel);
            this.mainGroupBox.Controls.Add(this.chkGenerateTerminalID);
            this.mainGroupBox.Controls.Add(this.addressTextBox);
            this.mainGroupBox.Controls.Add(this.nameTextBox);
            this.mainGroupBox.Controls.Add(this.comboSubdealers);
            this.mainGroupBox.Controls.Add(this.addressLabel);
            this.mainGroupBox.Controls.Add(this.subdealerLabel);
            this.mainGroupBox.Controls.Add(this.txtTerminalCode);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.TabStop = false;
            // 
            // chbValidatorBind
            // 
            resources.ApplyResources(this.chbValidatorBind, "chbValidatorBind");
            this.chbValidatorBind.Name = "chbValidatorBind";
            this.chbValidatorBind.UseVisualStyleBackColor = true;
            // 
            // validatorTextBox
            // 
            resources.ApplyResources(this.validatorTextBox, "validatorTextBox");
            this.validatorTextBox.Name = "validatorTextBox";
            // 
            // validatorLabel
            // 
            resources.ApplyResources(this.validatorLabel, "validatorLabel");
            this.validatorLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.validatorLabel.Name = "validatorLabel";
            this.validatorLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.validatorLabel.TabStop = false;
            this.validatorLabel.Values.ExtraText = resources.GetString("validatorLabel.Values.ExtraText");
            this.validatorLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("validatorLabel.Values.ImageTransparentColor")));
            this.validatorLabel.Values.Text = resources.GetString("validatorLabel.Values.Text");
            // 
            // comboSyncFolder
            // 
            resources.ApplyResources(this.comboSyncFolder, "comboSyncFolder");
            this.comboSyncFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSyncFolder.FormattingEnabled = true;
            this.comboSyncFolder.Name = "comboSyncFolder";
            this.comboSyncFolder.SelectedIndexChanged += new System.EventHandler(this.comboSyncFolder_SelectedIndexChanged);
            // 
            // labelSyncFolder
            // 
            resources.ApplyResources(this.labelSyncFolder, "labelSyncFolder");
            this.labelSyncFolder.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.labelSyncFolder.Name = "labelSyncFolder";
            this.labelSyncFolder.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.labelSyncFolder.TabStop = false;
            this.labelSyncFolder.Values.ExtraText = resources.GetString("labelSyncFolder.Values.ExtraText");
            this.labelSyncFolder.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("labelSyncFolder.Values.ImageTransparentColor")));
            this.labelSyncFolder.Values.Text = resources.GetString("labelSyncFolder.Values.Text");
            // 
            // comboPaymentLimitsPayment
            // 
            resources.ApplyResources(this.comboPaymentLimitsPayment, "comboPaymentLimitsPayment");
            this.comboPaymentLimitsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaymentLimitsPayment.FormattingEnabled = true;
            this.comboPaymentLimitsPayment.Name = "comboPaymentLimitsPayment";
            // 
            // paymentLimitsLabelPayment
            // 
            resources.ApplyResources(this.paymentLimitsLabelPayment, "paymentLimitsLabelPayment");
            this.paymentLimitsLabelPayment.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.paymentLimitsLabelPayment.Name = "paymentLimitsLabelPayment";
            this.paymentLimitsLabelPayment.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.paymentLimitsLabelPayment.TabStop = false;
            this.paymentLimitsLabelPayment.Values.ExtraText = resources.GetString("paymentLimitsLabelPayment.Values.ExtraText");
            this.paymentLimitsLabelPayment.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("paymentLimitsLabelPayment.Values.ImageTransparentColor")));
            this.paymentLimitsLabelPayment.Values.Text = resources.GetString("paymentLimitsLabelPayment.Values.Text");
            // 
            // whiteListTextBox
            // 
            resources.ApplyResources(this.whiteListTextBox, "whiteListTextBox");
            this.whiteListTextBox.Name = "whiteListTextBox";
            // 
            // comboPaymentLimitsCheck
            // 
            resources.ApplyResources(this.comboPaymentLimitsCheck, "comboPaymentLimitsCheck");
            this.comboPaymentLimitsCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaymentLimitsCheck.FormattingEnabled = true;
            this.comboPaymentLimitsCheck.Name = "comboPaymentLimitsCheck";
            this.comboPaymentLimitsCheck.SelectedIndexChanged += new System.EventHandler(this.comboPaymentLimitsCheck_SelectedIndexChanged);
            // 
            // limitTextBox
            // 
            resources.ApplyResources(this.limitTextBox, "limitTextBox");
            this.limitTextBox.Name = "limitTextBox";
            this.limitTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            // 
            // printIncassPanel
            // 
            resources.ApplyResources(this.printIncassPanel, "printIncassPanel");
            this.printIncassPanel.Controls.Add(this.circulationTextBox);
            this.printIncassPanel.Controls.Add(this.incassationsPercentTextBox);
            this.printIncassPanel.Controls.Add(this.kryptonLabel2);
            this.printIncassPanel.Controls.Add(this.kryptonLabel1);
            this.printIncassPanel.Name = "printIncassPanel";
            // 
            // circulationTextBox
            // 
            resources.ApplyResources(this.circulationTextBox, "circulationTextBox");
            this.circulationTextBox.Name = "circulationTextBox";
            // 
            // incassationsPercentTextBox
            // 
            resources.ApplyResources(this.incassationsPercentTextBox, "incassationsPercentTextBox");
            this.incassationsPercentTextBox.Name = "incassationsPercentTextBox";
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel2.TabStop = false;
            this.kryptonLabel2.Values.ExtraText = resources.GetString("kryptonLabel2.Values.ExtraText");
            this.kryptonLabel2.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("kryptonLabel2.Values.ImageTransparentColor")));
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel1.TabStop = false;
            this.kryptonLabel1.Values.ExtraText = resources.GetString("kryptonLabel1.Values.ExtraText");
            this.kryptonLabel1.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("kryptonLabel1.Values.ImageTransparentColor")));
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // whiteListLabel
            // 
            resources.ApplyResources(this.whiteListLabel, "whiteListLabel");
            this.whiteListLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.whiteListLabel.Name = "whiteListLabel";
            this.whiteListLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.whiteListLabel.TabStop = false;
            this.whiteListLabel.Values.ExtraText = resources.GetString("whiteListLabel.Values.ExtraText");
            this.whiteListLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("whiteListLabel.Values.ImageTransparentColor")));
            this.whiteListLabel.Values.Text = resources.GetString("whiteListLabel.Values.Text");
            // 
            // modelComboBox
            // 
            resources.ApplyResources(this.modelComboBox, "modelComboBox");
            this.modelComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.modelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modelComboBox.FormattingEnabled = true;
            this.modelComboBox.Name = "modelComboBox";
            this.modelComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.modelComboBox_DrawItem);
            // 
            // modelLabel
            // 
            resources.ApplyResources(this.modelLabel, "modelLabel");
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.modelLabel.TabStop = false;
            this.modelLabel.Values.ExtraText = resources.GetString("modelLabel.Values.ExtraText");
            this.modelLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("modelLabel.Values.ImageTransparentColor")));
            this.modelLabel.Values.Text = resources.GetString("modelLabel.Values.Text");
            // 
            // optionsGroupBox
            // 
            resources.ApplyResources(this.optionsGroupBox, "optionsGroupBox");
            this.optionsGroupBox.Controls.Add(this.fiscalCheckBox);
            this.optionsGroupBox.Controls.Add(this.bigEklzCheckBox);
            this.optionsGroupBox.Controls.Add(this.smallEklzCheckBox);
            this.optionsGroupBox.Controls.Add(this.lightBoxCheckBox);
            this.optionsGroupBox.Controls.Add(this.posCheckBox);
            this.optionsGroupBox.Controls.Add(this.secondMonitorCheckBox);
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.TabStop = false;
            // 
            // fiscalCheckBox
            // 
            resources.ApplyResources(this.fiscalCheckBox, "fiscalCheckBox");
            this.fiscalCheckBox.Name = "fiscalCheckBox";
            this.fiscalCheckBox.UseVisualStyleBackColor = true;
            // 
            // bigEklzCheckBox
            // 
            resources.ApplyResources(this.bigEklzCheckBox, "bigEklzCheckBox");
            this.bigEklzCheckBox.Name = "bigEklzCheckBox";
            this.bigEklzCheckBox.UseVisualStyleBackColor = true;
            this.bigEklzCheckBox.CheckedChanged += new System.EventHandler(this.bigEklzCheckBox_CheckedChanged);
            // 
            // smallEklzCheckBox
            // 
            resources.ApplyResources(this.smallEklzCheckBox, "smallEklzCheckBox");
            this.smallEklzCheckBox.Name = "smallEklzCheckBox";
            this.smallEklzCheckBox.UseVisualStyleBackColor = true;
            this.smallEklzCheckBox.CheckedChanged += new System.EventHandler(this.smallEklzCheckBox_CheckedChanged);
            // 
            // lightBoxCheckBox
            // 
            resources.ApplyResources(this.lightBoxCheckBox, "lightBoxCheckBox");
            this.lightBoxCheckBox.Name = "lightBoxCheckBox";
            this.lightBoxCheckBox.UseVisualStyleBackColor = true;
            // 
            // posCheckBox
            // 
            resources.ApplyResources(this.posCheckBox, "posCheckBox");
            this.posCheckBox.Name = "posCheckBox";
            this.posCheckBox.UseVisualStyleBackColor = true;
            this.posCheckBox.CheckedChanged += new System.EventHandler(this.posCheckBox_CheckedChanged);
            // 
            // secondMonitorCheckBox
            // 
            resources.ApplyResources(this.secondMonitorCheckBox, "secondMonitorCheckBox");
            this.secondMonitorCheckBox.Name = "secondMonitorCheckBox";
            this.secondMonitorCheckBox.UseVisualStyleBackColor = true;
            // 
            // blockAmountTextBox
            // 
            resources.ApplyResources(this.blockAmountTextBox, "blockAmountTextBox");
            this.blockAmountTextBox.Name = "blockAmountTextBox";
            this.blockAmountTextBox.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // dayAmountTextBox
            // 
            resources.ApplyResources(this.dayAmountTextBox, "dayAmountTextBox");
            this.dayAmountTextBox.Name = "dayAmountTextBox";
            this.dayAmountTextBox.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // profileGroupBox
            // 
            resources.ApplyResources(this.profileGroupBox, "profileGroupBox");
            this.profileGroupBox.Controls.Add(this.comboInterface);
            this.profileGroupBox.Controls.Add(this.interfaceLabel);
            this.profileGroupBox.Controls.Add(this.comboTaxProfile);
            this.profileGroupBox.Controls.Add(this.taxProfileLabel);
            this.profileGroupBox.Controls.Add(this.advertTopLabel);
            this.profileGroupBox.Controls.Add(this.comboAdvertsTOP);
            this.profileGroupBox.Controls.Add(this.shortMenu);
            this.profileGroupBox.Controls.Add(this.comboAdverts);
            this.profileGroupBox.Controls.Add(this.advertLabel);
            this.profileGroupBox.Controls.Add(this.comboMenusExtra);
            this.profileGroupBox.Controls.Add(this.comboConfigs);
            this.profileGroupBox.Controls.Add(this.menuExtraLabel);
            this.profileGroupBox.Controls.Add(this.configLabel);
            this.profileGroupBox.Controls.Add(this.comboProfiles);
            this.profileGroupBox.Controls.Add(this.comboMenus);
            this.profileGroupBox.Controls.Add(this.profilesLabel);
            this.profileGroupBox.Controls.Add(this.menuLabel);
            this.profileGroupBox.Name = "profileGroupBox";
            this.profileGroupBox.TabStop = false;
            // 
            // comboInterface
            // 
            resources.ApplyResources(this.comboInterface, "comboInterface");
            this.comboInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInterface.FormattingEnabled = true;
            this.comboInterface.Name = "comboInterface";
            // 
            // interfaceLabel
            // 
            resources.ApplyResources(this.interfaceLabel, "interfaceLabel");
            this.interfaceLabel.Name = "interfaceLabel";
            this.interfaceLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.interfaceLabel.TabStop = false;
            this.interfaceLabel.Values.ExtraText = resources.GetString("interfaceLabel.Values.ExtraText");
            this.interfaceLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("interfaceLabel.Values.ImageTransparentColor")));
            this.interfaceLabel.Values.Text = resources.GetString("interfaceLabel.Values.Text");
            // 
            // comboTaxProfile
            // 
            resources.ApplyResources(this.comboTaxProfile, "comboTaxProfile");
            this.comboTaxProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTaxProfile.FormattingEnabled = true;
            this.comboTaxProfile.Name = "comboTaxProfile";
            // 
            // taxProfileLabel
            // 
            resources.ApplyResources(this.taxProfileLabel, "taxProfileLabel");
            this.taxProfileLabel.Name = "taxProfileLabel";
            this.taxProfileLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.taxProfileLabel.TabStop = false;
            this.taxProfileLabel.Values.ExtraText = resources.GetString("taxProfileLabel.Values.ExtraText");
            this.taxProfileLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("taxProfileLabel.Values.ImageTransparentColor")));
            this.taxProfileLabel.Values.Text = resources.GetString("taxProfileLabel.Values.Text");
            // 
            // advertTopLabel
            // 
            resources.ApplyResources(this.advertTopLabel, "advertTopLabel");
            this.advertTopLabel.Name = "advertTopLabel";
            this.advertTopLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.advertTopLabel.TabStop = false;
            this.advertTopLabel.Values.ExtraText = resources.GetString("advertTopLabel.Values.ExtraText");
            this.advertTopLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("advertTopLabel.Values.ImageTransparentColor")));
            this.advertTopLabel.Values.Text = resources.GetString("advertTopLabel.Values.Text");
            // 
            // comboAdvertsTOP
            // 
            resources.ApplyResources(this.comboAdvertsTOP, "comboAdvertsTOP");
            this.comboAdvertsTOP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAdvertsTOP.FormattingEnabled = true;
            this.comboAdvertsTOP.Name = "comboAdvertsTOP";
            // 
            // shortMenu
            // 
            resources.ApplyResources(this.shortMenu, "shortMenu");
            this.shortMenu.Name = "shortMenu";
            this.shortMenu.UseVisualStyleBackColor = true;
            this.shortMenu.Click += new System.EventHandler(this.shortMenu_Click);
            // 
            // comboAdverts
            // 
            resources.ApplyResources(this.comboAdverts, "comboAdverts");
            this.comboAdverts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAdverts.FormattingEnabled = true;
            this.comboAdverts.Name = "comboAdverts";
            // 
            // advertLabel
            // 
            resources.ApplyResources(this.advertLabel, "advertLabel");
            this.advertLabel.Name = "advertLabel";
            this.advertLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.advertLabel.TabStop = false;
            this.advertLabel.Values.ExtraText = resources.GetString("advertLabel.Values.ExtraText");
            this.advertLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("advertLabel.Values.ImageTransparentColor")));
            this.advertLabel.Values.Text = resources.GetString("advertLabel.Values.Text");
            // 
            // comboMenusExtra
            // 
            resources.ApplyResources(this.comboMenusExtra, "comboMenusExtra");
            this.comboMenusExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMenusExtra.FormattingEnabled = true;
            this.comboMenusExtra.Name = "comboMenusExtra";
            this.comboMenusExtra.SelectedIndexChanged += new System.EventHandler(this.comboMenusExtra_SelectedIndexChanged);
            // 
            // comboConfigs
            // 
            resources.ApplyResources(this.comboConfigs, "comboConfigs");
            this.comboConfigs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConfigs.FormattingEnabled = true;
            this.comboConfigs.Name = "comboConfigs";
            // 
            // menuExtraLabel
            // 
            resources.ApplyResources(this.menuExtraLabel, "menuExtraLabel");
            this.menuExtraLabel.Name = "menuExtraLabel";
            this.menuExtraLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.menuExtraLabel.TabStop = false;
            this.menuExtraLabel.Values.ExtraText = resources.GetString("menuExtraLabel.Values.ExtraText");
            this.menuExtraLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("menuExtraLabel.Values.ImageTransparentColor")));
            this.menuExtraLabel.Values.Text = resources.GetString("menuExtraLabel.Values.Text");
            // 
            // configLabel
            // 
            resources.ApplyResources(this.configLabel, "configLabel");
            this.configLabel.Name = "configLabel";
            this.configLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.configLabel.TabStop = false;
            this.configLabel.Values.ExtraText = resources.GetString("configLabel.Values.ExtraText");
            this.configLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("configLabel.Values.ImageTransparentColor")));
            this.configLabel.Values.Text = resources.GetString("configLabel.Values.Text");
            // 
            // comboProfiles
            // 
            resources.ApplyResources(this.comboProfiles, "comboProfiles");
            this.comboProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProfiles.FormattingEnabled = true;
            this.comboProfiles.Name = "comboProfiles";
            // 
            // comboMenus
            // 
            resources.ApplyResources(this.comboMenus, "comboMenus");
            this.comboMenus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMenus.FormattingEnabled = true;
            this.comboMenus.Name = "comboMenus";
            // 
            // profilesLabel
            // 
            resources.ApplyResources(this.profilesLabel, "profilesLabel");
            this.profilesLabel.Name = "profilesLabel";
            this.profilesLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.profilesLabel.TabStop = false;
            this.profilesLabel.Values.ExtraText = resources.GetString("profilesLabel.Values.ExtraText");
            this.profilesLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("profilesLabel.Values.ImageTransparentColor")));
            this.profilesLabel.Values.Text = resources.GetString("profilesLabel.Values.Text");
            // 
            // menuLabel
            // 
            resources.ApplyResources(this.menuLabel, "menuLabel");
            this.menuLabel.Name = "menuLabel";
            this.menuLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.menuLabel.TabStop = false;
            this.menuLabel.Values.ExtraText = resources.GetString("menuLabel.Values.ExtraText");
            this.menuLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("menuLabel.Values.ImageTransparentColor")));
            this.menuLabel.Values.Text = resources.GetString("menuLabel.Values.Text");
            // 
            // paymentLimitsLabelCheck
            // 
            resources.ApplyResources(this.paymentLimitsLabelCheck, "paymentLimitsLabelCheck");
            this.paymentLimitsLabelCheck.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.paymentLimitsLabelCheck.Name = "paymentLimitsLabelCheck";
            this.paymentLimitsLabelCheck.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.paymentLimitsLabelCheck.TabStop = false;
            this.paymentLimitsLabelCheck.Values.ExtraText = resources.GetString("paymentLimitsLabelCheck.Values.ExtraText");
            this.paymentLimitsLabelCheck.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("paymentLimitsLabelCheck.Values.ImageTransparentColor")));
            this.paymentLimitsLabelCheck.Values.Text = resources.GetString("paymentLimitsLabelCheck.Values.Text");
            // 
            // limitLabel
            // 
            resources.ApplyResources(this.limitLabel, "limitLabel");
            this.limitLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.limitLabel.Name = "limitLabel";
            this.limitLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.limitLabel.TabStop = false;
            this.limitLabel.Values.ExtraText = resources.GetString("limitLabel.Values.ExtraText");
            this.limitLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("limitLabel.Values.ImageTransparentColor")));
            this.limitLabel.Values.Text = resources.GetString("limitLabel.Values.Text");
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Image = Properties.Resources.TerminalEdit;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.nameLabel.TabStop = false;
            this.nameLabel.Values.ExtraText = resources.GetString("nameLabel.Values.ExtraText");
            this.nameLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("nameLabel.Values.ImageTransparentColor")));
            this.nameLabel.Values.Text = resources.GetString("nameLabel.Values.Text");
            // 
            // terminalCodeLabel
            // 
            resources.ApplyResources(this.terminalCodeLabel, "terminalCodeLabel");
            this.terminalCodeLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.terminalCodeLabel.Name = "terminalCodeLabel";
            this.terminalCodeLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.terminalCodeLabel.TabStop = false;
            this.terminalCodeLabel.Values.ExtraText = resources.GetString("terminalCodeLabel.Values.ExtraText");
            this.terminalCodeLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("terminalCodeLabel.Values.ImageTransparentColor")));
            this.terminalCodeLabel.Values.Text = resources.GetString("terminalCodeLabel.Values.Text");
            // 
            // commentLabel
            // 
            resources.ApplyResources(this.commentLabel, "commentLabel");
            this.commentLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.commentLabel.TabStop = false;
            this.commentLabel.Values.ExtraText = resources.GetString("commentLabel.Values.ExtraText");
            this.commentLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("commentLabel.Values.ImageTransparentColor")));
            this.commentLabel.Values.Text = resources.GetString("commentLabel.Values.Text");
            // 
            // chkGenerateTerminalID
            // 
            resources.ApplyResources(this.chkGenerateTerminalID, "chkGenerateTerminalID");
            this.chkGenerateTerminalID.Name = "chkGenerateTerminalID";
            this.chkGenerateTerminalID.UseVisualStyleBackColor = true;
            this.chkGenerateTerminalID.CheckedChanged += new System.EventHandler(this.chkGenerateTerminalID_CheckedChanged);
            // 
            // addressTextBox
            // 
            resources.ApplyResources(this.addressTextBox, "addressTextBox");
            this.addressTextBox.Name = "addressTextBox";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // comboSubdealers
            // 
            resources.ApplyResources(this.comboSubdealers, "comboSubdealers");
            this.comboSubdealers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSubdealers.FormattingEnabled = true;
            this.comboSubdealers.Name = "comboSubdealers";
            this.comboSubdealers.SelectedIndexChanged += new System.EventHandler(this.comboSubdealers_SelectedIndexChanged);
            // 
            // addressLabel
            // 
            resources.ApplyResources(this.addressLabel, "addressLabel");
            this.addressLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addressLabel.TabStop = false;
            this.addressLabel.Values.ExtraText = resources.GetString("addressLabel.Values.ExtraText");
            this.addressLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("addressLabel.Values.ImageTransparentColor")));
            this.addressLabel.Values.Text = resources.GetString("addressLabel.Values.Text");
            // 
            // subdealerLabel
            // 
            resources.ApplyResources(this.subdealerLabel, "subdealerLabel");
            this.subdealerLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.subdealerLabel.Name = "subdealerLabel";
            this.subdealerLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.subdealerLabel.TabStop = false;
            this.subdealerLabel.Values.ExtraText = resources.GetString("subdealerLabel.Values.ExtraText");
            this.subdealerLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("subdealerLabel.Values.ImageTransparentColor")));
            this.subdealerLabel.Values.Text = resources.GetString("subdealerLabel.Values.Text");
            // 
            // txtTerminalCode
            // 
            resources.ApplyResources(this.txtTerminalCode, "txtTerminalCode");
            this.txtTerminalCode.Name = "txtTerminalCode";
            this.txtTerminalCode.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // extraInfoGroupBox
            // 
            resources.ApplyResources(this.extraInfoGroupBox, "extraInfoGroupBox");
            this.extraInfoGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.extraInfoGroupBox.Name = "extraInfoGroupBox";
            this.extraInfoGroupBox.TabStop = false;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.cancelButton.Values.ExtraText = resources.GetString("cancelButton.Values.ExtraText");
            this.cancelButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("cancelButton.Values.ImageTransparentColor")));
            this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // getPaydeskIdButton
            // 
            resources.ApplyResources(this.getPaydeskIdButton, "getPaydeskIdButton");
            this.getPaydeskIdButton.Name = "getPaydeskIdButton";
            this.getPaydeskIdButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.getPaydeskIdButton.Values.ExtraText = resources.GetString("getPaydeskIdButton.Values.ExtraText");
            this.getPaydeskIdButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("getPaydeskIdButton.Values.ImageTransparentColor")));
            this.getPaydeskIdButton.Values.Text = resources.GetString("getPaydeskIdButton.Values.Text");
            this.getPaydeskIdButton.Click += new System.EventHandler(this.getPaydeskIdButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.okButton.Values.ExtraText = resources.GetString("okButton.Values.ExtraText");
            this.okButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("okButton.Values.ImageTransparentColor")));
            this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // TerminalEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "TerminalEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.printIncassPanel.ResumeLayout(false);
            this.printIncassPanel.PerformLayout();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.profileGroupBox.ResumeLayout(false);
            this.profileGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
