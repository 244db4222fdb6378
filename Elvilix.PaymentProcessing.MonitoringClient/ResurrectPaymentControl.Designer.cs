namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ResurrectPaymentControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResurrectPaymentControl));
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paymentPanel = new System.Windows.Forms.Panel();
            this.operatorsMenuButton = new System.Windows.Forms.Button();
            this.amountGroupBox = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.fiscalComboBox = new System.Windows.Forms.ComboBox();
            this.doPaymentButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelPaymentButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.amountAllTextBox = new System.Windows.Forms.TextBox();
            this.operatorsButton = new System.Windows.Forms.Button();
            this.comissionTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.operatorTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.amountTextBox = new System.Windows.Forms.TextBox();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.minAmountTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.paymentInfoTextBox = new System.Windows.Forms.TextBox();
            this.maxAmountTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.newGroupBox = new System.Windows.Forms.GroupBox();
            this.newPanel = new System.Windows.Forms.Panel();
            this.newOperatorsButton = new System.Windows.Forms.Button();
            this.newOperatorTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.origGroupBox = new System.Windows.Forms.GroupBox();
            this.origPanel = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.origOperatorTextBox = new System.Windows.Forms.TextBox();
            this.switchOperatorsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.paramsTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.webClientBrowser = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.paymentPanel.SuspendLayout();
            this.amountGroupBox.SuspendLayout();
            this.newGroupBox.SuspendLayout();
            this.origGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
            this.bottomMostPanel.Controls.Add(this.switchOperatorsButton);
            this.bottomMostPanel.Controls.Add(this.paramsTextBox);
            this.bottomMostPanel.Controls.Add(this.cancelButton);
            this.bottomMostPanel.Controls.Add(this.webClientBrowser);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.paymentPanel, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // paymentPanel
            // 
            resources.ApplyResources(this.paymentPanel, "paymentPanel");
            this.paymentPanel.BackColor = System.Drawing.SystemColors.Window;
            this.paymentPanel.Controls.Add(this.operatorsMenuButton);
            this.paymentPanel.Controls.Add(this.amountGroupBox);
            this.paymentPanel.Controls.Add(this.newGroupBox);
            this.paymentPanel.Controls.Add(this.origGroupBox);
            this.paymentPanel.Name = "paymentPanel";
            // 
            // operatorsMenuButton
            // 
            resources.ApplyResources(this.operatorsMenuButton, "operatorsMenuButton");
            this.operatorsMenuButton.Name = "operatorsMenuButton";
            this.operatorsMenuButton.UseVisualStyleBackColor = true;
            this.operatorsMenuButton.Click += new System.EventHandler(this.operatorsMenuButton_Click);
            // 
            // amountGroupBox
            // 
            this.amountGroupBox.Controls.Add(this.label10);
            this.amountGroupBox.Controls.Add(this.fiscalComboBox);
            this.amountGroupBox.Controls.Add(this.doPaymentButton);
            this.amountGroupBox.Controls.Add(this.cancelPaymentButton);
            this.amountGroupBox.Controls.Add(this.amountAllTextBox);
            this.amountGroupBox.Controls.Add(this.operatorsButton);
            this.amountGroupBox.Controls.Add(this.comissionTextBox);
            this.amountGroupBox.Controls.Add(this.label8);
            this.amountGroupBox.Controls.Add(this.label1);
            this.amountGroupBox.Controls.Add(this.operatorTextBox);
            this.amountGroupBox.Controls.Add(this.label2);
            this.amountGroupBox.Controls.Add(this.label7);
            this.amountGroupBox.Controls.Add(this.amountTextBox);
            this.amountGroupBox.Controls.Add(this.profileComboBox);
            this.amountGroupBox.Controls.Add(this.label3);
            this.amountGroupBox.Controls.Add(this.commentTextBox);
            this.amountGroupBox.Controls.Add(this.minAmountTextBox);
            this.amountGroupBox.Controls.Add(this.label6);
            this.amountGroupBox.Controls.Add(this.label4);
            this.amountGroupBox.Controls.Add(this.paymentInfoTextBox);
            this.amountGroupBox.Controls.Add(this.maxAmountTextBox);
            this.amountGroupBox.Controls.Add(this.label5);
            resources.ApplyResources(this.amountGroupBox, "amountGroupBox");
            this.amountGroupBox.Name = "amountGroupBox";
            this.amountGroupBox.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // fiscalComboBox
            // 
            this.fiscalComboBox.DisplayMember = "0";
            this.fiscalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.fiscalComboBox, "fiscalComboBox");
            this.fiscalComboBox.FormattingEnabled = true;
            this.fiscalComboBox.Items.AddRange(new object[] {
            resources.GetString("fiscalComboBox.Items"),
            resources.GetString("fiscalComboBox.Items1")});
            this.fiscalComboBox.Name = "fiscalComboBox";
            // 
            // doPaymentButton
            // 
            resources.ApplyResources(this.doPaymentButton, "doPaymentButton");
            this.doPaymentButton.Name = "doPaymentButton";
            this.doPaymentButton.StateNormal.Back.Color1 = System.Drawing.Color.Green;
            this.doPaymentButton.StateNormal.Back.Color2 = System.Drawing.Color.Green;
            this.doPaymentButton.StateNormal.Content.LongText.Color1 = System.Drawing.Color.White;
            this.doPaymentButton.StateNormal.Content.LongText.Color2 = System.Drawing.Color.White;
            this.doPaymentButton.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.doPaymentButton.StateNormal.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.doPaymentButton.StateNormal.Content.ShortText.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.doPaymentButton.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(0, 64, 0);
            this.doPaymentButton.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(0, 64, 0);
            this.doPaymentButton.StatePressed.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.doPaymentButton.StatePressed.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.doPaymentButton.StatePressed.Content.ShortText.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold);
            this.doPaymentButton.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.doPaymentButton.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.doPaymentButton.StateTracking.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.doPaymentButton.StateTracking.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.doPaymentButton.StateTracking.Content.ShortText.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold);
            this.doPaymentButton.Values.Text = resources.GetString("doPaymentButton.Values.Text");
            this.doPaymentButton.Click += new System.EventHandler(this.doPaymentButton_Click);
            // 
            // cancelPaymentButton
            // 
            resources.ApplyResources(this.cancelPaymentButton, "cancelPaymentButton");
            this.cancelPaymentButton.Name = "cancelPaymentButton";
            this.cancelPaymentButton.StateNormal.Back.Color1 = System.Drawing.Color.OrangeRed;
            this.cancelPaymentButton.StateNormal.Back.Color2 = System.Drawing.Color.OrangeRed;
            this.cancelPaymentButton.StateNormal.Content.LongText.Color1 = System.Drawing.Color.White;
            this.cancelPaymentButton.StateNormal.Content.LongText.Color2 = System.Drawing.Color.White;
            this.cancelPaymentButton.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.cancelPaymentButton.StateNormal.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.cancelPaymentButton.StateNormal.Content.ShortText.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelPaymentButton.StatePressed.Back.Color1 = System.Drawing.Color.Red;
            this.cancelPaymentButton.StatePressed.Back.Color2 = System.Drawing.Color.Red;
            this.cancelPaymentButton.StatePressed.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.cancelPaymentButton.StatePressed.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.cancelPaymentButton.StatePressed.Content.ShortText.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold);
            this.cancelPaymentButton.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.cancelPaymentButton.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.cancelPaymentButton.StateTracking.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.cancelPaymentButton.StateTracking.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.cancelPaymentButton.StateTracking.Content.ShortText.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold);
            this.cancelPaymentButton.Values.Text = resources.GetString("cancelPaymentButton.Values.Text");
            this.cancelPaymentButton.Click += new System.EventHandler(this.cancelPaymentButton_Click);
            // 
            // amountAllTextBox
            // 
            this.amountAllTextBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.amountAllTextBox, "amountAllTextBox");
            this.amountAllTextBox.Name = "amountAllTextBox";
            this.amountAllTextBox.TextChanged += new System.EventHandler(this.amountAllTextBox_TextChanged);
            // 
            // operatorsButton
            // 
            resources.ApplyResources(this.operatorsButton, "operatorsButton");
            this.operatorsButton.Name = "operatorsButton";
            this.operatorsButton.UseVisualStyleBackColor = true;
            this.operatorsButton.Click += new System.EventHandler(this.operatorsButton_Click);
            // 
            // comissionTextBox
            // 
            this.comissionTextBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.comissionTextBox, "comissionTextBox");
            this.comissionTextBox.Name = "comissionTextBox";
            this.comissionTextBox.TextChanged += new System.EventHandler(this.comissionTextBox_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // operatorTextBox
            // 
            this.operatorTextBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.operatorTextBox, "operatorTextBox");
            this.operatorTextBox.Name = "operatorTextBox";
            this.operatorTextBox.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // amountTextBox
            // 
            this.amountTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.amountTextBox, "amountTextBox");
            this.amountTextBox.ForeColor = System.Drawing.Color.Red;
            this.amountTextBox.Name = "amountTextBox";
            this.amountTextBox.TextChanged += new System.EventHandler(this.amountTextBox_TextChanged);
            // 
            // profileComboBox
            // 
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.profileComboBox, "profileComboBox");
            this.profileComboBox.FormattingEnabled = true;
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.SelectionChangeCommitted += new System.EventHandler(this.profileComboBox_SelectionChangeCommitted);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // commentTextBox
            // 
            this.commentTextBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            // 
            // minAmountTextBox
            // 
            this.minAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.minAmountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.minAmountTextBox, "minAmountTextBox");
            this.minAmountTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.minAmountTextBox.Name = "minAmountTextBox";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // paymentInfoTextBox
            // 
            this.paymentInfoTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.paymentInfoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.paymentInfoTextBox, "paymentInfoTextBox");
            this.paymentInfoTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.paymentInfoTextBox.Name = "paymentInfoTextBox";
            // 
            // maxAmountTextBox
            // 
            this.maxAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.maxAmountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.maxAmountTextBox, "maxAmountTextBox");
            this.maxAmountTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.maxAmountTextBox.Name = "maxAmountTextBox";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // newGroupBox
            // 
            this.newGroupBox.Controls.Add(this.newPanel);
            this.newGroupBox.Controls.Add(this.newOperatorsButton);
            this.newGroupBox.Controls.Add(this.newOperatorTextBox);
            this.newGroupBox.Controls.Add(this.label12);
            resources.ApplyResources(this.newGroupBox, "newGroupBox");
            this.newGroupBox.Name = "newGroupBox";
            this.newGroupBox.TabStop = false;
            // 
            // newPanel
            // 
            resources.ApplyResources(this.newPanel, "newPanel");
            this.newPanel.Name = "newPanel";
            // 
            // newOperatorsButton
            // 
            resources.ApplyResources(this.newOperatorsButton, "newOperatorsButton");
            this.newOperatorsButton.Name = "newOperatorsButton";
            this.newOperatorsButton.UseVisualStyleBackColor = true;
            this.newOperatorsButton.Click += new System.EventHandler(this.newOperatorsButton_Click);
            // 
            // newOperatorTextBox
            // 
            resources.ApplyResources(this.newOperatorTextBox, "newOperatorTextBox");
            this.newOperatorTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.newOperatorTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.newOperatorTextBox.Name = "newOperatorTextBox";
            this.newOperatorTextBox.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // origGroupBox
            // 
            this.origGroupBox.Controls.Add(this.origPanel);
            this.origGroupBox.Controls.Add(this.label9);
            this.origGroupBox.Controls.Add(this.origOperatorTextBox);
            resources.ApplyResources(this.origGroupBox, "origGroupBox");
            this.origGroupBox.Name = "origGroupBox";
            this.origGroupBox.TabStop = false;
            // 
            // origPanel
            // 
            resources.ApplyResources(this.origPanel, "origPanel");
            this.origPanel.Name = "origPanel";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // origOperatorTextBox
            // 
            resources.ApplyResources(this.origOperatorTextBox, "origOperatorTextBox");
            this.origOperatorTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.origOperatorTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.origOperatorTextBox.Name = "origOperatorTextBox";
            this.origOperatorTextBox.ReadOnly = true;
            // 
            // switchOperatorsButton
            // 
            resources.ApplyResources(this.switchOperatorsButton, "switchOperatorsButton");
            this.switchOperatorsButton.Name = "switchOperatorsButton";
            this.switchOperatorsButton.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.switchOperatorsButton.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(255, 192, 192);
            this.switchOperatorsButton.Values.Text = resources.GetString("switchOperatorsButton.Values.Text");
            this.switchOperatorsButton.Click += new System.EventHandler(this.switchOperatorsButton_Click);
            // 
            // paramsTextBox
            // 
            this.paramsTextBox.BackColor = System.Drawing.Color.DarkBlue;
            this.paramsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.paramsTextBox, "paramsTextBox");
            this.paramsTextBox.ForeColor = System.Drawing.Color.White;
            this.paramsTextBox.Name = "paramsTextBox";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.cancelButton.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // webClientBrowser
            // 
            this.webClientBrowser.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webClientBrowser, "webClientBrowser");
            this.webClientBrowser.MinimumSize = new System.Drawing.Size(1024, 768);
            this.webClientBrowser.Name = "webClientBrowser";
            this.webClientBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webClientBrowser_Navigated);
            // 
            // ResurrectPaymentControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "ResurrectPaymentControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.bottomMostPanel.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.paymentPanel.ResumeLayout(false);
            this.amountGroupBox.ResumeLayout(false);
            this.amountGroupBox.PerformLayout();
            this.newGroupBox.ResumeLayout(false);
            this.newGroupBox.PerformLayout();
            this.origGroupBox.ResumeLayout(false);
            this.origGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private System.Windows.Forms.WebBrowser webClientBrowser;
        private System.Windows.Forms.TextBox paramsTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton switchOperatorsButton;
        private System.Windows.Forms.Panel paymentPanel;
        private System.Windows.Forms.TextBox amountAllTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelPaymentButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton doPaymentButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox comissionTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox amountTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox minAmountTextBox;
        private System.Windows.Forms.TextBox paymentInfoTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox maxAmountTextBox;
        private System.Windows.Forms.TextBox commentTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox profileComboBox;
        private System.Windows.Forms.Button operatorsButton;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox operatorTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.GroupBox origGroupBox;
        private System.Windows.Forms.TextBox origOperatorTextBox;
        private System.Windows.Forms.GroupBox newGroupBox;
        private System.Windows.Forms.TextBox newOperatorTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button newOperatorsButton;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox amountGroupBox;
        private System.Windows.Forms.Panel newPanel;
        private System.Windows.Forms.Panel origPanel;
        private System.Windows.Forms.Button operatorsMenuButton;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox fiscalComboBox;
    }
}
