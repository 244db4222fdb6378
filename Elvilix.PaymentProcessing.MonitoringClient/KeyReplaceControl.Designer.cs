namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class KeyReplaceControl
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
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.keyTypeLabel = new System.Windows.Forms.Label();
            this.keyTypeComboBox = new System.Windows.Forms.ComboBox();
            this.loadButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 460F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // panel
            // 
            this.panel.Controls.Add(this.label);
            this.panel.Controls.Add(this.keyTypeLabel);
            this.panel.Controls.Add(this.keyTypeComboBox);
            this.panel.Controls.Add(this.loadButton);
            this.panel.Controls.Add(this.keyTextBox);
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelButton);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // label
            // 
            this.label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.label.Location = new System.Drawing.Point(4, 4);
            this.label.Name = "label";
            this.label.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.label.Size = new System.Drawing.Size(450, 40);
            this.label.TabStop = false;
            this.label.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.TerminalEdit;
            // 
            // keyTypeLabel
            // 
            this.keyTypeLabel.Location = new System.Drawing.Point(10, 55);
            this.keyTypeLabel.Name = "keyTypeLabel";
            this.keyTypeLabel.Size = new System.Drawing.Size(80, 18);
            this.keyTypeLabel.Text = "Key type:";
            // 
            // keyTypeComboBox
            // 
            this.keyTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keyTypeComboBox.Location = new System.Drawing.Point(94, 52);
            this.keyTypeComboBox.Name = "keyTypeComboBox";
            this.keyTypeComboBox.Size = new System.Drawing.Size(150, 21);
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(300, 48);
            this.loadButton.Name = "loadButton";
            this.loadButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.loadButton.Size = new System.Drawing.Size(150, 28);
            this.loadButton.Values.Text = "Load from file...";
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // keyTextBox
            // 
            this.keyTextBox.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.keyTextBox.Location = new System.Drawing.Point(10, 84);
            this.keyTextBox.Multiline = true;
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.keyTextBox.Size = new System.Drawing.Size(440, 148);
            this.keyTextBox.TextChanged += new System.EventHandler(this.keyTextBox_TextChanged);
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(262, 242);
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.okButton.Size = new System.Drawing.Size(90, 28);
            this.okButton.Values.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(360, 242);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.cancelButton.Size = new System.Drawing.Size(90, 28);
            this.cancelButton.Values.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // KeyReplaceControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "KeyReplaceControl";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label;
        private System.Windows.Forms.Label keyTypeLabel;
        private System.Windows.Forms.ComboBox keyTypeComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton loadButton;
        private System.Windows.Forms.TextBox keyTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
    }
}
