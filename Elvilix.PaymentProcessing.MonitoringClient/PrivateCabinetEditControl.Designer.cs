using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PrivateCabinetEditControl
    {
        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code
        private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivateCabinetEditControl));
			this.nameColumn = new XPTable.Models.TextColumn();
			this.valueColumn = new XPTable.Models.TextColumn();
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel = new System.Windows.Forms.Panel();
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.monthLimitTextBox = new System.Windows.Forms.TextBox();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.weekLimitTextBox = new System.Windows.Forms.TextBox();
			this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dayLimitTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel.SuspendLayout();
			this.mainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// nameColumn
			// 
			this.nameColumn.Editable = false;
			this.nameColumn.Text = "Параметр";
			// 
			// valueColumn
			// 
			this.valueColumn.Text = "Значение";
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
			resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
			this.bottomMostPanel.Name = "bottomMostPanel";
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
			this.panel.Controls.Add(this.mainGroupBox);
			this.panel.Controls.Add(this.okButton);
			this.panel.Controls.Add(this.cancelButton);
			resources.ApplyResources(this.panel, "panel");
			this.panel.Name = "panel";
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.mainGroupBox.Controls.Add(this.kryptonLabel2);
			this.mainGroupBox.Controls.Add(this.monthLimitTextBox);
			this.mainGroupBox.Controls.Add(this.kryptonLabel1);
			this.mainGroupBox.Controls.Add(this.weekLimitTextBox);
			this.mainGroupBox.Controls.Add(this.nameLabel);
			this.mainGroupBox.Controls.Add(this.dayLimitTextBox);
			resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
			this.mainGroupBox.Name = "mainGroupBox";
			this.mainGroupBox.TabStop = false;
			// 
			// kryptonLabel2
			// 
			resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.TabStop = false;
			this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
			// 
			// monthLimitTextBox
			// 
			resources.ApplyResources(this.monthLimitTextBox, "monthLimitTextBox");
			this.monthLimitTextBox.Name = "monthLimitTextBox";
			// 
			// kryptonLabel1
			// 
			resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.TabStop = false;
			this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
			// 
			// weekLimitTextBox
			// 
			resources.ApplyResources(this.weekLimitTextBox, "weekLimitTextBox");
			this.weekLimitTextBox.Name = "weekLimitTextBox";
			// 
			// nameLabel
			// 
			resources.ApplyResources(this.nameLabel, "nameLabel");
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.TabStop = false;
			this.nameLabel.Values.Text = resources.GetString("nameLabel.Values.Text");
			// 
			// dayLimitTextBox
			// 
			resources.ApplyResources(this.dayLimitTextBox, "dayLimitTextBox");
			this.dayLimitTextBox.Name = "dayLimitTextBox";
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// PrivateCabinetEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "PrivateCabinetEditControl";
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion

        protected override void Dispose(bool disposing) {
		    if (disposing && (components != null)) {
		        components.Dispose();
		    }
		    base.Dispose(disposing);
        }
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn valueColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private System.Windows.Forms.TextBox dayLimitTextBox;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.TextBox monthLimitTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.TextBox weekLimitTextBox;
    }
}
