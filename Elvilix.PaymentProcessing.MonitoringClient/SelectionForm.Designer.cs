namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class SelectionForm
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
            this.selectionControl = new Elvilix.PaymentProcessing.MonitoringClient.SelectionControl();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectionControl
            // 
            this.selectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionControl.Name = "selectionControl";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(420, 44);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(222, 8);
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.okButton.Size = new System.Drawing.Size(90, 28);
            this.okButton.Values.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(320, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.cancelButton.Size = new System.Drawing.Size(90, 28);
            this.cancelButton.Values.Text = "Cancel";
            // 
            // SelectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 520);
            this.Controls.Add(this.selectionControl);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SelectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SelectionControl selectionControl;
        private System.Windows.Forms.Panel buttonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
    }
}
