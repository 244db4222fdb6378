namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class SimpleGag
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
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.SystemColors.Window;
            this.label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label.Name = "label";
            this.label.Padding = new System.Windows.Forms.Padding(8);
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SimpleGag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Name = "SimpleGag";
            this.Size = new System.Drawing.Size(300, 150);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label;
    }
}
