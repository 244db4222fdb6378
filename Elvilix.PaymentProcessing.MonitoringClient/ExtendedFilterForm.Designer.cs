namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ExtendedFilterForm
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
            this.panel = new System.Windows.Forms.Panel();
            this.extendedFilterControl = new Elvilix.PaymentProcessing.MonitoringClient.ExtendedFilterControl();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            // The control fits the height of its panel's parent, this form, to its fields when it
            // loads, so it must sit one level below the form.
            this.panel.Controls.Add(this.extendedFilterControl);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // extendedFilterControl
            // 
            this.extendedFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedFilterControl.Name = "extendedFilterControl";
            this.extendedFilterControl.OK += new System.EventHandler(this.extendedFilterControl_OK);
            this.extendedFilterControl.Cancel += new System.EventHandler(this.extendedFilterControl_Cancel);
            // 
            // ExtendedFilterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 300);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExtendedFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extended filter";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel;
        public ExtendedFilterControl extendedFilterControl;
    }
}
