/*
 * A dialog that hosts an OperatorSelectionControl and exposes its selection and options as its own
 * properties. The OK button stays disabled until the control reports a non-empty selection. F5
 * reloads the control, and the all-operators button flips AllOperators and reloads. Typing in the
 * search box restarts a timer, and only when it elapses is the text passed to SetSearchFilter, so
 * filtering runs once per pause rather than per keystroke. SkipRow events from the control are
 * forwarded to the form's own SkipRow subscribers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Sorting;
using Column = XPTable.Models.Column;
using Timer = System.Windows.Forms.Timer;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class OperatorSelectionForm : Form
	{
		private readonly OperatorSelectionControl operatorSelectionControl;
		private readonly Timer timer = new Timer();

		private IContainer components;
		private KryptonSplitContainer splitContainer;
		private Panel searchPanel;
		private TextBox searchTextBox;
		private Label label2;
		private KryptonButton cancelButton;
		private KryptonButton okButton;
		private TextBox hintBox;
		private KryptonButton allOperatorsButton;
		private Label allOperatorsLabel;

		public OperatorSelectionForm(TreeView treeView = null)
		{
			this.InitializeComponent();
			KeyPreview = true;
			KeyDown += precessKeyDown;

			operatorSelectionControl = new OperatorSelectionControl {Dock = DockStyle.Fill};
			operatorSelectionControl.SkipRow += onSkipRow;
			operatorSelectionControl.SelectionChanged += selectionChanged;
			operatorSelectionControl.TreeView = treeView;
			// OK is enabled only by selectionChanged, once the control reports at least one
			// selected ID.
			okButton.Enabled = false;

			splitContainer.Panel1.Controls.Add( operatorSelectionControl );
			
			SetCaptions();
			operatorSelectionControl.SetVisibleColumns();

			searchPanel.Enabled = RemoteServiceProvider.FeatureIsAllowed( Feature.OperatorSelectionFormSearch );

			timer.Interval = Program.SearchTimeout;
			timer.Tick += this.timer_Tick;
		}

		public int[] Selection
		{
			get { return operatorSelectionControl.Selection; }
			set { operatorSelectionControl.Selection = value; }
		}

		public int ProfileId
		{
			set { operatorSelectionControl.ProfileId = value; }
		}

		public int SubdealerId
		{
			set { operatorSelectionControl.SubdealerId = value; }
		}

		public bool SelectOnlyOne
		{
			set
			{
				operatorSelectionControl.SelectOnlyOne = value;
				// The hint box is hidden in single-select mode.
				hintBox.Visible = !value;
			}
		}

		public bool Show999Operator
		{
			set { operatorSelectionControl.Show999Operator = value; }
		}

		public bool IsAllSelected
		{
			get { return operatorSelectionControl.IsAllSelected; }
		}

		public string[] SelectionNames
		{
			get { return operatorSelectionControl.SelectionNames; }
		}

		public event EventHandler<OperatorSelectionControlEventArgs> SkipRow;

		public bool OperatorChecked(int id)
		{
			return operatorSelectionControl.OperatorChecked(id);
		}
		private void onSkipRow( object sender, OperatorSelectionControlEventArgs e )
		{
			if( SkipRow != null )
			{
				SkipRow( sender, e );
			}
		}

		private void selectionChanged( int[] selection )
		{
			okButton.Enabled = (selection.Length != 0);
		}

		private void precessKeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyCode != Keys.F5 )
			{
				return;
			}
			e.Handled = true;
			operatorSelectionControl.RunTransaction();
		}

		public void ShowAllOperatorsButton()
		{
			// Setting Resurrect makes later loads use the menu-aware bridge call, which also
			// returns the AllOperators state.
			operatorSelectionControl.Resurrect = allOperatorsLabel.Visible = allOperatorsButton.Visible = true;
		}
		
		public void SetCaptions()
		{
			operatorSelectionControl.SetCaptions();
		}

		private void allOperatorsButton_Click(object sender, EventArgs e)
		{
			operatorSelectionControl.AllOperators = !operatorSelectionControl.AllOperators;
			operatorSelectionControl.RunTransaction();
		}

		/// <summary>
		/// The control calls this after each load. The button offers the scope opposite to the one
		/// the label shows.
		/// </summary>
		public void SetAllOperatorsButtonText()
		{
			if (operatorSelectionControl.AllOperators)
			{
				allOperatorsButton.Text = Resources.OperatorSelectionForm_OperatorsOfTerminal;
				allOperatorsLabel.Text = Resources.OperatorSelectionForm_AllOperators;
			}
			else
			{
				allOperatorsButton.Text = Resources.OperatorSelectionForm_AllOperators;
				allOperatorsLabel.Text = Resources.OperatorSelectionForm_OperatorsOfTerminal;
			}
		}

		private void searchTextBox_TextChanged( object sender, EventArgs e )
		{
			// Disabling and re-enabling restarts the interval, so the filter applies only after
			// typing pauses for Program.SearchTimeout milliseconds.
			this.timer.Enabled = false;
			this.timer.Enabled = true;
		}

		private void timer_Tick( object sender, EventArgs e )
		{
			// Stopping the timer makes each pause apply the filter once.
			this.timer.Enabled = false;
			operatorSelectionControl.SetSearchFilter( this.searchTextBox.Text );
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OperatorSelectionForm));
			this.splitContainer = new KryptonSplitContainer();
			this.allOperatorsLabel = new Label();
			this.allOperatorsButton = new KryptonButton();
			this.hintBox = new TextBox();
			this.searchPanel = new Panel();
			this.searchTextBox = new TextBox();
			this.label2 = new Label();
			this.cancelButton = new KryptonButton();
			this.okButton = new KryptonButton();
			((ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.searchPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Cursor = Cursors.Default;
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.allOperatorsLabel);
			this.splitContainer.Panel2.Controls.Add(this.allOperatorsButton);
			this.splitContainer.Panel2.Controls.Add(this.hintBox);
			this.splitContainer.Panel2.Controls.Add(this.searchPanel);
			this.splitContainer.Panel2.Controls.Add(this.cancelButton);
			this.splitContainer.Panel2.Controls.Add(this.okButton);
			// 
			// allOperatorsLabel
			// 
			resources.ApplyResources(this.allOperatorsLabel, "allOperatorsLabel");
			this.allOperatorsLabel.BackColor = SystemColors.Window;
			this.allOperatorsLabel.Name = "allOperatorsLabel";
			// 
			// allOperatorsButton
			// 
			resources.ApplyResources(this.allOperatorsButton, "allOperatorsButton");
			this.allOperatorsButton.Name = "allOperatorsButton";
			this.allOperatorsButton.Values.Text = resources.GetString("allOperatorsButton.Values.Text");
			this.allOperatorsButton.Click += new EventHandler(this.allOperatorsButton_Click);
			// 
			// hintBox
			// 
			resources.ApplyResources(this.hintBox, "hintBox");
			this.hintBox.ForeColor = SystemColors.WindowText;
			this.hintBox.Name = "hintBox";
			this.hintBox.ReadOnly = true;
			this.hintBox.TabStop = false;
			// 
			// searchPanel
			// 
			resources.ApplyResources(this.searchPanel, "searchPanel");
			this.searchPanel.BackColor = SystemColors.Window;
			this.searchPanel.Controls.Add(this.searchTextBox);
			this.searchPanel.Controls.Add(this.label2);
			this.searchPanel.Name = "searchPanel";
			// 
			// searchTextBox
			// 
			resources.ApplyResources(this.searchTextBox, "searchTextBox");
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.TextChanged += new EventHandler(this.searchTextBox_TextChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Name = "okButton";
			this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
			// 
			// OperatorSelectionForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "OperatorSelectionForm";
			this.ShowInTaskbar = false;
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			((ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.searchPanel.ResumeLayout(false);
			this.searchPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
