namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class SubdealerEditControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubdealerEditControl));
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.exstraInfoPanel = new System.Windows.Forms.Panel();
            this.extraInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.comboFictiveAddComission = new System.Windows.Forms.ComboBox();
            this.fictiveAddComissionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.prohibitResurrect = new System.Windows.Forms.CheckBox();
            this.useParentMoneyCheckBox = new System.Windows.Forms.CheckBox();
            this.fiscalPaymentsOnly = new System.Windows.Forms.CheckBox();
            this.rewardLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rewardTextBox = new System.Windows.Forms.TextBox();
            this.minComissionTextBox = new System.Windows.Forms.TextBox();
            this.minComisLabel = new System.Windows.Forms.Label();
            this.subComissionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comissionTextBox = new System.Windows.Forms.TextBox();
            this.whiteListLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.whiteListTextBox = new System.Windows.Forms.TextBox();
            this.maxCreditLabel = new System.Windows.Forms.Label();
            this.comboComisRestrictions = new System.Windows.Forms.ComboBox();
            this.comissionRestrictionsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.limitLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.limitTextBox = new System.Windows.Forms.TextBox();
            this.comboSubcom = new System.Windows.Forms.ComboBox();
            this.comboConfig = new System.Windows.Forms.ComboBox();
            this.subComisProfileLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.configLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboAccounts = new System.Windows.Forms.ComboBox();
            this.accountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboOperRestrictions = new System.Windows.Forms.ComboBox();
            this.operatorRestrictionsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboMenu = new System.Windows.Forms.ComboBox();
            this.menuLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.comboCoordinator = new System.Windows.Forms.ComboBox();
            this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.coordinatorLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.comboGateProfile = new System.Windows.Forms.ComboBox();
            this.gateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.minimumMoneyTextBox = new System.Windows.Forms.TextBox();
            this.applySubdealerComissionCheckBox = new System.Windows.Forms.CheckBox();
            this.virtualAccountCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comboAgentComission = new System.Windows.Forms.ComboBox();
            this.agentComissionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.exstraInfoPanel.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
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
            this.panel.Controls.Add(this.exstraInfoPanel);
            this.panel.Controls.Add(this.mainGroupBox);
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelButton);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // exstraInfoPanel
            // 
            resources.ApplyResources(this.exstraInfoPanel, "exstraInfoPanel");
            this.exstraInfoPanel.Controls.Add(this.extraInfoGroupBox);
            this.exstraInfoPanel.Name = "exstraInfoPanel";
            // 
            // extraInfoGroupBox
            // 
            this.extraInfoGroupBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.extraInfoGroupBox, "extraInfoGroupBox");
            this.extraInfoGroupBox.Name = "extraInfoGroupBox";
            this.extraInfoGroupBox.TabStop = false;
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mainGroupBox.Controls.Add(this.comboAgentComission);
            this.mainGroupBox.Controls.Add(this.agentComissionLabel);
            this.mainGroupBox.Controls.Add(this.comboFictiveAddComission);
            this.mainGroupBox.Controls.Add(this.fictiveAddComissionLabel);
            this.mainGroupBox.Controls.Add(this.prohibitResurrect);
            this.mainGroupBox.Controls.Add(this.useParentMoneyCheckBox);
            this.mainGroupBox.Controls.Add(this.fiscalPaymentsOnly);
            this.mainGroupBox.Controls.Add(this.rewardLabel);
            this.mainGroupBox.Controls.Add(this.rewardTextBox);
            this.mainGroupBox.Controls.Add(this.minComissionTextBox);
            this.mainGroupBox.Controls.Add(this.minComisLabel);
            this.mainGroupBox.Controls.Add(this.subComissionLabel);
            this.mainGroupBox.Controls.Add(this.comissionTextBox);
            this.mainGroupBox.Controls.Add(this.whiteListLabel);
            this.mainGroupBox.Controls.Add(this.whiteListTextBox);
            this.mainGroupBox.Controls.Add(this.maxCreditLabel);
            this.mainGroupBox.Controls.Add(this.comboComisRestrictions);
            this.mainGroupBox.Controls.Add(this.comissionRestrictionsLabel);
            this.mainGroupBox.Controls.Add(this.limitLabel);
            this.mainGroupBox.Controls.Add(this.limitTextBox);
            this.mainGroupBox.Controls.Add(this.comboSubcom);
            this.mainGroupBox.Controls.Add(this.comboConfig);
            this.mainGroupBox.Controls.Add(this.subComisProfileLabel);
            this.mainGroupBox.Controls.Add(this.configLabel);
            this.mainGroupBox.Controls.Add(this.comboAccounts);
            this.mainGroupBox.Controls.Add(this.accountLabel);
            this.mainGroupBox.Controls.Add(this.comboOperRestrictions);
            this.mainGroupBox.Controls.Add(this.operatorRestrictionsLabel);
            this.mainGroupBox.Controls.Add(this.comboMenu);
            this.mainGroupBox.Controls.Add(this.menuLabel);
            this.mainGroupBox.Controls.Add(this.descriptionTextBox);
            this.mainGroupBox.Controls.Add(this.pictureBox);
            this.mainGroupBox.Controls.Add(this.comboCoordinator);
            this.mainGroupBox.Controls.Add(this.nameLabel);
            this.mainGroupBox.Controls.Add(this.coordinatorLabel);
            this.mainGroupBox.Controls.Add(this.nameTextBox);
            this.mainGroupBox.Controls.Add(this.comboGateProfile);
            this.mainGroupBox.Controls.Add(this.gateLabel);
            this.mainGroupBox.Controls.Add(this.label1);
            this.mainGroupBox.Controls.Add(this.kryptonLabel4);
            this.mainGroupBox.Controls.Add(this.minimumMoneyTextBox);
            this.mainGroupBox.Controls.Add(this.applySubdealerComissionCheckBox);
            this.mainGroupBox.Controls.Add(this.virtualAccountCheckBox);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.TabStop = false;
            // 
            // comboFictiveAddComission
            // 
            this.comboFictiveAddComission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFictiveAddComission.FormattingEnabled = true;
            resources.ApplyResources(this.comboFictiveAddComission, "comboFictiveAddComission");
            this.comboFictiveAddComission.Name = "comboFictiveAddComission";
            // 
            // fictiveAddComissionLabel
            // 
            resources.ApplyResources(this.fictiveAddComissionLabel, "fictiveAddComissionLabel");
            this.fictiveAddComissionLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.fictiveAddComissionLabel.Name = "fictiveAddComissionLabel";
            this.fictiveAddComissionLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.fictiveAddComissionLabel.TabStop = false;
            this.fictiveAddComissionLabel.Values.Text = resources.GetString("fictiveAddComissionLabel.Values.Text");
            // 
            // prohibitResurrect
            // 
            resources.ApplyResources(this.prohibitResurrect, "prohibitResurrect");
            this.prohibitResurrect.Name = "prohibitResurrect";
            this.prohibitResurrect.UseVisualStyleBackColor = true;
            // 
            // useParentMoneyCheckBox
            // 
            resources.ApplyResources(this.useParentMoneyCheckBox, "useParentMoneyCheckBox");
            this.useParentMoneyCheckBox.Name = "useParentMoneyCheckBox";
            this.useParentMoneyCheckBox.UseVisualStyleBackColor = true;
            // 
            // fiscalPaymentsOnly
            // 
            resources.ApplyResources(this.fiscalPaymentsOnly, "fiscalPaymentsOnly");
            this.fiscalPaymentsOnly.Name = "fiscalPaymentsOnly";
            this.fiscalPaymentsOnly.UseVisualStyleBackColor = true;
            // 
            // rewardLabel
            // 
            resources.ApplyResources(this.rewardLabel, "rewardLabel");
            this.rewardLabel.Name = "rewardLabel";
            this.rewardLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.rewardLabel.TabStop = false;
            this.rewardLabel.Values.Text = resources.GetString("rewardLabel.Values.Text");
            // 
            // rewardTextBox
            // 
            resources.ApplyResources(this.rewardTextBox, "rewardTextBox");
            this.rewardTextBox.Name = "rewardTextBox";
            // 
            // minComissionTextBox
            // 
            resources.ApplyResources(this.minComissionTextBox, "minComissionTextBox");
            this.minComissionTextBox.Name = "minComissionTextBox";
            this.minComissionTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // minComisLabel
            // 
            resources.ApplyResources(this.minComisLabel, "minComisLabel");
            this.minComisLabel.Name = "minComisLabel";
            // 
            // subComissionLabel
            // 
            resources.ApplyResources(this.subComissionLabel, "subComissionLabel");
            this.subComissionLabel.Name = "subComissionLabel";
            this.subComissionLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.subComissionLabel.TabStop = false;
            this.subComissionLabel.Values.Text = resources.GetString("subComissionLabel.Values.Text");
            // 
            // comissionTextBox
            // 
            resources.ApplyResources(this.comissionTextBox, "comissionTextBox");
            this.comissionTextBox.Name = "comissionTextBox";
            this.comissionTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // whiteListLabel
            // 
            resources.ApplyResources(this.whiteListLabel, "whiteListLabel");
            this.whiteListLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.whiteListLabel.Name = "whiteListLabel";
            this.whiteListLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.whiteListLabel.TabStop = false;
            this.whiteListLabel.Values.Text = resources.GetString("whiteListLabel.Values.Text");
            // 
            // whiteListTextBox
            // 
            resources.ApplyResources(this.whiteListTextBox, "whiteListTextBox");
            this.whiteListTextBox.Name = "whiteListTextBox";
            // 
            // maxCreditLabel
            // 
            resources.ApplyResources(this.maxCreditLabel, "maxCreditLabel");
            this.maxCreditLabel.Name = "maxCreditLabel";
            // 
            // comboComisRestrictions
            // 
            this.comboComisRestrictions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboComisRestrictions.FormattingEnabled = true;
            resources.ApplyResources(this.comboComisRestrictions, "comboComisRestrictions");
            this.comboComisRestrictions.Name = "comboComisRestrictions";
            // 
            // comissionRestrictionsLabel
            // 
            resources.ApplyResources(this.comissionRestrictionsLabel, "comissionRestrictionsLabel");
            this.comissionRestrictionsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.comissionRestrictionsLabel.Name = "comissionRestrictionsLabel";
            this.comissionRestrictionsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.comissionRestrictionsLabel.TabStop = false;
            this.comissionRestrictionsLabel.Values.Text = resources.GetString("comissionRestrictionsLabel.Values.Text");
            // 
            // limitLabel
            // 
            resources.ApplyResources(this.limitLabel, "limitLabel");
            this.limitLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.limitLabel.Name = "limitLabel";
            this.limitLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.limitLabel.TabStop = false;
            this.limitLabel.Values.Text = resources.GetString("limitLabel.Values.Text");
            // 
            // limitTextBox
            // 
            resources.ApplyResources(this.limitTextBox, "limitTextBox");
            this.limitTextBox.Name = "limitTextBox";
            this.limitTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // comboSubcom
            // 
            this.comboSubcom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSubcom.FormattingEnabled = true;
            resources.ApplyResources(this.comboSubcom, "comboSubcom");
            this.comboSubcom.Name = "comboSubcom";
            this.comboSubcom.SelectedIndexChanged += new System.EventHandler(this.comboSubcom_SelectedIndexChanged);
            // 
            // comboConfig
            // 
            this.comboConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConfig.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfig, "comboConfig");
            this.comboConfig.Name = "comboConfig";
            // 
            // subComisProfileLabel
            // 
            resources.ApplyResources(this.subComisProfileLabel, "subComisProfileLabel");
            this.subComisProfileLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.subComisProfileLabel.Name = "subComisProfileLabel";
            this.subComisProfileLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.subComisProfileLabel.TabStop = false;
            this.subComisProfileLabel.Values.Text = resources.GetString("subComisProfileLabel.Values.Text");
            // 
            // configLabel
            // 
            resources.ApplyResources(this.configLabel, "configLabel");
            this.configLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.configLabel.Name = "configLabel";
            this.configLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.configLabel.TabStop = false;
            this.configLabel.Values.Text = resources.GetString("configLabel.Values.Text");
            // 
            // comboAccounts
            // 
            this.comboAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAccounts.FormattingEnabled = true;
            resources.ApplyResources(this.comboAccounts, "comboAccounts");
            this.comboAccounts.Name = "comboAccounts";
            // 
            // accountLabel
            // 
            resources.ApplyResources(this.accountLabel, "accountLabel");
            this.accountLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.accountLabel.TabStop = false;
            this.accountLabel.Values.Text = resources.GetString("accountLabel.Values.Text");
            // 
            // comboOperRestrictions
            // 
            this.comboOperRestrictions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOperRestrictions.FormattingEnabled = true;
            resources.ApplyResources(this.comboOperRestrictions, "comboOperRestrictions");
            this.comboOperRestrictions.Name = "comboOperRestrictions";
            // 
            // operatorRestrictionsLabel
            // 
            resources.ApplyResources(this.operatorRestrictionsLabel, "operatorRestrictionsLabel");
            this.operatorRestrictionsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.operatorRestrictionsLabel.Name = "operatorRestrictionsLabel";
            this.operatorRestrictionsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.operatorRestrictionsLabel.TabStop = false;
            this.operatorRestrictionsLabel.Values.Text = resources.GetString("operatorRestrictionsLabel.Values.Text");
            // 
            // comboMenu
            // 
            this.comboMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMenu.FormattingEnabled = true;
            resources.ApplyResources(this.comboMenu, "comboMenu");
            this.comboMenu.Name = "comboMenu";
            // 
            // menuLabel
            // 
            resources.ApplyResources(this.menuLabel, "menuLabel");
            this.menuLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.menuLabel.Name = "menuLabel";
            this.menuLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.menuLabel.TabStop = false;
            this.menuLabel.Values.Text = resources.GetString("menuLabel.Values.Text");
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.SubdealerEdit;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // comboCoordinator
            // 
            this.comboCoordinator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCoordinator.FormattingEnabled = true;
            resources.ApplyResources(this.comboCoordinator, "comboCoordinator");
            this.comboCoordinator.Name = "comboCoordinator";
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.nameLabel.TabStop = false;
            this.nameLabel.Values.Text = resources.GetString("nameLabel.Values.Text");
            // 
            // coordinatorLabel
            // 
            resources.ApplyResources(this.coordinatorLabel, "coordinatorLabel");
            this.coordinatorLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.coordinatorLabel.Name = "coordinatorLabel";
            this.coordinatorLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.coordinatorLabel.TabStop = false;
            this.coordinatorLabel.Values.Text = resources.GetString("coordinatorLabel.Values.Text");
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // comboGateProfile
            // 
            this.comboGateProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGateProfile.FormattingEnabled = true;
            resources.ApplyResources(this.comboGateProfile, "comboGateProfile");
            this.comboGateProfile.Name = "comboGateProfile";
            // 
            // gateLabel
            // 
            resources.ApplyResources(this.gateLabel, "gateLabel");
            this.gateLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.gateLabel.Name = "gateLabel";
            this.gateLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.gateLabel.TabStop = false;
            this.gateLabel.Values.Text = resources.GetString("gateLabel.Values.Text");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel4.TabStop = false;
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // minimumMoneyTextBox
            // 
            resources.ApplyResources(this.minimumMoneyTextBox, "minimumMoneyTextBox");
            this.minimumMoneyTextBox.Name = "minimumMoneyTextBox";
            this.minimumMoneyTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // applySubdealerComissionCheckBox
            // 
            resources.ApplyResources(this.applySubdealerComissionCheckBox, "applySubdealerComissionCheckBox");
            this.applySubdealerComissionCheckBox.Name = "applySubdealerComissionCheckBox";
            this.applySubdealerComissionCheckBox.UseVisualStyleBackColor = true;
            // 
            // virtualAccountCheckBox
            // 
            resources.ApplyResources(this.virtualAccountCheckBox, "virtualAccountCheckBox");
            this.virtualAccountCheckBox.Name = "virtualAccountCheckBox";
            this.virtualAccountCheckBox.UseVisualStyleBackColor = true;
            this.virtualAccountCheckBox.CheckedChanged += new System.EventHandler(this.virtualAccountCheckBox_CheckedChanged);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // comboAgentComission
            // 
            this.comboAgentComission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAgentComission.FormattingEnabled = true;
            resources.ApplyResources(this.comboAgentComission, "comboAgentComission");
            this.comboAgentComission.Name = "comboAgentComission";
            // 
            // agentComissionLabel
            // 
            resources.ApplyResources(this.agentComissionLabel, "agentComissionLabel");
            this.agentComissionLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.agentComissionLabel.Name = "agentComissionLabel";
            this.agentComissionLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.agentComissionLabel.TabStop = false;
            this.agentComissionLabel.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "SubdealerEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.exstraInfoPanel.ResumeLayout(false);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.TextBox minimumMoneyTextBox;
        private System.Windows.Forms.CheckBox virtualAccountCheckBox;
        public System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ComboBox comboSubcom;
        private System.Windows.Forms.CheckBox applySubdealerComissionCheckBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboGateProfile;
        private System.Windows.Forms.ComboBox comboCoordinator;
        private System.Windows.Forms.GroupBox extraInfoGroupBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel coordinatorLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel gateLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel subComisProfileLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.ComboBox comboMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel menuLabel;
        private System.Windows.Forms.ComboBox comboOperRestrictions;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel operatorRestrictionsLabel;
        private System.Windows.Forms.ComboBox comboAccounts;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel accountLabel;
        private System.Windows.Forms.ComboBox comboConfig;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel configLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel limitLabel;
        private System.Windows.Forms.TextBox limitTextBox;
        private System.Windows.Forms.ComboBox comboComisRestrictions;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel comissionRestrictionsLabel;
        private System.Windows.Forms.Label maxCreditLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel whiteListLabel;
        private System.Windows.Forms.TextBox whiteListTextBox;
        private System.Windows.Forms.TextBox minComissionTextBox;
        private System.Windows.Forms.Label minComisLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel subComissionLabel;
        private System.Windows.Forms.TextBox comissionTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel rewardLabel;
        private System.Windows.Forms.TextBox rewardTextBox;
        private System.Windows.Forms.CheckBox fiscalPaymentsOnly;
        private System.Windows.Forms.CheckBox useParentMoneyCheckBox;
        private System.Windows.Forms.Panel exstraInfoPanel;
        private System.Windows.Forms.CheckBox prohibitResurrect;
        private System.Windows.Forms.ComboBox comboFictiveAddComission;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel fictiveAddComissionLabel;
        private System.Windows.Forms.ComboBox comboAgentComission;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel agentComissionLabel;
    }
}
