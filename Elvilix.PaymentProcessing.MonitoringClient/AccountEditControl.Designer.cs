namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class AccountEditControl
    {
        System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountEditControl));
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.creditTextBox = new System.Windows.Forms.TextBox();
            this.creditLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.blockAccountCheckBox = new System.Windows.Forms.CheckBox();
            this.comboSubdealers = new System.Windows.Forms.ComboBox();
            this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboRoles = new System.Windows.Forms.ComboBox();
            this.loginLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.passwordLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.subdealerLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.loginTextBox = new System.Windows.Forms.TextBox();
            this.roleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.extraInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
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
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.mainGroupBox);
            this.panel.Controls.Add(this.extraInfoGroupBox);
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelButton);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mainGroupBox.Controls.Add(this.passwordTextBox);
            this.mainGroupBox.Controls.Add(this.creditTextBox);
            this.mainGroupBox.Controls.Add(this.creditLabel);
            this.mainGroupBox.Controls.Add(this.blockAccountCheckBox);
            this.mainGroupBox.Controls.Add(this.comboSubdealers);
            this.mainGroupBox.Controls.Add(this.nameLabel);
            this.mainGroupBox.Controls.Add(this.comboRoles);
            this.mainGroupBox.Controls.Add(this.loginLabel);
            this.mainGroupBox.Controls.Add(this.passwordLabel);
            this.mainGroupBox.Controls.Add(this.pictureBox);
            this.mainGroupBox.Controls.Add(this.subdealerLabel);
            this.mainGroupBox.Controls.Add(this.loginTextBox);
            this.mainGroupBox.Controls.Add(this.roleLabel);
            this.mainGroupBox.Controls.Add(this.nameTextBox);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.TabStop = false;
            // 
            // creditTextBox
            // 
            resources.ApplyResources(this.creditTextBox, "creditTextBox");
            this.creditTextBox.Name = "creditTextBox";
            this.creditTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // creditLabel
            // 
            this.creditLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            resources.ApplyResources(this.creditLabel, "creditLabel");
            this.creditLabel.Name = "creditLabel";
            this.creditLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.creditLabel.TabStop = false;
            this.creditLabel.Values.Text = resources.GetString("creditLabel.Values.Text");
            // 
            // blockAccountCheckBox
            // 
            resources.ApplyResources(this.blockAccountCheckBox, "blockAccountCheckBox");
            this.blockAccountCheckBox.Name = "blockAccountCheckBox";
            this.blockAccountCheckBox.UseVisualStyleBackColor = true;
            // 
            // comboSubdealers
            // 
            this.comboSubdealers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSubdealers.FormattingEnabled = true;
            resources.ApplyResources(this.comboSubdealers, "comboSubdealers");
            this.comboSubdealers.Name = "comboSubdealers";
            this.comboSubdealers.SelectedIndexChanged += new System.EventHandler(this.comboSubdealers_SelectedIndexChanged);
            // 
            // nameLabel
            // 
            this.nameLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.nameLabel.TabStop = false;
            this.nameLabel.Values.Text = resources.GetString("nameLabel.Values.Text");
            // 
            // comboRoles
            // 
            this.comboRoles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoles.FormattingEnabled = true;
            resources.ApplyResources(this.comboRoles, "comboRoles");
            this.comboRoles.Name = "comboRoles";
            this.comboRoles.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // loginLabel
            // 
            this.loginLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            resources.ApplyResources(this.loginLabel, "loginLabel");
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.loginLabel.TabStop = false;
            this.loginLabel.Values.Text = resources.GetString("loginLabel.Values.Text");
            // 
            // passwordLabel
            // 
            this.passwordLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.passwordLabel.TabStop = false;
            this.passwordLabel.Values.Text = resources.GetString("passwordLabel.Values.Text");
            // 
            // pictureBox
            // 
            this.pictureBox.Image = Properties.Resources.SubdealerEdit;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // subdealerLabel
            // 
            this.subdealerLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            resources.ApplyResources(this.subdealerLabel, "subdealerLabel");
            this.subdealerLabel.Name = "subdealerLabel";
            this.subdealerLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.subdealerLabel.TabStop = false;
            this.subdealerLabel.Values.Text = resources.GetString("subdealerLabel.Values.Text");
            // 
            // loginTextBox
            // 
            resources.ApplyResources(this.loginTextBox, "loginTextBox");
            this.loginTextBox.Name = "loginTextBox";
            this.loginTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // roleLabel
            // 
            this.roleLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            resources.ApplyResources(this.roleLabel, "roleLabel");
            this.roleLabel.Name = "roleLabel";
            this.roleLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.roleLabel.TabStop = false;
            this.roleLabel.Values.Text = resources.GetString("roleLabel.Values.Text");
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // extraInfoGroupBox
            // 
            this.extraInfoGroupBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.extraInfoGroupBox, "extraInfoGroupBox");
            this.extraInfoGroupBox.Name = "extraInfoGroupBox";
            this.extraInfoGroupBox.TabStop = false;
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
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // AccountEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "AccountEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        System.Windows.Forms.Panel panel;
        ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        System.Windows.Forms.TextBox nameTextBox;
        System.Windows.Forms.TextBox loginTextBox;
        ComponentFactory.Krypton.Toolkit.KryptonLabel passwordLabel;
        ComponentFactory.Krypton.Toolkit.KryptonLabel loginLabel;
        ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
        ComponentFactory.Krypton.Toolkit.KryptonLabel roleLabel;
        ComponentFactory.Krypton.Toolkit.KryptonLabel subdealerLabel;
        System.Windows.Forms.ComboBox comboSubdealers;
        public System.Windows.Forms.PictureBox pictureBox;
        System.Windows.Forms.ComboBox comboRoles;
        System.Windows.Forms.GroupBox extraInfoGroupBox;
        System.Windows.Forms.GroupBox mainGroupBox;
        System.Windows.Forms.CheckBox blockAccountCheckBox;
        ComponentFactory.Krypton.Toolkit.KryptonLabel creditLabel;
        System.Windows.Forms.TextBox creditTextBox;
        System.Windows.Forms.TextBox passwordTextBox;
    }
}
