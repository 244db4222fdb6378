namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ServerSideErrorGag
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.errorTextBox = new System.Windows.Forms.TextBox();
            this.goButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 440F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // panel
            // 
            this.panel.Controls.Add(this.label);
            this.panel.Controls.Add(this.errorTextBox);
            this.panel.Controls.Add(this.goButton);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Name = "panel";
            // 
            // label
            // 
            this.label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.label.Location = new System.Drawing.Point(4, 4);
            this.label.Name = "label";
            this.label.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label.Size = new System.Drawing.Size(430, 40);
            this.label.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.label.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.label.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.label.TabStop = false;
            this.label.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.ConnectionError;
            this.label.Values.Text = "The server could not complete the request";
            // 
            // errorTextBox
            // 
            this.errorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.errorTextBox.Location = new System.Drawing.Point(10, 50);
            this.errorTextBox.Multiline = true;
            this.errorTextBox.Name = "errorTextBox";
            this.errorTextBox.ReadOnly = true;
            this.errorTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.errorTextBox.Size = new System.Drawing.Size(420, 92);
            this.errorTextBox.TabStop = false;
            // 
            // goButton
            // 
            this.goButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.goButton.Location = new System.Drawing.Point(334, 150);
            this.goButton.Name = "goButton";
            this.goButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.goButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.goButton.Size = new System.Drawing.Size(100, 30);
            this.goButton.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.goButton.Values.Text = "Go";
            this.goButton.Click += new System.EventHandler(this.goButton_Click);
            // 
            // ServerSideErrorGag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ServerSideErrorGag";
            this.Size = new System.Drawing.Size(600, 400);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        protected ComponentFactory.Krypton.Toolkit.KryptonLabel label;
        private System.Windows.Forms.TextBox errorTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton goButton;
    }
}
