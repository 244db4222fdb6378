namespace Elvilix.PaymentProcessing.MonitoringClient {
	partial class GatewaySelectionForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Interface initialization code in a Designer stlye

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewaySelectionForm));
			this.splitContainer = new global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.hintBox = new System.Windows.Forms.TextBox();
			this.searchPanel = new System.Windows.Forms.Panel();
			this.searchTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cancelButton = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.okButton = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.searchPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.PaletteMode = global::ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.PaletteMode = global::ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.hintBox);
			this.splitContainer.Panel2.Controls.Add(this.searchPanel);
			this.splitContainer.Panel2.Controls.Add(this.cancelButton);
			this.splitContainer.Panel2.Controls.Add(this.okButton);
			this.splitContainer.Panel2.PaletteMode = global::ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// hintBox
			// 
			resources.ApplyResources(this.hintBox, "hintBox");
			this.hintBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.hintBox.Name = "hintBox";
			this.hintBox.ReadOnly = true;
			this.hintBox.TabStop = false;
			// 
			// searchPanel
			// 
			resources.ApplyResources(this.searchPanel, "searchPanel");
			this.searchPanel.BackColor = System.Drawing.SystemColors.Window;
			this.searchPanel.Controls.Add(this.searchTextBox);
			this.searchPanel.Controls.Add(this.label2);
			this.searchPanel.Name = "searchPanel";
			// 
			// searchTextBox
			// 
			resources.ApplyResources(this.searchTextBox, "searchTextBox");
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.PaletteMode = global::ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.okButton.PaletteMode = global::ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
			// 
			// GatewaySelectionForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "GatewaySelectionForm";
			this.ShowInTaskbar = false;
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.searchPanel.ResumeLayout(false);
			this.searchPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion

		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitContainer;
		private System.Windows.Forms.Panel searchPanel;
		private System.Windows.Forms.TextBox searchTextBox;
		private System.Windows.Forms.Label label2;
		private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
		private System.Windows.Forms.TextBox hintBox;
	}
}
