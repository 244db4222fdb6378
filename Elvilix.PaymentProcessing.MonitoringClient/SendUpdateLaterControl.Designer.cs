namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class SendUpdateLaterControl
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
            this.filePanel = new System.Windows.Forms.Panel();
            this.fileLabel = new System.Windows.Forms.Label();
            this.filePathTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dateTimeGag = new Elvilix.PaymentProcessing.MonitoringClient.DateTimeGag();
            this.filePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // filePanel
            // 
            this.filePanel.BackColor = System.Drawing.Color.White;
            this.filePanel.Controls.Add(this.fileLabel);
            this.filePanel.Controls.Add(this.filePathTextBox);
            this.filePanel.Controls.Add(this.browseButton);
            this.filePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filePanel.Name = "filePanel";
            this.filePanel.Size = new System.Drawing.Size(600, 64);
            // 
            // fileLabel
            // 
            this.fileLabel.Location = new System.Drawing.Point(10, 8);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(500, 18);
            this.fileLabel.Text = "Update file:";
            // 
            // filePathTextBox
            // 
            this.filePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.filePathTextBox.Location = new System.Drawing.Point(10, 30);
            this.filePathTextBox.Name = "filePathTextBox";
            this.filePathTextBox.Size = new System.Drawing.Size(532, 20);
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.Location = new System.Drawing.Point(550, 27);
            this.browseButton.Name = "browseButton";
            this.browseButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.browseButton.Size = new System.Drawing.Size(40, 26);
            this.browseButton.Values.Text = "...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // dateTimeGag
            // 
            this.dateTimeGag.CanReset = false;
            this.dateTimeGag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimeGag.EveryDay = false;
            this.dateTimeGag.Name = "dateTimeGag";
            this.dateTimeGag.OK += new System.EventHandler(this.dateTimeGag_OK);
            this.dateTimeGag.Cancel += new System.EventHandler(this.dateTimeGag_Cancel);
            // 
            // SendUpdateLaterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateTimeGag);
            this.Controls.Add(this.filePanel);
            this.Name = "SendUpdateLaterControl";
            this.Size = new System.Drawing.Size(600, 400);
            this.filePanel.ResumeLayout(false);
            this.filePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel filePanel;
        private System.Windows.Forms.Label fileLabel;
        private System.Windows.Forms.TextBox filePathTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton browseButton;
        private DateTimeGag dateTimeGag;
    }
}
