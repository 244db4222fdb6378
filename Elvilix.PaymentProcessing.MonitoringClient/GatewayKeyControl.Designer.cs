namespace Elvilix.PaymentProcessing.MonitoringClient
{
     partial class GatewayKeyControl
     {
          /// <summary> 
          /// Required designer variable.
          /// </summary>
          private System.ComponentModel.IContainer components = null;

          /// <summary> 
          /// Clean up any resources being used.
          /// </summary>
          /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
          protected override void Dispose(bool disposing)
          {
               if (disposing && (this.components != null)) {
                    this.components.Dispose();
               }
               base.Dispose(disposing);
          }

          #region Designer generated code

          /// <summary> 
          /// Required method for Designer support - do not modify 
          /// the contents of this method with the code editor.
          /// </summary>
          private void InitializeComponent()
          {
               this.components = new System.ComponentModel.Container();
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayKeyControl));
               XPTable.Models.DataSourceColumnBinder dataTable_DataSourceColumnBinder = new XPTable.Models.DataSourceColumnBinder();
               XPTable.Renderers.DragDropRenderer dataTable_DragDropRenderer = new XPTable.Renderers.DragDropRenderer();
               ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel26;
               this.threshold1Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
               this.threshold0Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
               this.priorityLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
               this.highPriorityLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
               this.groupBox1 = new System.Windows.Forms.GroupBox();
               this.dataTable = new XPDataTable.XPDataTable();
               this.dataColumnModel = new XPTable.Models.ColumnModel();
               this.nameColumn = new XPTable.Models.TextColumn();
               this.valueColumn = new XPTable.Models.TextColumn();
               this.browseColumn = new XPTable.Models.ButtonColumn();
               this.forceCreditCheckBox = new System.Windows.Forms.CheckBox();
               this.allPaymentsCheckBox = new System.Windows.Forms.CheckBox();
               this.threshold0TextBox = new System.Windows.Forms.TextBox();
               this.threshold1TextBox = new System.Windows.Forms.TextBox();
               this.priorityTextBox = new System.Windows.Forms.TextBox();
               this.virtualAccountCheckBox = new System.Windows.Forms.CheckBox();
               this.highPriorityPictureBox = new System.Windows.Forms.PictureBox();
               this.updateDictionary = new System.Windows.Forms.Button();
               this.testButton = new System.Windows.Forms.Button();
               this.keyIDTextBox = new System.Windows.Forms.TextBox();
               this.enabledCheckBox = new System.Windows.Forms.CheckBox();
               this.animationTimer = new System.Windows.Forms.Timer(this.components);
               kryptonLabel26 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
               this.groupBox1.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.highPriorityPictureBox)).BeginInit();
               this.SuspendLayout();
               // 
               // kryptonLabel26
               // 
               resources.ApplyResources(kryptonLabel26, "kryptonLabel26");
               kryptonLabel26.Name = "kryptonLabel26";
               kryptonLabel26.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
               kryptonLabel26.TabStop = false;
               kryptonLabel26.Values.Text = resources.GetString("kryptonLabel26.Values.Text");
               // 
               // threshold1Label
               // 
               resources.ApplyResources(this.threshold1Label, "threshold1Label");
               this.threshold1Label.Name = "threshold1Label";
               this.threshold1Label.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
               this.threshold1Label.TabStop = false;
               this.threshold1Label.Values.Text = resources.GetString("threshold1Label.Values.Text");
               // 
               // threshold0Label
               // 
               resources.ApplyResources(this.threshold0Label, "threshold0Label");
               this.threshold0Label.Name = "threshold0Label";
               this.threshold0Label.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
               this.threshold0Label.TabStop = false;
               this.threshold0Label.Values.Text = resources.GetString("threshold0Label.Values.Text");
               // 
               // priorityLabel
               // 
               resources.ApplyResources(this.priorityLabel, "priorityLabel");
               this.priorityLabel.Name = "priorityLabel";
               this.priorityLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
               this.priorityLabel.TabStop = false;
               this.priorityLabel.Values.Text = resources.GetString("priorityLabel.Values.Text");
               // 
               // highPriorityLabel
               // 
               resources.ApplyResources(this.highPriorityLabel, "highPriorityLabel");
               this.highPriorityLabel.Name = "highPriorityLabel";
               this.highPriorityLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
               this.highPriorityLabel.TabStop = false;
               this.highPriorityLabel.Values.Text = resources.GetString("highPriorityLabel.Values.Text");
               // 
               // groupBox1
               // 
               this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
               this.groupBox1.Controls.Add(this.dataTable);
               this.groupBox1.Controls.Add(this.forceCreditCheckBox);
               this.groupBox1.Controls.Add(this.allPaymentsCheckBox);
               this.groupBox1.Controls.Add(this.threshold0TextBox);
               this.groupBox1.Controls.Add(this.threshold0Label);
               this.groupBox1.Controls.Add(this.threshold1TextBox);
               this.groupBox1.Controls.Add(this.threshold1Label);
               this.groupBox1.Controls.Add(this.priorityTextBox);
               this.groupBox1.Controls.Add(this.priorityLabel);
               this.groupBox1.Controls.Add(this.virtualAccountCheckBox);
               this.groupBox1.Controls.Add(this.highPriorityLabel);
               this.groupBox1.Controls.Add(this.highPriorityPictureBox);
               this.groupBox1.Controls.Add(this.updateDictionary);
               this.groupBox1.Controls.Add(this.testButton);
               this.groupBox1.Controls.Add(this.keyIDTextBox);
               this.groupBox1.Controls.Add(kryptonLabel26);
               this.groupBox1.Controls.Add(this.enabledCheckBox);
               resources.ApplyResources(this.groupBox1, "groupBox1");
               this.groupBox1.Name = "groupBox1";
               this.groupBox1.TabStop = false;
               this.groupBox1.MouseCaptureChanged += new System.EventHandler(this.groupBox1_MouseCaptureChanged);
               // 
               // dataTable
               // 
               resources.ApplyResources(this.dataTable, "dataTable");
               this.dataTable.BorderColor = System.Drawing.Color.Black;
               this.dataTable.ColumnModel = this.dataColumnModel;
               this.dataTable.DataMember = null;
               this.dataTable.DataSourceColumnBinder = dataTable_DataSourceColumnBinder;
               dataTable_DragDropRenderer.ForeColor = System.Drawing.Color.Red;
               this.dataTable.DragDropRenderer = dataTable_DragDropRenderer;
               this.dataTable.EnableHeaderContextMenu = false;
               this.dataTable.EnableToolTips = true;
               this.dataTable.ExtraRowHeight = 4;
               this.dataTable.FileNameSettings = null;
               this.dataTable.FullRowSelect = true;
               this.dataTable.GridLines = XPTable.Models.GridLines.Both;
               this.dataTable.GridLinesContrainedToData = false;
               this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
               this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
               this.dataTable.Name = "dataTable";
               this.dataTable.Scrollable = false;
               this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
               this.dataTable.TableModel = null;
               this.dataTable.ToolTipAutomaticDelay = 100;
               this.dataTable.ToolTipAutoPopDelay = 10000;
               this.dataTable.ToolTipInitialDelay = 100;
               this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
               this.dataTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellClick);
               this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
               // 
               // dataColumnModel
               // 
               this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.nameColumn,
            this.valueColumn,
            this.browseColumn});
               this.dataColumnModel.HeaderHeight = 30;
               // 
               // nameColumn
               // 
               this.nameColumn.Editable = false;
               this.nameColumn.IsTextTrimmed = false;
               this.nameColumn.Selectable = false;
               this.nameColumn.Sortable = false;
               resources.ApplyResources(this.nameColumn, "nameColumn");
               // 
               // valueColumn
               // 
               this.valueColumn.IsTextTrimmed = false;
               this.valueColumn.Selectable = false;
               this.valueColumn.Sortable = false;
               resources.ApplyResources(this.valueColumn, "valueColumn");
               // 
               // browseColumn
               // 
               this.browseColumn.IsTextTrimmed = false;
               this.browseColumn.Resizable = false;
               this.browseColumn.Sortable = false;
               resources.ApplyResources(this.browseColumn, "browseColumn");
               // 
               // forceCreditCheckBox
               // 
               resources.ApplyResources(this.forceCreditCheckBox, "forceCreditCheckBox");
               this.forceCreditCheckBox.Name = "forceCreditCheckBox";
               this.forceCreditCheckBox.UseVisualStyleBackColor = true;
               // 
               // allPaymentsCheckBox
               // 
               resources.ApplyResources(this.allPaymentsCheckBox, "allPaymentsCheckBox");
               this.allPaymentsCheckBox.Name = "allPaymentsCheckBox";
               this.allPaymentsCheckBox.UseVisualStyleBackColor = true;
               this.allPaymentsCheckBox.CheckedChanged += new System.EventHandler(this.allPaymentsCheckBox_CheckedChanged);
               // 
               // threshold0TextBox
               // 
               this.threshold0TextBox.BackColor = System.Drawing.SystemColors.Window;
               resources.ApplyResources(this.threshold0TextBox, "threshold0TextBox");
               this.threshold0TextBox.Name = "threshold0TextBox";
               // 
               // threshold1TextBox
               // 
               this.threshold1TextBox.BackColor = System.Drawing.SystemColors.Window;
               resources.ApplyResources(this.threshold1TextBox, "threshold1TextBox");
               this.threshold1TextBox.Name = "threshold1TextBox";
               // 
               // priorityTextBox
               // 
               resources.ApplyResources(this.priorityTextBox, "priorityTextBox");
               this.priorityTextBox.BackColor = System.Drawing.SystemColors.Window;
               this.priorityTextBox.Name = "priorityTextBox";
               this.priorityTextBox.TextChanged += new System.EventHandler(this.priorityTextBox_TextChanged);
               this.priorityTextBox.Leave += new System.EventHandler(this.priorityTextBox_Leave);
               // 
               // virtualAccountCheckBox
               // 
               resources.ApplyResources(this.virtualAccountCheckBox, "virtualAccountCheckBox");
               this.virtualAccountCheckBox.Checked = true;
               this.virtualAccountCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
               this.virtualAccountCheckBox.Name = "virtualAccountCheckBox";
               this.virtualAccountCheckBox.UseVisualStyleBackColor = true;
               // 
               // highPriorityPictureBox
               // 
               resources.ApplyResources(this.highPriorityPictureBox, "highPriorityPictureBox");
               this.highPriorityPictureBox.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.OK;
               this.highPriorityPictureBox.Name = "highPriorityPictureBox";
               this.highPriorityPictureBox.TabStop = false;
               // 
               // updateDictionary
               // 
               resources.ApplyResources(this.updateDictionary, "updateDictionary");
               this.updateDictionary.Name = "updateDictionary";
               this.updateDictionary.UseVisualStyleBackColor = true;
               // 
               // testButton
               // 
               resources.ApplyResources(this.testButton, "testButton");
               this.testButton.Name = "testButton";
               this.testButton.UseVisualStyleBackColor = true;
               // 
               // keyIDTextBox
               // 
               this.keyIDTextBox.BackColor = System.Drawing.SystemColors.Window;
               resources.ApplyResources(this.keyIDTextBox, "keyIDTextBox");
               this.keyIDTextBox.Name = "keyIDTextBox";
               this.keyIDTextBox.ReadOnly = true;
               this.keyIDTextBox.TabStop = false;
               // 
               // enabledCheckBox
               // 
               resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
               this.enabledCheckBox.Checked = true;
               this.enabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
               this.enabledCheckBox.Name = "enabledCheckBox";
               this.enabledCheckBox.UseVisualStyleBackColor = true;
               this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.enabledCheckBox_CheckedChanged);
               // 
               // animationTimer
               // 
               this.animationTimer.Interval = 50;
               this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
               // 
               // GatewayKeyControl
               // 
               resources.ApplyResources(this, "$this");
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.Controls.Add(this.groupBox1);
               this.Name = "GatewayKeyControl";
               this.Load += new System.EventHandler(this.GatewayKeyControl_Load);
               this.groupBox1.ResumeLayout(false);
               this.groupBox1.PerformLayout();
               ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.highPriorityPictureBox)).EndInit();
               this.ResumeLayout(false);

          }
          #endregion
          private System.Windows.Forms.GroupBox groupBox1;
          private System.Windows.Forms.CheckBox enabledCheckBox;
          private XPDataTable.XPDataTable dataTable;
          private XPTable.Models.ColumnModel dataColumnModel;
          private XPTable.Models.TextColumn nameColumn;
          private XPTable.Models.TextColumn valueColumn;
          private XPTable.Models.ButtonColumn browseColumn;
          private System.Windows.Forms.Timer animationTimer;
          private System.Windows.Forms.TextBox keyIDTextBox;
          private System.Windows.Forms.Button testButton;
          private System.Windows.Forms.Button updateDictionary;
          private System.Windows.Forms.PictureBox highPriorityPictureBox;
          private ComponentFactory.Krypton.Toolkit.KryptonLabel highPriorityLabel;
          private System.Windows.Forms.CheckBox virtualAccountCheckBox;
          private System.Windows.Forms.TextBox priorityTextBox;
          private System.Windows.Forms.TextBox threshold0TextBox;
          private System.Windows.Forms.TextBox threshold1TextBox;
          private System.Windows.Forms.CheckBox forceCreditCheckBox;
          private System.Windows.Forms.CheckBox allPaymentsCheckBox;
          private ComponentFactory.Krypton.Toolkit.KryptonLabel priorityLabel;
          private ComponentFactory.Krypton.Toolkit.KryptonLabel threshold0Label;
          private ComponentFactory.Krypton.Toolkit.KryptonLabel threshold1Label;
     }
}
