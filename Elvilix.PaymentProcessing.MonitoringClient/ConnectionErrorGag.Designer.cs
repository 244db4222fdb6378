namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ConnectionErrorGag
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionErrorGag));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.goButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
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
            this.panel.Controls.Add(this.goButton);
            this.panel.Controls.Add(this.label);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // goButton
            // 
            this.goButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            resources.ApplyResources(this.goButton, "goButton");
            this.goButton.Name = "goButton";
            this.goButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.goButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.goButton.Values.Image = Properties.Resources.Go;
            this.goButton.Values.Text = resources.GetString("goButton.Values.Text");
            this.goButton.Click += new System.EventHandler(this.goButton_Click);
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.label.Name = "label";
            this.label.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.label.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.label.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.label.Values.ExtraText = resources.GetString("label.Values.ExtraText");
            this.label.Values.Image = Properties.Resources.ConnectionError;
            this.label.Values.Text = resources.GetString("label.Values.Text");
            // 
            // ConnectionErrorGag
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ConnectionErrorGag";
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton goButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label;
    }
}
