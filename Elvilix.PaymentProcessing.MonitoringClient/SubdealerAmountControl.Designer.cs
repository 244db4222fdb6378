namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class SubdealerAmountControl
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Обязательный метод для поддержки конструктора.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubdealerAmountControl));
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.namePanel = new System.Windows.Forms.Panel();
            this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.minimumMoneyPanel = new System.Windows.Forms.Panel();
            this.minimumMoneyTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.currencyFromPanel = new System.Windows.Forms.Panel();
            this.currencyFromComboBox = new System.Windows.Forms.ComboBox();
            this.currencyFromLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.canSpendPanel = new System.Windows.Forms.Panel();
            this.canSpendTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.convertedAmountPanel = new System.Windows.Forms.Panel();
            this.convertedAmountTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.exchangeRatePanel = new System.Windows.Forms.Panel();
            this.exchangeRateTextBox = new System.Windows.Forms.TextBox();
            this.exchangeRateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.currencyToPanel = new System.Windows.Forms.Panel();
            this.currencyToComboBox = new System.Windows.Forms.ComboBox();
            this.currencyToLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.addMoneyPanel = new System.Windows.Forms.Panel();
            this.addMoneyTextBox = new System.Windows.Forms.TextBox();
            this.amountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.namePanel.SuspendLayout();
            this.minimumMoneyPanel.SuspendLayout();
            this.currencyFromPanel.SuspendLayout();
            this.canSpendPanel.SuspendLayout();
            this.convertedAmountPanel.SuspendLayout();
            this.exchangeRatePanel.SuspendLayout();
            this.currencyToPanel.SuspendLayout();
            this.addMoneyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.mainGroupBox);
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelButton);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // mainGroupBox
            // 
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mainGroupBox.Controls.Add(this.flowLayoutPanel);
            this.mainGroupBox.Controls.Add(this.descriptionTextBox);
            this.mainGroupBox.Controls.Add(this.pictureBox);
            this.mainGroupBox.Controls.Add(this.label1);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.TabStop = false;
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this.namePanel);
            this.flowLayoutPanel.Controls.Add(this.minimumMoneyPanel);
            this.flowLayoutPanel.Controls.Add(this.currencyFromPanel);
            this.flowLayoutPanel.Controls.Add(this.canSpendPanel);
            this.flowLayoutPanel.Controls.Add(this.convertedAmountPanel);
            this.flowLayoutPanel.Controls.Add(this.exchangeRatePanel);
            this.flowLayoutPanel.Controls.Add(this.currencyToPanel);
            this.flowLayoutPanel.Controls.Add(this.addMoneyPanel);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // namePanel
            // 
            this.namePanel.Controls.Add(this.nameLabel);
            this.namePanel.Controls.Add(this.nameTextBox);
            resources.ApplyResources(this.namePanel, "namePanel");
            this.namePanel.Name = "namePanel";
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.nameLabel.TabStop = false;
            this.nameLabel.Values.Text = resources.GetString("nameLabel.Values.Text");
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ReadOnly = true;
            // 
            // minimumMoneyPanel
            // 
            this.minimumMoneyPanel.Controls.Add(this.minimumMoneyTextBox);
            this.minimumMoneyPanel.Controls.Add(this.kryptonLabel4);
            resources.ApplyResources(this.minimumMoneyPanel, "minimumMoneyPanel");
            this.minimumMoneyPanel.Name = "minimumMoneyPanel";
            // 
            // minimumMoneyTextBox
            // 
            resources.ApplyResources(this.minimumMoneyTextBox, "minimumMoneyTextBox");
            this.minimumMoneyTextBox.Name = "minimumMoneyTextBox";
            this.minimumMoneyTextBox.ReadOnly = true;
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel4.TabStop = false;
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // currencyFromPanel
            // 
            this.currencyFromPanel.Controls.Add(this.currencyFromComboBox);
            this.currencyFromPanel.Controls.Add(this.currencyFromLabel);
            resources.ApplyResources(this.currencyFromPanel, "currencyFromPanel");
            this.currencyFromPanel.Name = "currencyFromPanel";
            // 
            // currencyFromComboBox
            // 
            resources.ApplyResources(this.currencyFromComboBox, "currencyFromComboBox");
            this.currencyFromComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.currencyFromComboBox.FormattingEnabled = true;
            this.currencyFromComboBox.Name = "currencyFromComboBox";
            this.currencyFromComboBox.Sorted = true;
            this.currencyFromComboBox.SelectedIndexChanged += new System.EventHandler(this.currencyFromComboBox_SelectedIndexChanged);
            // 
            // currencyFromLabel
            // 
            resources.ApplyResources(this.currencyFromLabel, "currencyFromLabel");
            this.currencyFromLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.currencyFromLabel.Name = "currencyFromLabel";
            this.currencyFromLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.currencyFromLabel.TabStop = false;
            this.currencyFromLabel.Values.Text = resources.GetString("currencyFromLabel.Values.Text");
            // 
            // canSpendPanel
            // 
            this.canSpendPanel.Controls.Add(this.canSpendTextBox);
            this.canSpendPanel.Controls.Add(this.kryptonLabel1);
            resources.ApplyResources(this.canSpendPanel, "canSpendPanel");
            this.canSpendPanel.Name = "canSpendPanel";
            // 
            // canSpendTextBox
            // 
            resources.ApplyResources(this.canSpendTextBox, "canSpendTextBox");
            this.canSpendTextBox.Name = "canSpendTextBox";
            this.canSpendTextBox.ReadOnly = true;
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel1.TabStop = false;
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // convertedAmountPanel
            // 
            this.convertedAmountPanel.Controls.Add(this.convertedAmountTextBox);
            this.convertedAmountPanel.Controls.Add(this.kryptonLabel5);
            resources.ApplyResources(this.convertedAmountPanel, "convertedAmountPanel");
            this.convertedAmountPanel.Name = "convertedAmountPanel";
            // 
            // convertedAmountTextBox
            // 
            resources.ApplyResources(this.convertedAmountTextBox, "convertedAmountTextBox");
            this.convertedAmountTextBox.Name = "convertedAmountTextBox";
            this.convertedAmountTextBox.TextChanged += new System.EventHandler(this.convertedAmountTextBox_TextChanged);
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel5.TabStop = false;
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // exchangeRatePanel
            // 
            this.exchangeRatePanel.Controls.Add(this.exchangeRateTextBox);
            this.exchangeRatePanel.Controls.Add(this.exchangeRateLabel);
            resources.ApplyResources(this.exchangeRatePanel, "exchangeRatePanel");
            this.exchangeRatePanel.Name = "exchangeRatePanel";
            // 
            // exchangeRateTextBox
            // 
            resources.ApplyResources(this.exchangeRateTextBox, "exchangeRateTextBox");
            this.exchangeRateTextBox.Name = "exchangeRateTextBox";
            this.exchangeRateTextBox.ReadOnly = true;
            // 
            // exchangeRateLabel
            // 
            resources.ApplyResources(this.exchangeRateLabel, "exchangeRateLabel");
            this.exchangeRateLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.exchangeRateLabel.Name = "exchangeRateLabel";
            this.exchangeRateLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.exchangeRateLabel.TabStop = false;
            this.exchangeRateLabel.Values.Text = resources.GetString("exchangeRateLabel.Values.Text");
            // 
            // currencyToPanel
            // 
            this.currencyToPanel.Controls.Add(this.currencyToComboBox);
            this.currencyToPanel.Controls.Add(this.currencyToLabel);
            resources.ApplyResources(this.currencyToPanel, "currencyToPanel");
            this.currencyToPanel.Name = "currencyToPanel";
            // 
            // currencyToComboBox
            // 
            resources.ApplyResources(this.currencyToComboBox, "currencyToComboBox");
            this.currencyToComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.currencyToComboBox.FormattingEnabled = true;
            this.currencyToComboBox.Name = "currencyToComboBox";
            this.currencyToComboBox.Sorted = true;
            this.currencyToComboBox.SelectedIndexChanged += new System.EventHandler(this.currencyToComboBox_SelectedIndexChanged);
            // 
            // currencyToLabel
            // 
            resources.ApplyResources(this.currencyToLabel, "currencyToLabel");
            this.currencyToLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.currencyToLabel.Name = "currencyToLabel";
            this.currencyToLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.currencyToLabel.TabStop = false;
            this.currencyToLabel.Values.Text = resources.GetString("currencyToLabel.Values.Text");
            // 
            // addMoneyPanel
            // 
            this.addMoneyPanel.Controls.Add(this.addMoneyTextBox);
            this.addMoneyPanel.Controls.Add(this.amountLabel);
            resources.ApplyResources(this.addMoneyPanel, "addMoneyPanel");
            this.addMoneyPanel.Name = "addMoneyPanel";
            // 
            // addMoneyTextBox
            // 
            resources.ApplyResources(this.addMoneyTextBox, "addMoneyTextBox");
            this.addMoneyTextBox.Name = "addMoneyTextBox";
            this.addMoneyTextBox.TextChanged += new System.EventHandler(this.addMoneyTextBox_TextChanged);
            // 
            // amountLabel
            // 
            resources.ApplyResources(this.amountLabel, "amountLabel");
            this.amountLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.amountLabel.TabStop = false;
            this.amountLabel.Values.Text = resources.GetString("amountLabel.Values.Text");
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // SubdealerAmountControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "SubdealerAmountControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.namePanel.ResumeLayout(false);
            this.namePanel.PerformLayout();
            this.minimumMoneyPanel.ResumeLayout(false);
            this.minimumMoneyPanel.PerformLayout();
            this.currencyFromPanel.ResumeLayout(false);
            this.currencyFromPanel.PerformLayout();
            this.canSpendPanel.ResumeLayout(false);
            this.canSpendPanel.PerformLayout();
            this.convertedAmountPanel.ResumeLayout(false);
            this.convertedAmountPanel.PerformLayout();
            this.exchangeRatePanel.ResumeLayout(false);
            this.exchangeRatePanel.PerformLayout();
            this.currencyToPanel.ResumeLayout(false);
            this.currencyToPanel.PerformLayout();
            this.addMoneyPanel.ResumeLayout(false);
            this.addMoneyPanel.PerformLayout();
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
        private System.Windows.Forms.TextBox addMoneyTextBox;
        public System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel amountLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.TextBox canSpendTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel currencyToLabel;
        private System.Windows.Forms.ComboBox currencyToComboBox;
        private System.Windows.Forms.ComboBox currencyFromComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel currencyFromLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.TextBox convertedAmountTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel exchangeRateLabel;
        private System.Windows.Forms.TextBox exchangeRateTextBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Panel namePanel;
        private System.Windows.Forms.Panel minimumMoneyPanel;
        private System.Windows.Forms.Panel currencyFromPanel;
        private System.Windows.Forms.Panel canSpendPanel;
        private System.Windows.Forms.Panel convertedAmountPanel;
        private System.Windows.Forms.Panel exchangeRatePanel;
        private System.Windows.Forms.Panel currencyToPanel;
        private System.Windows.Forms.Panel addMoneyPanel;
    }
}
