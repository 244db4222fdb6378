namespace Elvilix.PaymentProcessing.MonitoringClient {
    partial class PaymentExistenceGag {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentExistenceGag));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.paymentsPanel = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.noButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtError = new System.Windows.Forms.TextBox();
            this.yesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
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
            resources.ApplyResources(this.panel, "panel");
            this.panel.Controls.Add(this.paymentsPanel);
            this.panel.Controls.Add(this.textBox1);
            this.panel.Controls.Add(this.noButton);
            this.panel.Controls.Add(this.txtError);
            this.panel.Controls.Add(this.yesButton);
            this.panel.Controls.Add(this.label);
            this.panel.Name = "panel";
            // 
            // paymentsPanel
            // 
            resources.ApplyResources(this.paymentsPanel, "paymentsPanel");
            this.paymentsPanel.Name = "paymentsPanel";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // noButton
            // 
            resources.ApplyResources(this.noButton, "noButton");
            this.noButton.Name = "noButton";
            this.noButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.noButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.noButton.Values.Text = resources.GetString("noButton.Values.Text");
            this.noButton.Click += new System.EventHandler(this.noButton_Click);
            // 
            // txtError
            // 
            resources.ApplyResources(this.txtError, "txtError");
            this.txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtError.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            // 
            // yesButton
            // 
            resources.ApplyResources(this.yesButton, "yesButton");
            this.yesButton.Name = "yesButton";
            this.yesButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.yesButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.yesButton.Values.Text = resources.GetString("yesButton.Values.Text");
            this.yesButton.Click += new System.EventHandler(this.yesButton_Click);
            // 
            // label
            // 
            this.label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            this.label.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.label.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.label.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Info;
            this.label.Values.Text = resources.GetString("label.Values.Text");
            // 
            // PaymentExistenceGag
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PaymentExistenceGag";
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton yesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label;
        private System.Windows.Forms.TextBox txtError;
        private ComponentFactory.Krypton.Toolkit.KryptonButton noButton;
        private System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Panel paymentsPanel;
    }
}
