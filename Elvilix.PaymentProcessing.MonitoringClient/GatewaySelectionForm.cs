/*
 * A dialog that hosts a GatewaySelectionControl in the split container's first panel, passes its
 * selection properties through and forwards its SkipRow event with the control as sender. With
 * KeyPreview on, the form sees keys first, so F5 anywhere in it fetches the list again. Search
 * text reaches the control only after typing pauses for Program.SearchTimeout milliseconds.
 */
using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient {
	public partial class GatewaySelectionForm : Form {
		private GatewaySelectionControl gatewaySelectionControl;
		public event EventHandler<GatewaySelectionControlEventArgs> SkipRow;
		private readonly Timer timer = new Timer();

		#region Init and interface management methods
		public GatewaySelectionForm() {
			this.InitializeComponent();
			this.KeyPreview = true;
			this.KeyDown += this.precessKeyDown;

			this.gatewaySelectionControl = new GatewaySelectionControl();

			this.gatewaySelectionControl.Dock = DockStyle.Fill;
			this.gatewaySelectionControl.SkipRow += this.OnSkipRow;
			this.splitContainer.Panel1.Controls.Add(this.gatewaySelectionControl);

			this.SetCaptions();

            // The search box is usable only when the MerchantSearch feature is allowed.
            this.searchPanel.Enabled = RemoteServiceProvider.FeatureIsAllowed(Features.Feature.MerchantSearch);
            this.timer.Interval = Program.SearchTimeout;
			this.timer.Tick += this.timer_Tick;
		}

		private void OnSkipRow(object sender, GatewaySelectionControlEventArgs e) {
			if(this.SkipRow != null) {
				this.SkipRow(sender, e);
			}
		}

		private void precessKeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.F5) {
				e.Handled = true;
				this.gatewaySelectionControl.RunTransaction();
			}
		}
		#endregion

		public int[] Selection {
			get { return this.gatewaySelectionControl.Selection; }
			set {
				this.gatewaySelectionControl.Selection = value;
			}
		}

		public bool IsAllSelected {
			get { return this.gatewaySelectionControl.IsAllSelected; }
		}

		public string[] SelectionNames {
			get { return this.gatewaySelectionControl.SelectionNames; }
		}

		#region Set Captions for current language and culture
		/// <summary>
		/// Method sets captions for controls dependently of current language and culture.
		/// </summary>
		public void SetCaptions() {
			this.gatewaySelectionControl.SetCaptions();
		}
		#endregion
		private void searchTextBox_TextChanged(object sender, EventArgs e) {
			// Turning the timer off and on restarts its interval, so each keystroke postpones the
			// search.
			this.timer.Enabled = false;
			this.timer.Enabled = true;
		}

		private void timer_Tick(object sender, EventArgs e) {
			// The timer is stopped first so the filter is applied once per pause.
			this.timer.Enabled = false;
			this.gatewaySelectionControl.SetSearchFilter(this.searchTextBox.Text);
		}
	}
}
