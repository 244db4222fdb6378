/*
 * A user control for editing one date and time, with separate date and time pickers and OK, Cancel
 * and Reset buttons that raise matching events. The host shows or hides the every-day check box
 * and the reset button through properties. All properties use controls created by
 * InitializeComponent, which the constructor calls first.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class DateTimeGag : UserControl
	{
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private Panel panel;
		private KryptonLabel label;
		private KryptonButton okButton;
		private KryptonButton cancelButton;
		private DateTimePicker datePicker;
		private Label label1;
		private Label label2;
		private DateTimePicker timePicker;
		private CheckBox everyDayCheckBox;
		private KryptonButton resetButton;

		public DateTime DateTimeValue
		{
			get
			{
				// Only the date part of datePicker and the time of day of timePicker are used, so
				// a time picker showing 14:30 gives the chosen day at 14:30.
				return datePicker.Value.Date + timePicker.Value.TimeOfDay;
			}
			set
			{
				datePicker.Value = value.Date;
				// The time picker gets the whole value, but the getter ignores its date part.
				timePicker.Value = value;
			}
		}

		public bool EveryDay
		{
			get
			{
				return everyDayCheckBox.Checked;
			}
			// The setter only shows or hides the box, while the getter reports whether it is
			// ticked.
			set
			{
				everyDayCheckBox.Visible = value;
			}
		}

		public bool CanReset
		{
			get
			{
				return resetButton.Visible;
			}
			set
			{
				if( resetButton.Visible != value )
				{
					resetButton.Visible = value;
				}
			}
		}

		public event EventHandler OK;
		public event EventHandler Cancel;
		public event EventHandler ResetClick;

		public void Reset()
		{
			// Both pickers move to the current moment, so DateTimeValue then returns about now.
			datePicker.Value = DateTime.Now;
			timePicker.Value = DateTime.Now;
		}

		public DateTimeGag()
		{
			InitializeComponent();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The control is the sender, and nothing happens when no handler is attached.
			if( OK != null ) OK.Invoke( this, new EventArgs() );
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			if( Cancel != null ) Cancel.Invoke( this, new EventArgs() );
		}

		private void resetButton_Click( object sender, EventArgs e )
		{
			if( ResetClick != null ) ResetClick.Invoke( this, new EventArgs() );
		}

		#region Component Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager( typeof( DateTimeGag ) );
			tableLayoutPanel = new TableLayoutPanel();
			panel = new Panel();
			everyDayCheckBox = new CheckBox();
			label2 = new Label();
			timePicker = new DateTimePicker();
			label1 = new Label();
			datePicker = new DateTimePicker();
			okButton = new KryptonButton();
			cancelButton = new KryptonButton();
			label = new KryptonLabel();
			resetButton = new KryptonButton();
			tableLayoutPanel.SuspendLayout();
			panel.SuspendLayout();
			SuspendLayout();

			tableLayoutPanel.BackColor = System.Drawing.Color.White;
			resources.ApplyResources( tableLayoutPanel, "tableLayoutPanel" );
			tableLayoutPanel.Controls.Add( panel, 1, 1 );
			tableLayoutPanel.Name = "tableLayoutPanel";

			panel.Controls.Add( everyDayCheckBox );
			panel.Controls.Add( label2 );
			panel.Controls.Add( timePicker );
			panel.Controls.Add( label1 );
			panel.Controls.Add( datePicker );
			panel.Controls.Add( okButton );
			panel.Controls.Add( cancelButton );
			panel.Controls.Add( label );
			panel.Controls.Add( resetButton );
			resources.ApplyResources( panel, "panel" );
			panel.Name = "panel";

			resources.ApplyResources( everyDayCheckBox, "everyDayCheckBox" );
			everyDayCheckBox.Name = "everyDayCheckBox";
			everyDayCheckBox.UseVisualStyleBackColor = true;

			resources.ApplyResources( label2, "label2" );
			label2.Name = "label2";

			resources.ApplyResources( timePicker, "timePicker" );
			timePicker.Format = DateTimePickerFormat.Time;
			timePicker.Name = "timePicker";
			timePicker.ShowUpDown = true;

			resources.ApplyResources( label1, "label1" );
			label1.Name = "label1";

			resources.ApplyResources( datePicker, "datePicker" );
			datePicker.Name = "datePicker";

			resources.ApplyResources( okButton, "okButton" );
			okButton.Name = "okButton";
			okButton.PaletteMode = PaletteMode.ProfessionalSystem;
			okButton.Values.Text = resources.GetString( "okButton.Values.Text" );
			okButton.Click += new EventHandler( okButton_Click );

			resources.ApplyResources( cancelButton, "cancelButton" );
			cancelButton.Name = "cancelButton";
			cancelButton.PaletteMode = PaletteMode.ProfessionalSystem;
			cancelButton.Values.Text = resources.GetString( "cancelButton.Values.Text" );
			cancelButton.Click += new EventHandler( cancelButton_Click );

			label.LabelStyle = LabelStyle.TitleControl;
			resources.ApplyResources( label, "label" );
			label.Name = "label";
			label.PaletteMode = PaletteMode.ProfessionalSystem;
			label.StateCommon.LongText.TextV = PaletteRelativeAlign.Far;
			label.Values.Image = Properties.Resources.Preferences;
			label.Values.Text = resources.GetString( "label.Values.Text" );

			resources.ApplyResources( resetButton, "resetButton" );
			resetButton.Name = "resetButton";
			resetButton.PaletteMode = PaletteMode.ProfessionalSystem;
			resetButton.Values.Text = resources.GetString( "kryptonButton1.Values.Text" );
			resetButton.Click += new EventHandler( resetButton_Click );

			resources.ApplyResources( this, "$this" );
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add( tableLayoutPanel );
			Name = "DateTimeGag";
			tableLayoutPanel.ResumeLayout( false );
			panel.ResumeLayout( false );
			panel.PerformLayout();
			ResumeLayout( false );
		}

		#endregion
	}
}
