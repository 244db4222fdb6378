/*
 * Hosts the main window of the monitoring client: a side menu of check buttons, grouped in one
 * KryptonCheckSet, decides which tab control fills the right panel of a split container. The
 * constructor builds the shell and shows only PreferencesTab. Authorized, called after login,
 * creates all the other tabs and starts a 500 ms timer. Once the server is connected, that timer
 * loads the main tables and picks the first view the rights allow, then reloads the tables every
 * RefreshTime minutes when that setting is positive. Other code moves between views through the
 * SwitchTo methods, which set a tab's filters, reload it, check its button and recompute button
 * visibility from the rights and features RemoteServiceProvider reports. The form also forwards
 * lookups such as column layouts, subdealers and currencies to its tabs, and exposes a static
 * image list and logger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class MainForm : Form
    {
        #region Fields

        /// <summary>
        /// Relative to the application base directory, since getImageFromPath combines it with
        /// AppDomain.CurrentDomain.BaseDirectory. createCheckButtonImagePair appends a white or
        /// black subfolder to it.
        /// </summary>
        private const string defaultSideBarFolderPath = "Resources\\side_menu";
        /// <summary>
        /// Public and static, so other code can read its images by index. initializeImageList
        /// replaces it with a new list each time a MainForm is constructed, and the order of its
        /// Add calls fixes every index.
        /// </summary>
        public static ImageList Imagelist;
        /// <summary>
        /// When true, MainForm_Closing lets the window close without the Yes/No prompt. The
        /// constructor sets it from the CloseConfirm setting. Because it is public and static, it
        /// can also be changed from outside before Close is called.
        /// </summary>
        public static bool SilentExit = false;

        /// <summary>
        /// Every tab field from here to zkhControlTab stays null until Authorized assigns it, so
        /// any member that reads one of them needs Authorized to have run. PreferencesTab, declared
        /// further down, is the one tab made in the constructor.
        /// </summary>
        private AboutTab aboutTab;
        private AccountsManagementTab accountsManagementTab;
        private ApplyLaterCommandsManagementTab applyLaterCommandsTab;
        private BlackListTab blackListTab;
        private CommandsManagementTab commandsTab;
        private DeviceErrorsTab deviceErrorsTab;
        private FiscalDataTab fiscalDataTab;
        private IncassationsViewTab incassationsViewTab;
        private LogsManagementTab logsTab;
        private NewsManagementTab newsManagementTab;
        private PaymentsViewTab paymentsViewTab;
        private PhoneWhiteListTab phoneWhiteListTab;
        private PrivateCabinetTab privateCabinetTab;
        private ProfilesManagementTab profilesTab;
        private ReklamManagementTab reklamManagementTab;
        private ReportsConstructorTab reportsConstractorTab;
        private ReportQueriesManagementTab reportsQueriesTab;
        private SchedulerManagementTab schedulerManagementTab;
        private SubdealersManagementTab subdealersManagementTab;
        private TerminalsMonitoringTab terminalsMonitoringTab;
        private TerminalsWorkTimeTab terminalsWorkTimeTab;
        /// <summary>
        /// The ImportExportTab instance. viewImportExportButton shows it, and it is recoloured by
        /// RefreshColors like the other tabs.
        /// </summary>
        private ImportExportTab zkhControlTab;
        /// <summary>
        /// Only buttons listed in setButtonImageDict get their images swapped on selection.
        /// </summary>
        private Dictionary<KryptonCheckButton, Image[]> buttonImageDict;

        /// <summary>
        /// The control last placed in Panel2. It is written by displayNewTab and by the SwitchTo
        /// methods that fill Panel2 themselves. AnyProfile_Click compares it with profilesTab to
        /// decide whether the profiles view must be put on screen first.
        /// </summary>
        private Control oldTab;
        /// <summary>
        /// A public field created in the constructor rather than in Authorized, so GetCurrencyMap
        /// and UpdateNormenoInfo can use it before login.
        /// </summary>
        public PreferencesTab PreferencesTab;
        /// <summary>
        /// These flags are volatile because they are read on the UI timer tick and may be written
        /// from other threads.
        /// </summary>
        public volatile bool SwitchToAnyTabsFlag = false;
        /// <summary>
        /// Set to request the preferences view. The next updateAllTablesTimer tick clears it and
        /// calls SwitchToPreferences, even when the server is not connected.
        /// </summary>
        public volatile bool SwitchToPreferencesTabsFlag = false;
        /// <summary>
        /// Stays null when the constructor fails to create it, and Log then does nothing.
        /// </summary>
        public static Logger Logger;
        public string Producer = "";
        /// <summary>
        /// Local time of the last periodic reset. resetAllTabs writes it at its start and at its
        /// end, and every timer tick compares it with DateTime.Now.
        /// </summary>
        private DateTime refreshTabsTime = DateTime.MinValue;
        #endregion Fields 

        #region Constructors

        /// <summary>
        /// Runs before login. It builds the window, the side menu and the preferences view, and
        /// leaves the tabs that need server data to Authorized.
        /// </summary>
        public MainForm()
        {
            // If the logger cannot be created, startup continues. Log uses ?. so every later log
            // call becomes a no-op.
            try
            {
                // The log folder sits under Program.LocalUserPath, the same root
                // LocalKeyUpdateControl uses for its Keys folder.
                string logDir = Path.Combine(Program.LocalUserPath, "logs");
                Logger = new Logger("monitoring", logDir);
            }
            catch
            {
            }
            // These calls are made even if the logger was not created; the null-conditional call
            // in Log turns them into no-ops.
            Log("\r\n************\r\nprileRa Admin tool started\r\n************");
            Log("\r\n************\r\nver. " + Program.ClientVersion + "\r\n************");

            // This turns off the exception WinForms raises under a debugger when a control is
            // touched from a non-UI thread.
            CheckForIllegalCrossThreadCalls = false;
            // MainForm_SizeChanged reads Program.MainForm, so it is assigned before
            // InitializeComponent can raise any resize event.
            Program.MainForm = this;
            // The designer code checks terminalMonitoringButton before it subscribes
            // viewModeCheckSet_CheckedButtonChanged. No view switch therefore runs here while the
            // tab fields are still null.
            InitializeComponent();
            // The exit button exists only after InitializeComponent, so its size is set
            // afterwards.
            setSidebarWidth();
            // Any exception from setting the title is swallowed, so startup goes on with whatever
            // title the form already had.
            try
            {
                Text = "prileRa Admin tool";
            }
            catch
            {
            }
            // Both side panels take the status colour from InterfaceSettings, replacing the red
            // and pink background colours set in the designer code.
            viewFlowLayoutPanel.BackColor = InterfaceSettings.ColorStatus;
            flowLayoutPanel1.BackColor = InterfaceSettings.ColorStatus; 
            InterfaceSettings.PaintHeaderGroup(viewModeHeaderGroup);
            // Paired with Priv.Done in MainForm_Closed.
            Priv.Initialize();
            // KeyPreview lets the form see key presses before the focused control does, so
            // ProcessKeyDown gets F5 whichever grid has focus.
            KeyPreview = true;
            KeyDown += ProcessKeyDown;

            // The shared image list is built here in the constructor, before Authorized creates
            // any of the tabs.
            initializeImageList();
            // PreferencesTab is created before login because it is the only view shown before
            // Authorized runs. UpdateNormenoInfo below depends on it.
            PreferencesTab = new PreferencesTab();
            // Checking preferencesButton raises viewModeCheckSet_CheckedButtonChanged. Its
            // preferences branch touches only PreferencesTab, and its first step builds
            // buttonImageDict through resetCheckButtonsImages, so the switch works while the other
            // tabs are still null.
            SwitchToPreferences();
            // The timer uses this flag to move to the first permitted view once the client is
            // connected.
            SwitchToAnyTabsFlag = true;
            // UpdateNormenoInfo is also bound to the Tick of normenoInformationTimer, whose
            // interval in the designer code is 600000 ms, that is ten minutes.
            UpdateNormenoInfo();
            SilentExit = !Program.AppSettings.CloseConfirm;

            // Both panels are emptied and refilled so that the Add order below fixes the
            // top-to-bottom button order. Adding a control to a new parent also takes it out of
            // panel1.
            viewFlowLayoutPanel.Controls.Clear();
            // Clearing removes the controls from the panel without disposing them, so the same
            // button objects can be added back below.
            flowLayoutPanel1.Controls.Clear();

            viewFlowLayoutPanel.Controls.Add(terminalMonitoringButton);
            viewFlowLayoutPanel.Controls.Add(viewPaymentsButton);
            viewFlowLayoutPanel.Controls.Add(viewIncassationsButton);
            viewFlowLayoutPanel.Controls.Add(manageSubdealersButton);
            viewFlowLayoutPanel.Controls.Add(manageAccountsButton);
            viewFlowLayoutPanel.Controls.Add(viewPrivateCabinetButton);
            viewFlowLayoutPanel.Controls.Add(viewProfilesButton);
            viewFlowLayoutPanel.Controls.Add(viewDeviceErrorsButton);
            viewFlowLayoutPanel.Controls.Add(viewReportsConstractorButton);
            viewFlowLayoutPanel.Controls.Add(viewReportsQueriesButton);
            viewFlowLayoutPanel.Controls.Add(viewSchedulerTasksButton);
            viewFlowLayoutPanel.Controls.Add(viewImportExportButton);
            viewFlowLayoutPanel.Controls.Add(reklamReportsButton);
            viewFlowLayoutPanel.Controls.Add(viewNewsButton);
            viewFlowLayoutPanel.Controls.Add(viewBlackListButton);
            viewFlowLayoutPanel.Controls.Add(preferencesButton);
            // The exit and about buttons go to flowLayoutPanel1, apart from the view buttons, in
            // this order.
            flowLayoutPanel1.Controls.Add(exitButton);
            flowLayoutPanel1.Controls.Add(aboutButton);
            aboutButton.Dock = DockStyle.Bottom;

            // These four buttons start in panel1 in the designer and are moved into the side menu
            // here.
            viewFlowLayoutPanel.Controls.Add(viewCommandsButton);
            viewFlowLayoutPanel.Controls.Add(viewLogsButton);
            viewFlowLayoutPanel.Controls.Add(viewApplyLaterCommandsButton);
            // viewFiscalDataButton stays in panel1. phoneWhiteListButton, removed by the Clear
            // above, is not added back to either panel. Both remain members of viewModeCheckSet,
            // so SwitchToFiscalDataView and SwitchToPhoneWhiteList can still check them and switch
            // the view.
            viewFlowLayoutPanel.Controls.Add(viewTerminalsWorkTimeButton);

            // At this point the RemoteServiceProvider flags reflect the state before login. Every
            // later view switch recomputes visibility.
            HandleVisibility();
            // The first call to resetCheckButtonsImages fills buttonImageDict by reading two image
            // files from disk for each listed button. If the SwitchToPreferences switch above
            // already built the dictionary, only the default images are applied here.
            resetCheckButtonsImages();
        }
        #endregion Constructors 

        #region Properties

        /// <summary>
        /// The override is sealed, so the constructor's Text assignment cannot dispatch to an
        /// override in a derived class. Both accessors only forward to Form.Text.
        /// </summary>
        public sealed override string Text
        {
            set
            {
                base.Text = value;
            }
            get
            {
                return base.Text;
            }
        }

        /// <summary>
        /// SubdealerTerminalMap, SubdealerTree and TerminalList read tab instances and need
        /// Authorized. SubdealerTreeLock, below, goes through a static member instead.
        /// </summary>
        public Dictionary<int, List<int>> SubdealerTerminalMap
        {
            get { return terminalsMonitoringTab.SubdealerTerminalMap; }
        }

        public SubdealerNode SubdealerTree
        {
            get { return subdealersManagementTab.SubdealerTree; }
        }

        /// <summary>
        /// Reads and replaces the static SubdealersManagementTab.UpdateLock, the object
        /// GetSubdealer and SubdealerIsChild lock on. A replaced object takes effect only for lock
        /// statements entered after the assignment.
        /// </summary>
        public object SubdealerTreeLock
        {
            get { return SubdealersManagementTab.UpdateLock; }
            set { SubdealersManagementTab.UpdateLock = value; }
        }

        public int[] TerminalList
        {
            get { return terminalsMonitoringTab.TerminalList; }
        }

        #endregion Properties 

        #region Methods
        #region Public Methods

        /// <summary>
        /// Every tab except PreferencesTab is created here, after login. RefreshColors,
        /// SetCaptions, ProcessKeyDown, the column queries and the timer all need this to have run
        /// first.
        /// </summary>
        public void Authorized()
        {
            terminalsMonitoringTab = new TerminalsMonitoringTab();
            paymentsViewTab = new PaymentsViewTab();
            incassationsViewTab = new IncassationsViewTab();
            accountsManagementTab = new AccountsManagementTab();
            subdealersManagementTab = new SubdealersManagementTab();
            reklamManagementTab = new ReklamManagementTab();
            logsTab = new LogsManagementTab();
            profilesTab = new ProfilesManagementTab();
            reportsConstractorTab = new ReportsConstructorTab();
            commandsTab = new CommandsManagementTab();
            applyLaterCommandsTab = new ApplyLaterCommandsManagementTab();
            fiscalDataTab = new FiscalDataTab();
            schedulerManagementTab = new SchedulerManagementTab();
            deviceErrorsTab = new DeviceErrorsTab();
            reportsQueriesTab = new ReportQueriesManagementTab();
            zkhControlTab = new ImportExportTab();
            newsManagementTab = new NewsManagementTab();
            privateCabinetTab = new PrivateCabinetTab();
            blackListTab = new BlackListTab();
            phoneWhiteListTab = new PhoneWhiteListTab();
            terminalsWorkTimeTab = new TerminalsWorkTimeTab();
            aboutTab = new AboutTab();
            // Tabs not docked here get DockStyle.Fill from displayNewTab when they are shown.
            terminalsMonitoringTab.Dock = DockStyle.Fill;
            paymentsViewTab.Dock = DockStyle.Fill;
            incassationsViewTab.Dock = DockStyle.Fill;
            accountsManagementTab.Dock = DockStyle.Fill;
            subdealersManagementTab.Dock = DockStyle.Fill;
            PreferencesTab.Dock = DockStyle.Fill;
            logsTab.Dock = DockStyle.Fill;
            profilesTab.Dock = DockStyle.Fill;
            reportsConstractorTab.Dock = DockStyle.Fill;
            zkhControlTab.Dock = DockStyle.Fill;
            newsManagementTab.Dock = DockStyle.Fill;
            privateCabinetTab.Dock = DockStyle.Fill;
            blackListTab.Dock = DockStyle.Fill;
            phoneWhiteListTab.Dock = DockStyle.Fill;
            terminalsWorkTimeTab.Dock = DockStyle.Fill;
            aboutTab.Dock = DockStyle.Fill;
            // The profiles tab is loaded here, before the timer starts, and the control
            // UpdateIfNeeded returns is not used.
            profilesTab.UpdateIfNeeded();
            // The refresh timer is enabled last, so its first tick finds every tab already
            // constructed.
            updateAllTablesTimer.Enabled = true;
        }

        /// <summary>
        /// Dispatches to the tab that shows the given table. Each of those tabs must exist, so the
        /// call needs Authorized, except for Operator, which builds its own control.
        /// </summary>
        public int GetColumnsCount(ObjectId table)
        {
            switch (table)
            {
                case ObjectId.Terminal:
                    return terminalsMonitoringTab.GetColumnsCount();
                case ObjectId.Subdealer:
                    return subdealersManagementTab.GetColumnsCount();
                case ObjectId.Account:
                    return accountsManagementTab.GetColumnsCount();
                case ObjectId.Payment:
                    return paymentsViewTab.GetColumnsCount();
                case ObjectId.Incassation:
                    return incassationsViewTab.GetColumnsCount();
                case ObjectId.Profile:
                    return profilesTab.GetColumnsCount();
                case ObjectId.Operator:
                    // No tab holds an operator list, so a throwaway OperatorSelectionControl is
                    // created just to read its column layout.
                    var dummyOperatorSelectionControl = new OperatorSelectionControl();
                    return dummyOperatorSelectionControl.GetColumnsCount();
                default:
                    // No grid of the program shows the other tables, so they have no columns to
                    // hide.
                    return 0;
            }
        }


        /// <summary>
        /// Reads PreferencesTab, which exists from construction, so this works before Authorized.
        /// </summary>
        public Dictionary<int, CurrencyInfo> GetCurrencyMap()
        {
            return PreferencesTab.CurrencyMap;
        }


        /// <summary>
        /// Forwards to the subdealers tab, so it needs Authorized.
        /// </summary>
        public List<int> GetParentSubdealers(int subdealerId)
        {
            return subdealersManagementTab.GetParentSubdealers(subdealerId);
        }

        public SubdealerNode GetSubdealer(int subdealerId)
        {
            // The lookup runs under UpdateLock. A missing id, or a map that is not built yet,
            // yields null through the catch instead of an exception.
            lock (SubdealersManagementTab.UpdateLock)
            {
                try
                {
                    return SubdealersManagementTab.SubdealerMap[subdealerId];
                }
                catch
                {
                    return null;
                }
            }
        }

        public int GetTerminalProfileId(int terminalId)
        {
            // The result is 0 when the map is not loaded yet or the terminal has no entry.
            if (terminalsMonitoringTab.TermProfileMap != null && terminalsMonitoringTab.TermProfileMap.ContainsKey(terminalId))
            {
                return terminalsMonitoringTab.TermProfileMap[terminalId];
            }
            return 0;
        }

        /// <summary>
        /// Uses the same dispatch as GetColumnsCount. A table outside the seven listed throws
        /// NotImplementedException here instead of giving 0.
        /// </summary>
        public string GetVisibleColumnName(ObjectId table, int column)
        {
            switch (table)
            {
                case ObjectId.Terminal:
                    return terminalsMonitoringTab.GetVisibleColumnName(column);
                case ObjectId.Subdealer:
                    return subdealersManagementTab.GetVisibleColumnName(column);
                case ObjectId.Account:
                    return accountsManagementTab.GetVisibleColumnName(column);
                case ObjectId.Payment:
                    return paymentsViewTab.GetVisibleColumnName(column);
                case ObjectId.Incassation:
                    return incassationsViewTab.GetVisibleColumnName(column);
                case ObjectId.Profile:
                    return profilesTab.GetVisibleColumnName(column);
                case ObjectId.Operator:
                    // Each call creates a new OperatorSelectionControl just to ask it for the
                    // name.
                    var dummyOperatorSelectionControl = new OperatorSelectionControl();
                    return dummyOperatorSelectionControl.GetVisibleColumnName(column);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Prefixes the tab's column text with a caption for the table. For example, if the
        /// terminals tab returns "Address" for a column, the result is the Terminals caption from
        /// InterfaceSettings followed by ": Address". A null from the tab stays null, and an
        /// unlisted table throws NotImplementedException.
        /// </summary>
        public string GetVisibleColumnText(ObjectId table, int column)
        {
            string text;
            switch (table)
            {
                case ObjectId.Terminal:
                    text = terminalsMonitoringTab.GetVisibleColumnText(column);
                    if (text != null)
                        return InterfaceSettings.GetText(Caption.Terminals, true) + ": " + text;
                    return null;
                case ObjectId.Subdealer:
                    text = subdealersManagementTab.GetVisibleColumnText(column);
                    if (text != null)
                        return InterfaceSettings.GetText(Caption.Subdealers, true) + ": " + text;
                    return null;
                case ObjectId.Account:
                    text = accountsManagementTab.GetVisibleColumnText(column);
                    if (text != null)
                        return InterfaceSettings.GetText(Caption.Accounts, true) + ": " + text;
                    return null;
                case ObjectId.Payment:
                    text = paymentsViewTab.GetVisibleColumnText(column);
                    if (text != null)
                        return InterfaceSettings.GetText(Caption.Payments, true) + ": " + text;
                    return null;
                case ObjectId.Incassation:
                    text = incassationsViewTab.GetVisibleColumnText(column);
                    if (text != null)
                        return InterfaceSettings.GetText(Caption.Incassations, true) + ": " + text;
                    return null;
                // Profiles and operators take a format string from the resources instead of an
                // InterfaceSettings caption prefix.
                case ObjectId.Profile:
                    text = profilesTab.GetVisibleColumnText(column);
                    if (text != null)
                        return string.Format(Resources.MainForm_OperatorProfiles, text);
                    return null;
                case ObjectId.Operator:
                    var dummyOperatorSelectionControl = new OperatorSelectionControl();
                    text = dummyOperatorSelectionControl.GetVisibleColumnText(column);
                    if (text != null)
                        return string.Format(Resources.MainForm_Operators, text);
                    return null;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Touches only side-menu buttons and reads RemoteServiceProvider, so it can run before
        /// Authorized. The constructor, displayNewTab, the timer and most SwitchTo methods call it,
        /// so visibility follows rights and connection changes.
        /// </summary>
        public void HandleVisibility()
        {
            terminalMonitoringButton.Visible = RemoteServiceProvider.AllowViewTerminals;
            // The button shows for either right. The SwitchToPaymentsView guards accept the same
            // pair.
            viewPaymentsButton.Visible = RemoteServiceProvider.AllowViewPayments || RemoteServiceProvider.AllowViewPreprocessing;
            viewIncassationsButton.Visible = RemoteServiceProvider.AllowViewIncassations;
            manageSubdealersButton.Visible = RemoteServiceProvider.AllowViewSubdealers;
            manageAccountsButton.Visible = RemoteServiceProvider.AllowManageAccounts;
            // Some views need both a user right and a feature enabled for the installation.
            viewPrivateCabinetButton.Visible = RemoteServiceProvider.AllowViewPrivateCabinet &&
                                               RemoteServiceProvider.FeatureIsAllowed(Feature.PrivateCabinet);
            viewProfilesButton.Visible = RemoteServiceProvider.AllowSetOperators ||
                                         RemoteServiceProvider.AllowSetConfigs ||
                                         RemoteServiceProvider.AllowSetMenus ||
                                         RemoteServiceProvider.AllowSetExtraMenus ||
                                         RemoteServiceProvider.AllowSetTickets ||
                                         RemoteServiceProvider.AllowSetComissions ||
                                         RemoteServiceProvider.AllowSetOperTemplates ||
                                         RemoteServiceProvider.AllowSetCoordinators ||
                                         RemoteServiceProvider.AllowSetGateProfiles ||
                                         RemoteServiceProvider.AllowSaveGateProfiles ||
                                         RemoteServiceProvider.AllowSetSubdealerComis ||
                                         RemoteServiceProvider.AllowSetRoles ||
                                         RemoteServiceProvider.AllowSetOperRestrictions ||
                                         RemoteServiceProvider.CanViewAdverts ||
                                         RemoteServiceProvider.CanViewComisRestrictions ||
                                         RemoteServiceProvider.CanViewComissions ||
                                         RemoteServiceProvider.CanViewConfigs ||
                                         RemoteServiceProvider.CanViewCoordinators ||
                                         RemoteServiceProvider.CanViewExtraMenus ||
                                         RemoteServiceProvider.CanViewGateProfiles ||
                                         RemoteServiceProvider.CanViewMenus ||
                                         RemoteServiceProvider.CanViewOperators ||
                                         RemoteServiceProvider.CanViewOperRestrictions ||
                                         RemoteServiceProvider.CanViewRoles ||
                                         RemoteServiceProvider.CanViewSubdealerComis ||
                                         RemoteServiceProvider.CanViewTickets;
            viewDeviceErrorsButton.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.PrintersState) &&
                                             RemoteServiceProvider.CanViewDeviceErrors;
            // Both report views need AllowViewReports, and the queries view also needs the
            // SqlFolder feature.
            viewReportsConstractorButton.Visible = RemoteServiceProvider.AllowViewReports;
            viewReportsQueriesButton.Visible = RemoteServiceProvider.AllowViewReports &&
                                               RemoteServiceProvider.FeatureIsAllowed(Feature.SqlFolder);
            viewSchedulerTasksButton.Visible = RemoteServiceProvider.AllowManageTasks;

            // These three buttons are never shown in the menu. Their views are reached only
            // through SwitchToBlackList, SwitchToPhoneWhiteList and SwitchToTerminalsWorkTime.
            viewBlackListButton.Visible 
                = false;

            phoneWhiteListButton.Visible
                = false;

            viewTerminalsWorkTimeButton.Visible 
                = false;

            // Import/export needs both AllowPerformTasks and membership in the admin group.
            this.viewImportExportButton.Visible = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.IsAdminGroup;
            // The advertising button shows for either of two pairs: AllowPerformTasks with
            // AllowReklamaSendFlash, or the Adverts feature with AllowReklamaSmsAdvert.
            reklamReportsButton.Visible = (RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowReklamaSendFlash) || (RemoteServiceProvider.FeatureIsAllowed(Feature.Adverts) && RemoteServiceProvider.AllowReklamaSmsAdvert);
            // News also needs a live connection, so the button can appear or disappear as the
            // connection changes.
            viewNewsButton.Visible = RemoteServiceProvider.Connected && RemoteServiceProvider.FeatureIsAllowed(Feature.Announcements);

            // Preferences and exit always show, and aboutButton's visibility is not changed here.
            preferencesButton.Visible = true;
            exitButton.Visible = true;
            
        }

        /// <summary>
        /// Static; setButtonImageDict calls it twice for each of its entries, through
        /// createCheckButtonImagePair.
        /// </summary>
        private static Image getImageFromPath(string combine)
        {
            try
            {
                // The path is resolved against the application base directory, not the working
                // directory. The image is rescaled to 32x32.
                return new Bitmap(Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, combine)), new Size(32, 32));
            }
            catch (Exception)
            {
                Log("Can`t read from");
            }
            // Any load failure gives null, and the button then shows no image.
            return null;
        }

        private static void initializeImageList()
        {
            // Images added below are scaled to 19x19 with 32-bit colour.
            Imagelist = new ImageList {ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(19, 19)};
            // Each index equals the insertion order, starting at 0 here. Indices 0 to 5 are the
            // type and fiscal icons and 6 to 11 the gsm0 to gsm5 icons. Inserting or removing an
            // entry shifts every index after it.
            Imagelist.Images.Add(Resources.TypePOS);
            Imagelist.Images.Add(Resources.TypeLightBox);
            Imagelist.Images.Add(Resources.TypeSecondMon);
            Imagelist.Images.Add(Resources.Fiscal);
            Imagelist.Images.Add(Resources.FiscalBigEklz);
            Imagelist.Images.Add(Resources.FiscalSmalEklz);

            Imagelist.Images.Add(Resources.gsm0);
            Imagelist.Images.Add(Resources.gsm1);
            Imagelist.Images.Add(Resources.gsm2);
            Imagelist.Images.Add(Resources.gsm3);
            Imagelist.Images.Add(Resources.gsm4);
            Imagelist.Images.Add(Resources.gsm5);
            
            // Индексы
            // 12
            Imagelist.Images.Add(Resources.CommandGreen);
            Imagelist.Images.Add(Resources.Command);
            Imagelist.Images.Add(Resources.Comment);
            Imagelist.Images.Add(Resources.Card);
            
            // Индексы
            // 16
            Imagelist.Images.Add(Resources.ConfigAbsent);
            Imagelist.Images.Add(Resources.ConfigDiffer);
            Imagelist.Images.Add(Resources.OperatorsAbsent);
            Imagelist.Images.Add(Resources.OperatorsDiffer);
            Imagelist.Images.Add(Resources.MenuDiffer);
            Imagelist.Images.Add(Resources.ReceiptsAbsent);
            Imagelist.Images.Add(Resources.ReceiptsDiffer);
            
            // Индексы
            // 23
            Imagelist.Images.Add(Resources.OperatorMts);
            Imagelist.Images.Add(Resources.OperatorMega);
            Imagelist.Images.Add(Resources.OperatorBee);
            Imagelist.Images.Add(Resources.OperatorSky);
            Imagelist.Images.Add(Resources.OperatorSmarts);
            Imagelist.Images.Add(Resources.OperatorTele2);
            Imagelist.Images.Add(Resources.OperatorTMobile);
            // OperatorUnknown is the last operator icon, at index 30.
            Imagelist.Images.Add(Resources.OperatorUnknown);

            // Индексы
            // 31
            Imagelist.Images.Add(Resources.Device00);
            Imagelist.Images.Add(Resources.Device01);
            Imagelist.Images.Add(Resources.Device02);
            Imagelist.Images.Add(Resources.Device03);
            Imagelist.Images.Add(Resources.Device05);
            Imagelist.Images.Add(Resources.Device06);
            Imagelist.Images.Add(Resources.Device07);
            Imagelist.Images.Add(Resources.Device08);
            Imagelist.Images.Add(Resources.Device09);
            Imagelist.Images.Add(Resources.Device10);
            Imagelist.Images.Add(Resources.Device11);
            Imagelist.Images.Add(Resources.Device12);
            // 43
            Imagelist.Images.Add(Resources.Device01Err);
            Imagelist.Images.Add(Resources.Device02Err);
            Imagelist.Images.Add(Resources.Device03Err);
            Imagelist.Images.Add(Resources.Device05Err);
            Imagelist.Images.Add(Resources.Device06Err);
            Imagelist.Images.Add(Resources.Device07Err);
            Imagelist.Images.Add(Resources.Device08Err);
            Imagelist.Images.Add(Resources.Device09Err);
            Imagelist.Images.Add(Resources.Device10Err);
            // Device10 has two error images, Device10Err at 51 and Device10Err2 at 52. As a result
            // Device11Err is at 53 and Device12Err at 54.
            Imagelist.Images.Add(Resources.Device10Err2);
            Imagelist.Images.Add(Resources.Device11Err);
            Imagelist.Images.Add(Resources.Device12Err);

            // 55
            Imagelist.Images.Add(Resources.minus);
            Imagelist.Images.Add(Resources.plus);
            // 57
            Imagelist.Images.Add(Resources.subcom_left);
            Imagelist.Images.Add(Resources.subcom_right);

            Imagelist.Images.Add(Resources.Cheated); // 59
            Imagelist.Images.Add(Resources.BlockCheated); // 60
            Imagelist.Images.Add(Resources.CashBack); // 61
            // 62 to 68: the terminal state icons of RowIcon (blank)
            for (int i = (int)RowIcon.ACTIVE; i <= (int)RowIcon.NOT_ENOUGH_CHANGE; i++)
                Imagelist.Images.Add(new Bitmap(19, 19));
        }

        public static bool Is64XPlatform()
        {
            string ver = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            // If the variable is missing, or its value starts with "x86" in any case, the result
            // is false; any other value gives true. A 32-bit process on 64-bit Windows sees "x86"
            // here.
            if (string.IsNullOrEmpty(ver) || String.Compare(ver, 0, "x86", 0, 3, true) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reloads the subdealer tree through the subdealers tab, the same table a full reset
        /// reloads first.
        /// </summary>
        public void LoadSubdealerTree()
        {
            subdealersManagementTab.UpdateTable();
        }

        /// <summary>
        /// Static, so code without a form reference can log through the shared Logger.
        /// </summary>
        public static void Log(string message)
        {
            Logger?.Log(message);
        }

        /// <summary>
        /// Exceptions from Priv.Done are swallowed, so closing is not interrupted.
        /// </summary>
        private void MainForm_Closed(object sender, EventArgs e)
        {
            try
            {
                Priv.Done();
            }
            catch
            {
            }
        }

        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            // SilentExit is the inverse of the CloseConfirm setting, and when it is set the form
            // closes without asking.
            if (SilentExit)
                return;
            // The close is cancelled unless the user answers Yes. The resource text holds literal
            // backslash sequences, which are turned into real line breaks first.
            e.Cancel =
                MessageBox.Show(Resources.MainForm_ExitRequest.Replace("\\r\\n", "\r\n"),
                                Resources.MainForm_ExitRequestTitle,
                                MessageBoxButtons.YesNo) == DialogResult.Yes ? false : true;
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Works on Program.MainForm rather than on this instance. If changing FormBorderStyle
        /// raises SizeChanged again, the style checks make that second call change nothing. For
        /// example, maximizing a Sizable window sets None; on the re-entry the Maximized branch no
        /// longer matches, because the style is already None.
        /// </summary>
        public void MainForm_SizeChanged()
        {
            // With the standard title the window is always sizable. Otherwise it is borderless
            // only while maximized and sizable in any other state.
            if (Program.AppSettings.StandardTitle)
            {
                Program.MainForm.FormBorderStyle = FormBorderStyle.Sizable;
            }
            else if(Program.MainForm.WindowState != FormWindowState.Maximized && Program.MainForm.FormBorderStyle == FormBorderStyle.None)
            {
                Program.MainForm.FormBorderStyle = FormBorderStyle.Sizable;
            }
            else if (Program.MainForm.WindowState == FormWindowState.Maximized && Program.MainForm.FormBorderStyle != FormBorderStyle.None)
            {
                Program.MainForm.FormBorderStyle = FormBorderStyle.None;
            }
            
            // The side menu width is reset to 104 after every resize.
            performFlowLayout();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            MainForm_SizeChanged();
        }

        /// <summary>
        /// The split is set after base.OnLoad, and MainForm_SizeChanged sets it again on each
        /// resize.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            performFlowLayout();
        }

        private void performFlowLayout()
        {
            viewModeSplitContainer.SplitterDistance = 104;
            viewModeSplitContainer.PerformLayout();
        }

        /// <summary>
        /// Every branch calls a tab, so this needs Authorized. The match is by button identity, so
        /// hidden buttons such as viewBlackListButton still match once a SwitchTo method has
        /// checked them.
        /// </summary>
        public void ProcessKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                // F5 reloads only the view currently shown. For views not listed here, such as
                // preferences, import/export and about, the key is swallowed and nothing is
                // reloaded.
                if (viewModeCheckSet.CheckedButton == terminalMonitoringButton)
                {
                    terminalsMonitoringTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewPaymentsButton)
                {
                    paymentsViewTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewIncassationsButton)
                {
                    incassationsViewTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == manageAccountsButton)
                {
                    accountsManagementTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == manageSubdealersButton)
                {
                    subdealersManagementTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewCommandsButton)
                {
                    commandsTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewApplyLaterCommandsButton)
                {
                    applyLaterCommandsTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewFiscalDataButton)
                {
                    fiscalDataTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewSchedulerTasksButton)
                {
                    schedulerManagementTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewDeviceErrorsButton)
                {
                    deviceErrorsTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewProfilesButton)
                {
                    profilesTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewLogsButton)
                {
                    logsTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewReportsConstractorButton)
                {
                    reportsConstractorTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewReportsQueriesButton)
                {
                    reportsQueriesTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewNewsButton)
                {
                    newsManagementTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewPrivateCabinetButton)
                {
                    privateCabinetTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == reklamReportsButton)
                {
                    reklamManagementTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewBlackListButton)
                {
                    blackListTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == phoneWhiteListButton)
                {
                    phoneWhiteListTab.UpdateTable();
                }
                else if (viewModeCheckSet.CheckedButton == viewTerminalsWorkTimeButton)
                {
                    terminalsWorkTimeTab.UpdateTable();
                }
            }
        }

        /// <summary>
        /// Needs Authorized. Only viewFlowLayoutPanel is recoloured here; flowLayoutPanel1 keeps
        /// the colour the constructor gave it, and aboutTab gets no call.
        /// </summary>
        public void RefreshColors()
        {
            viewFlowLayoutPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.SetFontColor(viewFlowLayoutPanel);
            InterfaceSettings.PaintHeaderGroup(viewModeHeaderGroup);
            terminalsMonitoringTab.RefreshColors();
            paymentsViewTab.RefreshColors();
            incassationsViewTab.RefreshColors();
            accountsManagementTab.RefreshColors();
            subdealersManagementTab.RefreshColors();
            PreferencesTab.RefreshColors();
            reklamManagementTab.RefreshColors();
            logsTab.RefreshColors();
            profilesTab.RefreshColors();
            reportsConstractorTab.RefreshColors();
            commandsTab.RefreshColors();
            applyLaterCommandsTab.RefreshColors();
            fiscalDataTab.RefreshColors();
            schedulerManagementTab.RefreshColors();
            deviceErrorsTab.RefreshColors();
            reportsQueriesTab.RefreshColors();
            zkhControlTab.RefreshColors();
            newsManagementTab.RefreshColors();
            privateCabinetTab.RefreshColors();
            blackListTab.RefreshColors();
            phoneWhiteListTab.RefreshColors();
            terminalsWorkTimeTab.RefreshColors();
            
        }

        /// <summary>
        /// Subdealers and accounts reload on every reset without a rights check. The other tables
        /// reload only when their right or feature allows it.
        /// </summary>
        private void resetAllTabs()
        {
            // The time is stamped before the refresh as well as after it. If a tab update throws
            // midway, the next reset still waits a full RefreshTime instead of retrying every 500
            // ms.
            refreshTabsTime = DateTime.Now;
            subdealersManagementTab.UpdateTable();
            accountsManagementTab.UpdateTable();
            if (RemoteServiceProvider.AllowViewTerminals)
            {
                terminalsMonitoringTab.UpdateTable();
            }
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.PrintersState) && RemoteServiceProvider.CanViewDeviceErrors)
            {
                // During the initial switch after login the device errors load silently. Only
                // later periodic resets use the sound variant.
                if (SwitchToAnyTabsFlag)
                {
                    deviceErrorsTab.UpdateTable();
                }
                else
                {
                    deviceErrorsTab.UpdateTableWithSound();
                }
            }
            // The menu button also shows for AllowViewPreprocessing, but this periodic payments
            // reload needs AllowViewPayments itself.
            if (RemoteServiceProvider.AllowViewPayments)
            {
                // An empty terminal filter is replaced by an explicit empty filter with its
                // placeholder text before the payments table is loaded.
                if (paymentsViewTab.GetFilteredTerminals().Length == 0)
                {
                    paymentsViewTab.SetFilteredTerminals(new int[0], Strings.EmptyTerminalFilterText);
                }
                paymentsViewTab.UpdateTable();
            }
            if (RemoteServiceProvider.AllowViewIncassations)
            {
                incassationsViewTab.UpdateTable();
            }
            // The time is stamped again at the end, so the next interval counts from when a slow
            // refresh finished.
            refreshTabsTime = DateTime.Now;
        }

        /// <summary>
        /// Applies slot 0 to every dictionary entry. Buttons outside the dictionary are skipped,
        /// because only its keys are walked.
        /// </summary>
        private void resetCheckButtonsImages()
        {
            if (buttonImageDict == null)
            {
                setButtonImageDict();
            }
            if (buttonImageDict == null)
                return;

            foreach (var button in buttonImageDict.Keys)
            {
                setCheckButtonDefault(button);
            }
        }


        /// <summary>
        /// Slot 0 is the default image from the white folder and slot 1 the pressed image from the
        /// black folder. For example, "radio.png" resolves to Resources\side_menu\white\radio.png
        /// and Resources\side_menu\black\radio.png.
        /// </summary>
        private Image[] createCheckButtonImagePair(string imageName)
        {
            return new[]
                       {
                           getImageFromPath(Path.Combine(Path.Combine(defaultSideBarFolderPath, "white\\"), imageName)),
                           getImageFromPath(Path.Combine(Path.Combine(defaultSideBarFolderPath, "black\\"), imageName))
                       };
        }

        /// <summary>
        /// Holds 18 buttons. viewLogsButton, viewCommandsButton, viewApplyLaterCommandsButton,
        /// viewFiscalDataButton, viewBlackListButton and phoneWhiteListButton are not listed, so
        /// they keep their designer images. The collection initializer throws on a duplicate key.
        /// Here radio.png serves two different buttons, which is allowed, and the file is loaded
        /// twice.
        /// </summary>
        private void setButtonImageDict()
        {
            buttonImageDict = new Dictionary<KryptonCheckButton, Image[]>
                                  {
                                      {terminalMonitoringButton, createCheckButtonImagePair("radio.png")},
                                      {viewPaymentsButton, createCheckButtonImagePair("cash.png")},
                                      {viewIncassationsButton, createCheckButtonImagePair("incas.png")},
                                      {manageSubdealersButton, createCheckButtonImagePair("subdealers.png")},
                                      {manageAccountsButton, createCheckButtonImagePair("users.png")},
                                      {viewProfilesButton, createCheckButtonImagePair("profiles.png")},
                                      {viewReportsConstractorButton, createCheckButtonImagePair("reports.png")},
                                      {viewReportsQueriesButton, createCheckButtonImagePair("requests.png")},
                                      {viewImportExportButton, createCheckButtonImagePair("updown.png")},
                                      {reklamReportsButton, createCheckButtonImagePair("AD.png")},
                                      {viewNewsButton, createCheckButtonImagePair("news.png")},
                                      {viewPrivateCabinetButton, createCheckButtonImagePair("lk.png")},
                                      {preferencesButton, createCheckButtonImagePair("settings.png")},
                                      {viewSchedulerTasksButton, createCheckButtonImagePair("tasks.png")},
                                      {viewDeviceErrorsButton, createCheckButtonImagePair("errors.png")},
                                      {viewTerminalsWorkTimeButton, createCheckButtonImagePair("radio.png")},
                                      {aboutButton, createCheckButtonImagePair("logo.png")},
                                      {exitButton, createCheckButtonImagePair("exit.png")}
                                  };
        }

        /// <summary>
        /// Needs Authorized. After the shared Strings captions are set, only these nine tabs get
        /// new captions.
        /// </summary>
        public void SetCaptions()
        {
            Strings.SetCaptions();
            terminalsMonitoringTab.SetCaptions();
            incassationsViewTab.SetCaptions();
            fiscalDataTab.SetCaptions();
            paymentsViewTab.SetCaptions();
            accountsManagementTab.SetCaptions();
            profilesTab.SetCaptions();
            reportsConstractorTab.SetCaptions();
            subdealersManagementTab.SetCaptions();
            deviceErrorsTab.SetCaptions();
        }

        /// <summary>
        /// Does nothing for a button outside buttonImageDict. setCheckButtonDefault, by contrast,
        /// throws KeyNotFoundException for such a button through the dictionary indexer.
        /// </summary>
        private void setCheckButonPressed(KryptonCheckButton button)
        {
            if (buttonImageDict.ContainsKey(button))
            {
                setCheckButtonImage(button, buttonImageDict[button][1]);
            }
        }

        private void setCheckButtonDefault(KryptonCheckButton button)
        {
            setCheckButtonImage(button, buttonImageDict[button][0]);
        }

        private static void setCheckButtonImage(KryptonCheckButton button, Image image)
        {
            button.Values.Image = image;
        }

        /// <summary>
        /// Only the exit button gets the fixed side-button size here.
        /// </summary>
        private void setSidebarWidth()
        {
            setSideButtonSize(exitButton);
        }

        /// <summary>
        /// Autosize and docking are switched off so that the fixed 107x54 size is applied.
        /// </summary>
        private static void setSideButtonSize(KryptonButton button)
        {
            button.AutoSize = false;
            button.Dock = DockStyle.None;
            button.Anchor = AnchorStyles.Top|AnchorStyles.Left;
            button.Width = 107;
            button.Height = 54;
        }

        /// <summary>
        /// Needs Authorized. It covers the six tab tables that GetColumnsCount also reports, but
        /// not Operator.
        /// </summary>
        public void SetVisibleColumns()
        {
            terminalsMonitoringTab.SetVisibleColumns();
            subdealersManagementTab.SetVisibleColumns();
            accountsManagementTab.SetVisibleColumns();
            paymentsViewTab.SetVisibleColumns();
            profilesTab.SetVisibleColumns();
            incassationsViewTab.SetVisibleColumns();
        }

        /// <summary>
        /// The checked-button handler passes viewModeCheckSet.CheckedButton, which is checked, so
        /// on that path the pressed image is the one applied.
        /// </summary>
        private void sideButtonToggle(KryptonCheckButton button)
        {
            if (button.Checked)
            {
                setCheckButonPressed(button);
            }
            else
            {
                setCheckButtonDefault(button);
            }
        }

        /// <summary>
        /// Needs Authorized, because it walks the tree held by the subdealers tab.
        /// </summary>
        public int SubdealerIsChild(int parentId, int subdealerId)
        {
            // The tree is read under the same lock that guards its updates, so it cannot change
            // during the walk.
            lock (SubdealersManagementTab.UpdateLock)
            {
                bool foundOne = false;
                var isChild = subdealersManagementTab.SubIsChield(subdealersManagementTab.SubdealerTree, parentId, subdealerId,
                                       ref foundOne);
                // The result is 1 when SubIsChield reports a child. Otherwise it is 0 if
                // SubIsChield set foundOne, and 2 if it did not.
                return isChild ? 1 : foundOne ? 0 : 2;
            }
        }

        public void SwitchToAbout()
        {
        }

        /// <summary>
        /// Needs Authorized. SwitchToAnyTab calls it with 0.
        /// </summary>
        public void SwitchToAccounts(int subdealerId)
        {
            accountsManagementTab.SubdealerId = subdealerId;
            // The flag is raised only around the Checked assignment. That assignment triggers the
            // view switch in viewModeCheckSet_CheckedButtonChanged.
            accountsManagementTab.PreventSubdealerIdChanging = true;
            manageAccountsButton.Checked = true;
            accountsManagementTab.PreventSubdealerIdChanging = false;
            HandleVisibility();
        }

        /// <summary>
        /// Views are tried in a fixed order of preference. Subdealers is the fallback and is chosen
        /// without a rights check.
        /// </summary>
        public void SwitchToAnyTab()
        {
            if (RemoteServiceProvider.AllowViewTerminals)
            {
                SwitchToTerminals();
            }
            else if (RemoteServiceProvider.AllowViewPayments || RemoteServiceProvider.AllowViewPreprocessing)
            {
                SwitchToPaymentsView();
            }
            else if (RemoteServiceProvider.AllowViewIncassations)
            {
                SwitchToIncassationsView();
            }
            else if (RemoteServiceProvider.AllowManageAccounts)
            {
                SwitchToAccounts(0);
            }
            else
            {
                SwitchToSubdealers();
            }
        }

        /// <summary>
        /// Nothing happens without AllowPerformTasks. The filter is set and the table loaded before
        /// the button is checked, and the checked-button handler then only places
        /// applyLaterCommandsTab, without reloading it.
        /// </summary>
        public void SwitchToApplyLaterCommandsView(DateTime dateFrom, DateTime dateTo)
        {
            if (!RemoteServiceProvider.AllowPerformTasks)
                return;
            applyLaterCommandsTab.dateFromFilterBox.Value = dateFrom.Date;
            // This makes the upper bound the last millisecond of the end day. A dateTo anywhere on
            // day D becomes D 23:59:59.999, so that whole day is included.
            applyLaterCommandsTab.dateToFilterBox.Value = dateTo.Date.AddDays(1).AddMilliseconds(-1);
            applyLaterCommandsTab.UpdateTable();
            viewApplyLaterCommandsButton.Checked = true;
            HandleVisibility();
        }

        public void SwitchToBlackList()
        {
            blackListTab.UpdateTable();
            viewBlackListButton.Checked = true;
            HandleVisibility();
        }

        /// <summary>
        /// Unlike SwitchToApplyLaterCommandsView, the upper bound here is midnight at the start of
        /// dateTo's day: a dateTo on day D gives D 00:00.
        /// </summary>
        public void SwitchToCommandsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo)
        {
            if (!RemoteServiceProvider.AllowPerformTasks)
                return;
            commandsTab.dateFromFilterBox.Value = dateFrom.Date;
            commandsTab.dateToFilterBox.Value = dateTo.Date;
            commandsTab.SetFilteredTerminals(terminals, terminalName);
            commandsTab.UpdateTable();
            viewCommandsButton.Checked = true;
            HandleVisibility();
        }

        /// <summary>
        /// There is no rights check here, while the menu button itself depends on the PrintersState
        /// feature and CanViewDeviceErrors. The checked-button handler then asks the tab's
        /// UpdateIfNeeded for the control to show.
        /// </summary>
        public void SwitchToDeviceErrorsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo)
        {
            deviceErrorsTab.dateFromFilterBox.Value = dateFrom.Date;
            // This uses the same whole-day upper bound: D 00:00 plus one day, minus 1 ms.
            deviceErrorsTab.dateToFilterBox.Value = dateTo.Date.AddDays(1).AddMilliseconds(-1);
            deviceErrorsTab.SetFilteredTerminals(terminals, terminalName);
            deviceErrorsTab.UpdateTable();
            viewDeviceErrorsButton.Checked = true;
            HandleVisibility();
        }

        /// <summary>
        /// There is no rights check here, and the end bound covers the whole day of dateTo.
        /// </summary>
        public void SwitchToFiscalDataView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo)
        {
            fiscalDataTab.dateFromFilterBox.Value = dateFrom.Date;
            fiscalDataTab.dateToFilterBox.Value = dateTo.Date.AddDays(1).AddMilliseconds(-1);
            fiscalDataTab.SetFilteredTerminals(terminals, terminalName);
            fiscalDataTab.UpdateTable();
            viewFiscalDataButton.Checked = true;
            HandleVisibility();
        }

        /// <summary>
        /// Unlike the parameterless overload, this one sets the dates, keeping dateTo at midnight
        /// of its day. The button is checked before the terminal filter is set, and the table loads
        /// last.
        /// </summary>
        public void SwitchToIncassationsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo)
        {
            if (!RemoteServiceProvider.AllowViewIncassations)
                return;
            incassationsViewTab.dateFromFilterBox.Value = dateFrom.Date;
            incassationsViewTab.dateToFilterBox.Value = dateTo.Date;
            viewIncassationsButton.Checked = true;
            incassationsViewTab.SetFilteredTerminals(terminals, terminalName);
            incassationsViewTab.UpdateTable();
            HandleVisibility();
        }

        /// <summary>
        /// Keeps the dates already in the filter boxes and resets the terminal filter to the
        /// empty-filter text before loading.
        /// </summary>
        public void SwitchToIncassationsView()
        {
            if (!RemoteServiceProvider.AllowViewIncassations)
                return;
            viewIncassationsButton.Checked = true;
            incassationsViewTab.SetFilteredTerminals(new int[0], Strings.EmptyTerminalFilterText);
            incassationsViewTab.UpdateTable();
            HandleVisibility();
        }

        /// <summary>
        /// Both date bounds are set to today's midnight. The tab is prepared with
        /// InitializeRemoteFileSystem instead of UpdateTable, and the checked-button handler then
        /// places logsTab as it is.
        /// </summary>
        public void SwitchToLogsView(int terminalId, bool showOnlyLogs)
        {
            if (!RemoteServiceProvider.AllowPerformTasks)
                return;
            logsTab.ShowOnlyLogs = showOnlyLogs;
            logsTab.TerminalId = terminalId;
            logsTab.dateFromFilterBox.Value = DateTime.Now.Date;
            logsTab.dateToFilterBox.Value = DateTime.Now.Date;
            logsTab.InitializeRemoteFileSystem();
            viewLogsButton.Checked = true;
            HandleVisibility();
        }

        public void SwitchToNews()
        {
            // Setting CheckedButton already fires the checked-button handler. Panel2 is then
            // refilled directly here, without the status-strip carry-over that displayNewTab does.
            Control tab = newsManagementTab;
            newsManagementTab.UpdateTable();
            viewModeCheckSet.CheckedButton = viewNewsButton;
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(tab);
            oldTab = tab;
        }

        /// <summary>
        /// For example, a dateFrom at 10:30 on day A and a dateTo at 15:00 on day B give A 00:00 to
        /// B 23:59:59.999 when useTimeInDateTime is false, and 10:30 to 15:00 when it is true.
        /// </summary>
        public void SwitchToPaymentsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo,
                                         bool useTimeInDateTime)
        {
            if (!RemoteServiceProvider.AllowViewPayments && !RemoteServiceProvider.AllowViewPreprocessing)
                return;
            if (useTimeInDateTime)
            {
                paymentsViewTab.dateFromFilterBox.Value = dateFrom;
                paymentsViewTab.dateToFilterBox.Value = dateTo;
            }
            else
            {
                // The requested dates are widened to whole days: from midnight of the start day
                // to 23:59:59.999 of the end day.
                paymentsViewTab.dateFromFilterBox.Value = dateFrom.Date;
                paymentsViewTab.dateToFilterBox.Value = dateTo.Date + TimeSpan.FromDays(1) -
                                                        TimeSpan.FromMilliseconds(1);
            }
            viewPaymentsButton.Checked = true;
            paymentsViewTab.SetFilteredTerminals(terminals, terminalName);
            paymentsViewTab.UpdateTable();
            HandleVisibility();
        }

        /// <summary>
        /// The given times are used unchanged here. The table loads with
        /// UpdateTableWithCurrentFilter after the payment filter, the search index and the search
        /// text have been set.
        /// </summary>
        public void SwitchToPaymentsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo,
                                         PaymentFilter filter, string searchString)
        {
            if (!RemoteServiceProvider.AllowViewPayments && !RemoteServiceProvider.AllowViewPreprocessing)
                return;
            paymentsViewTab.dateFromFilterBox.Value = dateFrom;
            paymentsViewTab.dateToFilterBox.Value = dateTo;
            paymentsViewTab.PaymentFilter = filter;
            paymentsViewTab.PaymentSearchComboBoxIndex = 2;
            paymentsViewTab.SearchTextBox = searchString;
            viewPaymentsButton.Checked = true;
            paymentsViewTab.SetFilteredTerminals(terminals, terminalName);
            paymentsViewTab.UpdateTableWithCurrentFilter();
            HandleVisibility();
        }

        /// <summary>
        /// For example, a from-box holding 14:20 becomes 00:00 of the same day.
        /// </summary>
        public void SwitchToPaymentsView()
        {
            if (!RemoteServiceProvider.AllowViewPayments && !RemoteServiceProvider.AllowViewPreprocessing)
                return;
            viewPaymentsButton.Checked = true;
            paymentsViewTab.SetFilteredTerminals(new int[0], Strings.EmptyTerminalFilterText);
            // The from-bound is truncated to midnight and the to-bound is stretched to the end of
            // its day, as in the overload above.
            paymentsViewTab.dateFromFilterBox.Value = paymentsViewTab.dateFromFilterBox.Value.Date;
            paymentsViewTab.dateToFilterBox.Value = paymentsViewTab.dateToFilterBox.Value.Date + TimeSpan.FromDays(1) -
                                                    TimeSpan.FromMilliseconds(1);
            paymentsViewTab.UpdateTable();
            HandleVisibility();
        }

        /// <summary>
        /// There is no rights check. phoneWhiteListButton is hidden, but checking it still switches
        /// the view through the handler.
        /// </summary>
        public void SwitchToPhoneWhiteList()
        {
            phoneWhiteListTab.UpdateTable();
            phoneWhiteListButton.Checked = true;
            HandleVisibility();
        }

        public void SwitchToPreferences()
        {
            Control tab = PreferencesTab;
            // This runs from the constructor before Authorized creates the other tabs. Only
            // PreferencesTab exists at that point, so the view is placed directly.
            viewModeCheckSet.CheckedButton = preferencesButton;
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(tab);
            oldTab = tab;
        }

        /// <summary>
        /// PreSelectMode runs before the tab is placed and UpdateIfNeeded after it. The control
        /// UpdateIfNeeded returns is not used, since the tab is already on screen.
        /// </summary>
        public void SwitchToProfiles(ProfilesManagementTab.ViewMode viewMode, int profileId, int operatorsProfileId)
        {
            profilesTab.PreSelectMode(viewMode, profileId, operatorsProfileId);
            Control tab = profilesTab;
            // The checked-button handler returns early for the profiles button, so this method
            // puts the tab into Panel2 itself.
            viewModeCheckSet.CheckedButton = viewProfilesButton;
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(tab);
            oldTab = tab;
            profilesTab.UpdateIfNeeded();
        }

        public void SwitchToReportQueries()
        {
            reportsQueriesTab.UpdateTable();
            viewReportsQueriesButton.Checked = true;
            HandleVisibility();
        }

        /// <summary>
        /// The data set reaches the tab before the button is checked, so the handler's
        /// UpdateIfNeeded call sees the new report.
        /// </summary>
        public void SwitchToReports(DataSet set)
        {
            reportsConstractorTab.SetReport(set);
            viewReportsConstractorButton.Checked = true;
            HandleVisibility();
        }

        public void SwitchToScheduerTasksView(string reportQueryId)
        {
            // This view opens only for the admin group, a stricter rule than the AllowManageTasks
            // check that shows its menu button.
            if (!RemoteServiceProvider.IsAdminGroup)
                return;
            // Only an exact empty string means there is no report query to add. Any other value,
            // including null, is passed on.
            if (reportQueryId != "")
            {
                schedulerManagementTab.AddReportQueryId = reportQueryId;
            }
            schedulerManagementTab.UpdateTable();
            viewSchedulerTasksButton.Checked = true;
            HandleVisibility();
        }

        /// <summary>
        /// There is no rights check; checking the button runs
        /// subdealersManagementTab.UpdateIfNeeded through the handler. SwitchToAnyTab falls back to
        /// it, and the timer's first-view sequence calls it.
        /// </summary>
        public void SwitchToSubdealers()
        {
            manageSubdealersButton.Checked = true;
            HandleVisibility();
        }

        /// <summary>
        /// Needs AllowViewTerminals. The placement is the same as in SwitchToTerminals, but the tab
        /// is limited to one subdealer before it loads.
        /// </summary>
        public void SwitchToSubdealerTerminals(int subdealerId)
        {
            if (!RemoteServiceProvider.AllowViewTerminals)
                return;
            Control tab = terminalsMonitoringTab;
            viewModeCheckSet.CheckedButton = terminalMonitoringButton;
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(tab);
            oldTab = tab;
            terminalsMonitoringTab.SetSubdealerID(subdealerId);
            terminalsMonitoringTab.UpdateTable();
            HandleVisibility();
        }

        public void SwitchToTerminals()
        {
            if (!RemoteServiceProvider.AllowViewTerminals)
                return;
            Control tab = terminalsMonitoringTab;
            viewModeCheckSet.CheckedButton = terminalMonitoringButton;
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(tab);
            oldTab = tab;
            // -1 asks the monitoring tab for terminals of all subdealers.
            // SwitchToSubdealerTerminals passes a real id instead.
            terminalsMonitoringTab.SetSubdealerID(-1);
            terminalsMonitoringTab.UpdateTable();
            HandleVisibility();
        }

        /// <summary>
        /// There is no rights check. The button is hidden, yet checking it still switches the view
        /// through the handler.
        /// </summary>
        public void SwitchToTerminalsWorkTime()
        {
            terminalsWorkTimeTab.UpdateTable();
            viewTerminalsWorkTimeButton.Checked = true;
            HandleVisibility();
        }

        /// <summary>
        /// Reloads the accounts tab without switching to it.
        /// </summary>
        public void UpdateAccountsTab()
        {
            accountsManagementTab.UpdateTable();
        }

        #endregion Public Methods 
        #region Private Methods

        /// <summary>
        /// Bound to each item of ProfilesListContextMenuStrip. The item's text is a key of
        /// ProfilesManagementTab.TabsWithId, and DisplaySpecProfileTab receives it.
        /// </summary>
        private void AnyProfile_Click(object sender, EventArgs eventArgs)
        {
            // The profiles tab is put on screen first, so the profile chosen from the menu is
            // shown in a visible tab.
            if (oldTab != profilesTab)
            {
                displayNewTab(profilesTab.UpdateIfNeeded());
            }
            string profileName = ((ToolStripItem)sender).Text;
            profilesTab.DisplaySpecProfileTab(profileName);
        }

        public void UpdateNormenoInfo()
        {
            
            // This relative path is resolved against the current working directory, unlike the
            // side-menu images. Nothing happens if the file is absent.
            if (File.Exists("logo\\index.htm"))
            {
                PreferencesTab.infoWebBrowser.Navigate(Path.GetFullPath("logo\\index.htm"));
            }
        }

        private void normenoInformationTimer_Tick(object sender, EventArgs e)
        {
            UpdateNormenoInfo();
        }

        /// <summary>
        /// The status strip is found by its Name, statusStrip1. The string indexer of Controls
        /// returns null when no child has that name.
        /// </summary>
        private void displayNewTab(Control newTab)
        {
            // A null tab leaves the current view in place, for example when an UpdateIfNeeded call
            // returns null.
            if (newTab == null)
                return;
            newTab.Dock = DockStyle.Fill;
            StatusStrip statusStrip = null;
            // Controls.Clear removes the status strip along with the old tab. The strip is taken
            // out first and re-added after the new tab so it survives the switch.
            if (viewModeSplitContainer.Panel2.Controls["statusStrip1"] != null)
            {
                statusStrip = (StatusStrip)viewModeSplitContainer.Panel2.Controls["statusStrip1"];
            }
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(newTab);
            if (statusStrip != null)
            {
                viewModeSplitContainer.Panel2.Controls.Add(statusStrip);
            }
            oldTab = newTab;
            // Visibility is recomputed after every switch because rights and the connection state
            // can change while the client runs.
            HandleVisibility();
        }

        /// <summary>
        /// Close raises MainForm_Closing, which may ask for confirmation and cancel the close.
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void updateAllTablesTimer_Tick(object sender, EventArgs e)
        {
            // RefreshTime is in minutes, and a value of 0 or less turns the periodic reset off.
            // The timer ticks every 500 ms, so with RefreshTime 5 and the last refresh stamped at
            // 10:00:00, the first tick after 10:05:00 resets all tabs. refreshTabsTime starts at
            // DateTime.MinValue, so the first tick after Authorized resets at once.
            bool timeToReset = ((DateTime.Now - refreshTabsTime) > TimeSpan.FromMinutes(Program.AppSettings.RefreshTime)) && Program.AppSettings.RefreshTime > 0;
            bool wasReset = false;
            if (timeToReset)
            {
                resetAllTabs();
                wasReset = true;
            }
            // This is checked before the connection test so that a request to show preferences is
            // honoured even while disconnected. The flags are volatile and may be set off the UI
            // thread, while the switch itself runs here on the timer thread.
            if (SwitchToPreferencesTabsFlag)
            {
                // The flag is cleared before SwitchToPreferences runs, so a request made during
                // the switch is kept for the next tick.
                SwitchToPreferencesTabsFlag = false;
                SwitchToPreferences();
            }
            // SwitchToAnyTabsFlag is raised in the constructor and cleared only at the end of this
            // method. The first-view selection is therefore retried on every tick until the server
            // is connected.
            if (!SwitchToAnyTabsFlag)
                return;
            if (!RemoteServiceProvider.Connected)
                return;
            reportsConstractorTab.NeedUpdate = true;
            // Checking the subdealers button runs subdealersManagementTab.UpdateIfNeeded through
            // the checked-button handler. That happens before the other tables are reset and
            // before the final view is chosen.
            SwitchToSubdealers();
            // Visibility is set again here because the connection is now up, and viewNewsButton
            // depends on it.
            HandleVisibility();
            // This avoids a second full reset when the periodic reset above already ran in this
            // same tick.
            if (!wasReset)
            {
                resetAllTabs();
            }
            // SwitchToAnyTab picks the final view. The subdealers view stays only when none of the
            // earlier rights applies.
            SwitchToAnyTab();
            // The flag is cleared last. If any step above throws, the whole first-view sequence
            // runs again on the next tick.
            SwitchToAnyTabsFlag = false;
        }

        private void viewFlowLayoutPanel_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the menu restores a borderless (maximized) window to normal and
            // maximizes any other.
            WindowState = FormBorderStyle == FormBorderStyle.None ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        /// <summary>
        /// Each branch maps the checked button to the tab to show. Tabs reached through
        /// UpdateIfNeeded return the control themselves, and a null result leaves the current view
        /// in place.
        /// </summary>
        private void viewModeCheckSet_CheckedButtonChanged(object sender, EventArgs e)
        {
            // Every button is first reset to its default image, then only the checked one gets the
            // pressed image. A button missing from buttonImageDict is left with its designer
            // image.
            resetCheckButtonsImages();
            sideButtonToggle(viewModeCheckSet.CheckedButton);
            Control newTab = null;
            if (viewModeCheckSet.CheckedButton == terminalMonitoringButton)
            {
                // Terminals, incassations, logs, commands, apply-later commands and fiscal data
                // are placed without a reload here, because their SwitchTo methods load them
                // before checking the button.
                newTab = terminalsMonitoringTab;
            }
            else if (viewModeCheckSet.CheckedButton == viewPaymentsButton)
            {
                newTab = paymentsViewTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewIncassationsButton)
            {
                newTab = incassationsViewTab;
            }
            else if (viewModeCheckSet.CheckedButton == manageAccountsButton)
            {
                newTab = accountsManagementTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == manageSubdealersButton)
            {
                newTab = subdealersManagementTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == preferencesButton)
            {
                newTab = PreferencesTab;
            }
            else if (viewModeCheckSet.CheckedButton == viewLogsButton)
            {
                newTab = logsTab;
            }
            else if (viewModeCheckSet.CheckedButton == viewProfilesButton)
            {
                // The profiles button never switches views here. Its Click handler opens the
                // profile menu, and the tab is placed by AnyProfile_Click or SwitchToProfiles.
                return;
            }
            else if (viewModeCheckSet.CheckedButton == viewReportsConstractorButton)
            {
                newTab = reportsConstractorTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewReportsQueriesButton)
            {
                newTab = reportsQueriesTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewCommandsButton)
            {
                newTab = commandsTab;
            }
            else if (viewModeCheckSet.CheckedButton == viewApplyLaterCommandsButton)
            {
                newTab = applyLaterCommandsTab;
            }
            else if (viewModeCheckSet.CheckedButton == viewFiscalDataButton)
            {
                newTab = fiscalDataTab;
            }
            else if (viewModeCheckSet.CheckedButton == viewSchedulerTasksButton)
            {
                newTab = schedulerManagementTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewDeviceErrorsButton)
            {
                newTab = deviceErrorsTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == reklamReportsButton)
            {
                newTab = reklamManagementTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewImportExportButton)
            {
                newTab = zkhControlTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewNewsButton)
            {
                newTab = newsManagementTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewPrivateCabinetButton)
            {
                newTab = privateCabinetTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewBlackListButton)
            {
                newTab = blackListTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == phoneWhiteListButton)
            {
                newTab = phoneWhiteListTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == viewTerminalsWorkTimeButton)
            {
                newTab = terminalsWorkTimeTab.UpdateIfNeeded();
            }
            else if (viewModeCheckSet.CheckedButton == aboutButton)
            {
                newTab =  aboutTab;  
            }
            else if (viewModeCheckSet.CheckedButton == exitButton)
            {
                // The exit button closes the form from its Click handler; the current view stays
                // in place, which matters if the exit prompt is declined.
                return;  
            }
            displayNewTab(newTab);
        }

        private void viewModeHeaderGroup_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// MousePosition is in screen coordinates, which is what ContextMenuStrip.Show(Point)
        /// takes, so the menu opens at the cursor.
        /// </summary>
        private void viewProfilesButton_Click(object sender, EventArgs e)
        {
            // The menu is built from ProfilesManagementTab.TabsWithId only on the first click.
            // Keys added later do not appear.
            if (ProfilesListContextMenuStrip.Items.Count == 0)
            {
                updateProfilesStripMenu();
            }
            ProfilesListContextMenuStrip.Show(new Point(MousePosition.X, MousePosition.Y));
        }

        /// <summary>
        /// Each key of TabsWithId becomes one menu item with no image, handled by AnyProfile_Click.
        /// </summary>
        private void updateProfilesStripMenu()
        {
            foreach (string profileName in ProfilesManagementTab.TabsWithId.Keys)
            {
                ProfilesListContextMenuStrip.Items.Add(profileName, null, AnyProfile_Click);
            }
        }

        private void wakeUpTimer_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot and disables itself before flashing.
            wakeUpTimer.Enabled = false;
            WindowFlasher.FLASHWINFO fInfo = new WindowFlasher.FLASHWINFO();
            // Win32 requires cbSize to hold the struct size. dwFlags 2 flashes the taskbar button,
            // and a timeout of 0 uses the default blink rate.
            fInfo.cbSize = Marshal.SizeOf(fInfo);
            fInfo.dwFlags = 2;
            fInfo.dwTimeout = 0;
            // The flash targets this form's own window handle.
            fInfo.hwnd = Handle;
            fInfo.uCount = -1;
            WindowFlasher.FlashWindowEx(ref fInfo);
        }

        /// <summary>
        /// viewModeCheckSet groups 24 buttons, so one checked button at a time drives the view, and
        /// changes raise CheckedButtonChanged. None of the three timers is enabled here:
        /// updateAllTablesTimer ticks every 500 ms once Authorized enables it,
        /// normenoInformationTimer is set to 600000 ms, and wakeUpTimer keeps the default interval
        /// of 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.viewModeSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.viewModeHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.viewModePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.exitButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.aboutButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.terminalMonitoringButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewPaymentsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewIncassationsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.manageSubdealersButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.manageAccountsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewProfilesButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewReportsConstractorButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewReportsQueriesButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewImportExportButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.reklamReportsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewNewsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewPrivateCabinetButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.preferencesButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewSchedulerTasksButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewDeviceErrorsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewBlackListButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewTerminalsWorkTimeButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.phoneWhiteListButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewApplyLaterCommandsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewCommandsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewFiscalDataButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewLogsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.viewModeCheckSet = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.wakeUpTimer = new System.Windows.Forms.Timer(this.components);
            this.normenoInformationTimer = new System.Windows.Forms.Timer(this.components);
            this.updateAllTablesTimer = new System.Windows.Forms.Timer(this.components);
            this.ProfilesListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).BeginInit();
            bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel1)).BeginInit();
            this.viewModeSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel2)).BeginInit();
            this.viewModeSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeHeaderGroup.Panel)).BeginInit();
            this.viewModeHeaderGroup.Panel.SuspendLayout();
            this.viewModeHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModePanel)).BeginInit();
            this.viewModePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.viewFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeCheckSet)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            resources.ApplyResources(bottomMostPanel, "bottomMostPanel");
            bottomMostPanel.Controls.Add(this.viewModeSplitContainer);
            bottomMostPanel.Name = "bottomMostPanel";
            // 
            // viewModeSplitContainer
            // 
            this.viewModeSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.viewModeSplitContainer, "viewModeSplitContainer");
            this.viewModeSplitContainer.Name = "viewModeSplitContainer";
            // 
            // viewModeSplitContainer.Panel1
            // 
            this.viewModeSplitContainer.Panel1.Controls.Add(this.viewModeHeaderGroup);
            // 
            // viewModeHeaderGroup
            // 
            this.viewModeHeaderGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            resources.ApplyResources(this.viewModeHeaderGroup, "viewModeHeaderGroup");
            this.viewModeHeaderGroup.HeaderVisiblePrimary = false;
            this.viewModeHeaderGroup.HeaderVisibleSecondary = false;
            this.viewModeHeaderGroup.Name = "viewModeHeaderGroup";
            // 
            // viewModeHeaderGroup.Panel
            // 
            this.viewModeHeaderGroup.Panel.Controls.Add(this.viewModePanel);
            this.viewModeHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.viewModeHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.viewModeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Haettenschweiler", 14.25F);
            this.viewModeHeaderGroup.ValuesPrimary.Description = resources.GetString("viewModeHeaderGroup.ValuesPrimary.Description");
            this.viewModeHeaderGroup.ValuesPrimary.Heading = resources.GetString("viewModeHeaderGroup.ValuesPrimary.Heading");
            this.viewModeHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("viewModeHeaderGroup.ValuesPrimary.Image")));
            this.viewModeHeaderGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.viewModeHeaderGroup_Paint);
            // 
            // viewModePanel
            // 
            resources.ApplyResources(this.viewModePanel, "viewModePanel");
            this.viewModePanel.Controls.Add(this.panel1);
            this.viewModePanel.Name = "viewModePanel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.viewFlowLayoutPanel);
            this.panel1.Controls.Add(this.viewApplyLaterCommandsButton);
            this.panel1.Controls.Add(this.viewCommandsButton);
            this.panel1.Controls.Add(this.viewFiscalDataButton);
            this.panel1.Controls.Add(this.viewLogsButton);
            this.panel1.Name = "panel1";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Pink;
            this.flowLayoutPanel1.Controls.Add(this.exitButton);
            this.flowLayoutPanel1.Controls.Add(this.aboutButton);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.exitButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.exitButton.Name = "exitButton";
            this.exitButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.exitButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.exitButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.exitButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.exitButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.exitButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.exitButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.exitButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.exitButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("exitButton.Values.Image")));
            this.exitButton.Values.Text = resources.GetString("exitButton.Values.Text");
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // aboutButton
            // 
            resources.ApplyResources(this.aboutButton, "aboutButton");
            this.aboutButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.aboutButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.aboutButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.aboutButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.aboutButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.aboutButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.aboutButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.aboutButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.aboutButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.aboutButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.aboutButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("aboutButton.Values.Image")));
            this.aboutButton.Values.Text = resources.GetString("aboutButton.Values.Text");
            // 
            // viewFlowLayoutPanel
            // 
            resources.ApplyResources(this.viewFlowLayoutPanel, "viewFlowLayoutPanel");
            this.viewFlowLayoutPanel.BackColor = System.Drawing.Color.Red;
            this.viewFlowLayoutPanel.Controls.Add(this.terminalMonitoringButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewPaymentsButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewIncassationsButton);
            this.viewFlowLayoutPanel.Controls.Add(this.manageSubdealersButton);
            this.viewFlowLayoutPanel.Controls.Add(this.manageAccountsButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewProfilesButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewReportsConstractorButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewReportsQueriesButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewImportExportButton);
            this.viewFlowLayoutPanel.Controls.Add(this.reklamReportsButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewNewsButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewPrivateCabinetButton);
            this.viewFlowLayoutPanel.Controls.Add(this.preferencesButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewSchedulerTasksButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewDeviceErrorsButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewBlackListButton);
            this.viewFlowLayoutPanel.Controls.Add(this.viewTerminalsWorkTimeButton);
            this.viewFlowLayoutPanel.Controls.Add(this.phoneWhiteListButton);
            this.viewFlowLayoutPanel.Name = "viewFlowLayoutPanel";
            this.viewFlowLayoutPanel.DoubleClick += new System.EventHandler(this.viewFlowLayoutPanel_DoubleClick);
            // 
            // terminalMonitoringButton
            // 
            resources.ApplyResources(this.terminalMonitoringButton, "terminalMonitoringButton");
            this.terminalMonitoringButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.terminalMonitoringButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.terminalMonitoringButton.Checked = true;
            this.terminalMonitoringButton.Name = "terminalMonitoringButton";
            this.terminalMonitoringButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.terminalMonitoringButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.terminalMonitoringButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.terminalMonitoringButton.Values.Text = resources.GetString("terminalMonitoringButton.Values.Text");
            // 
            // viewPaymentsButton
            // 
            resources.ApplyResources(this.viewPaymentsButton, "viewPaymentsButton");
            this.viewPaymentsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewPaymentsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewPaymentsButton.Name = "viewPaymentsButton";
            this.viewPaymentsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewPaymentsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewPaymentsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewPaymentsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewPaymentsButton.Values.Image")));
            this.viewPaymentsButton.Values.Text = resources.GetString("viewPaymentsButton.Values.Text");
            // 
            // viewIncassationsButton
            // 
            resources.ApplyResources(this.viewIncassationsButton, "viewIncassationsButton");
            this.viewIncassationsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewIncassationsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewIncassationsButton.Name = "viewIncassationsButton";
            this.viewIncassationsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewIncassationsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewIncassationsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewIncassationsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewIncassationsButton.Values.Image")));
            this.viewIncassationsButton.Values.Text = resources.GetString("viewIncassationsButton.Values.Text");
            // 
            // manageSubdealersButton
            // 
            resources.ApplyResources(this.manageSubdealersButton, "manageSubdealersButton");
            this.manageSubdealersButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.manageSubdealersButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.manageSubdealersButton.Name = "manageSubdealersButton";
            this.manageSubdealersButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.manageSubdealersButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.manageSubdealersButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.manageSubdealersButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("manageSubdealersButton.Values.Image")));
            this.manageSubdealersButton.Values.Text = resources.GetString("manageSubdealersButton.Values.Text");
            // 
            // manageAccountsButton
            // 
            resources.ApplyResources(this.manageAccountsButton, "manageAccountsButton");
            this.manageAccountsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.manageAccountsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.manageAccountsButton.Name = "manageAccountsButton";
            this.manageAccountsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.manageAccountsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.manageAccountsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageAccountsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.manageAccountsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.manageAccountsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.manageAccountsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.manageAccountsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageAccountsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageAccountsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.manageAccountsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("manageAccountsButton.Values.Image")));
            this.manageAccountsButton.Values.Text = resources.GetString("manageAccountsButton.Values.Text");
            // 
            // viewProfilesButton
            // 
            resources.ApplyResources(this.viewProfilesButton, "viewProfilesButton");
            this.viewProfilesButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewProfilesButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewProfilesButton.Name = "viewProfilesButton";
            this.viewProfilesButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewProfilesButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewProfilesButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewProfilesButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewProfilesButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewProfilesButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewProfilesButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewProfilesButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewProfilesButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewProfilesButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewProfilesButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewProfilesButton.Values.Image")));
            this.viewProfilesButton.Values.Text = resources.GetString("viewProfilesButton.Values.Text");
            this.viewProfilesButton.Click += new System.EventHandler(this.viewProfilesButton_Click);
            // 
            // viewReportsConstractorButton
            // 
            resources.ApplyResources(this.viewReportsConstractorButton, "viewReportsConstractorButton");
            this.viewReportsConstractorButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewReportsConstractorButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewReportsConstractorButton.Name = "viewReportsConstractorButton";
            this.viewReportsConstractorButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewReportsConstractorButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewReportsConstractorButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsConstractorButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewReportsConstractorButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewReportsConstractorButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewReportsConstractorButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewReportsConstractorButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsConstractorButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsConstractorButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewReportsConstractorButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewReportsConstractorButton.Values.Image")));
            this.viewReportsConstractorButton.Values.Text = resources.GetString("viewReportsConstractorButton.Values.Text");
            // 
            // viewReportsQueriesButton
            // 
            resources.ApplyResources(this.viewReportsQueriesButton, "viewReportsQueriesButton");
            this.viewReportsQueriesButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewReportsQueriesButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewReportsQueriesButton.Name = "viewReportsQueriesButton";
            this.viewReportsQueriesButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewReportsQueriesButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewReportsQueriesButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsQueriesButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewReportsQueriesButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewReportsQueriesButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewReportsQueriesButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewReportsQueriesButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsQueriesButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewReportsQueriesButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewReportsQueriesButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewReportsQueriesButton.Values.Image")));
            this.viewReportsQueriesButton.Values.Text = resources.GetString("viewReportsQueriesButton.Values.Text");
            // 
            // viewImportExportButton
            // 
            resources.ApplyResources(this.viewImportExportButton, "viewImportExportButton");
            this.viewImportExportButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewImportExportButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewImportExportButton.Name = "viewImportExportButton";
            this.viewImportExportButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewImportExportButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewImportExportButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewImportExportButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewImportExportButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewImportExportButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewImportExportButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewImportExportButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewImportExportButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewImportExportButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewImportExportButton.Values.Image")));
            this.viewImportExportButton.Values.Text = resources.GetString("viewImportExportButton.Values.Text");
            // 
            // reklamReportsButton
            // 
            resources.ApplyResources(this.reklamReportsButton, "reklamReportsButton");
            this.reklamReportsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.reklamReportsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.reklamReportsButton.Name = "reklamReportsButton";
            this.reklamReportsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.reklamReportsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.reklamReportsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.reklamReportsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.reklamReportsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.reklamReportsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.reklamReportsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.reklamReportsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.reklamReportsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.reklamReportsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("reklamReportsButton.Values.Image")));
            this.reklamReportsButton.Values.Text = resources.GetString("reklamReportsButton.Values.Text");
            // 
            // viewNewsButton
            // 
            resources.ApplyResources(this.viewNewsButton, "viewNewsButton");
            this.viewNewsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewNewsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewNewsButton.Name = "viewNewsButton";
            this.viewNewsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewNewsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewNewsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewNewsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewNewsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewNewsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewNewsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewNewsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewNewsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewNewsButton.Values.Image")));
            this.viewNewsButton.Values.Text = resources.GetString("viewNewsButton.Values.Text");
            // 
            // viewPrivateCabinetButton
            // 
            resources.ApplyResources(this.viewPrivateCabinetButton, "viewPrivateCabinetButton");
            this.viewPrivateCabinetButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewPrivateCabinetButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewPrivateCabinetButton.Name = "viewPrivateCabinetButton";
            this.viewPrivateCabinetButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewPrivateCabinetButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPrivateCabinetButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewPrivateCabinetButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewPrivateCabinetButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewPrivateCabinetButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewPrivateCabinetButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPrivateCabinetButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewPrivateCabinetButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewPrivateCabinetButton.Values.Image")));
            this.viewPrivateCabinetButton.Values.Text = resources.GetString("viewPrivateCabinetButton.Values.Text");
            // 
            // preferencesButton
            // 
            resources.ApplyResources(this.preferencesButton, "preferencesButton");
            this.preferencesButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preferencesButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.preferencesButton.Name = "preferencesButton";
            this.preferencesButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.preferencesButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.preferencesButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.preferencesButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.preferencesButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.preferencesButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.preferencesButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("preferencesButton.Values.Image")));
            this.preferencesButton.Values.Text = resources.GetString("preferencesButton.Values.Text");
            // 
            // viewSchedulerTasksButton
            // 
            resources.ApplyResources(this.viewSchedulerTasksButton, "viewSchedulerTasksButton");
            this.viewSchedulerTasksButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewSchedulerTasksButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewSchedulerTasksButton.Name = "viewSchedulerTasksButton";
            this.viewSchedulerTasksButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewSchedulerTasksButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewSchedulerTasksButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewSchedulerTasksButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewSchedulerTasksButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewSchedulerTasksButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewSchedulerTasksButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewSchedulerTasksButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewSchedulerTasksButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewSchedulerTasksButton.Values.Image")));
            this.viewSchedulerTasksButton.Values.Text = resources.GetString("viewSchedulerTasksButton.Values.Text");
            // 
            // viewDeviceErrorsButton
            // 
            resources.ApplyResources(this.viewDeviceErrorsButton, "viewDeviceErrorsButton");
            this.viewDeviceErrorsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewDeviceErrorsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewDeviceErrorsButton.Name = "viewDeviceErrorsButton";
            this.viewDeviceErrorsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewDeviceErrorsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewDeviceErrorsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewDeviceErrorsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewDeviceErrorsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewDeviceErrorsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewDeviceErrorsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewDeviceErrorsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewDeviceErrorsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewDeviceErrorsButton.Values.Image")));
            this.viewDeviceErrorsButton.Values.Text = resources.GetString("viewDeviceErrorsButton.Values.Text");
            // 
            // viewBlackListButton
            // 
            resources.ApplyResources(this.viewBlackListButton, "viewBlackListButton");
            this.viewBlackListButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewBlackListButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewBlackListButton.Name = "viewBlackListButton";
            this.viewBlackListButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewBlackListButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewBlackListButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewBlackListButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewBlackListButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewBlackListButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewBlackListButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewBlackListButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewBlackListButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewBlackListButton.Values.Image")));
            this.viewBlackListButton.Values.Text = resources.GetString("viewBlackListButton.Values.Text");
            // 
            // viewTerminalsWorkTimeButton
            // 
            resources.ApplyResources(this.viewTerminalsWorkTimeButton, "viewTerminalsWorkTimeButton");
            this.viewTerminalsWorkTimeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewTerminalsWorkTimeButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.viewTerminalsWorkTimeButton.Name = "viewTerminalsWorkTimeButton";
            this.viewTerminalsWorkTimeButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewTerminalsWorkTimeButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewTerminalsWorkTimeButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewTerminalsWorkTimeButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.viewTerminalsWorkTimeButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.viewTerminalsWorkTimeButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewTerminalsWorkTimeButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewTerminalsWorkTimeButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewTerminalsWorkTimeButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewTerminalsWorkTimeButton.Values.Image")));
            this.viewTerminalsWorkTimeButton.Values.Text = resources.GetString("viewTerminalsWorkTimeButton.Values.Text");
            // 
            // phoneWhiteListButton
            // 
            resources.ApplyResources(this.phoneWhiteListButton, "phoneWhiteListButton");
            this.phoneWhiteListButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.phoneWhiteListButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.phoneWhiteListButton.Name = "phoneWhiteListButton";
            this.phoneWhiteListButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.phoneWhiteListButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.phoneWhiteListButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.phoneWhiteListButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.phoneWhiteListButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.phoneWhiteListButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.phoneWhiteListButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.phoneWhiteListButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.phoneWhiteListButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("phoneWhiteListButton.Values.Image")));
            this.phoneWhiteListButton.Values.Text = resources.GetString("phoneWhiteListButton.Values.Text");
            // 
            // viewApplyLaterCommandsButton
            // 
            resources.ApplyResources(this.viewApplyLaterCommandsButton, "viewApplyLaterCommandsButton");
            this.viewApplyLaterCommandsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewApplyLaterCommandsButton.Name = "viewApplyLaterCommandsButton";
            this.viewApplyLaterCommandsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewApplyLaterCommandsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewApplyLaterCommandsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewApplyLaterCommandsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewApplyLaterCommandsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewApplyLaterCommandsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewApplyLaterCommandsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewApplyLaterCommandsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewApplyLaterCommandsButton.Values.Image")));
            this.viewApplyLaterCommandsButton.Values.Text = resources.GetString("viewApplyLaterCommandsButton.Values.Text");
            // 
            // viewCommandsButton
            // 
            resources.ApplyResources(this.viewCommandsButton, "viewCommandsButton");
            this.viewCommandsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewCommandsButton.Name = "viewCommandsButton";
            this.viewCommandsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewCommandsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewCommandsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewCommandsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewCommandsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewCommandsButton.Values.Image")));
            this.viewCommandsButton.Values.Text = resources.GetString("viewCommandsButton.Values.Text");
            // 
            // viewFiscalDataButton
            // 
            resources.ApplyResources(this.viewFiscalDataButton, "viewFiscalDataButton");
            this.viewFiscalDataButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewFiscalDataButton.Name = "viewFiscalDataButton";
            this.viewFiscalDataButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewFiscalDataButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewFiscalDataButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewFiscalDataButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewFiscalDataButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewFiscalDataButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewFiscalDataButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewFiscalDataButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewFiscalDataButton.Values.Image")));
            this.viewFiscalDataButton.Values.Text = resources.GetString("viewFiscalDataButton.Values.Text");
            // 
            // viewLogsButton
            // 
            resources.ApplyResources(this.viewLogsButton, "viewLogsButton");
            this.viewLogsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewLogsButton.Name = "viewLogsButton";
            this.viewLogsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewLogsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewLogsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewLogsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewLogsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewLogsButton.Values.Image")));
            this.viewLogsButton.Values.Text = resources.GetString("viewLogsButton.Values.Text");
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
            this.viewModeCheckSet.CheckButtons.Add(this.manageAccountsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.manageSubdealersButton);
            this.viewModeCheckSet.CheckButtons.Add(this.preferencesButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewProfilesButton);
            this.viewModeCheckSet.CheckButtons.Add(this.reklamReportsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewCommandsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewApplyLaterCommandsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewSchedulerTasksButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewImportExportButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewReportsConstractorButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewReportsQueriesButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewNewsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewFiscalDataButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewPrivateCabinetButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewDeviceErrorsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewBlackListButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewTerminalsWorkTimeButton);
            this.viewModeCheckSet.CheckButtons.Add(this.aboutButton);
            this.viewModeCheckSet.CheckButtons.Add(this.exitButton);
            this.viewModeCheckSet.CheckButtons.Add(this.phoneWhiteListButton);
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
            this.updateAllTablesTimer.Interval = 500;
            this.updateAllTablesTimer.Tick += new System.EventHandler(this.updateAllTablesTimer_Tick);
            // 
            // ProfilesListContextMenuStrip
            // 
            this.ProfilesListContextMenuStrip.Name = "ProfilesListContextMenuStrip";
            resources.ApplyResources(this.ProfilesListContextMenuStrip, "ProfilesListContextMenuStrip");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(bottomMostPanel);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).EndInit();
            bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel1)).EndInit();
            this.viewModeSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer)).EndInit();
            this.viewModeSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeHeaderGroup.Panel)).EndInit();
            this.viewModeHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeHeaderGroup)).EndInit();
            this.viewModeHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModePanel)).EndInit();
            this.viewModePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.viewFlowLayoutPanel.ResumeLayout(false);
            this.viewFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeCheckSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Private Methods
        #endregion Methods 
    }
}
