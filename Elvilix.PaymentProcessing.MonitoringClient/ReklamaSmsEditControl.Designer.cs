namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ReklamaSmsEditControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReklamaSmsEditControl));
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.endTimePicker = new System.Windows.Forms.DateTimePicker();
            this.beginTimePicker = new System.Windows.Forms.DateTimePicker();
            this.amountToTextBox = new System.Windows.Forms.TextBox();
            this.amountFromTextBox = new System.Windows.Forms.TextBox();
            this.paramTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.paymentTypeBox = new System.Windows.Forms.ComboBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.commentLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.partsTextBox = new System.Windows.Forms.TextBox();
            this.smsCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.smsCountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textTextBox = new System.Windows.Forms.TextBox();
            this.textLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.senderTextBox = new System.Windows.Forms.TextBox();
            this.senderLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.partsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.codesTextBox = new System.Windows.Forms.TextBox();
            this.operatorsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.amountToLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.amountFromLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.terminalsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.operatorsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.beginTimeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.endTimeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.operatorsTextBox = new System.Windows.Forms.TextBox();
            this.terminalsTextBox = new System.Windows.Forms.TextBox();
            this.codesLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smsCountUpDown)).BeginInit();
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
            // bottomMostPanel
            // 
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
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
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelButton);
            this.panel.Controls.Add(this.mainGroupBox);
            this.panel.Name = "panel";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.okButton.Values.ExtraText = resources.GetString("okButton.Values.ExtraText");
            this.okButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("okButton.Values.ImageTransparentColor")));
            this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.cancelButton.Values.ExtraText = resources.GetString("cancelButton.Values.ExtraText");
            this.cancelButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("cancelButton.Values.ImageTransparentColor")));
            this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // mainGroupBox
            // 
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mainGroupBox.Controls.Add(this.endTimePicker);
            this.mainGroupBox.Controls.Add(this.beginTimePicker);
            this.mainGroupBox.Controls.Add(this.amountToTextBox);
            this.mainGroupBox.Controls.Add(this.amountFromTextBox);
            this.mainGroupBox.Controls.Add(this.paramTextBox);
            this.mainGroupBox.Controls.Add(this.kryptonLabel2);
            this.mainGroupBox.Controls.Add(this.kryptonLabel1);
            this.mainGroupBox.Controls.Add(this.paymentTypeBox);
            this.mainGroupBox.Controls.Add(this.commentTextBox);
            this.mainGroupBox.Controls.Add(this.commentLabel);
            this.mainGroupBox.Controls.Add(this.partsTextBox);
            this.mainGroupBox.Controls.Add(this.smsCountUpDown);
            this.mainGroupBox.Controls.Add(this.smsCountLabel);
            this.mainGroupBox.Controls.Add(this.textTextBox);
            this.mainGroupBox.Controls.Add(this.textLabel);
            this.mainGroupBox.Controls.Add(this.senderTextBox);
            this.mainGroupBox.Controls.Add(this.senderLabel);
            this.mainGroupBox.Controls.Add(this.partsLabel);
            this.mainGroupBox.Controls.Add(this.codesTextBox);
            this.mainGroupBox.Controls.Add(this.operatorsButton);
            this.mainGroupBox.Controls.Add(this.terminalsButton);
            this.mainGroupBox.Controls.Add(this.amountToLabel);
            this.mainGroupBox.Controls.Add(this.amountFromLabel);
            this.mainGroupBox.Controls.Add(this.terminalsLabel);
            this.mainGroupBox.Controls.Add(this.operatorsLabel);
            this.mainGroupBox.Controls.Add(this.beginTimeLabel);
            this.mainGroupBox.Controls.Add(this.endTimeLabel);
            this.mainGroupBox.Controls.Add(this.pictureBox);
            this.mainGroupBox.Controls.Add(this.operatorsTextBox);
            this.mainGroupBox.Controls.Add(this.terminalsTextBox);
            this.mainGroupBox.Controls.Add(this.codesLabel);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.TabStop = false;
            // 
            // endTimePicker
            // 
            resources.ApplyResources(this.endTimePicker, "endTimePicker");
            this.endTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.endTimePicker.Name = "endTimePicker";
            this.endTimePicker.ShowUpDown = true;
            // 
            // beginTimePicker
            // 
            resources.ApplyResources(this.beginTimePicker, "beginTimePicker");
            this.beginTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.beginTimePicker.Name = "beginTimePicker";
            this.beginTimePicker.ShowUpDown = true;
            // 
            // amountToTextBox
            // 
            resources.ApplyResources(this.amountToTextBox, "amountToTextBox");
            this.amountToTextBox.Name = "amountToTextBox";
            this.amountToTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // amountFromTextBox
            // 
            resources.ApplyResources(this.amountFromTextBox, "amountFromTextBox");
            this.amountFromTextBox.Name = "amountFromTextBox";
            this.amountFromTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // paramTextBox
            // 
            resources.ApplyResources(this.paramTextBox, "paramTextBox");
            this.paramTextBox.Name = "paramTextBox";
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.kryptonLabel2.TabStop = false;
            this.kryptonLabel2.Values.ExtraText = resources.GetString("kryptonLabel2.Values.ExtraText");
            this.kryptonLabel2.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("kryptonLabel2.Values.ImageTransparentColor")));
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.kryptonLabel1.TabStop = false;
            this.kryptonLabel1.Values.ExtraText = resources.GetString("kryptonLabel1.Values.ExtraText");
            this.kryptonLabel1.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("kryptonLabel1.Values.ImageTransparentColor")));
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // paymentTypeBox
            // 
            resources.ApplyResources(this.paymentTypeBox, "paymentTypeBox");
            this.paymentTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paymentTypeBox.FormattingEnabled = true;
            this.paymentTypeBox.Items.AddRange(new object[] {
            resources.GetString("paymentTypeBox.Items"),
            resources.GetString("paymentTypeBox.Items1")});
            this.paymentTypeBox.Name = "paymentTypeBox";
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            // 
            // commentLabel
            // 
            resources.ApplyResources(this.commentLabel, "commentLabel");
            this.commentLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.commentLabel.TabStop = false;
            this.commentLabel.Values.ExtraText = resources.GetString("commentLabel.Values.ExtraText");
            this.commentLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("commentLabel.Values.ImageTransparentColor")));
            this.commentLabel.Values.Text = resources.GetString("commentLabel.Values.Text");
            // 
            // partsTextBox
            // 
            resources.ApplyResources(this.partsTextBox, "partsTextBox");
            this.partsTextBox.Name = "partsTextBox";
            this.partsTextBox.ReadOnly = true;
            // 
            // smsCountUpDown
            // 
            resources.ApplyResources(this.smsCountUpDown, "smsCountUpDown");
            this.smsCountUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.smsCountUpDown.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.smsCountUpDown.Name = "smsCountUpDown";
            this.smsCountUpDown.ValueChanged += new System.EventHandler(this.textChanged);
            // 
            // smsCountLabel
            // 
            resources.ApplyResources(this.smsCountLabel, "smsCountLabel");
            this.smsCountLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.smsCountLabel.Name = "smsCountLabel";
            this.smsCountLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.smsCountLabel.TabStop = false;
            this.smsCountLabel.Values.ExtraText = resources.GetString("smsCountLabel.Values.ExtraText");
            this.smsCountLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("smsCountLabel.Values.ImageTransparentColor")));
            this.smsCountLabel.Values.Text = resources.GetString("smsCountLabel.Values.Text");
            // 
            // textTextBox
            // 
            resources.ApplyResources(this.textTextBox, "textTextBox");
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.TextChanged += new System.EventHandler(this.textTextBox_TextChanged);
            // 
            // textLabel
            // 
            resources.ApplyResources(this.textLabel, "textLabel");
            this.textLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.textLabel.Name = "textLabel";
            this.textLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.textLabel.TabStop = false;
            this.textLabel.Values.ExtraText = resources.GetString("textLabel.Values.ExtraText");
            this.textLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("textLabel.Values.ImageTransparentColor")));
            this.textLabel.Values.Text = resources.GetString("textLabel.Values.Text");
            // 
            // senderTextBox
            // 
            resources.ApplyResources(this.senderTextBox, "senderTextBox");
            this.senderTextBox.Name = "senderTextBox";
            this.senderTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // senderLabel
            // 
            resources.ApplyResources(this.senderLabel, "senderLabel");
            this.senderLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.senderLabel.Name = "senderLabel";
            this.senderLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.senderLabel.TabStop = false;
            this.senderLabel.Values.ExtraText = resources.GetString("senderLabel.Values.ExtraText");
            this.senderLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("senderLabel.Values.ImageTransparentColor")));
            this.senderLabel.Values.Text = resources.GetString("senderLabel.Values.Text");
            // 
            // partsLabel
            // 
            resources.ApplyResources(this.partsLabel, "partsLabel");
            this.partsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.partsLabel.Name = "partsLabel";
            this.partsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.partsLabel.TabStop = false;
            this.partsLabel.Values.ExtraText = resources.GetString("partsLabel.Values.ExtraText");
            this.partsLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("partsLabel.Values.ImageTransparentColor")));
            this.partsLabel.Values.Text = resources.GetString("partsLabel.Values.Text");
            // 
            // codesTextBox
            // 
            resources.ApplyResources(this.codesTextBox, "codesTextBox");
            this.codesTextBox.Name = "codesTextBox";
            this.codesTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // operatorsButton
            // 
            resources.ApplyResources(this.operatorsButton, "operatorsButton");
            this.operatorsButton.Name = "operatorsButton";
            this.operatorsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.operatorsButton.Values.ExtraText = resources.GetString("operatorsButton.Values.ExtraText");
            this.operatorsButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("operatorsButton.Values.ImageTransparentColor")));
            this.operatorsButton.Values.Text = resources.GetString("operatorsButton.Values.Text");
            this.operatorsButton.Click += new System.EventHandler(this.operatorsButton_Click);
            // 
            // terminalsButton
            // 
            resources.ApplyResources(this.terminalsButton, "terminalsButton");
            this.terminalsButton.Name = "terminalsButton";
            this.terminalsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.terminalsButton.Values.ExtraText = resources.GetString("terminalsButton.Values.ExtraText");
            this.terminalsButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("terminalsButton.Values.ImageTransparentColor")));
            this.terminalsButton.Values.Text = resources.GetString("terminalsButton.Values.Text");
            this.terminalsButton.Click += new System.EventHandler(this.terminalsButton_Click);
            // 
            // amountToLabel
            // 
            resources.ApplyResources(this.amountToLabel, "amountToLabel");
            this.amountToLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.amountToLabel.Name = "amountToLabel";
            this.amountToLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.amountToLabel.TabStop = false;
            this.amountToLabel.Values.ExtraText = resources.GetString("amountToLabel.Values.ExtraText");
            this.amountToLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("amountToLabel.Values.ImageTransparentColor")));
            this.amountToLabel.Values.Text = resources.GetString("amountToLabel.Values.Text");
            // 
            // amountFromLabel
            // 
            resources.ApplyResources(this.amountFromLabel, "amountFromLabel");
            this.amountFromLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.amountFromLabel.Name = "amountFromLabel";
            this.amountFromLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.amountFromLabel.TabStop = false;
            this.amountFromLabel.Values.ExtraText = resources.GetString("amountFromLabel.Values.ExtraText");
            this.amountFromLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("amountFromLabel.Values.ImageTransparentColor")));
            this.amountFromLabel.Values.Text = resources.GetString("amountFromLabel.Values.Text");
            // 
            // terminalsLabel
            // 
            resources.ApplyResources(this.terminalsLabel, "terminalsLabel");
            this.terminalsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.terminalsLabel.Name = "terminalsLabel";
            this.terminalsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.terminalsLabel.TabStop = false;
            this.terminalsLabel.Values.ExtraText = resources.GetString("terminalsLabel.Values.ExtraText");
            this.terminalsLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("terminalsLabel.Values.ImageTransparentColor")));
            this.terminalsLabel.Values.Text = resources.GetString("terminalsLabel.Values.Text");
            // 
            // operatorsLabel
            // 
            resources.ApplyResources(this.operatorsLabel, "operatorsLabel");
            this.operatorsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.operatorsLabel.Name = "operatorsLabel";
            this.operatorsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.operatorsLabel.TabStop = false;
            this.operatorsLabel.Values.ExtraText = resources.GetString("operatorsLabel.Values.ExtraText");
            this.operatorsLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("operatorsLabel.Values.ImageTransparentColor")));
            this.operatorsLabel.Values.Text = resources.GetString("operatorsLabel.Values.Text");
            // 
            // beginTimeLabel
            // 
            resources.ApplyResources(this.beginTimeLabel, "beginTimeLabel");
            this.beginTimeLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.beginTimeLabel.Name = "beginTimeLabel";
            this.beginTimeLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.beginTimeLabel.Values.ExtraText = resources.GetString("beginTimeLabel.Values.ExtraText");
            this.beginTimeLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("beginTimeLabel.Values.ImageTransparentColor")));
            this.beginTimeLabel.Values.Text = resources.GetString("beginTimeLabel.Values.Text");
            // 
            // endTimeLabel
            // 
            resources.ApplyResources(this.endTimeLabel, "endTimeLabel");
            this.endTimeLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.endTimeLabel.Name = "endTimeLabel";
            this.endTimeLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.endTimeLabel.Values.ExtraText = resources.GetString("endTimeLabel.Values.ExtraText");
            this.endTimeLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("endTimeLabel.Values.ImageTransparentColor")));
            this.endTimeLabel.Values.Text = resources.GetString("endTimeLabel.Values.Text");
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.SubdealerEdit;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // operatorsTextBox
            // 
            resources.ApplyResources(this.operatorsTextBox, "operatorsTextBox");
            this.operatorsTextBox.Name = "operatorsTextBox";
            this.operatorsTextBox.ReadOnly = true;
            // 
            // terminalsTextBox
            // 
            resources.ApplyResources(this.terminalsTextBox, "terminalsTextBox");
            this.terminalsTextBox.Name = "terminalsTextBox";
            this.terminalsTextBox.ReadOnly = true;
            // 
            // codesLabel
            // 
            resources.ApplyResources(this.codesLabel, "codesLabel");
            this.codesLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.codesLabel.Name = "codesLabel";
            this.codesLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.codesLabel.TabStop = false;
            this.codesLabel.Values.ExtraText = resources.GetString("codesLabel.Values.ExtraText");
            this.codesLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("codesLabel.Values.ImageTransparentColor")));
            this.codesLabel.Values.Text = resources.GetString("codesLabel.Values.Text");
            // 
            // ReklamaSmsEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "ReklamaSmsEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smsCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private System.Windows.Forms.TextBox amountFromTextBox;
        private System.Windows.Forms.TextBox terminalsTextBox;
        private System.Windows.Forms.TextBox operatorsTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel operatorsLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalsLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel amountFromLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel codesLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel beginTimeLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel endTimeLabel;
        public System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel amountToLabel;
        private System.Windows.Forms.TextBox amountToTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton terminalsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton operatorsButton;
        private System.Windows.Forms.TextBox codesTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel partsLabel;
        private System.Windows.Forms.TextBox senderTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel senderLabel;
        private System.Windows.Forms.TextBox textTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel textLabel;
        private System.Windows.Forms.TextBox partsTextBox;
        private System.Windows.Forms.NumericUpDown smsCountUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel smsCountLabel;
        private System.Windows.Forms.TextBox commentTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel commentLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.ComboBox paymentTypeBox;
        private System.Windows.Forms.TextBox paramTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.DateTimePicker beginTimePicker;
        private System.Windows.Forms.DateTimePicker endTimePicker;
    }
}
