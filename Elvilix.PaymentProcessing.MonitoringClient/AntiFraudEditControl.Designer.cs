namespace Elvilix.PaymentProcessing.MonitoringClient
{
	partial class AntiFraudEditControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AntiFraudEditControl));
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel = new System.Windows.Forms.Panel();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.daysTextBox = new System.Windows.Forms.TextBox();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.paymentTypeListBox = new System.Windows.Forms.CheckedListBox();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.nominalsListBox = new System.Windows.Forms.CheckedListBox();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.weekdaysListBox = new System.Windows.Forms.CheckedListBox();
			this.amountToTextBox = new System.Windows.Forms.TextBox();
			this.amountFromTextBox = new System.Windows.Forms.TextBox();
			this.smsCountUpDown = new System.Windows.Forms.NumericUpDown();
			this.smsCountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.hoursTextBox = new System.Windows.Forms.TextBox();
			this.operatorsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.terminalsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.amountToLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.amountFromLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.terminalsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.operatorsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.operatorsTextBox = new System.Windows.Forms.TextBox();
			this.terminalsTextBox = new System.Windows.Forms.TextBox();
			this.codesLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.payParamsTextBox = new System.Windows.Forms.TextBox();
			this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel.SuspendLayout();
			this.mainGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smsCountUpDown)).BeginInit();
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
			this.panel.Controls.Add(this.okButton);
			this.panel.Controls.Add(this.cancelButton);
			this.panel.Controls.Add(this.mainGroupBox);
			resources.ApplyResources(this.panel, "panel");
			this.panel.Name = "panel";
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.okButton.Values.ExtraText = resources.GetString("okButton.Values.ExtraText");
			this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.cancelButton.Values.ExtraText = resources.GetString("cancelButton.Values.ExtraText");
			this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.mainGroupBox.Controls.Add(this.payParamsTextBox);
			this.mainGroupBox.Controls.Add(this.kryptonLabel6);
			this.mainGroupBox.Controls.Add(this.kryptonLabel5);
			this.mainGroupBox.Controls.Add(this.kryptonLabel4);
			this.mainGroupBox.Controls.Add(this.daysTextBox);
			this.mainGroupBox.Controls.Add(this.kryptonLabel2);
			this.mainGroupBox.Controls.Add(this.paymentTypeListBox);
			this.mainGroupBox.Controls.Add(this.kryptonLabel1);
			this.mainGroupBox.Controls.Add(this.nominalsListBox);
			this.mainGroupBox.Controls.Add(this.kryptonLabel3);
			this.mainGroupBox.Controls.Add(this.weekdaysListBox);
			this.mainGroupBox.Controls.Add(this.amountToTextBox);
			this.mainGroupBox.Controls.Add(this.amountFromTextBox);
			this.mainGroupBox.Controls.Add(this.smsCountUpDown);
			this.mainGroupBox.Controls.Add(this.smsCountLabel);
			this.mainGroupBox.Controls.Add(this.hoursTextBox);
			this.mainGroupBox.Controls.Add(this.operatorsButton);
			this.mainGroupBox.Controls.Add(this.terminalsButton);
			this.mainGroupBox.Controls.Add(this.amountToLabel);
			this.mainGroupBox.Controls.Add(this.amountFromLabel);
			this.mainGroupBox.Controls.Add(this.terminalsLabel);
			this.mainGroupBox.Controls.Add(this.operatorsLabel);
			this.mainGroupBox.Controls.Add(this.pictureBox);
			this.mainGroupBox.Controls.Add(this.operatorsTextBox);
			this.mainGroupBox.Controls.Add(this.terminalsTextBox);
			this.mainGroupBox.Controls.Add(this.codesLabel);
			resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
			this.mainGroupBox.Name = "mainGroupBox";
			this.mainGroupBox.TabStop = false;
			// 
			// kryptonLabel5
			// 
			resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonLabel5.TabStop = false;
			this.kryptonLabel5.Values.ExtraText = resources.GetString("kryptonLabel5.Values.ExtraText");
			this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
			// 
			// kryptonLabel4
			// 
			resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonLabel4.TabStop = false;
			this.kryptonLabel4.Values.ExtraText = resources.GetString("kryptonLabel4.Values.ExtraText");
			this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
			// 
			// daysTextBox
			// 
			resources.ApplyResources(this.daysTextBox, "daysTextBox");
			this.daysTextBox.Name = "daysTextBox";
			this.daysTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.daysTextBox_Validating);
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonLabel2.TabStop = false;
			this.kryptonLabel2.Values.ExtraText = resources.GetString("kryptonLabel2.Values.ExtraText");
			this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
			// 
			// paymentTypeListBox
			// 
			this.paymentTypeListBox.FormattingEnabled = true;
			this.paymentTypeListBox.Items.AddRange(new object[] {
			resources.GetString("paymentTypeListBox.Items"),
			resources.GetString("paymentTypeListBox.Items1"),
			resources.GetString("paymentTypeListBox.Items2"),
			resources.GetString("paymentTypeListBox.Items3"),
			resources.GetString("paymentTypeListBox.Items4"),
			resources.GetString("paymentTypeListBox.Items5"),
			resources.GetString("paymentTypeListBox.Items6"),
			resources.GetString("paymentTypeListBox.Items7")});
			resources.ApplyResources(this.paymentTypeListBox, "paymentTypeListBox");
			this.paymentTypeListBox.Name = "paymentTypeListBox";
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonLabel1.TabStop = false;
			this.kryptonLabel1.Values.ExtraText = resources.GetString("kryptonLabel1.Values.ExtraText");
			this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
			// 
			// nominalsListBox
			// 
			this.nominalsListBox.FormattingEnabled = true;
			this.nominalsListBox.Items.AddRange(new object[] {
			resources.GetString("nominalsListBox.Items"),
			resources.GetString("nominalsListBox.Items1"),
			resources.GetString("nominalsListBox.Items2"),
			resources.GetString("nominalsListBox.Items3"),
			resources.GetString("nominalsListBox.Items4")});
			resources.ApplyResources(this.nominalsListBox, "nominalsListBox");
			this.nominalsListBox.Name = "nominalsListBox";
			// 
			// kryptonLabel3
			// 
			this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonLabel3.TabStop = false;
			this.kryptonLabel3.Values.ExtraText = resources.GetString("kryptonLabel3.Values.ExtraText");
			this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
			// 
			// weekdaysListBox
			// 
			this.weekdaysListBox.FormattingEnabled = true;
			this.weekdaysListBox.Items.AddRange(new object[] {
			resources.GetString("weekdaysListBox.Items"),
			resources.GetString("weekdaysListBox.Items1"),
			resources.GetString("weekdaysListBox.Items2"),
			resources.GetString("weekdaysListBox.Items3"),
			resources.GetString("weekdaysListBox.Items4"),
			resources.GetString("weekdaysListBox.Items5"),
			resources.GetString("weekdaysListBox.Items6")});
			resources.ApplyResources(this.weekdaysListBox, "weekdaysListBox");
			this.weekdaysListBox.Name = "weekdaysListBox";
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
			this.smsCountLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.smsCountLabel, "smsCountLabel");
			this.smsCountLabel.Name = "smsCountLabel";
			this.smsCountLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.smsCountLabel.TabStop = false;
			this.smsCountLabel.Values.ExtraText = resources.GetString("smsCountLabel.Values.ExtraText");
			this.smsCountLabel.Values.Text = resources.GetString("smsCountLabel.Values.Text");
			// 
			// hoursTextBox
			// 
			resources.ApplyResources(this.hoursTextBox, "hoursTextBox");
			this.hoursTextBox.Name = "hoursTextBox";
			this.hoursTextBox.TextChanged += new System.EventHandler(this.textChanged);
			this.hoursTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.hoursTextBox_Validating);
			// 
			// operatorsButton
			// 
			resources.ApplyResources(this.operatorsButton, "operatorsButton");
			this.operatorsButton.Name = "operatorsButton";
			this.operatorsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.operatorsButton.Values.ExtraText = resources.GetString("operatorsButton.Values.ExtraText");
			this.operatorsButton.Values.Text = resources.GetString("operatorsButton.Values.Text");
			this.operatorsButton.Click += new System.EventHandler(this.operatorsButton_Click);
			// 
			// terminalsButton
			// 
			resources.ApplyResources(this.terminalsButton, "terminalsButton");
			this.terminalsButton.Name = "terminalsButton";
			this.terminalsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.terminalsButton.Values.ExtraText = resources.GetString("terminalsButton.Values.ExtraText");
			this.terminalsButton.Values.Text = resources.GetString("terminalsButton.Values.Text");
			this.terminalsButton.Click += new System.EventHandler(this.terminalsButton_Click);
			// 
			// amountToLabel
			// 
			this.amountToLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.amountToLabel, "amountToLabel");
			this.amountToLabel.Name = "amountToLabel";
			this.amountToLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.amountToLabel.TabStop = false;
			this.amountToLabel.Values.ExtraText = resources.GetString("amountToLabel.Values.ExtraText");
			this.amountToLabel.Values.Text = resources.GetString("amountToLabel.Values.Text");
			// 
			// amountFromLabel
			// 
			this.amountFromLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.amountFromLabel, "amountFromLabel");
			this.amountFromLabel.Name = "amountFromLabel";
			this.amountFromLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.amountFromLabel.TabStop = false;
			this.amountFromLabel.Values.ExtraText = resources.GetString("amountFromLabel.Values.ExtraText");
			this.amountFromLabel.Values.Text = resources.GetString("amountFromLabel.Values.Text");
			// 
			// terminalsLabel
			// 
			this.terminalsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.terminalsLabel, "terminalsLabel");
			this.terminalsLabel.Name = "terminalsLabel";
			this.terminalsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.terminalsLabel.TabStop = false;
			this.terminalsLabel.Values.ExtraText = resources.GetString("terminalsLabel.Values.ExtraText");
			this.terminalsLabel.Values.Text = resources.GetString("terminalsLabel.Values.Text");
			// 
			// operatorsLabel
			// 
			this.operatorsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.operatorsLabel, "operatorsLabel");
			this.operatorsLabel.Name = "operatorsLabel";
			this.operatorsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.operatorsLabel.TabStop = false;
			this.operatorsLabel.Values.ExtraText = resources.GetString("operatorsLabel.Values.ExtraText");
			this.operatorsLabel.Values.Text = resources.GetString("operatorsLabel.Values.Text");
			// 
			// pictureBox
			// 
			this.pictureBox.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.SubdealerEdit;
			resources.ApplyResources(this.pictureBox, "pictureBox");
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
			this.codesLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.codesLabel, "codesLabel");
			this.codesLabel.Name = "codesLabel";
			this.codesLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.codesLabel.TabStop = false;
			this.codesLabel.Values.ExtraText = resources.GetString("codesLabel.Values.ExtraText");
			this.codesLabel.Values.Text = resources.GetString("codesLabel.Values.Text");
			// 
			// payParamsTextBox
			// 
			resources.ApplyResources(this.payParamsTextBox, "payParamsTextBox");
			this.payParamsTextBox.Name = "payParamsTextBox";
			// 
			// kryptonLabel6
			// 
			this.kryptonLabel6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
			this.kryptonLabel6.Name = "kryptonLabel6";
			this.kryptonLabel6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonLabel6.TabStop = false;
			this.kryptonLabel6.Values.ExtraText = resources.GetString("kryptonLabel6.Values.ExtraText");
			this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
			// 
			// AntiFraudEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "AntiFraudEditControl";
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
		public System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.GroupBox mainGroupBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel amountToLabel;
		private System.Windows.Forms.TextBox amountToTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonButton terminalsButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton operatorsButton;
		private System.Windows.Forms.TextBox hoursTextBox;
		private System.Windows.Forms.NumericUpDown smsCountUpDown;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel smsCountLabel;
		private System.Windows.Forms.CheckedListBox paymentTypeListBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private System.Windows.Forms.CheckedListBox nominalsListBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private System.Windows.Forms.CheckedListBox weekdaysListBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private System.Windows.Forms.TextBox daysTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private System.Windows.Forms.TextBox payParamsTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
	}
}
