/*
 * Builds the profile management tab, where profile settings are viewed and edited. The constructor
 * sets column-name maps for the tables and creates the overlay "gag" controls. It also subscribes
 * handlers to the child controls' save events and stores the new tab in the static Instance
 * property. The add-buttons create advertisement and gateway-key controls, fill them from the
 * chosen template when there is one, and put them in their panels. The row helpers fill the
 * permission and visible-column check tables and store each row's starting state in
 * changesProcessing.PreviousValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Editors;
using XPTable.Models;
using XPTable.Renderers;
using Row = XPTable.Models.Row;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public partial class ProfilesManagementTab : AsyncTransactionControl
	{
		/// <summary>
		/// The SelectedId setter compares against this value to switch massEditionState on or off.
		/// </summary>
		private const int massProfileId = -3;
		#region LikeMost

		private const int likeMost = -3;
		private const string likeMostString = "КАК У БОЛЬШИНСТВА";
		private const int likeMostAmount = 9999;

		#endregion LikeMost

		private const ObjectId tableId = ObjectId.Profiles;
		private readonly bool blockUpdating;
		private readonly string[] cardNames = {
			Resources.ProfilesManagementTab_CardAllDenied,
			Resources.ProfilesManagementTab_CardOnlyMKB,
			Resources.ProfilesManagementTab_CardOnlyForeign,
			Resources.ProfilesManagementTab_CardAllAllowed
		};

		private readonly QuestionGag commonQuestionGag;
		private readonly DateTimeGag dateTimeGag;
		private readonly QuestionGag deleteGatewayGag;
		private readonly MessageGag messageGag;
		private readonly MessageGag messageGag2;
		private readonly Dictionary<ProfileType, Dictionary<int, DateTime>> profileChangeStamp = new Dictionary<ProfileType, Dictionary<int, DateTime>>();
		private readonly string[] roundingTypeNames = {
			Resources.ProfilesManagementTab_RoundingType_Disabled,
			Resources.ProfilesManagementTab_RoundingType_HalfAFZ,
			Resources.ProfilesManagementTab_RoundingType_Ceil,
			Resources.ProfilesManagementTab_RoundingType_Floor,
			Resources.ProfilesManagementTab_RoundingType_Bankers
		};

		/// <summary>
		/// The constructor sets its interval from Program.SearchTimeout and sends its ticks to
		/// searchTimer_Tick.
		/// </summary>
		private readonly Timer searchTimer = new Timer();
		private readonly List<int> selectedGatewayId = new List<int>();
		private bool calculateVat = true;
		private bool checkAllGates;
		private int coinComissionId;
		private DataTable comissionCache;
		private DataTable taxCache;
		private DataTable configTicketsCache;
		private bool disableCellCheckChanged;
		private Cell focusedCell;
		private DataTable gatesTemplatesCache;
		private int curGatewayKeyId = -1;
		private bool downloadOperatorTemplates = true;
		private bool firstTimeSorting = true;
		private int[] limitedProfileTerminals;
		private ArrayList list;
		private ArrayList ticketList;
		private ArrayList comissionList;
		private ArrayList taxList;
		private string lastSession = "";
		private DataTable listCache;
		private int maxPriority;
		private string oldMenuMd5;
		private string oldTicketMd5;
		private DataTable operatorsTableCache;
		private readonly List<PermisDepends> permisDependsList = new List<PermisDepends>();
		private int preselectedOperatorProfileId = -1;
		private int[] profileSubdealers;
		private int[] profileTerminals;
		private List<string> savingFileList;
		private string savingName;
		private int savingProfileId;
		private int[] savingProfileSubdealers;
		private string returnInfo = "";
		private ArrayList subdealerList;
		private DataTable subdealersCache;
		private int selectedId = -1;
		private readonly Dictionary<ViewMode, int> selectedIdMap = new Dictionary<ViewMode, int>();
		private DataTable tableCache;
		private DataTable ticketCache;
		private WarningGag warningGag;

		private IContainer components;

		public ProfilesManagementTab()
		{
			focusedCell = null;
			transactionType = transType.Update;

			InitializeComponent();
			RefreshColors();

			// Prepare other components
			operatorsTable.ColumnsNameMap = new Dictionary<int, string>();

			// Names columns 0 through 24 by casting each index to operatorsColumnType and using
			// the enum's text. An index with no named member gets its number as the name, as
			// Enum.ToString does.
			for (var i = 0; i < 25; ++i)
			{
				operatorsTable.ColumnsNameMap.Add(i, ((operatorsColumnType)i).ToString());
			}

			processorsTable.ColumnsNameMap = new Dictionary<int, string> { { 0, "Id" }, { 1, "Url" } };
			filterHeaderGroup.ButtonSpecs[0].Click += filterGoButton_Click;

			// End of preparation

			blockUpdating = false;

			// MenuEditor has only a getter, so it can be set only here in the constructor. The two
			// subscriptions below lay the editor out again whenever the panel resizes or the tree
			// changes.
			MenuEditor = new XmlMenuTreeView {
				Parent = menuKryptonPanel,
				Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom,
				Location = new System.Drawing.Point(menuImportButton.Location.X, 3),
				Size = new System.Drawing.Size(700, 30),
				MinimumSize = new System.Drawing.Size(600, 0)
			};
			menuKryptonPanel.SizeChanged += performLayoutXmlMenuEditor;
			MenuEditor.TreeViewUpdated += performLayoutXmlMenuEditor;

			// Index 5 has no entry in this map, so that column has no mapped name.
			subcomTable.ColumnsNameMap = new Dictionary<int, string> {
				{ 0, "NormenoOperatorID" },
				{ 1, "GroupID" },
				{ 2, "Name" },
				{ 3, "RequestURL" },
				{ 4, "Gateway" },
				{ 6, "Amount" }
			};

			messageGag = new MessageGag {Dock = DockStyle.Fill};
			messageGag.OK += messageGag_OK;

			deleteGatewayGag = new QuestionGag {Dock = DockStyle.Fill};
			deleteGatewayGag.YesButtonClick += deleteGateway_Yes;
			deleteGatewayGag.NoButtonClick += deleteGateway_No;

			commonQuestionGag = new QuestionGag {Dock = DockStyle.Fill};
			commonQuestionGag.YesButtonClick += commonQuestionGag_Yes;
			commonQuestionGag.NoButtonClick += commonQuestionGag_No;

			messageGag2 = new MessageGag {Dock = DockStyle.Fill, ShowOK = false};

			dateTimeGag = new DateTimeGag {Dock = DockStyle.Fill};
			dateTimeGag.Cancel += dateTimeGag_Cancel;

			operatorsTemplateControl1.OperatorSelectionChanged += operatorsTemplateControl1_OperatorSelectionChanged;
			operatorsTemplateControl1.SelectionLost += operatorsTemplateControl1_SelectionLost;

			comissionControl.OnSave += comissionSaveButton_Click;
			paymentLimitsControl.OnSave += paymentLimitsSaveButton_Click;
			taxProfileControl.OnSave += taxProfileControlSaveButton_Click;
			taxesForOperatorControl.OnSave += taxesForOperatorControlSaveButton_Click;
			interfaceControl.OnSave += interfaceControlSaveButton_Click;

			initPermisDepends();
			changesProcessing = new ChangesProcessing();
			selectedMode = ViewMode.Configs;

			

			searchTimer.Interval = Program.SearchTimeout;
			searchTimer.Tick += searchTimer_Tick;
			profileComboBox.MouseWheel += profileComboBox_MouseWheel;
			// Instance is set last, after all handlers are subscribed, so it never points at a
			// half-built tab. Each new tab replaces the previous one.
			Instance = this;
		}

		/// <summary>
		/// Gives the base class sideBarContainer.Panel1, not the whole tab, as the parent for the
		/// gag overlays.
		/// </summary>
		protected override Control GagParent
		{
			get
			{
				return sideBarContainer.Panel1;
			}
		}

		public static ProfilesManagementTab Instance { get; private set; }

		public XmlMenuTreeView MenuEditor { get; }

		public int SelectedId
		{
			get
			{
				return selectedId;
			}

			// massEditionState is true only while the id equals massProfileId; any other id clears
			// it. The field starts at -1 without going through this setter.
			set
			{
				selectedId = value;
				massEditionState = selectedId == massProfileId;
			}
		}

		/// <summary>
		/// Each read calls createTabIdDict again and returns the dictionary it builds.
		/// addTabToProfilesCBox reads it once for every tab it adds.
		/// </summary>
		public static Dictionary<string, int> TabsWithId
		{
			get
			{
				return createTabIdDict();
			}
		}
		#region Add new control methods

		/// <summary>
		///     Add advertisement control
		/// </summary>
		private void addAdvertButton_Click(object sender, EventArgs e)
		{
			var newCtrl = new AdvertControl();
			var selItem = advertTemplateComboBox.SelectedItem as AdvertSettingsTemplate;
			// The Tag records the profile that is selected when the control is created. Without a
			// template the control keeps its own default type and XML.
			newCtrl.Tag = selectedId;
			if (selItem != null)
			{
				newCtrl.AdvertType = selItem.AdvertType;
				newCtrl.XmlData = selItem.Template;
			}

			// The baseline is keyed by "ID:AdvertType" and stored as off. AdvertEnabled is set to
			// false after Show, so a new advert starts off and matches this baseline.
			newCtrl.ChangesProcessing.PreviousValues.Add(newCtrl.ID + ":" + newCtrl.AdvertType, Resources.ProfilesManagementTab_CellTextOff);
			newCtrl.OnSelection += advertControl_OnSelection;
			newCtrl.Parent = advertPanel;
			advertPanel.Controls.Add(newCtrl);
			newCtrl.Show();
			newCtrl.AdvertEnabled = false;
		}

		/// <summary>
		///     Add rows to the table - client permissions
		/// </summary>
		/// <param name="prm1">State of the permission flags</param>
		/// <param name="permission">Permission flag being set to choice</param>
		private void addClientPermissionRow(long prm1, ClientPermissions permission)
		{
			var permissionText = Strings.GetPermissionText(permission);
			// This is a bitwise test. For example, with prm1 = 6 (binary 110) and permission = 4
			// (binary 100), the AND gives 4, which is nonzero, so the box is checked.
			var permissionValue = (prm1 & (long)permission) != 0;

			addClientPermissionRow(permissionText, permissionValue, permission);
		}

		private void addClientPermissionRow(long prm2, ClientPermissions2 permission)
		{
			string permissionText = Strings.GetPermissionText(permission);
			bool permissionValue = (prm2 & (long)permission) != 0;
			
			addClientPermissionRow(permissionText, permissionValue, permission);
		}
		/// <summary>
		/// Both typed overloads end here; the boxed enum value is kept in the row's Tag.
		/// </summary>
		private void addClientPermissionRow(string text, bool enabled, object permission)
		{
			// A name with no bit of its own (value 0) can't be granted and gets no row; names of
			// one bit share the text, and so the row, of that bit.
			if (Convert.ToInt64(permission) == 0 || changesProcessing.PreviousValues.ContainsKey(text))
				return;
			// The baseline is keyed by the row text and holds the set or reset marker for the
			// starting state.
			changesProcessing.PreviousValues.Add(text, enabled ? Strings.SetText : Strings.ResetTest);

			var newRow = new Row {
				Cells = { new Cell(""), new Cell(text) },
				Tag = permission
			};

			// Column 0 holds the checkbox and column 1 the text.
			newRow.Cells[0].Checked = enabled;
			permissionsTable.TableModel.Rows.Add(newRow);
		}

		private void addDepends(ClientPermissions changed, bool changedVal, ClientPermissions update, bool updateVal)
		{
			// The rule is stored with both flags as long values: when the changed flag takes
			// changedVal, the update flag is paired with updateVal.
			permisDependsList.Add(new PermisDepends((long)changed, changedVal, (long)update, updateVal));
		}
		/// <summary>
		///     Create GatewayKeyControl, add to panel
		/// </summary>
		private void addGateButton_Click(object sender, EventArgs e)
		{
			var newCtrl = new GatewayKeyControl();
			var selItem = gateTemplateComboBox.SelectedItem as GateSettingsTemplate;
			newCtrl.Tag = SelectedId;
			if (selItem != null)
			{
				newCtrl.GatewayId = selItem.GatewayId;
				newCtrl.GatewayName = selItem.Name;
				newCtrl.XmlData = selItem.Template;
			}

			// Places the new gate at the next thousand above the largest priority so far. For
			// example, with maxPriority 2500: 2500/1000 = 2, so the priority is 3000 and
			// maxPriority becomes 3500. The next gate then gets 4000, and maxPriority becomes
			// 4500.
			newCtrl.Priority = (maxPriority / 1000 + 1) * 1000;
			maxPriority += 1000;

			GateControlSetHandlers(newCtrl);

			newCtrl.Parent = gatewayPanel;
			gatewayPanel.Controls.Add(newCtrl);
			newCtrl.Show();
			// Set after Show, so a new gateway starts disabled.
			newCtrl.GetewayEnabled = false;
		}

		private void addTabToProfilesCBox(string tabName)
		{
			// The indexer throws KeyNotFoundException if the tab name is not in the dictionary.
			// Each combo item pairs the name with its id.
			modeComboBox.Items.Add(new NameIdPair(tabName, TabsWithId[tabName]));
		}

		/// <summary>
		///     Add new ticket template
		/// </summary>
		private void addTicketButton_Click(object sender, EventArgs e)
		{
			// The transaction type must be set before RunTransaction, because the transaction runs
			// with whatever type is current.
			transactionType = transType.AddTicketType;
			RunTransaction();
		}

		/// <summary>
		///     Add rows to the table - visible columns
		/// </summary>
		/// <param name="invisibleColumns">Names of the hidden columns</param>
		/// <param name="table">Table identificator</param>
		private void addVisibleColumnsTable(ICollection<string> invisibleColumns, ObjectId table)
		{
			// GetColumnsCount is called again on every pass of the loop.
			for (var ii = 0; ii < Program.MainForm.GetColumnsCount(table); ii++)
			{
				var objName = Program.MainForm.GetVisibleColumnName(table, ii);
				// Columns that have no name or no text get no row.
				if (objName == null)
				{
					continue;
				}

				// The Tag key is qualified by the table, for example ObjectId.Profiles with column
				// Amount gives "Profiles.Amount". invisibleColumns is matched against this form.
				objName = table + "." + objName;
				var objText = Program.MainForm.GetVisibleColumnText(table, ii);
				if (objText == null)
				{
					continue;
				}

				var visible = !invisibleColumns.Contains(objName);
				// The baseline is keyed by display text and the first column with that text sets
				// it. Later columns with the same text still get rows but share that baseline.
				if (!changesProcessing.PreviousValues.ContainsKey(objText))
				{
					changesProcessing.PreviousValues.Add(objText, visible ? Strings.SetText : Strings.ResetTest);
				}

				var newRow = new Row {
					Cells = { new Cell(""), new Cell(objText) },
					Tag = objName
				};
				newRow.Cells[0].Checked = visible;
				visibleColumnsTable.TableModel.Rows.Add(newRow);
			}
		}

		private void advertControl_OnSelection(object sender, EventArgs e)
		{
			// Enables the delete button as soon as one selected AdvertControl is found and returns
			// at that point. Other child controls are skipped. If no advert is selected, the
			// button is disabled.
			foreach (var ctrl in advertPanel.Controls)
			{
				var temp = ctrl as AdvertControl;
				if ((temp == null) || !temp.Selected)
				{
					continue;
				}

				deleteAdvertButton.Enabled = true;
				return;
			}
			deleteAdvertButton.Enabled = false;
		}

		#endregion Add new control methods
	}
}
