namespace Elvilix.PaymentProcessing.MonitoringClient
{
  partial class SubdealerServicesControl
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

    #region Component Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubdealerServicesControl));
      this.nameColumn = new XPTable.Models.TextColumn();
      this.valueColumn = new XPTable.Models.TextColumn();
      this.dataColumnModel = new XPTable.Models.ColumnModel();
      this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.panel = new System.Windows.Forms.Panel();
      this.mainGroupBox = new System.Windows.Forms.GroupBox();
      this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.terminalsCountTextBox = new System.Windows.Forms.TextBox();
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
      // dataColumnModel
      // 
      this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.nameColumn,
            this.valueColumn});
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
      this.mainGroupBox.Controls.Add(this.nameLabel);
      this.mainGroupBox.Controls.Add(this.terminalsCountTextBox);
      resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
      this.mainGroupBox.Name = "mainGroupBox";
      this.mainGroupBox.TabStop = false;
      // 
      // nameLabel
      // 
      resources.ApplyResources(this.nameLabel, "nameLabel");
      this.nameLabel.Name = "nameLabel";
      this.nameLabel.TabStop = false;
      this.nameLabel.Values.Text = resources.GetString("nameLabel.Values.Text");
      // 
      // terminalsCountTextBox
      // 
      resources.ApplyResources(this.terminalsCountTextBox, "terminalsCountTextBox");
      this.terminalsCountTextBox.Name = "terminalsCountTextBox";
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
      // SubdealerServicesControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.bottomMostPanel);
      this.Name = "SubdealerServicesControl";
      ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
      this.bottomMostPanel.ResumeLayout(false);
      this.tableLayoutPanel.ResumeLayout(false);
      this.panel.ResumeLayout(false);
      this.mainGroupBox.ResumeLayout(false);
      this.mainGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    private XPTable.Models.ColumnModel dataColumnModel;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.Panel panel;
    private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
    private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
    private System.Windows.Forms.TextBox terminalsCountTextBox;
    private System.Windows.Forms.GroupBox mainGroupBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
    private XPTable.Models.TextColumn nameColumn;
    private XPTable.Models.TextColumn valueColumn;
  }
}
