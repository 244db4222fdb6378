namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class SendProfileLaterControl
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
            this.profilePanel = new System.Windows.Forms.Panel();
            this.profileLabel = new System.Windows.Forms.Label();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.dateTimeGag = new Elvilix.PaymentProcessing.MonitoringClient.DateTimeGag();
            this.profilePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // profilePanel
            // 
            this.profilePanel.BackColor = System.Drawing.Color.White;
            this.profilePanel.Controls.Add(this.profileLabel);
            this.profilePanel.Controls.Add(this.profileComboBox);
            this.profilePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.profilePanel.Name = "profilePanel";
            this.profilePanel.Size = new System.Drawing.Size(600, 64);
            // 
            // profileLabel
            // 
            this.profileLabel.Location = new System.Drawing.Point(10, 8);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new System.Drawing.Size(500, 18);
            this.profileLabel.Text = "Profile:";
            // 
            // profileComboBox
            // 
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.Location = new System.Drawing.Point(10, 30);
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.Size = new System.Drawing.Size(360, 21);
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
            // SendProfileLaterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateTimeGag);
            this.Controls.Add(this.profilePanel);
            this.Name = "SendProfileLaterControl";
            this.Size = new System.Drawing.Size(600, 400);
            this.profilePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel profilePanel;
        private System.Windows.Forms.Label profileLabel;
        private System.Windows.Forms.ComboBox profileComboBox;
        private DateTimeGag dateTimeGag;
    }
}
