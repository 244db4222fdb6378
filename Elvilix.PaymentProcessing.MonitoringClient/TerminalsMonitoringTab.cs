/*
 * Builds the terminal monitoring tab. The constructor first lets InitializeComponent create the
 * designer controls, then repaints them and names the terminal table's columns from columnType. It
 * also gives each sortable column a comparer type, creates the side-panel confirmation and input
 * controls with their handlers, loads saved groups, and points the table at a settings file under
 * the user's application data. The confirmation handlers follow one pattern: they remove their
 * control from bottomMostPanel, set transactionType when an action follows, then call
 * RunTransaction or UpdateTable. selectedDataRow and TerminalList read the table's current
 * selection and the cached dataset for other members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;

using ComponentFactory.Krypton.Toolkit;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Renderers;
using XPTable.Models;
using XPDataTable;
using DateTimeCellRenderer = XPDataTable.DateTimeCellRenderer;

using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using ScintillaNET;
using System.Xml;
using Elvilix.ToolsAndExtensions;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using CarlosAg.ExcelXmlWriter;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class TerminalsMonitoringTab : AsyncTransactionControl
    {
        /// <summary>
        /// The terminal dataset id is the first of the three dataset ids handed to GroupProcessing
        /// in the constructor, next to the device and filter datasets.
        /// </summary>
        private static readonly ObjectId tableId = ObjectId.TerminalInfoDataset;

        private readonly Dictionary<int, string> advertNameMap = new Dictionary<int, string>();
        private DateTime applyLaterCommandDateTime = DateTime.MinValue;
        private readonly Dictionary<int, string> configNameMap = new Dictionary<int, string>();

        private readonly QuestionGag commonQuestionGag;

        /// <summary>
        /// Starts false and is not changed anywhere in this part of the class.
        /// </summary>
        private bool downloadConfigFileIsNotExist = false;

        private readonly List<int> extraInfoColumns = new List<int>();

        private List<ExtendedFilterNode> extendedFilter;

        private XmlDocument extraInfoTemplate;

        private readonly FileNotExistsGag fileNotExistsGag;

        /// <summary>
        /// Starts as an empty array rather than null, so a loop over it before it is filled runs
        /// zero times instead of throwing.
        /// </summary>
        private string[] fileList = new string[0];

        private string fileToUpload = String.Empty;

        private string filteredLetter = "";

        private bool firstTimeSorting = true;

        private readonly Dictionary<int, string> interfaceNameMap = new Dictionary<int, string>();

        private bool loadExtraColumns = true;

        private Cell lastFocusCell;

        /// <summary>
        /// Read by selectedDataRow; while it is null, that property falls back to the first
        /// selected row.
        /// </summary>
        private Row lastFocusRow;

        private readonly GroupProcessing groupProcessing;
        private readonly SimpleGag infoGag;
        private readonly KeyReplaceControl keyReplaceControl;
        private readonly KeyUpdateControl keyUpdateControl;
        private readonly LocalKeyUpdateControl localKeyUpdateControl;

        private readonly Dictionary<int, string> menuNameMap = new Dictionary<int, string>();
        private MessageInputGag messageInputGag;

        private readonly Dictionary<int, string> profileNameMap = new Dictionary<int, string>();

        private readonly WarningGag proceedRebootServerGag;
        private string savingCommandBody = "";

        /// <summary>
        /// Starts at -1, which cannot be a real index, while selectedTerminalID starts at 0.
        /// </summary>
        private int savingTerminalID = -1;
        private int selectedTerminalID = 0;
        private readonly SendAdvertProfileLaterControl sendAdvertProfileLaterControl;
        private readonly SendProfileLaterControl sendProfileLaterControl;
        private readonly SendUpdateLaterControl sendUpdateLaterControl;
        /// <summary>
        /// The statistic counters all start at zero and are only read or changed outside this part
        /// of the class.
        /// </summary>
        private double statisticAmount = 0.0;
        private int statisticErrorCount = 0;
        private int statisticIncassationCount = 0;
        private int statisticLostCount = 0;
        private int statisticNotes = 0;

        private int statisticTerminalCount = 0;
        private int statisticTraffic = 0;
        /// <summary>
        /// Starts at -1, the same value filterGoButton_Click passes to SetSubdealerID to drop the
        /// subdealer narrowing.
        /// </summary>
        private int subdealerId = -1;

        /// <summary>
        /// Public and mutable, so code outside the tab can read and change this map and
        /// TermProfileMap directly.
        /// </summary>
        public Dictionary<int, List<int>> SubdealerTerminalMap = 
            new Dictionary<int, List<int>>();

        public Dictionary<int, int> TermProfileMap = new Dictionary<int, int>();
        /// <summary>
        /// Stays null until a dataset is loaded; TerminalList checks for that and returns an empty
        /// array instead of throwing.
        /// </summary>
        private DataSet tableCache;

        private readonly WarningGag terminalDeletionControl;
        private readonly TerminalEditControl terminalEditControl;
        private readonly TerminalInfoGag terminalInfoGag;

        /// <summary>
        /// An enum field starts at its zero value, so before any handler sets it this holds
        /// TableUpdate, which None also equals.
        /// </summary>
        private transType transactionType;

        /// <summary>
        /// The designer fields from here on are read by the constructor right after
        /// InitializeComponent, so that call must assign every one of them first.
        /// </summary>
        private IContainer components;
        private KryptonPanel bottomMostPanel;
        private KryptonSplitContainer sideBarContainer;
        private KryptonHeaderGroup actionsHeaderGroup;
        private KryptonHeaderGroup filterHeaderGroup;
        private XPDataTable.XPDataTable dataTable;
        private ColumnModel dataColumnModel;
        private TextColumn nameColumn;
        private DateTimeColumn lastIncassColumn;
        private DateTimeColumn lastHeartBeatColumn;
        private DateTimeColumn lastPaymentColumn;
        private DateTimeColumn error0DateColumn;
        private DateTimeColumn error1DateColumn;
        private DateTimeColumn error2DateColumn;
        private KryptonHeaderGroup infoHeaderGroup;
        private ImageColumn commandsColumn;
        private ImageColumn configColumn;
        private ImageColumn operatorsColumn;
        private ImageColumn receiptsColumn;
        private ImageColumn blockCheatedColumn;
        private TextColumn infoColumn;
        private TextColumn addressColumn;
        private TextColumn memoColumn;
        private TextBox commentDetailTextBox;
        private TextBox addressDetailTextBox;
        private KryptonHeaderGroup administrateHeaderGroup;
        private KryptonButton addTerminalButton;
        private ContextMenuStrip infoMenuStrip;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ContextMenuStrip tasksMenuStrip;
        private ToolStripMenuItem rebootMenuItem;
        private ToolStripMenuItem rebootSWMenuItem;
        private ToolStripMenuItem cancelTasksMenuItem;
        private TextColumn number;
        private NumberColumn noteCountColumn;
        private TextColumn moneyColumn;
        private NumberColumn coinsCountColumn;
        private TextColumn coinsAmountColumn;
        private TextColumn totalAmountColumn;
        private TextColumn payAllAmtColumn;
        private TextColumn payCompleteAmtColumn;
        private KryptonHeaderGroup statisticHeaderGroup;
        private Table statisticDataTable;
        private ColumnModel statisticColumnModel;
        private TextColumn parameterColumn;
        private TextColumn valueColumn;
        private ToolStripMenuItem mnuRefreshConfig;
        private TextColumn terminalCode;
        private TextColumn euroIDColumn;
        private TextColumn modelColumn;
        private TextColumn trafficColumn;
        private TextColumn trafficOutColumn;
        private ToolStripMenuItem mnuSendUpdate;
        private ToolStripMenuItem undoDeleteMenuItem;
        private TextColumn subdealerColumn;
        private KryptonButton serverLogsButton;
        private ToolStripMenuItem downloadConfigMenuItem;
        private ToolStripMenuItem uploadConfigMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem manageLogsMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private DateTimeColumn lastPaymentCompleteColumn;
        private TextColumn simBalanceColumn;
        private ImageColumn signalLevelColumn;
        private ImageColumn simOperatorColumn;
        private KryptonButton terminalSearchGoButton;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cellCopyToolStripMenuItem;
        private TextBox protocolVersionTextBox;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuSendUpdate2;
        private ToolStripMenuItem manageCommandsMenuItem;
        private ToolStripMenuItem mnuSendProfile;
        private TextBox profileNameTextBox;
        private ToolStripMenuItem shutdownMenuItem;
        private ToolStripMenuItem blockMenuItem;
        private ToolStripMenuItem unblockMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuLocalUpdateKeys;
        private ToolStripMenuItem mnuUpdateKeys;
        private ToolStripMenuItem mnuUploadFiles;
        private ToolStripMenuItem mnuRefreshFiles;
        private ToolStripMenuItem mnuDownloadFiles;
        private ToolStripMenuItem mnuSendMessage;
        private ImageColumn error0ImageColumn;
        private ImageColumn error1ImageColumn;
        private ImageColumn error2ImageColumn;
        private ColumnModel deviceColumnModel;
        private XPDataTable.XPDataTable deviceTable;
        private ImageColumn deviceImageColumn;
        private TextColumn deviceMessageColumn;
        private TextColumn deviceErrorColumn;
        private ContextMenuStrip contextDeviceMenuStrip;
        private ToolStripMenuItem deviceDeleteMenuItem;
        private KryptonButton TerminalInfoButton;
        private ToolStripMenuItem mnuReplaceKeys;
        private ToolStripMenuItem mnuRequestTermInfo;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem retryAllMenuItem;
        private TabControl tabControl;
        private TabPage tabPageAll;
        private ContextMenuStrip groupMenuStrip;
        private ToolStripMenuItem addGroupMenuItem;
        private ToolStripMenuItem deleteGroupMenuItem;
        private KryptonCheckButton firstLetterButton;
        private KryptonCheckButton extendedFilterButton;
        private ToolStripMenuItem blockPreprocMenuItem;
        private ToolStripMenuItem unblockPreprocMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem editGroupMenuItem;
        private KryptonButton applyLaterCommandsButton;
        private ToolStripMenuItem mnuResetCaptureCardCounter;
        private ToolStripMenuItem addErrorGroupMenuItem;
        private ImageColumn typeColumn;
        private ImageColumn fiscalColumn;
        private KryptonLabel commentDetailLabel;
        private KryptonLabel addressDetailLabel;
        private ToolStripMenuItem advertMenuItem;
        private ToolStripMenuItem whiteListMenuItem;
        private KryptonCheckButton viewDeletedTerminalsCheck;
        private KryptonCheckButton viewProblemTerminalsCheck;
        private KryptonButton viewFiscalReportsButton;
        private ToolStripMenuItem mnuResignFiles;
        private ToolStripMenuItem mnuGenerateKeys;
        private ToolStripMenuItem mnuResetEKLZCounter;
        private ToolStripMenuItem addFilterGroupMenuItem;
        private KryptonButton viewDeviceErrorsButton;
        private TextBox noteDataTextBox;
        private KryptonButton serverFilesButton;
        private ToolStripMenuItem columnToolStripMenuItem;
        private TextColumn softVersionColumn;
        private TextColumn protocolVersionColumn;
        private TextColumn validatorFirmwareColumn;
        private TextColumn terminalIPColumn;
        private DateTimeColumn technicianTimeColumn;
        private ToolStripMenuItem mnuGetScreenshotMenuItem;
        private TextBoxWithClipboard terminalSearchTextBox;
        private ToolStripMenuItem sendProfileLater;
        private ToolStripMenuItem sendAdvertLater;
        private ToolStripMenuItem sendUpdateLater;
        private ToolStripSeparator laterBottomSeparator;
        private TextColumn rebootCounterColumn;
        private TextColumn tcpErrorsColumn;
        private TextColumn httpErrorsColumn;
        private TextColumn heartbeatReplyDelayColumn;
        private TextColumn checkLimitIDColumn;
        private TextColumn casseteIDColumn;
        private TextColumn ICCIDColumn;
        private DateTimeColumn lastCardTransactionTimeColumn;
        private TextColumn billRejectCountCollumn;
        private ToolStripMenuItem mnuValidatorHighSecurity;
        private ToolStripMenuItem mnuEnableValidatorHighSecurity;
        private ToolStripMenuItem mnuDisableValidatorHighSecurity;
        private ToolStripMenuItem mnuSendProfileAndAdvert;
        private TextColumn blockColumn;
        private KryptonButton phoneWhiteListButton;
        private KryptonButton terminalsWorkTimeButton;
        private TextColumn cheatedCounterColumn;
        private ToolStripMenuItem mnuResetCheatedCounter;
        private ToolStripMenuItem blockCheatedPaymentsMenuItem;
        private ToolStripMenuItem unblockCheatedPaymentsMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private TextColumn syncFolderColumn;
        private ToolStripMenuItem updateOffToolStripMenuItem;
        private ToolStripMenuItem updateOnToolStripMenuItem;
        private ImageColumn flagsColumn;
        private SplitContainer splitContainer1;
        private TextColumn cheatedPausedColumn;
        private ToolStripMenuItem mnuRequestValidatorFile;
        private ToolStripMenuItem mnuRequestPrioritiesrFile;
        private ToolStripMenuItem mnuDownloadValidator;
        private Button filterGoButton;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup4;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup5;
        private SplitContainer splitContainer3;
        private Panel fillPanel;
        private ToolStripMenuItem viewPaymentsButton;
        private ToolStripMenuItem viewIncassationsButton;
        private ToolStripMenuItem infoButton;
        private ToolStripMenuItem tasksButton;
        private TextColumn simNumberColumn;
        private KryptonButton blackListButton;

        /// <summary>
        /// Order matters here: every step after InitializeComponent uses controls that call
        /// creates, and the group tabs and settings path are set only after the columns and gags
        /// are ready.
        /// </summary>
        public TerminalsMonitoringTab()
        {
            this.InitializeComponent();

            // RefreshColors paints panels and tables, so it must come after InitializeComponent;
            // calling it earlier would reach controls that are still null.
            this.RefreshColors();

            this.statisticDataTable.HeaderRenderer =
                new FlatHeaderRenderer();
            // The statistic table gets a new, empty TableModel, so it starts with no rows whatever
            // the designer set.
            this.statisticDataTable.TableModel =
                new TableModel();

            this.dataTable.HeaderRenderer =
                new GradientHeaderRenderer();
            // A fresh dictionary is needed because Dictionary.Add throws on a key that is already
            // present; the loop below adds keys 0 to 55 into it.
            this.dataTable.ColumnsNameMap =
                new Dictionary<int, string>();
            // Names columns 0 to 55 of the terminal table by casting each index to columnType, so
            // the map stays correct only while columnType's first 56 values match the table's
            // column order; a new column beyond 55 gets no name here.
            for (int i = 0; i < 56; ++i)
                this.dataTable.ColumnsNameMap.Add(i,
                    ((columnType) i).ToString());

            // Date columns get the XPDataTable date renderer and a DateComparer so that sorting
            // goes by date value rather than by the rendered text.
            this.lastIncassColumn.Renderer = new DateTimeCellRenderer();
            this.lastIncassColumn.Comparer = typeof(DateComparer);
            this.lastHeartBeatColumn.Renderer = new DateTimeCellRenderer();
            this.lastHeartBeatColumn.Comparer = typeof(DateComparer);
            this.lastPaymentColumn.Renderer = new DateTimeCellRenderer();
            this.lastPaymentColumn.Comparer = typeof(DateComparer);
            this.lastPaymentCompleteColumn.Renderer =
                new DateTimeCellRenderer();
            this.lastPaymentCompleteColumn.Comparer = typeof(DateComparer);
            // The technician visit time is sorted by date value like the other time columns.
            this.technicianTimeColumn.Renderer = new DateTimeCellRenderer();

            this.technicianTimeColumn.Comparer = typeof(DateComparer);
            this.error0DateColumn.Renderer = new DateTimeCellRenderer();
            this.error0DateColumn.Comparer = typeof(DateComparer);
            // Image columns have no comparable value of their own, so they are sorted by their
            // tooltip text; the signal level column compares the tooltip as a number instead.
            this.error0ImageColumn.Comparer = typeof(ToolTipComparer);
            this.error1DateColumn.Renderer = new DateTimeCellRenderer();
            this.error1DateColumn.Comparer = typeof(DateComparer);
            // Inside this class the bare name ToolTipComparer resolves to the nested ordinal,
            // case-insensitive comparer, not to the library type.
            this.error1ImageColumn.Comparer = typeof(ToolTipComparer);
            // The fully qualified name picks the XPDataTable library comparer on purpose, because
            // the bare name would bind to the nested class of the same name.
            this.fiscalColumn.Comparer = typeof(XPDataTable.ToolTipComparer);
            // Tooltips "5" and "12" sort as 5 before 12 here, while a text comparison would put
            // "12" first because '1' comes before '5'.
            this.signalLevelColumn.Comparer = typeof(ToolTipIntComparer);
            this.lastCardTransactionTimeColumn.Renderer =
                new DateTimeCellRenderer();
            this.lastCardTransactionTimeColumn.Comparer = typeof(DateComparer);

            // Codes, amounts and counters are held in text columns, so DoubleComparer is set to
            // make them sort numerically, for example 9 before 10 rather than after it.
            this.terminalCode.Comparer = typeof(DoubleComparer);
            this.euroIDColumn.Comparer = typeof(DoubleComparer);
            this.moneyColumn.Comparer = typeof(DoubleComparer);
            this.payAllAmtColumn.Comparer = typeof(DoubleComparer);
            this.payCompleteAmtColumn.Comparer = typeof(DoubleComparer);
            // In the name map, column 3 is TerminalID, since columnType counts Number 0,
            // SubdealerName 1, Name 2 and TerminalID 3. Rows sharing a subdealer name are
            // therefore ordered by that column, so rows 7 and 12 keep that order.
            this.subdealerColumn.Comparer = typeof(TextAndIntComparer);
            // Traffic cells mix text with a number, so they need the combined comparer instead of
            // the plain double comparer.
            this.trafficColumn.Comparer = typeof(CombinedTextAndDoubleComparer);
            // With this comparer, "2 GB" scales to 2097152 and "900 MB" to 921600, so 2 GB sorts
            // after 900 MB even though the text "2" comes before "9".
            this.trafficOutColumn.Comparer = typeof(CombinedTextAndDoubleComparer);
            this.commandsColumn.Comparer = typeof(ToolTipComparer);
            this.configColumn.Comparer = typeof(ToolTipComparer);
            this.operatorsColumn.Comparer = typeof(ToolTipComparer);
            this.receiptsColumn.Comparer = typeof(ToolTipComparer);
            this.blockCheatedColumn.Comparer = typeof(ToolTipComparer);
            // Counters are kept as text, so DoubleComparer makes "100" sort after "20" instead of
            // before it.
            this.rebootCounterColumn.Comparer = typeof(DoubleComparer);
            this.tcpErrorsColumn.Comparer = typeof(DoubleComparer);
            this.httpErrorsColumn.Comparer = typeof(DoubleComparer);
            this.heartbeatReplyDelayColumn.Comparer = typeof(DoubleComparer);
            this.billRejectCountCollumn.Comparer = typeof(DoubleComparer);
            this.cheatedCounterColumn.Comparer = typeof(DoubleComparer);
            this.cheatedPausedColumn.Comparer = typeof(DoubleComparer);

            
            // The info gag fills the info header group and is brought to the front so that it
            // covers the detail controls already placed in that panel.
            this.infoGag = new SimpleGag
                               {
                                   Dock = DockStyle.Fill
                               };
            this.infoHeaderGroup.Panel.Controls.Add(this.infoGag);
            this.infoGag.BringToFront();

            // These side-panel controls are created once and kept for the life of the tab; each
            // handler removes its control from the bottom panel before acting, so showing one
            // again does not stack copies.
            this.fileNotExistsGag = new FileNotExistsGag
                                         {Dock = DockStyle.Fill};
            // The file-not-found notice has only an OK handler, so it offers no cancel path.
            this.fileNotExistsGag.OK += this.fileNotExistsGag_OK;

            this.proceedRebootServerGag = new WarningGag
                                               {
                                                   Dock = DockStyle.Fill
                                               };
            // The reboot-server warning has its own WarningGag with separate handlers, so its OK
            // cannot be confused with the deletion and shutdown gag.
            this.proceedRebootServerGag.OK += this.rebootServer_Yes;
            this.proceedRebootServerGag.Cancel += this.rebootServer_No;

            this.terminalEditControl = new TerminalEditControl
                                            {Dock = DockStyle.Fill};
            this.terminalEditControl.OK += this.terminalEditControl_OK;
            this.terminalEditControl.Cancel +=
                this.terminalEditControl_Cancel;

            this.terminalInfoGag = new TerminalInfoGag {Dock = DockStyle.Fill};
            this.terminalInfoGag.OK += this.terminalInfoGag_OK;

            this.keyUpdateControl = new KeyUpdateControl
                                         {Dock = DockStyle.Fill};
            this.keyUpdateControl.OK += this.keyUpdateControl_OK;
            this.keyUpdateControl.Cancel += this.keyUpdateControl_Cancel;

            this.keyReplaceControl = new KeyReplaceControl
                {Dock = DockStyle.Fill};
            this.keyReplaceControl.OK += keyReplaceControl_OK;
            this.keyReplaceControl.Cancel += keyReplaceControl_Cancel;

            this.localKeyUpdateControl = new LocalKeyUpdateControl
                                              {Dock = DockStyle.Fill};
            this.localKeyUpdateControl.OK += this.localKeyUpdateControl_OK;
            this.localKeyUpdateControl.Cancel +=
                this.localKeyUpdateControl_Cancel;

            // This single WarningGag serves both terminal deletion and shutdown; the code that
            // shows it must set its Tag to ObjectId.DeleteTerminal or ObjectId.ShutDown, because
            // terminalDeletionControl_OK decides the action from that Tag.
            this.terminalDeletionControl = new WarningGag
                                                {Dock = DockStyle.Fill};
            this.terminalDeletionControl.OK +=
                this.terminalDeletionControl_OK;
            this.terminalDeletionControl.Cancel +=
                this.terminalDeletionControl_Cancel;

            this.sendProfileLaterControl = new SendProfileLaterControl
                {Dock = DockStyle.Fill};
            this.sendProfileLaterControl.OK +=
                this.sendProfileLaterControl_OK;
            this.sendProfileLaterControl.Cancel +=
                this.sendProfileLaterControl_Cancel;

            this.sendAdvertProfileLaterControl =
                new SendAdvertProfileLaterControl
                    {Dock = DockStyle.Fill};
            this.sendAdvertProfileLaterControl.OK +=
                this.sendAdvertProfileLaterControl_OK;
            this.sendAdvertProfileLaterControl.Cancel +=
                this.sendAdvertProfileLaterControl_Cancel;

            this.sendUpdateLaterControl = new SendUpdateLaterControl
                {Dock = DockStyle.Fill};
            this.sendUpdateLaterControl.OK += this.sendUpdateLaterControl_OK;
            this.sendUpdateLaterControl.Cancel +=
                this.sendUpdateLaterControl_Cancel;

            // This question gag raises YesButtonClick and NoButtonClick rather than OK and Cancel,
            // so its handlers are wired to those events.
            this.commonQuestionGag = new QuestionGag {Dock = DockStyle.Fill};
            this.commonQuestionGag.YesButtonClick += this.commonQuestionGag_Yes;
            this.commonQuestionGag.NoButtonClick += this.commonQuestionGag_No;

            // Group tabs are bound to the terminal, device and filter datasets, and the saved
            // groups are loaded at construction, before the first table update.
            this.groupProcessing = new GroupProcessing(
                this.tabControl,
                new[]
                    {
                        tableId, ObjectId.TerminalDevicesDataset,
                        ObjectId.TerminalFilterDataSet
                    });
            // LoadGroups runs after GroupProcessing has the tab control and dataset ids, so saved
            // group tabs appear as soon as the control is built.
            this.groupProcessing.LoadGroups();

            // The group menu item is looked up by its name string, so renaming it in the designer
            // makes this lookup return null and throw.
            this.groupMenuStrip.Items["addGroupMenuItem"].Text =
                "Добавить группу по кодам банкоматов";

            // The settings folder under the user's application data is created if it is missing,
            // so the table can later write its settings file there without failing on a missing
            // directory.
            string settingsDir = Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData),
                @"Elvilix\Elvilix Payment Processing");
            // Directory.CreateDirectory also creates any missing parent folders, so both levels of
            // the path are made when neither exists yet.
            if (!Directory.Exists(settingsDir))
                Directory.CreateDirectory(settingsDir);

            string s = Path.Combine(settingsDir,
                                    "TerminalMonitoringSettings.xml");

            // The settings path is assigned only after the folder check above, so the folder
            // already exists by the time the path is handed to the table.
            this.dataTable.FileNameSettings = s;
        }

        /// <summary>
        /// Returns the DataRow behind the selected row that last had focus when that row is still
        /// among the selection; otherwise it returns the first selected row. Returns null when
        /// nothing is selected.
        /// </summary>
        private DataRow selectedDataRow
        {
            get
            {
                // With nothing selected the property gives null, so callers must check for null
                // before using the row.
                if (this.dataTable.SelectedItems.Length == 0)
                    return null;

                // Each table row's Tag must hold its DataRow; any other Tag type makes this cast
                // throw.
                DataRow result =
                    (DataRow) this.dataTable.SelectedItems[0].Tag;
                // Without a remembered focus row, the first selected row is the answer.
                if (this.lastFocusRow == null)
                    return result;

                // With a multi-row selection, SelectedItems[0] is not necessarily the row the
                // operator clicked last, so the focused row is preferred when it is part of the
                // selection.
                foreach (Row row in this.dataTable.SelectedItems)
                {
                    // This is a reference comparison, so only the same Row object counts as a
                    // match, not a row with equal content.
                    if (row == this.lastFocusRow)
                    {
                        result = (DataRow) this.lastFocusRow.Tag;
                        break;
                    }
                }

                // If the focus row is no longer selected, the loop finds no match and the first
                // selected row is returned.
                return result;
            }
        }

        /// <summary>
        /// Gags raised through the base class are placed in the side bar's first panel.
        /// </summary>
        protected override Control GagParent =>
            this.sideBarContainer.Panel1;

        /// <summary>
        /// Lists the TerminalID of every cached row, in cache order, and gives an empty array
        /// before the first load. Each row must hold a non-null int in TerminalID, or the cast
        /// throws.
        /// </summary>
        public int[] TerminalList
        {
            get
            {
                List<int> ids = new List<int>();
                if (this.tableCache == null)
                    return ids.ToArray();

                // Only the first table of the cached dataset is read; any other tables in it do
                // not add terminal ids.
                foreach (DataRow row in this.tableCache.Tables[0].Rows)
                    ids.Add((int) row["TerminalID"]);
                
                return ids.ToArray();
            }
        }

        /// <summary>
        /// Public so the tab can be repainted from InterfaceSettings again, for example after the
        /// colour settings change, and not only at construction.
        /// </summary>
        public void RefreshColors()
        {
            // The fill panel takes the status colour, while the tables and header groups are
            // painted by their own InterfaceSettings helpers.
            this.fillPanel.BackColor = InterfaceSettings.ColorStatus;

            InterfaceSettings.PaintXpTable(this.dataTable);

            InterfaceSettings.PaintHeaderGroup(
                this.administrateHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(this.infoHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(this.statisticHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(this.actionsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(this.filterHeaderGroup);
            InterfaceSettings.PaintXpTable(this.deviceTable);
        }

        public void SetEnableHeaderContextMenu(bool flag)
        {
            // Turns the right-click menu on the terminal table's column headers on or off.
            dataTable.EnableHeaderContextMenu = flag;
        }

        public void SetVisibilityCommandButton(bool flag)
        {
            // tasksButton is a menu item, so this shows or hides that entry and does not remove
            // its handler.
            tasksButton.Visible = flag;
        }

        private void terminalDeletionControl_Cancel(object sender, EventArgs e)
        {
            // Cancelling only removes the gag; no transaction type is set and nothing is run.
            this.bottomMostPanel.Controls.Remove(this.terminalDeletionControl);
        }

        /// <summary>
        /// The same WarningGag confirms both deletion and shutdown, and its Tag holds the ObjectId
        /// of the chosen action. Any other Tag throws before a transaction is started, and a Tag
        /// that is null or not an int throws on the cast.
        /// </summary>
        private void terminalDeletionControl_OK(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.terminalDeletionControl);
            // The control is removed first, so the panel is already cleared even when the Tag
            // check throws.
            if ((int) this.terminalDeletionControl.Tag ==
                (int) ObjectId.DeleteTerminal)
                this.transactionType = transType.DeleteTerminal;
            else if ((int) this.terminalDeletionControl.Tag ==
                     (int) ObjectId.ShutDown)
                this.transactionType = transType.ShutDown;
            else
                throw new InvalidOperationException();
            // RunTransaction runs only after the branch above has set transactionType to
            // DeleteTerminal or ShutDown.
            this.RunTransaction();
        }

        /// <summary>
        /// Applying the filter clears the subdealer selection, with -1 meaning no subdealer, so the
        /// table is not also narrowed to one subdealer's terminals.
        /// </summary>
        private void filterGoButton_Click(object sender, EventArgs e)
        {
            SetSubdealerID(-1);
            // The subdealer ID is cleared before the reload starts, so the reload follows the
            // filter alone.
            UpdateTable();
        }

        private void terminalEditControl_Cancel(object sender, EventArgs e)
        {
            // Cancelling an edit removes the control without reloading, so the table keeps the
            // data it already shows.
            this.bottomMostPanel.Controls.Remove(this.terminalEditControl);
        }

        /// <summary>
        /// After an edit is confirmed, the table is reloaded so that it shows the changed terminal
        /// data.
        /// </summary>
        private void terminalEditControl_OK(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.terminalEditControl);
            // The control is removed before the reload, so the panel is already cleared while
            // UpdateTable runs.
            UpdateTable();
        }

        private void messageInputGag_Cancel(object sender, EventArgs e)
        {
            // Cancelling only removes the message gag; no transaction type is set and nothing is
            // sent.
            this.bottomMostPanel.Controls.Remove(this.messageInputGag);
        }

        /// <summary>
        /// The message gag is removed before the transaction runs; the transaction type must be set
        /// first because RunTransaction acts on the current transactionType.
        /// </summary>
        private void messageInputGag_SendMessage(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.messageInputGag);
            this.transactionType = transType.SendMessage;
            this.RunTransaction();
        }
    }
}
