namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class SubdealerSelectionForm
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
            this.listPanel = new System.Windows.Forms.Panel();
            this.groupPanel = new System.Windows.Forms.Panel();
            this.groupName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.applyLaterCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // listPanel
            // 
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Name = "listPanel";
            // 
            // groupPanel
            // 
            this.groupPanel.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel.Controls.Add(this.groupName);
            this.groupPanel.Controls.Add(this.label1);
            this.groupPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupPanel.Name = "groupPanel";
            this.groupPanel.Size = new System.Drawing.Size(520, 34);
            this.groupPanel.Visible = false;
            // 
            // groupName
            // 
            this.groupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupName.Location = new System.Drawing.Point(110, 6);
            this.groupName.Name = "groupName";
            this.groupName.Size = new System.Drawing.Size(400, 20);
            this.groupName.TextChanged += new System.EventHandler(this.groupName_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.Text = "Group name:";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.applyLaterCheckBox);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(520, 44);
            // 
            // applyLaterCheckBox
            // 
            this.applyLaterCheckBox.Location = new System.Drawing.Point(10, 12);
            this.applyLaterCheckBox.Name = "applyLaterCheckBox";
            this.applyLaterCheckBox.Size = new System.Drawing.Size(200, 20);
            this.applyLaterCheckBox.Text = "Apply later";
            this.applyLaterCheckBox.Visible = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(322, 8);
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.okButton.Size = new System.Drawing.Size(90, 28);
            this.okButton.Values.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(420, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.cancelButton.Size = new System.Drawing.Size(90, 28);
            this.cancelButton.Values.Text = "Cancel";
            // 
            // SubdealerSelectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 560);
            this.Controls.Add(this.listPanel);
            this.Controls.Add(this.groupPanel);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SubdealerSelectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupPanel.ResumeLayout(false);
            this.groupPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel listPanel;
        private System.Windows.Forms.Panel groupPanel;
        private System.Windows.Forms.TextBox groupName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.CheckBox applyLaterCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
    }
}
