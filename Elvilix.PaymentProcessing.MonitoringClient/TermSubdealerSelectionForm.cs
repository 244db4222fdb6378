/*
 * Dialog for choosing terminals, either directly or through subdealers, on two tabs that each host
 * a selection control created and loaded in the constructor. The two controls share a subdealer
 * selection. It is copied into the terminal control when that tab is shown or when OK is pressed
 * on the subdealer tab, and copied back when the subdealer tab is shown. This way the selection
 * properties, which read the terminal control, see subdealer choices. Search boxes are debounced
 * by a timer, F5 reloads the visible tab, and an optional group name panel gates OK.
 */
using System;
using System.Drawing;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class TermSubdealerSelectionForm : Form
	{
		private readonly SubdealerSelectionControl subdealerSelectionControl;
		private readonly TerminalSelectionControl terminalSelectionControl;
		private readonly Timer timer = new Timer();
        private System.ComponentModel.IContainer components;
        private KryptonSplitContainer splitContainer;
        private KryptonButton cancelButton;
        private KryptonButton okButton;
        private XPTable.Models.CheckBoxColumn checkColumn;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn addressColumn;
        private XPTable.Models.TextColumn memoColumn;
        private System.Windows.Forms.Panel groupPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox groupName;
        private System.Windows.Forms.Panel searchPanel;
        private System.Windows.Forms.TextBox terminalSearchTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage terminalPage;
        private System.Windows.Forms.TabPage subdealerPage;
        private System.Windows.Forms.TextBox hintBox;
        private System.Windows.Forms.TextBox subdealerSearchTextBox;

        public TermSubdealerSelectionForm()
		{
			//
			// Required for Windows Form Designer support
			//
		    InitializeComponent();
		    KeyPreview = true;
		    KeyDown += precessKeyDown;

			terminalSelectionControl = new TerminalSelectionControl {Dock = DockStyle.Fill};
			// Both controls' SkipRow events go to one handler, which re-raises them as
			// SkipTerminalRow with the original sender, so subscribers can tell which list raised
			// it.
			terminalSelectionControl.SkipRow += onSkipTerminalRow;
			terminalSelectionControl.RunTransaction();
			terminalPage.Controls.Add(terminalSelectionControl);

            subdealerSelectionControl = new SubdealerSelectionControl {Dock = DockStyle.Fill};
			subdealerSelectionControl.SkipRow += onSkipTerminalRow;
			subdealerSelectionControl.ThreeState = true;
			subdealerSelectionControl.RunTransaction();
			subdealerPage.Controls.Add(subdealerSelectionControl);

			SetCaptions();
			terminalSelectionControl.SetVisibleColumns();
			subdealerSelectionControl.SetVisibleColumns();
            searchPanel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.TerminalSearch);

			timer.Interval = Program.SearchTimeout;
			timer.Tick += timer_Tick;
		}

		/// <summary>
		/// Reads and writes only the terminal control; subdealer choices reach it through the
		/// SubdealerSelection copies made on tab switch and on OK.
		/// </summary>
		public int[] Selection
		{
			get { return terminalSelectionControl.Selection; } 
			set	{ terminalSelectionControl.Selection = value; }
		}

		public int MinVersion { get { return terminalSelectionControl.MinVersion; } }

		public bool SelectOnlyOne
		{
			set { terminalSelectionControl.SelectOnlyOne = value; }
		}

		public bool IsAllSelected
		{
			get { return terminalSelectionControl.IsAllSelected; }
		}

		public string[] SelectionNames
		{
			get { return terminalSelectionControl.SelectionNames; } 
		}
		
		public string GroupName
		{
			get { return groupName.Text; }
			set { groupName.Text = value; }
		}

        public event EventHandler<TerminalSelectionControlEventArgs> SkipTerminalRow;

        protected override void
          OnLoad( EventArgs e )
        {
          base.OnLoad( e );
          // Shrinks a form taller than its screen to the screen height minus 40; for example, a
          // form 1100 high on a 1080-pixel screen becomes 1040. Shorter forms are left alone.
          Screen scrn = Screen.FromControl( this );
          if ( this.Height > scrn.Bounds.Height )
            this.Height = scrn.Bounds.Height - 40;
        }

        private void onSkipTerminalRow(object sender, TerminalSelectionControlEventArgs e)
		{
			SkipTerminalRow?.Invoke(sender, e);
		}

        private void precessKeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode != Keys.F5 )
            {
              return;
            }

            // F5 is marked handled and reloads only the list on the visible tab.
            e.Handled = true;
            if ( tabControl.SelectedTab == terminalPage )
            {
              terminalSelectionControl.RunTransaction();
            }
            else
            {
              subdealerSelectionControl.RunTransaction();
            }
        }

        private void groupName_TextChanged(object sender, EventArgs e)
        {
            // OK is allowed only with a non-empty group name. This handler fires only on edits, so
            // ShowGroupName sets the starting state.
            okButton.Enabled = groupName.Text != "";
        }

        public void
          ShowGroupName()
        {
          // Syncs OK with the current name when the panel is shown, so a form opened with an empty
          // name cannot be confirmed.
          groupPanel.Visible = true;
          
            if ( groupName.Text != "" )
            {
              okButton.Enabled = true;
            }
            else
            {
              okButton.Enabled = false;
            }
        }

        public void SetCaptions()
		{
			terminalSelectionControl.SetCaptions();
			// The window title fills the resource format with the Terminals caption in its
			// Padej.Vinit form; the tab titles use the Padej.Imenit form.
			Text = string.Format(Resources.TermSubdealerSelectionForm_Select, InterfaceSettings.GetText(Caption.Terminals, Padej.Vinit));

          terminalPage.Text = InterfaceSettings.GetText(Caption.Terminals, Padej.Imenit, true);
          subdealerPage.Text = InterfaceSettings.GetText(Caption.Subdealers, Padej.Imenit, true);
		}

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
          // Entering the terminal tab pushes subdealer choices into the terminal control, and
          // entering the subdealer tab pulls them back. Each switch also changes which search box
          // is visible in the shared panel.
          if ( tabControl.SelectedTab == terminalPage )
          {
            terminalSelectionControl.SubdealerSelection = subdealerSelectionControl.Selection;
            subdealerSearchTextBox.Visible = false;
            terminalSearchTextBox.Visible = true;
          }
          else
          {
            subdealerSelectionControl.Selection = terminalSelectionControl.SubdealerSelection;
            subdealerSearchTextBox.Visible = true;
            terminalSearchTextBox.Visible = false;
          }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
          // On the subdealer tab, no tab switch has copied the latest choices yet, so OK copies
          // them before the dialog returns and the caller reads Selection.
          if ( tabControl.SelectedTab == subdealerPage )
          {
            terminalSelectionControl.SubdealerSelection = subdealerSelectionControl.Selection;
          }
        }

        private void searchTextBox_TextChanged( object sender, EventArgs e )
        {
          // Disabling then enabling restarts the countdown. Typing several letters quickly
          // therefore fires one tick, a full interval after the last key.
          timer.Enabled = false;
          timer.Enabled = true;
        }

        private void
          timer_Tick( object sender, EventArgs e )
        {
          // Stopped first so each pause applies the filters once; both filters are set whichever
          // tab is visible.
          timer.Enabled = false;

          subdealerSelectionControl.SetSearchFilter( subdealerSearchTextBox.Text );
          terminalSelectionControl.SetSearchFilter( terminalSearchTextBox.Text );  
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
              new System.ComponentModel.ComponentResourceManager( typeof( TermSubdealerSelectionForm ) );
            this.splitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.terminalPage = new System.Windows.Forms.TabPage();
            this.subdealerPage = new System.Windows.Forms.TabPage();
            this.hintBox = new System.Windows.Forms.TextBox();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.subdealerSearchTextBox = new System.Windows.Forms.TextBox();
            this.terminalSearchTextBox = new Elvilix.PaymentProcessing.MonitoringClient.TextBoxWithClipboard();
            this.label2 = new System.Windows.Forms.Label();
            this.groupPanel = new System.Windows.Forms.Panel();
            this.groupName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkColumn = new XPTable.Models.CheckBoxColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.addressColumn = new XPTable.Models.TextColumn();
            this.memoColumn = new XPTable.Models.TextColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.groupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources( this.splitContainer, "splitContainer" );
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add( this.tabControl );
            this.splitContainer.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add( this.hintBox );
            this.splitContainer.Panel2.Controls.Add( this.searchPanel );
            this.splitContainer.Panel2.Controls.Add( this.groupPanel );
            this.splitContainer.Panel2.Controls.Add( this.cancelButton );
            this.splitContainer.Panel2.Controls.Add( this.okButton );
            this.splitContainer.Panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add( this.terminalPage );
            this.tabControl.Controls.Add( this.subdealerPage );
            resources.ApplyResources( this.tabControl, "tabControl" );
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler( this.tabControl_SelectedIndexChanged );
            // 
            // terminalPage
            // 
            resources.ApplyResources( this.terminalPage, "terminalPage" );
            this.terminalPage.Name = "terminalPage";
            this.terminalPage.UseVisualStyleBackColor = true;
            // 
            // subdealerPage
            // 
            resources.ApplyResources( this.subdealerPage, "subdealerPage" );
            this.subdealerPage.Name = "subdealerPage";
            this.subdealerPage.UseVisualStyleBackColor = true;
            // 
            // hintBox
            // 
            resources.ApplyResources( this.hintBox, "hintBox" );
            this.hintBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.hintBox.Name = "hintBox";
            this.hintBox.ReadOnly = true;
            this.hintBox.TabStop = false;
            // 
            // searchPanel
            // 
            resources.ApplyResources( this.searchPanel, "searchPanel" );
            this.searchPanel.BackColor = System.Drawing.SystemColors.Window;
            this.searchPanel.Controls.Add( this.subdealerSearchTextBox );
            this.searchPanel.Controls.Add( this.terminalSearchTextBox );
            this.searchPanel.Controls.Add( this.label2 );
            this.searchPanel.Name = "searchPanel";
            // 
            // subdealerSearchTextBox
            // 
            resources.ApplyResources( this.subdealerSearchTextBox, "subdealerSearchTextBox" );
            this.subdealerSearchTextBox.Name = "subdealerSearchTextBox";
            this.subdealerSearchTextBox.TextChanged += new System.EventHandler( this.searchTextBox_TextChanged );
            // 
            // terminalSearchTextBox
            // 
            resources.ApplyResources( this.terminalSearchTextBox, "terminalSearchTextBox" );
            this.terminalSearchTextBox.Name = "terminalSearchTextBox";
            this.terminalSearchTextBox.TextChanged += new System.EventHandler( this.searchTextBox_TextChanged );
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
			// 
			// groupPanel
			// 
			resources.ApplyResources( this.groupPanel, "groupPanel" );
            this.groupPanel.BackColor = System.Drawing.SystemColors.Window;
			this.groupPanel.Controls.Add( this.groupName );
			this.groupPanel.Controls.Add( this.label1 );
			this.groupPanel.Name = "groupPanel";
			// 
			// groupName
			// 
			resources.ApplyResources( this.groupName, "groupName" );
			this.groupName.Name = "groupName";
			this.groupName.TextChanged += new System.EventHandler( this.groupName_TextChanged );
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// cancelButton
			// 
			resources.ApplyResources( this.cancelButton, "cancelButton" );
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.cancelButton.Values.Text = resources.GetString( "cancelButton.Values.Text" );
			// 
			// okButton
			// 
			resources.ApplyResources( this.okButton, "okButton" );
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.okButton.Values.Text = resources.GetString( "okButton.Values.Text" );
			this.okButton.Click += new System.EventHandler( this.okButton_Click );
			// 
			// checkColumn
			// 
			this.checkColumn.IsTextTrimmed = false;
			this.checkColumn.Resizable = false;
			this.checkColumn.Selectable = false;
			this.checkColumn.Sortable = false;
			resources.ApplyResources( this.checkColumn, "checkColumn" );
			// 
			// nameColumn
			// 
			this.nameColumn.Editable = false;
			this.nameColumn.IsTextTrimmed = false;
			this.nameColumn.Selectable = false;
			resources.ApplyResources( this.nameColumn, "nameColumn" );
			// 
			// addressColumn
			// 
			this.addressColumn.Editable = false;
			this.addressColumn.IsTextTrimmed = false;
			this.addressColumn.Selectable = false;
			resources.ApplyResources( this.addressColumn, "addressColumn" );
			// 
			// memoColumn
			// 
			this.memoColumn.Editable = false;
			this.memoColumn.IsTextTrimmed = false;
			this.memoColumn.Selectable = false;
			resources.ApplyResources( this.memoColumn, "memoColumn" );
			// 
			// TermSubdealerSelectionForm
			// 
			resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "TermSubdealerSelectionForm";
			this.ShowInTaskbar = false;
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.groupPanel.ResumeLayout(false);
            this.groupPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
