/*
 * Main window of the monitoring client. It shows one of several tab controls in the right panel of
 * a split container, chosen by a Krypton check set of buttons on the left. Each button is shown or
 * hidden by RemoteServiceProvider permissions. Public SwitchTo methods check those permissions,
 * set filters and refresh the target tab, then check its button so the check-set handler swaps the
 * panel content. A 500 ms UI timer polls volatile flags and a refresh interval to reload tables
 * and pick a first tab once connected. UpdateNormenoInfo fetches a signed message and a balance on
 * a background worker and shows them in the preferences tab's browser.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Web;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using Normeno.PriroNia.MonitoringClient.Properties;

namespace Normeno.PriroNia.MonitoringClient
{
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container that owns the Krypton manager, the check set and the three timers, so
		/// disposing it also disposes the timers.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer viewModeSplitContainer;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup viewModeHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup toggleViewModeButton;
		private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel viewModePanel;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton terminalMonitoringButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewPaymentsButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewIncassationsButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewLogsButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewProfilesButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewGraphicsButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewReportsButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewCommandsButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckSet viewModeCheckSet;
		private TableLayoutPanel viewTableLayoutPanel;
		private Timer wakeUpTimer;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton manageSubdealersButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton preferencesButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton manageSubdealersButton2;
		private Timer normenoInformationTimer;
		private Timer updateAllTablesTimer;
		
		/// <summary>
		/// Full width of the left header group, read in the constructor before any collapse so
		/// toggleViewModeButton_Click can restore it.
		/// </summary>
		int viewModeHeaderGroupWidth;

		/// <summary>
		/// Each tab is created once in the constructor and reused; switching only moves it in and
		/// out of the right panel, so its filters and data persist between visits.
		/// </summary>
		TerminalsMonitoringTab terminalsMonitoringTab;
		PaymentsViewTab paymentsViewTab;
		IncassationsViewTab incassationsViewTab;
		AccountsManagementTab accountsManagementTab;
		SubdealersManagementTab subdealersManagementTab;
		PreferencesTab preferencesTab;
		LogsManagementTab logsTab;
		ProfilesManagementTab profilesTab;
		StatisticsManagementTab statisticsTab;
		ReportsManagementTab reportsTab;
		CommandsManagementTab commandsTab;

		/// <summary>
		/// These flags are volatile so that a write made on another thread is seen by
		/// updateAllTablesTimer_Tick, which reads and clears them on the UI thread.
		/// </summary>
		public volatile bool webRefreshTabsFlag = false;
		public volatile bool switchToPreferencesTabsFlag = false;
		public volatile bool switchToAnyTabsFlag = false;

		/// <summary>
		/// Time of the last resetAllTabs. MinValue makes the first timer tick refresh at once when
		/// a positive RefreshTime is set.
		/// </summary>
		DateTime refreshTabsTime = DateTime.MinValue;
		
		public MainForm()
		{
			// InitializeComponent must run first, because everything below uses the
			// designer-created controls.
			InitializeComponent();
			Program.mainForm = this;
			// KeyPreview lets the form see F5 in precessKeyDown before the focused child control
			// does.
			KeyPreview = true;

			KeyDown += new KeyEventHandler(precessKeyDown);

			terminalsMonitoringTab = new TerminalsMonitoringTab();
			paymentsViewTab = new PaymentsViewTab();
			incassationsViewTab = new IncassationsViewTab();
			accountsManagementTab = new AccountsManagementTab();
			subdealersManagementTab = new SubdealersManagementTab();
			preferencesTab = new PreferencesTab();
			logsTab = new LogsManagementTab();
			profilesTab = new ProfilesManagementTab();
			statisticsTab = new StatisticsManagementTab();
			reportsTab = new ReportsManagementTab();
			commandsTab = new CommandsManagementTab();

			// commandsTab gets no Dock here, but viewModeCheckSet_CheckedButtonChanged sets Dock
			// to Fill on whichever tab it shows.
			terminalsMonitoringTab.Dock = DockStyle.Fill;
			paymentsViewTab.Dock = DockStyle.Fill;
			incassationsViewTab.Dock = DockStyle.Fill;
			accountsManagementTab.Dock = DockStyle.Fill;
			subdealersManagementTab.Dock = DockStyle.Fill;
			preferencesTab.Dock = DockStyle.Fill;
			logsTab.Dock = DockStyle.Fill;
			profilesTab.Dock = DockStyle.Fill;
			statisticsTab.Dock = DockStyle.Fill;
			reportsTab.Dock = DockStyle.Fill;

			// Paired with IPriv.Done in MainForm_Closed. Key operations in UpdateNormenoInfo rely
			// on this having run.
			org.NormeNo.IPriv.Initialize();

			//show something
			SwitchToAccounts(0);
			// Accounts are selected first so that tab is set up, and then the preferences tab is
			// put in view. A real tab is chosen later by the timer through switchToAnyTabsFlag,
			// once a connection exists.
			SwitchToPreferences();

			switchToAnyTabsFlag = true;

			viewModeHeaderGroupWidth = viewModeHeaderGroup.Width;
			// The toggle handler is attached here, not in the designer code, and targets the
			// header group's first button spec.
			viewModeHeaderGroup.ButtonSpecs[0].Click += new EventHandler(toggleViewModeButton_Click);
		}

		/// <summary>
		/// Writes a complete 401 reply and closes it. SendChunked is false, so ContentLength64 must
		/// be set to the byte count before the body is written. If the response has no
		/// ContentEncoding, UTF-8 is used and also stored on the response, so the header matches
		/// the bytes sent.
		/// </summary>
		private static void SendBadCertificateResponse(HttpListenerResponse response)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<HTML><BODY>");
			sb.Append("<p> Error message 401: Authorization Failed.</p>");
			sb.Append("</BODY></HTML>");
			string res = sb.ToString();
			response.StatusCode = 401;
			response.StatusDescription = "401 Unauthorized";
			response.ProtocolVersion = new Version("1.1");
			response.SendChunked = false;
			response.Headers["Authorization"] = "Basic";
			Encoding encoding = response.ContentEncoding;
			if (encoding == null)
			{
				encoding = Encoding.UTF8;
				response.ContentEncoding = encoding;                
			}
			byte[] reply = encoding.GetBytes(res);
			response.ContentLength64 = reply.Length;
			Stream st = response.OutputStream;            
			st.Write(reply, 0, reply.Length);
			response.Close();
		}

		/// <summary>
		/// Finds key followed by '=' and returns the text up to the next '&amp;' or the end.
		/// Example: query "a=1&amp;b=22", key "b" gives pos 4, no '&amp;' after it so end 8, and
		/// value "22". When the key is absent it returns false with value "". Any exception, such
		/// as a null query, is swallowed and also yields false.
		/// </summary>
		static bool extractString(String query, String key, out String value)
		{
			value = "";
			try
			{
				key += "=";
				int pos = query.IndexOf(key);
				if (pos >= 0)
				{
					int end = query.IndexOf("&", pos);
					if (end < 0)
						end = query.Length;
					value = query.Substring(pos + key.Length, end - pos - key.Length);
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Reads phrase as pairs of hex digits, uppercased first so a-f work, and XORs each byte
		/// with the key characters in turn, wrapping around the key. Example: phrase "4a", key "A"
		/// gives 4*16+10 = 74, and 74 XOR 65 = 11, so the result is one char with code 11. An odd
		/// trailing digit is ignored, and an empty key returns "".
		/// </summary>
		static string decodeLogin(String phrase, String key)
		{
			string res = "";
			if (key.Length > 0)
			{
				phrase = phrase.ToUpper();
				int k = 0;
				for (; phrase.Length > 1; phrase = phrase.Substring(2, phrase.Length - 2))
				{
					int ch = phrase[0] - '0';
					if (ch > 9)
						ch -= 7;
					int ch1 = phrase[1] - '0';
					if (ch1 > 9)
						ch1 -= 7;
					int newch = (byte)(ch * 16 + ch1);
					newch = newch ^ (byte)key[k++];
					k = k % key.Length;
					res += (char)newch;
				}
			}
			return res;
		}

		/// <summary>
		/// Picks the first permitted view in a fixed priority: terminals, payments (or
		/// preprocessing), incassations, then accounts. If none is allowed, the current view stays.
		/// </summary>
		public void SwitchToAnyTab()
		{
			if (RemoteServiceProvider.AllowViewTerminals)
				this.SwitchToTerminals();
			else if (RemoteServiceProvider.AllowViewPayments || RemoteServiceProvider.AllowViewPreprocessing)
				this.SwitchToPaymentsView();
			else if (RemoteServiceProvider.AllowViewIncassations)
				this.SwitchToIncassationsView();
			else if (RemoteServiceProvider.AllowManageAccounts)
				this.SwitchToAccounts(0);			
		}

        /// <summary>
        /// Only raises a flag. The actual reload happens on the next updateAllTablesTimer tick on
        /// the UI thread.
        /// </summary>
        public void WebUpdateAllTabs()
        {
            webRefreshTabsFlag = true;
        }

		private void resetAllTabs()
		{
			// The time is stamped at start and again at the end, so the RefreshTime interval
			// counts from when the slow reloads finished.
			refreshTabsTime = DateTime.Now;

			subdealersManagementTab.UpdateTable();
			accountsManagementTab.UpdateTable();
			if (RemoteServiceProvider.AllowViewTerminals)
				terminalsMonitoringTab.UpdateTable();

			if (RemoteServiceProvider.AllowViewPayments)
			{
				// The payment terminal filter is cleared to "all" before reloading, so a periodic
				// refresh drops any filter set by SwitchToPaymentsView.
				paymentsViewTab.SetFilteredTerminals(new int[] { }, Resources.EmptyTerminalFilterText);
				paymentsViewTab.UpdateTable();
			}

			if (RemoteServiceProvider.AllowViewIncassations)
				incassationsViewTab.UpdateTable();



			refreshTabsTime = DateTime.Now;
		}

		public void SwitchToLogsView(int terminalID)
		{
			if (!RemoteServiceProvider.AllowPerformTasks)
				return;

			// The terminal is set before UpdateTable so the reload uses it. Checking the button
			// then brings the tab into view through the check-set handler.
			logsTab.terminalID = terminalID;
			logsTab.UpdateTable();
			viewLogsButton.Checked = true;
			this.handleVisibility();
		}

		public void SwitchToProfilesView()
		{
			if (!RemoteServiceProvider.AllowPerformTasks)
				return;

			profilesTab.UpdateTable();
			viewProfilesButton.Checked = true;
			this.handleVisibility();
		}

		public void SwitchToGraphicsView()
		{
			if (!RemoteServiceProvider.AllowPerformTasks)
				return;

			statisticsTab.UpdateTable();
			viewGraphicsButton.Checked = true;
			this.handleVisibility();
		}

		public void SwitchToReportsView()
		{
			// Reports are gated on payment viewing, not on task rights like the logs, profiles and
			// graphics views.
			if (!RemoteServiceProvider.AllowViewPayments)
				return;

			reportsTab.UpdateTable();
			viewReportsButton.Checked = true;
			this.handleVisibility();
		}

		public void SwitchToCommandsView(int terminalID)
		{
			if (!RemoteServiceProvider.AllowPerformTasks)
				return;

			commandsTab.terminalID = terminalID;
			commandsTab.UpdateTable();
			viewCommandsButton.Checked = true;
			this.handleVisibility();
		}
			
		public void SwitchToPaymentsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo, bool useTimeInDateTime)
		{
			if (!RemoteServiceProvider.AllowViewPayments && !RemoteServiceProvider.AllowViewPreprocessing)
				return;

			// Without time, the range is widened to whole days. For example, from 10:30 on day D
			// to 09:00 on day E becomes D 00:00:00.000 to E 23:59:59.999.
			if (useTimeInDateTime)
			{
				paymentsViewTab.dateFromFilterBox.Value = dateFrom;
				paymentsViewTab.dateToFilterBox.Value = dateTo;
			}
			else
			{
				paymentsViewTab.dateFromFilterBox.Value = dateFrom.Date;
				paymentsViewTab.dateToFilterBox.Value = dateTo.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
			}

            viewPaymentsButton.Checked = true;
			paymentsViewTab.SetFilteredTerminals(terminals, terminalName);
			paymentsViewTab.UpdateTable();
			this.handleVisibility();
		}

		public void SwitchToPaymentsView()
		{
			if (!RemoteServiceProvider.AllowViewPayments && !RemoteServiceProvider.AllowViewPreprocessing)
				return;

            viewPaymentsButton.Checked = true;
			// Resets to all terminals and widens the current dates to whole days, as in the
			// overload above, before reloading.
			paymentsViewTab.SetFilteredTerminals(new int[] { }, Resources.EmptyTerminalFilterText);
			paymentsViewTab.dateFromFilterBox.Value = paymentsViewTab.dateFromFilterBox.Value.Date;
			paymentsViewTab.dateToFilterBox.Value = paymentsViewTab.dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
			paymentsViewTab.UpdateTable();
			this.handleVisibility();
		}

		public void SwitchToIncassationsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo)
		{
			if (!RemoteServiceProvider.AllowViewIncassations)
				return;

			// Both dates are cut to midnight and dateTo is not extended to the end of the day,
			// unlike the payments overload.
			incassationsViewTab.dateFromFilterBox.Value = dateFrom.Date;
			incassationsViewTab.dateToFilterBox.Value = dateTo.Date;
			
            viewIncassationsButton.Checked = true;
			incassationsViewTab.SetFilteredTerminals(terminals, terminalName);
			incassationsViewTab.UpdateTable();
			this.handleVisibility();
		}

		public void SwitchToIncassationsView()
		{
			if (!RemoteServiceProvider.AllowViewIncassations)
				return;

			viewIncassationsButton.Checked = true;
			incassationsViewTab.SetFilteredTerminals(new int[] {}, Resources.EmptyTerminalFilterText);
			incassationsViewTab.UpdateTable();
			this.handleVisibility();
		}

		public void SwitchToAccounts(int subdealerID)
		{
			// PreventSubdealerIDChanging is true only while the Checked assignment may raise
			// viewModeCheckSet_CheckedButtonChanged. That handler sets SubdealerID to 0 and
			// reloads the accounts tab. If the button is already checked, no change event fires
			// and only visibility is updated.
			accountsManagementTab.SubdealerID = subdealerID;
			accountsManagementTab.PreventSubdealerIDChanging = true;
			manageSubdealersButton.Checked = true;
			accountsManagementTab.PreventSubdealerIDChanging = false;
			this.handleVisibility();
		}

		public void UpdateAccountsTab()
		{
			accountsManagementTab.UpdateTable();
		}

		/// <summary>
		/// Exposes the subdealers tab's table so other code can read the loaded subdealers without
		/// holding the tab.
		/// </summary>
		public DataTable SubdealersTable
		{
			get
			{
				return (subdealersManagementTab.Table);
			}
		}

		public void ShowAdminUI()
		{
			// handleVisibility later sets this button's visibility from the connection state,
			// overriding what these two methods do to it.
			this.manageSubdealersButton.Show();
			this.terminalsMonitoringTab.ShowAdminUI();
		}

		public void HideAdminUI()
		{
			this.manageSubdealersButton.Hide();
			this.terminalsMonitoringTab.HideAdminUI();
		}

		private void toggleViewModeButton_Click(object sender, EventArgs e)
		{
			// When the header is on top, the left panel is collapsed to the header strip and the
			// header is turned to the right edge. Otherwise the saved full width and the top
			// header are restored. The button's edge and arrow image are flipped to match.
			if (viewModeHeaderGroup.HeaderPositionPrimary == ComponentFactory.Krypton.Toolkit.VisualOrientation.Top)
			{
				// The minimum size is lowered before the distance so the new, smaller distance is
				// not below the minimum.
				viewModeSplitContainer.Panel1MinSize = viewModeHeaderGroup.DisplayRectangle.Top;
				viewModeSplitContainer.SplitterDistance = viewModeHeaderGroup.DisplayRectangle.Top; 
				
				viewModeHeaderGroup.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;

                viewModeHeaderGroup.ButtonSpecs[0].Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
				viewModeHeaderGroup.ButtonSpecs[0].Image = Resources.ButtonUp;
				
				return;
			}
			else
			{
				viewModeSplitContainer.Panel1MinSize = viewModeHeaderGroupWidth;
				viewModeSplitContainer.SplitterDistance = viewModeHeaderGroupWidth; 
				
				viewModeHeaderGroup.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;

                viewModeHeaderGroup.ButtonSpecs[0].Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
				viewModeHeaderGroup.ButtonSpecs[0].Image = Resources.ButtonLeft;
			}
		}
		
		/// <summary>
		/// The control most recently placed in the right panel by the switch methods and the
		/// check-set handler.
		/// </summary>
		Control oldTab;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is non-null once InitializeComponent has run, and it owns the timers, so
			// they stop here too.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public void SwitchToTerminals()
		{
			if (!RemoteServiceProvider.AllowViewTerminals)
				return;

            Control newControl = terminalsMonitoringTab;
            // Setting CheckedButton raises the check-set handler, which already swaps in the tab.
            // The panel is then cleared and filled again directly.
            viewModeCheckSet.CheckedButton = terminalMonitoringButton;

			viewModeSplitContainer.Panel2.Controls.Clear();
			viewModeSplitContainer.Panel2.Controls.Add(newControl);
			oldTab = newControl;

			// Passes -1, where SwitchToSubdealerTerminals passes a given subdealer ID, before
			// reloading.
			terminalsMonitoringTab.SetSubdealerID(-1);
			terminalsMonitoringTab.UpdateTable();
			
			this.handleVisibility();
		}

		/// <summary>
		/// Unlike the other switch methods, this has no permission check and does not call
		/// handleVisibility.
		/// </summary>
		public void SwitchToPreferences()
		{
			Control newControl = preferencesTab;
			viewModeCheckSet.CheckedButton = preferencesButton;

			viewModeSplitContainer.Panel2.Controls.Clear();
			viewModeSplitContainer.Panel2.Controls.Add(newControl);
			oldTab = newControl;
		}

		public void SwitchToSubdealerTerminals(int subdealerID)
		{
			if (!RemoteServiceProvider.AllowViewTerminals)
				return;

			Control newControl = terminalsMonitoringTab;
			viewModeCheckSet.CheckedButton = terminalMonitoringButton;

			viewModeSplitContainer.Panel2.Controls.Clear();
			viewModeSplitContainer.Panel2.Controls.Add(newControl);
			oldTab = newControl;

			terminalsMonitoringTab.SetSubdealerID(subdealerID);
			terminalsMonitoringTab.UpdateTable();
			
			this.handleVisibility();
		}

		/// <summary>
		/// Maps the newly checked button to its tab and puts that tab alone in the right panel. A
		/// control named "statusStrip1" found there is taken out before Clear and added back after
		/// the tab, so it survives the swap.
		/// </summary>
		private void viewModeCheckSet_CheckedButtonChanged(object sender, EventArgs e)
		{
			Control newControl = null;

			if (viewModeCheckSet.CheckedButton == terminalMonitoringButton)
				newControl = terminalsMonitoringTab;
			else if (viewModeCheckSet.CheckedButton == viewPaymentsButton)
				newControl = paymentsViewTab;
			else if (viewModeCheckSet.CheckedButton == viewIncassationsButton)
				newControl = incassationsViewTab;
			else if (viewModeCheckSet.CheckedButton == manageSubdealersButton)
			{
				newControl = accountsManagementTab;
				// Picking the accounts button by hand always resets the subdealer to 0 and
				// reloads. SwitchToAccounts guards this with PreventSubdealerIDChanging.
				accountsManagementTab.SubdealerID = 0;
				accountsManagementTab.UpdateTable();
			}
			else if (viewModeCheckSet.CheckedButton == manageSubdealersButton2)
				newControl = subdealersManagementTab;
			else if (viewModeCheckSet.CheckedButton == preferencesButton)
				newControl = preferencesTab;
			else if (viewModeCheckSet.CheckedButton == viewLogsButton)
				newControl = logsTab;
			else if (viewModeCheckSet.CheckedButton == viewProfilesButton)
				newControl = profilesTab;
			else if (viewModeCheckSet.CheckedButton == viewGraphicsButton)
				newControl = statisticsTab;
			else if (viewModeCheckSet.CheckedButton == viewReportsButton)
				newControl = reportsTab;
			else if (viewModeCheckSet.CheckedButton == viewCommandsButton)
				newControl = commandsTab;

			newControl.Dock = DockStyle.Fill;

			StatusStrip savedStatusStrip = null;
			if (viewModeSplitContainer.Panel2.Controls["statusStrip1"] != null)
				savedStatusStrip = (StatusStrip)viewModeSplitContainer.Panel2.Controls["statusStrip1"];

			viewModeSplitContainer.Panel2.Controls.Clear();
			viewModeSplitContainer.Panel2.Controls.Add(newControl);
			if (savedStatusStrip != null)
				viewModeSplitContainer.Panel2.Controls.Add(savedStatusStrip);

			oldTab = newControl;

			this.handleVisibility();
		}

		public void handleVisibility()
		{
			// The logs, commands, profiles, graphics and reports buttons are not touched here, so
			// they keep their designer visibility (hidden).
			this.manageSubdealersButton2.Visible = RemoteServiceProvider.AllowManageSubdealers;
			this.manageSubdealersButton.Visible = RemoteServiceProvider.Connected();
			this.viewIncassationsButton.Visible = RemoteServiceProvider.AllowViewIncassations;
			this.viewPaymentsButton.Visible = RemoteServiceProvider.AllowViewPayments || RemoteServiceProvider.AllowViewPreprocessing;
			this.terminalMonitoringButton.Visible = RemoteServiceProvider.AllowViewTerminals;	
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.viewModeSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.viewModeHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.toggleViewModeButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.viewModePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.terminalMonitoringButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewPaymentsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewIncassationsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.manageSubdealersButton2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.manageSubdealersButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.preferencesButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewLogsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewCommandsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewProfilesButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewGraphicsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewReportsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.viewModeCheckSet = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.wakeUpTimer = new System.Windows.Forms.Timer(this.components);
            this.normenoInformationTimer = new System.Windows.Forms.Timer(this.components);
            this.updateAllTablesTimer = new System.Windows.Forms.Timer(this.components);
            bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).BeginInit();
            bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel1)).BeginInit();
            this.viewModeSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel2)).BeginInit();
            this.viewModeSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeHeaderGroup)).BeginInit();
            this.viewModeHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModePanel)).BeginInit();
            this.viewModePanel.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminalMonitoringButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPaymentsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewIncassationsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageSubdealersButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageSubdealersButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLogsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCommandsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProfilesButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGraphicsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewReportsButton)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            bottomMostPanel.Controls.Add(this.viewModeSplitContainer);
            bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            bottomMostPanel.Name = "bottomMostPanel";
            bottomMostPanel.Size = new System.Drawing.Size(834, 771);
            bottomMostPanel.TabIndex = 1;
            // 
            // viewModeSplitContainer
            // 
            this.viewModeSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewModeSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewModeSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.viewModeSplitContainer.IsSplitterFixed = true;
            this.viewModeSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.viewModeSplitContainer.Name = "viewModeSplitContainer";
            // 
            // viewModeSplitContainer.Panel1
            // 
            this.viewModeSplitContainer.Panel1.Controls.Add(this.viewModeHeaderGroup);
            this.viewModeSplitContainer.Size = new System.Drawing.Size(834, 771);
            this.viewModeSplitContainer.SplitterDistance = 120;
            this.viewModeSplitContainer.TabIndex = 0;
            // 
            // viewModeHeaderGroup
            // 
            this.viewModeHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.toggleViewModeButton});
            this.viewModeHeaderGroup.Controls.Add(this.viewModePanel);
            this.viewModeHeaderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewModeHeaderGroup.HeaderVisibleSecondary = false;
            this.viewModeHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.viewModeHeaderGroup.Name = "viewModeHeaderGroup";
            this.viewModeHeaderGroup.Size = new System.Drawing.Size(120, 771);
            this.viewModeHeaderGroup.TabIndex = 100;
            this.viewModeHeaderGroup.ValuesPrimary.Heading = "Вид";
            this.viewModeHeaderGroup.ValuesPrimary.Image = null;
            // 
            // toggleViewModeButton
            // 
            this.toggleViewModeButton.ColorMap = System.Drawing.Color.Black;
            this.toggleViewModeButton.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ButtonLeft;
            // 
            // viewModePanel
            // 
            this.viewModePanel.AutoScroll = true;
            this.viewModePanel.Controls.Add(this.viewTableLayoutPanel);
            this.viewModePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewModePanel.Location = new System.Drawing.Point(1, 28);
            this.viewModePanel.Name = "viewModePanel";
            this.viewModePanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.viewModePanel.Size = new System.Drawing.Size(118, 742);
            this.viewModePanel.TabIndex = 0;
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 1;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Controls.Add(this.terminalMonitoringButton, 0, 0);
            this.viewTableLayoutPanel.Controls.Add(this.viewPaymentsButton, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.viewIncassationsButton, 0, 2);
            this.viewTableLayoutPanel.Controls.Add(this.manageSubdealersButton2, 0, 4);
            this.viewTableLayoutPanel.Controls.Add(this.manageSubdealersButton, 0, 5);
            this.viewTableLayoutPanel.Controls.Add(this.preferencesButton, 0, 6);
            this.viewTableLayoutPanel.Controls.Add(this.viewLogsButton, 0, 7);
            this.viewTableLayoutPanel.Controls.Add(this.viewCommandsButton, 0, 8);
            this.viewTableLayoutPanel.Controls.Add(this.viewProfilesButton, 0, 9);
            this.viewTableLayoutPanel.Controls.Add(this.viewGraphicsButton, 0, 10);
            this.viewTableLayoutPanel.Controls.Add(this.viewReportsButton, 0, 11);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(11, 4, 0, 4);
            this.viewTableLayoutPanel.RowCount = 6;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(118, 742);
            this.viewTableLayoutPanel.TabIndex = 5;
            // 
            // terminalMonitoringButton
            // 
            this.terminalMonitoringButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.terminalMonitoringButton.Checked = true;
            this.terminalMonitoringButton.Location = new System.Drawing.Point(14, 7);
            this.terminalMonitoringButton.Name = "terminalMonitoringButton";
            this.terminalMonitoringButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.terminalMonitoringButton.Size = new System.Drawing.Size(91, 91);
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.terminalMonitoringButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.terminalMonitoringButton.TabIndex = 0;
            this.terminalMonitoringButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.TerminalsMonitoring;
            this.terminalMonitoringButton.Values.Text = "Мониторинг\r\nтерминалов";
            // 
            // viewPaymentsButton
            // 
            this.viewPaymentsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewPaymentsButton.Location = new System.Drawing.Point(14, 104);
            this.viewPaymentsButton.Name = "viewPaymentsButton";
            this.viewPaymentsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewPaymentsButton.Size = new System.Drawing.Size(91, 91);
            this.viewPaymentsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewPaymentsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewPaymentsButton.TabIndex = 1;
            this.viewPaymentsButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ViewPayments;
            this.viewPaymentsButton.Values.Text = "Просмотр\r\nплатежей";
            // 
            // viewIncassationsButton
            // 
            this.viewIncassationsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewIncassationsButton.Location = new System.Drawing.Point(14, 201);
            this.viewIncassationsButton.Name = "viewIncassationsButton";
            this.viewIncassationsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewIncassationsButton.Size = new System.Drawing.Size(91, 91);
            this.viewIncassationsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewIncassationsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewIncassationsButton.TabIndex = 2;
            this.viewIncassationsButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ViewIncassations;
            this.viewIncassationsButton.Values.Text = "Просмотр\r\nинкассаций";
            // 
            // manageSubdealersButton2
            // 
            this.manageSubdealersButton2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.manageSubdealersButton2.Location = new System.Drawing.Point(14, 298);
            this.manageSubdealersButton2.Name = "manageSubdealersButton2";
            this.manageSubdealersButton2.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.manageSubdealersButton2.Size = new System.Drawing.Size(91, 91);
            this.manageSubdealersButton2.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.manageSubdealersButton2.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.manageSubdealersButton2.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton2.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.manageSubdealersButton2.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.manageSubdealersButton2.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.manageSubdealersButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.manageSubdealersButton2.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton2.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton2.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.manageSubdealersButton2.TabIndex = 3;
            this.manageSubdealersButton2.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ManageSubdealers;
            this.manageSubdealersButton2.Values.Text = "Управление\r\nсубдилерами";
            // 
            // manageSubdealersButton
            // 
            this.manageSubdealersButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.manageSubdealersButton.Location = new System.Drawing.Point(14, 395);
            this.manageSubdealersButton.Name = "manageSubdealersButton";
            this.manageSubdealersButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.manageSubdealersButton.Size = new System.Drawing.Size(91, 91);
            this.manageSubdealersButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.manageSubdealersButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.manageSubdealersButton.TabIndex = 4;
            this.manageSubdealersButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.Login;
            this.manageSubdealersButton.Values.Text = "Учетные\r\nзаписи";
            // 
            // preferencesButton
            // 
            this.preferencesButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.preferencesButton.Location = new System.Drawing.Point(14, 492);
            this.preferencesButton.Name = "preferencesButton";
            this.preferencesButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.preferencesButton.Size = new System.Drawing.Size(91, 91);
            this.preferencesButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.preferencesButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.preferencesButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.preferencesButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.preferencesButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.preferencesButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.preferencesButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.preferencesButton.TabIndex = 5;
            this.preferencesButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.Preferences;
            this.preferencesButton.Values.Text = "Настройки";
            // 
            // viewLogsButton
            // 
            this.viewLogsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewLogsButton.Location = new System.Drawing.Point(14, 589);
            this.viewLogsButton.Name = "viewLogsButton";
            this.viewLogsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewLogsButton.Size = new System.Drawing.Size(91, 14);
            this.viewLogsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewLogsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewLogsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewLogsButton.TabIndex = 6;
            this.viewLogsButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ViewIncassations;
            this.viewLogsButton.Values.Text = "Журнал Событий";
            this.viewLogsButton.Visible = false;
            // 
            // viewCommandsButton
            // 
            this.viewCommandsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewCommandsButton.Location = new System.Drawing.Point(14, 609);
            this.viewCommandsButton.Name = "viewCommandsButton";
            this.viewCommandsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewCommandsButton.Size = new System.Drawing.Size(91, 14);
            this.viewCommandsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewCommandsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewCommandsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewCommandsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewCommandsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewCommandsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewCommandsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewCommandsButton.TabIndex = 7;
            this.viewCommandsButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ViewIncassations;
            this.viewCommandsButton.Values.Text = "Журнал команд";
            this.viewCommandsButton.Visible = false;
            // 
            // viewProfilesButton
            // 
            this.viewProfilesButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewProfilesButton.Location = new System.Drawing.Point(14, 629);
            this.viewProfilesButton.Name = "viewProfilesButton";
            this.viewProfilesButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewProfilesButton.Size = new System.Drawing.Size(91, 14);
            this.viewProfilesButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewProfilesButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewProfilesButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewProfilesButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewProfilesButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewProfilesButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewProfilesButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewProfilesButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewProfilesButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewProfilesButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewProfilesButton.TabIndex = 8;
            this.viewProfilesButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ViewIncassations;
            this.viewProfilesButton.Values.Text = "Настройка\r\nпрофилей";
            this.viewProfilesButton.Visible = false;
            // 
            // viewGraphicsButton
            // 
            this.viewGraphicsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewGraphicsButton.Location = new System.Drawing.Point(14, 649);
            this.viewGraphicsButton.Name = "viewGraphicsButton";
            this.viewGraphicsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewGraphicsButton.Size = new System.Drawing.Size(91, 14);
            this.viewGraphicsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewGraphicsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewGraphicsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewGraphicsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewGraphicsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewGraphicsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewGraphicsButton.TabIndex = 9;
            this.viewGraphicsButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ViewIncassations;
            this.viewGraphicsButton.Values.Text = "Графики";
            this.viewGraphicsButton.Visible = false;
            // 
            // viewReportsButton
            // 
            this.viewReportsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewReportsButton.Location = new System.Drawing.Point(14, 669);
            this.viewReportsButton.Name = "viewReportsButton";
            this.viewReportsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewReportsButton.Size = new System.Drawing.Size(91, 66);
            this.viewReportsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewReportsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewReportsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewReportsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewReportsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewReportsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewReportsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewReportsButton.TabIndex = 10;
            this.viewReportsButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.ViewIncassations;
            this.viewReportsButton.Values.Text = "Reports";
            this.viewReportsButton.Visible = false;
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalSystem;
            // 
            // viewModeCheckSet
            // 
            this.viewModeCheckSet.CheckButtons.Add(this.terminalMonitoringButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewPaymentsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewIncassationsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewLogsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewCommandsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.manageSubdealersButton);
            this.viewModeCheckSet.CheckButtons.Add(this.manageSubdealersButton2);
            this.viewModeCheckSet.CheckButtons.Add(this.preferencesButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewProfilesButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewGraphicsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewReportsButton);
            this.viewModeCheckSet.CheckedButton = this.terminalMonitoringButton;
            this.viewModeCheckSet.CheckedButtonChanged += new System.EventHandler(this.viewModeCheckSet_CheckedButtonChanged);
            // 
            // wakeUpTimer
            // 
            this.wakeUpTimer.Tick += new System.EventHandler(this.wakeUpTimer_Tick);
            // 
            // normenoInformationTimer
            // 
            this.normenoInformationTimer.Interval = 600000;
            this.normenoInformationTimer.Tick += new System.EventHandler(this.normenoInformationTimer_Tick);
            // 
            // updateAllTablesTimer
            // 
            this.updateAllTablesTimer.Enabled = true;
            this.updateAllTablesTimer.Interval = 500;
            this.updateAllTablesTimer.Tick += new System.EventHandler(this.updateAllTablesTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 771);
            this.Controls.Add(bottomMostPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(700, 700);
            this.Name = "MainForm";
            this.Text = "Monitoring Client";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).EndInit();
            bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel1)).EndInit();
            this.viewModeSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer)).EndInit();
            this.viewModeSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeHeaderGroup)).EndInit();
            this.viewModeHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModePanel)).EndInit();
            this.viewModePanel.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terminalMonitoringButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPaymentsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewIncassationsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageSubdealersButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageSubdealersButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLogsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCommandsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProfilesButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGraphicsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewReportsButton)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void wakeUpTimer_Tick(object sender, EventArgs e)
		{
			// Disables itself first so each start of the timer gives one flash request.
			wakeUpTimer.Enabled = false;

			WindowFlasher.FLASHWINFO fw = new WindowFlasher.FLASHWINFO();
			// FlashWindowEx needs cbSize set to the marshalled size of the struct. FLASHW_TRAY
			// flashes only the taskbar button.
			fw.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(fw);
			fw.dwFlags = (int)WindowFlasher.FlashWindows.FLASHW_TRAY;
			fw.dwTimeout = 0;
			fw.hwnd = Handle;
			fw.uCount = -1;

			WindowFlasher.FlashWindowEx(ref fw);
		}

		private void normenoInformationTimer_Tick(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Handed from the worker thread to the completion handler. If the worker body throws
        /// before its last line, the previous value is shown again.
        /// </summary>
        private static string normenoInfo;
		public void UpdateNormenoInfo()
		{
			// The button stays disabled until RunWorkerCompleted, so only one fetch runs at a time
			// from this button.
			preferencesTab.infoUpdateButton.Enabled = false;
			BackgroundWorker wrk = new BackgroundWorker();
			wrk.DoWork += delegate(Object sender, DoWorkEventArgs e)
			{
				try
				{
					XmlDocument cfg = new XmlDocument();
					cfg.XmlResolver = null;

					string normenoMessageURL = "http://www.payments.example";
					string normenoPayRestURL = "http://www.payments.example";
					uint normenoBankAP = 904291;
					uint normenoKeySD = 0;
					uint normenoKeyAP = 0;
					uint normenoKeyOP = 0;
					string normenoKeyPassword = "1234567890";

					// Built-in defaults are kept unless keys\key_config.xml overrides them. Each
					// element has its own try, so a missing or unparsable element keeps only its
					// own default. A missing or unreadable file keeps all of them.
					try
					{
						cfg.Load(Application.StartupPath + @"\keys\key_config.xml");
						XmlElement cfgRoot = cfg["root"];

						try
						{
							normenoMessageURL = cfgRoot["normenoMessageURL"].InnerText;
						}
						catch
						{
						}

						try
						{
							normenoPayRestURL = cfgRoot["normenoPayRestURL"].InnerText;
						}
						catch
						{
						}

						try
						{
							normenoBankAP = uint.Parse(cfgRoot["normenoBankAP"].InnerText);
						}
						catch
						{
						}

						try
						{
							normenoKeySD = uint.Parse(cfgRoot["normenoKeySD"].InnerText);
						}
						catch
						{
						}

						try
						{
							normenoKeyAP = uint.Parse(cfgRoot["normenoKeyAP"].InnerText);
						}
						catch
						{
						}

						try
						{
							normenoKeyOP = uint.Parse(cfgRoot["normenoKeyOP"].InnerText);
						}
						catch
						{
						}

						try
						{
							normenoKeyPassword = cfgRoot["normenoKeyPassword"].InnerText;
						}
						catch
						{
						}
					}
					catch
					{
					}

					WebClient client = new WebClient();
					// Code page 1251 is used both to encode uploads and to decode replies.
					client.Encoding = System.Text.Encoding.GetEncoding(1251);

					string messageText = "";
					string balanceText = "";
					org.NormeNo.IPrivKey pubKey = null;

					try
					{
						// Posts an empty body and takes the reply as the message. "Attention!" is
						// highlighted before signature checking, and verifyText's output replaces
						// the text.
						messageText = client.UploadString(normenoMessageURL, messageText);
						messageText = messageText.Replace("Attention!", "<font color=red><b>Attention!</b></font>");

						string keypath = Application.StartupPath + @"\keys\pubkeys.key";
						pubKey = org.NormeNo.IPriv.openPublicKey(keypath, normenoBankAP);
						messageText = pubKey.verifyText(messageText);

						string tPattern = "inputmessage=";
						// Strips a leading "inputmessage=" prefix, compared without case.
						if (messageText.Substring(0, tPattern.Length).ToLower() == tPattern)
							messageText = messageText.Substring(tPattern.Length);

						messageText = "<text><pre><font size=\"0\" face=\"Verdana, Arial, Helvetica, sans-serif\">" + messageText + "</font></text>";
					}
					catch (org.NormeNo.IPrivException ex1)
					{

						// When signature checking fails, the raw reply is salvaged: text after
						// "inputmessage=", cut before "BEGIN SIGNATURE", then cut at the last
						// "END".
						string tPattern = "inputmessage=";
						int tPos = messageText.ToLower().IndexOf(tPattern);
						
						if (tPos >= 0)
							messageText = messageText.Substring(tPos + tPattern.Length);

						tPos = messageText.IndexOf("BEGIN SIGNATURE");
						if (tPos >= 0)
							messageText = messageText.Substring(0, tPos);

						tPos = -1;
						int tPos1 = 0;
						// Walks forward to the last "END". For example, "xENDyEND" stops with tPos
						// 5 and keeps "xENDy".
						while (true)
						{
							tPos1 = messageText.IndexOf("END", tPos + 1);
							if (tPos1 < 0)
								break;
							tPos = tPos1;
						}

						if (tPos >= 0)
							messageText = messageText.Substring(0, tPos);

						// The highlight is undone before HTML encoding and re-applied after, so
						// the red tag survives while the rest of the text is escaped. The
						// exception text is then appended below.
						messageText = HttpUtility.HtmlEncode(messageText.Replace("<font color=red><b>Attention!</b></font>", "Attention!"))
							.Replace("Attention!", "<font color=red><b>Attention!</b></font>");

						messageText = "<text><pre><font size=\"0\" face=\"Verdana, Arial, Helvetica, sans-serif\">" + messageText + "</font></text>";
						messageText = messageText + "<text><pre><font color=#7F7F7F><font size=\"0\" face=\"Verdana, Arial, Helvetica, sans-serif\">" +
							"\nIt is impossible to receive a report of information owing to:\n" + "<b>" + 
							ex1.ToString() + "</b>\n\n" + "</font></font></text>";
					}
					catch (Exception ex)
					{
						// Any other failure, such as a network error, replaces the message with
						// the error text only.
						messageText =
							"<text><pre><font color=#7F7F7F><font size=\"0\" face=\"Verdana, Arial, Helvetica, sans-serif\">" +
							"\nIt is impossible to receive a report of information owing to:\n" + "<b>" + 
							ex.Message + "</b>\n\n" + "</font></font></text>";
					}

					if (pubKey != null)
						pubKey.closeKey();

					org.NormeNo.IPrivKey localkey = null;
					org.NormeNo.IPrivKey pubKey2 = null;

					try
					{
						string keypath1 = Application.StartupPath + @"\keys\secret.key";
						localkey = org.NormeNo.IPriv.openSecretKey(keypath1, normenoKeyPassword);
						// The request is the three numeric identifiers, one "NAME=value" line
						// each, signed with the secret key.
						balanceText = string.Format("SD={0}\r\nAP={1}\r\nOP={2}\r\n", normenoKeySD, normenoKeyAP, normenoKeyOP);
						balanceText = localkey.signText(balanceText);

						if (localkey != null)
						{
							// The secret key is closed and nulled as soon as signing is done, so
							// the close after the try does not run again on it.
							localkey.closeKey();
							localkey = null;
						}

						// URL-encoded and prefixed with "inputmessage=", so it is posted as a
						// form-style field.
						balanceText = HttpUtility.UrlEncode(balanceText);
						balanceText = "inputmessage=" + balanceText;
						balanceText = client.UploadString(normenoPayRestURL, balanceText);

						string keypath2 = Application.StartupPath + @"\keys\pubkeys.key";
						pubKey2 = org.NormeNo.IPriv.openPublicKey(keypath2, normenoBankAP);
						balanceText = pubKey2.verifyText(balanceText);

						string bTag = "rest=";
						int tPos = balanceText.ToLower().IndexOf(bTag);
						if (tPos >= 0)
						{
							try
							{
								// Takes the text after "rest=" (found without case) and reformats
								// it as a float in the current culture. For example, "125.50"
								// becomes "125.5" where '.' is the decimal separator. If parsing
								// fails, the raw tail is shown.
								float a = float.Parse(balanceText.Substring(tPos + bTag.Length));
								balanceText = a.ToString();
							}
							catch
							{
								balanceText = balanceText.Substring(tPos + bTag.Length);
							}
						}

						balanceText =
							"<text><font color=#666666 size=\"2\" face=\"Verdana, Arial, Helvetica, sans-serif\">" + "Your balance = <b><font color=#000000>" + balanceText + "</font></b></font></text>";
					}
					catch (org.NormeNo.IPrivException ex1)
					{
						balanceText =
							"<text><pre><font color=#7F7F7F><font size=\"0\" face=\"Verdana, Arial, Helvetica, sans-serif\">" +
							"It is impossible to receive the information on your balance owing to:\n" + "<b>" +
							ex1.ToString() + "</b>\n\n" + "</font></font></text>";
					}
					catch (Exception ex)
					{
						balanceText =
							"<text><pre><font color=#7F7F7F><font size=\"0\" face=\"Verdana, Arial, Helvetica, sans-serif\">" +
							"It is impossible to receive the information on your balance owing to:\n" + "<b>" +
							ex.Message + "</b>\n\n" + "</font></font></text>";
					}

					if (localkey != null)
						localkey.closeKey();

					if (pubKey2 != null)
						pubKey2.closeKey();

					// The balance block is placed above the message block in the page given to the
					// browser.
					normenoInfo = "<html><body>" + balanceText + "<text></text>" + messageText + "</body></html>";
				}
				catch
				{
				}

			};

			// Runs on the thread that called RunWorkerAsync, so touching the preferences controls
			// is allowed here. The button is re-enabled even if setting the page fails.
			wrk.RunWorkerCompleted += delegate(Object sender, RunWorkerCompletedEventArgs e)
			{
				try
				{
					preferencesTab.infoWebBrowser.DocumentText = normenoInfo;
				}
				catch
				{
				}

				preferencesTab.infoUpdateButton.Enabled = true;
			};

			wrk.RunWorkerAsync();
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Any answer but Yes cancels the close.
			if (MessageBox.Show("Вы хотите выйти из \nMonitoring Client?", "Выход", MessageBoxButtons.YesNo) != DialogResult.Yes)
				e.Cancel = true;
		}
		
		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			try
			{
				// Releases what IPriv.Initialize set up in the constructor. Errors are ignored so
				// closing always completes.
				org.NormeNo.IPriv.Done();
			}
			catch
			{
			}
		}
		
		private string getTimestamp()
		{
			// Parts are not zero-padded, so 9:05:03 gives "9:5:3".
			string res = string.Format("{0}:{1}:{2}", 
				DateTime.Now.Hour.ToString(), 
				DateTime.Now.Minute.ToString(),
				DateTime.Now.Second.ToString());

			return res;
		}

		private void MainForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void precessKeyDown(Object sender, KeyEventArgs e)
		{
			// Only F5 is handled, and it reloads only the five main tabs. On other tabs it is
			// swallowed without effect.
			if (e.KeyCode == Keys.F5)
			{
				e.Handled = true;

				if ((Control)viewModeCheckSet.CheckedButton == terminalMonitoringButton)
				{
					terminalsMonitoringTab.UpdateTable();
				}
				else if ((Control)viewModeCheckSet.CheckedButton == viewPaymentsButton)
				{
					paymentsViewTab.UpdateTable();
				}
				else if ((Control)viewModeCheckSet.CheckedButton == viewIncassationsButton)
				{
					incassationsViewTab.UpdateTable();
				}
				else if ((Control)viewModeCheckSet.CheckedButton == manageSubdealersButton)
				{
					accountsManagementTab.UpdateTable();
				}
				else if ((Control)viewModeCheckSet.CheckedButton == manageSubdealersButton2)
				{
					subdealersManagementTab.UpdateTable();
				}
			}
		}

		private void updateAllTablesTimer_Tick(object sender, EventArgs e)
		{
			bool needsToUpdateTabs = false;

			// A timed refresh is due when RefreshTime minutes have passed since the last
			// resetAllTabs. For example, with RefreshTime 5 the first 500 ms tick after five
			// minutes reloads. A RefreshTime of 0 or less turns timed refresh off.
			if (DateTime.Now - refreshTabsTime > TimeSpan.FromMinutes(Program.AppSettings.RefreshTime) && Program.AppSettings.RefreshTime > 0)
				needsToUpdateTabs = true;

			bool tabsWasUpdated = false;
			// A requested refresh takes precedence over a timed one and also updates the
			// incassations terminal filter first. Either way, resetAllTabs restarts the interval.
			if (webRefreshTabsFlag)
			{
				webRefreshTabsFlag = false;
				incassationsViewTab.UpdateFilteredTerminals();
				resetAllTabs();
				tabsWasUpdated = true;
			}
			else if (needsToUpdateTabs)
			{
				needsToUpdateTabs = false;
				resetAllTabs();
				tabsWasUpdated = true;
			}

			if (switchToPreferencesTabsFlag)
			{
				switchToPreferencesTabsFlag = false;
				this.SwitchToPreferences();
			}

			// The initial tab choice waits until a connection exists, and the flag is cleared only
			// after it succeeds. Accounts are selected and tables reloaded (unless this tick
			// already did) before the best permitted view is picked.
			if (switchToAnyTabsFlag && RemoteServiceProvider.Connected())
			{
				this.SwitchToAccounts(0);
				this.handleVisibility();
				if (!tabsWasUpdated)
					resetAllTabs();
				SwitchToAnyTab();
				switchToAnyTabsFlag = false;
			}
		}
	}
}
