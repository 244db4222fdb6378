namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ReklamaSmsAdvertProfileEditControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReklamaSmsAdvertProfileEditControl));
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.messageLenLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.interfaceSelection = new SelectionControl();
            this.eventsSelection = new SelectionControl();
            this.profileName = new System.Windows.Forms.TextBox();
            this.profileLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.balanceConditionCombo = new System.Windows.Forms.ComboBox();
            this.balanceValue = new System.Windows.Forms.TextBox();
            this.messageTemplateTextBox = new System.Windows.Forms.TextBox();
            this.textLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.operatorsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.balanceLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.operatorsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.operatorsTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel1.Size = new System.Drawing.Size(90, 25);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Labe";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 477F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 536F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(561, 548);
            this.tableLayoutPanel.TabIndex = 7;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelButton);
            this.panel.Controls.Add(this.mainGroupBox);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(45, 9);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(471, 530);
            this.panel.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.okButton.Location = new System.Drawing.Point(114, 491);
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.okButton.Size = new System.Drawing.Size(90, 25);
            this.okButton.TabIndex = 16;
            this.okButton.Values.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancelButton.Location = new System.Drawing.Point(226, 491);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.cancelButton.Size = new System.Drawing.Size(90, 25);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Values.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mainGroupBox.Controls.Add(this.messageLenLabel);
            this.mainGroupBox.Controls.Add(this.kryptonLabel3);
            this.mainGroupBox.Controls.Add(this.kryptonLabel2);
            this.mainGroupBox.Controls.Add(this.interfaceSelection);
            this.mainGroupBox.Controls.Add(this.eventsSelection);
            this.mainGroupBox.Controls.Add(this.profileName);
            this.mainGroupBox.Controls.Add(this.profileLabel);
            this.mainGroupBox.Controls.Add(this.balanceConditionCombo);
            this.mainGroupBox.Controls.Add(this.balanceValue);
            this.mainGroupBox.Controls.Add(this.messageTemplateTextBox);
            this.mainGroupBox.Controls.Add(this.textLabel);
            this.mainGroupBox.Controls.Add(this.operatorsButton);
            this.mainGroupBox.Controls.Add(this.balanceLabel);
            this.mainGroupBox.Controls.Add(this.operatorsLabel);
            this.mainGroupBox.Controls.Add(this.pictureBox);
            this.mainGroupBox.Controls.Add(this.operatorsTextBox);
            this.mainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mainGroupBox.Location = new System.Drawing.Point(4, 3);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Size = new System.Drawing.Size(463, 482);
            this.mainGroupBox.TabIndex = 25;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = "SMS рассылка ЭК";
            // 
            // messageLenLabel
            // 
            this.messageLenLabel.AutoSize = false;
            this.messageLenLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.messageLenLabel.Location = new System.Drawing.Point(209, 118);
            this.messageLenLabel.Name = "messageLenLabel";
            this.messageLenLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.messageLenLabel.Size = new System.Drawing.Size(231, 19);
            this.messageLenLabel.TabIndex = 54;
            this.messageLenLabel.TabStop = false;
            this.messageLenLabel.Values.Text = "";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel3.Location = new System.Drawing.Point(222, 248);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel3.Size = new System.Drawing.Size(122, 27);
            this.kryptonLabel3.TabIndex = 53;
            this.kryptonLabel3.TabStop = false;
            this.kryptonLabel3.Values.Text = "Интерфейс:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel2.Location = new System.Drawing.Point(-1, 248);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel2.Size = new System.Drawing.Size(101, 27);
            this.kryptonLabel2.TabIndex = 52;
            this.kryptonLabel2.TabStop = false;
            this.kryptonLabel2.Values.Text = "Событие:";
            // 
            // interfaceSelection
            // 
            this.interfaceSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.interfaceSelection.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.interfaceSelection.BackTableColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.interfaceSelection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.interfaceSelection.Location = new System.Drawing.Point(239, 281);
            this.interfaceSelection.Name = "interfaceSelection";
            this.interfaceSelection.Selection = ((System.Collections.Generic.List<int>)(resources.GetObject("interfaceSelection.Selection")));
            this.interfaceSelection.Size = new System.Drawing.Size(201, 195);
            this.interfaceSelection.TabIndex = 51;
            // 
            // eventsSelection
            // 
            this.eventsSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eventsSelection.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.eventsSelection.BackTableColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.eventsSelection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.eventsSelection.Location = new System.Drawing.Point(12, 281);
            this.eventsSelection.Name = "eventsSelection";
            this.eventsSelection.Selection = ((System.Collections.Generic.List<int>)(resources.GetObject("eventsSelection.Selection")));
            this.eventsSelection.Size = new System.Drawing.Size(201, 195);
            this.eventsSelection.TabIndex = 50;
            this.eventsSelection.CheckedChanged += new System.EventHandler(this.eventsSelection_CheckedChanged);
            // 
            // profileName
            // 
            this.profileName.Location = new System.Drawing.Point(203, 18);
            this.profileName.Name = "profileName";
            this.profileName.Size = new System.Drawing.Size(237, 20);
            this.profileName.TabIndex = 49;
            this.profileName.TextChanged += new System.EventHandler(this.profileName_TextChanged);
            // 
            // profileLabel
            // 
            this.profileLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.profileLabel.Location = new System.Drawing.Point(92, 11);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.profileLabel.Size = new System.Drawing.Size(106, 27);
            this.profileLabel.TabIndex = 48;
            this.profileLabel.TabStop = false;
            this.profileLabel.Values.Text = "Название:";
            // 
            // balanceConditionCombo
            // 
            this.balanceConditionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.balanceConditionCombo.FormattingEnabled = true;
            this.balanceConditionCombo.Items.AddRange(new object[] {
            "Процессинговые",
            "Мониторинговые"});
            this.balanceConditionCombo.Location = new System.Drawing.Point(206, 44);
            this.balanceConditionCombo.Name = "balanceConditionCombo";
            this.balanceConditionCombo.Size = new System.Drawing.Size(136, 21);
            this.balanceConditionCombo.TabIndex = 47;
            // 
            // balanceValue
            // 
            this.balanceValue.Location = new System.Drawing.Point(348, 45);
            this.balanceValue.Name = "balanceValue";
            this.balanceValue.Size = new System.Drawing.Size(92, 20);
            this.balanceValue.TabIndex = 1;
            // 
            // messageTemplateTextBox
            // 
            this.messageTemplateTextBox.Location = new System.Drawing.Point(206, 143);
            this.messageTemplateTextBox.Multiline = true;
            this.messageTemplateTextBox.Name = "messageTemplateTextBox";
            this.messageTemplateTextBox.Size = new System.Drawing.Size(234, 99);
            this.messageTemplateTextBox.TabIndex = 33;
            this.messageTemplateTextBox.TextChanged += new System.EventHandler(this.messageTemplateTextBox_TextChanged);
            // 
            // textLabel
            // 
            this.textLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.textLabel.Location = new System.Drawing.Point(87, 142);
            this.textLabel.Name = "textLabel";
            this.textLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.textLabel.Size = new System.Drawing.Size(114, 27);
            this.textLabel.TabIndex = 32;
            this.textLabel.TabStop = false;
            this.textLabel.Values.Text = "Текст SMS:";
            // 
            // operatorsButton
            // 
            this.operatorsButton.AutoSize = true;
            this.operatorsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.operatorsButton.Location = new System.Drawing.Point(413, 84);
            this.operatorsButton.Name = "operatorsButton";
            this.operatorsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.operatorsButton.Size = new System.Drawing.Size(27, 24);
            this.operatorsButton.TabIndex = 26;
            this.operatorsButton.Values.Text = "...";
            this.operatorsButton.Click += new System.EventHandler(this.operatorsButton_Click);
            // 
            // balanceLabel
            // 
            this.balanceLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.balanceLabel.Location = new System.Drawing.Point(110, 44);
            this.balanceLabel.Name = "balanceLabel";
            this.balanceLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.balanceLabel.Size = new System.Drawing.Size(86, 27);
            this.balanceLabel.TabIndex = 1;
            this.balanceLabel.TabStop = false;
            this.balanceLabel.Values.Text = "Баланс:";
            // 
            // operatorsLabel
            // 
            this.operatorsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.operatorsLabel.Location = new System.Drawing.Point(79, 86);
            this.operatorsLabel.Name = "operatorsLabel";
            this.operatorsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.operatorsLabel.Size = new System.Drawing.Size(124, 27);
            this.operatorsLabel.TabIndex = 3;
            this.operatorsLabel.TabStop = false;
            this.operatorsLabel.Values.Text = "Операторы:";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.SubdealerEdit;
            this.pictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox.Location = new System.Drawing.Point(12, 19);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(50, 52);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // operatorsTextBox
            // 
            this.operatorsTextBox.Location = new System.Drawing.Point(206, 88);
            this.operatorsTextBox.Name = "operatorsTextBox";
            this.operatorsTextBox.ReadOnly = true;
            this.operatorsTextBox.Size = new System.Drawing.Size(201, 20);
            this.operatorsTextBox.TabIndex = 3;
            // 
            // ReklamaSmsAdvertProfileEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ReklamaSmsAdvertProfileEditControl";
            this.Size = new System.Drawing.Size(561, 548);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.TextBox profileName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel profileLabel;
        private System.Windows.Forms.ComboBox balanceConditionCombo;
        private System.Windows.Forms.TextBox balanceValue;
        private System.Windows.Forms.TextBox messageTemplateTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel textLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton operatorsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel balanceLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel operatorsLabel;
        public System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.TextBox operatorsTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private SelectionControl interfaceSelection;
        private SelectionControl eventsSelection;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel messageLenLabel;
    }
}
