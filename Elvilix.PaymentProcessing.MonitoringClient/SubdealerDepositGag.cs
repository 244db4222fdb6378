/*
 * Shows a panel where the user picks a date and one of two pay types, then confirms or cancels.
 * The buttons only raise the OK and Cancel events with empty arguments, so handlers read the
 * choice through the DateTime and PayType properties. SetCaptions fills the pay type list and
 * selects its first entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Carries a date and an integer pay type.
    /// </summary>
    public class SubdealerDepositGagEventArgs : EventArgs
    {
        public DateTime dateTime;
        public int payType;

        public SubdealerDepositGagEventArgs( DateTime _dateTime, int _type)
        {
            this.dateTime = _dateTime;
            this.payType = _type;
        }
    }

	public class SubdealerDepositGag : UserControl
	{
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panel;
        private KryptonLabel label;
        private KryptonButton okButton;
        private KryptonButton cancelButton;
        private DateTimePicker datePicker;
        private Label label1;
        private Label label2;
        private ComboBox payTypeComboBox;

        public event EventHandler OK;
        public event EventHandler Cancel;

		public SubdealerDepositGag()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}

        /// <summary>
        /// Sets only the date back to the current time; the pay type selection is left as it is.
        /// </summary>
        public void Reset()
        {
            datePicker.Value = DateTime.Now;
        }

        public DateTime DateTime
        {
            get
            {
                // Drops the time of day and moves to two hours past the next midnight, so a pick
                // of day D at 15:30 yields day D+1 at 02:00.
                return datePicker.Value.Date.AddDays( 1 ).AddHours(2);
            }
        }

        public int PayType
        {
            get
            {
                // Index into the list built by SetCaptions: 0 for the virtual account entry, 1 for
                // the direct entry, or -1 when nothing is selected.
                return payTypeComboBox.SelectedIndex;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            if (OK != null)
            {
                OK( this, new EventArgs() );
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel( this, new EventArgs() );
            }
        }

        public void SetCaptions()
        {
            payTypeComboBox.Items.Clear();
            payTypeComboBox.Items.Add( Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.SubdealerDepositGag_ToVirtualAccountItem );
            // The direct entry's format text receives the subdealer caption from InterfaceSettings
            // in its Padej.Dat form.
            payTypeComboBox.Items.Add( string.Format( Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.SubdealerDepositGag_DirectItem, InterfaceSettings.GetText(Caption.Subdealer, Padej.Dat) ) );
            // Each call rebuilds the list and discards any earlier choice, so PayType is 0
            // afterwards.
            payTypeComboBox.SelectedIndex = 0;
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( SubdealerDepositGag ) );
            this.tableLayoutPanel = new TableLayoutPanel();
            this.panel = new Panel();
            this.label2 = new Label();
            this.payTypeComboBox = new ComboBox();
            this.label1 = new Label();
            this.datePicker = new DateTimePicker();
            this.okButton = new KryptonButton();
            this.cancelButton = new KryptonButton();
            this.label = new KryptonLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = Color.White;
            resources.ApplyResources( this.tableLayoutPanel, "tableLayoutPanel" );
            this.tableLayoutPanel.Controls.Add( this.panel, 1, 1 );
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panel
            // 
            this.panel.Controls.Add( this.label2 );
            this.panel.Controls.Add( this.payTypeComboBox );
            this.panel.Controls.Add( this.label1 );
            this.panel.Controls.Add( this.datePicker );
            this.panel.Controls.Add( this.okButton );
            this.panel.Controls.Add( this.cancelButton );
            this.panel.Controls.Add( this.label );
            resources.ApplyResources( this.panel, "panel" );
            this.panel.Name = "panel";
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            // 
            // payTypeComboBox
            // 
            this.payTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.payTypeComboBox.FormattingEnabled = true;
            resources.ApplyResources( this.payTypeComboBox, "payTypeComboBox" );
            this.payTypeComboBox.Name = "payTypeComboBox";
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Name = "label1";
            // 
            // datePicker
            // 
            resources.ApplyResources( this.datePicker, "datePicker" );
            this.datePicker.Name = "datePicker";
            // 
            // okButton
            // 
            resources.ApplyResources( this.okButton, "okButton" );
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = PaletteMode.ProfessionalSystem;
            this.okButton.Values.Text = resources.GetString( "okButton.Values.Text" );
            this.okButton.Click += new EventHandler( this.okButton_Click );
            // 
            // cancelButton
            // 
            resources.ApplyResources( this.cancelButton, "cancelButton" );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = PaletteMode.ProfessionalSystem;
            this.cancelButton.Values.Text = resources.GetString( "cancelButton.Values.Text" );
            this.cancelButton.Click += new EventHandler( this.cancelButton_Click );
            // 
            // label
            // 
            this.label.LabelStyle = LabelStyle.TitlePanel;
            resources.ApplyResources( this.label, "label" );
            this.label.Name = "label";
            this.label.PaletteMode = PaletteMode.ProfessionalSystem;
            this.label.StateCommon.LongText.TextV = PaletteRelativeAlign.Far;
            this.label.Values.Image = Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.ManageSubdealers;
            this.label.Values.Text = resources.GetString( "label.Values.Text" );
            // 
            // SubdealerDepositGag
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add( this.tableLayoutPanel );
            this.Name = "SubdealerDepositGag";
            this.tableLayoutPanel.ResumeLayout( false );
            this.panel.ResumeLayout( false );
            this.panel.PerformLayout();
            this.ResumeLayout( false );
        }
	}
}
