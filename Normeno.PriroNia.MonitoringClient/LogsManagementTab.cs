/*
 * Shows a merged list of log files for one terminal, or for the server when terminalID is 0, and
 * lets the user download, open or request them. UpdateTable and the button handlers set
 * transactionType and then call the base class's RunTransaction. The DoTransaction override does
 * the remote work chosen by that field and rebuilds tableCache through loadTable. The
 * CompleteTransaction override binds tableCache to the grid, fills its cells and sorts it. The
 * EndSort handler numbers the rows, reselects the row saved in lastSelection and refreshes the
 * buttons, whose enabled state follows the flags of the selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XPTable.Models;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using Normeno.PriroNia.MonitoringClientRemoting;
using ComponentFactory.Krypton.Toolkit;

namespace Normeno.PriroNia.MonitoringClient
{
    public class LogsManagementTab : AsyncTransactionControl
    {
        private System.ComponentModel.IContainer components = null;
        private KryptonPanel bottomMostPanel;
        private KryptonSplitContainer sideBarContainer;
        private KryptonHeaderGroup requestLogsHeaderGroup;
        private KryptonPanel actionsPanel;
        private KryptonButton getFromServerButton;
        private KryptonButton openFileButton;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn number;
        private XPTable.Models.TextColumn parameterColumn;
        private XPTable.Models.TextColumn valueColumn;
        private XPTable.Models.TextColumn fileNameColumn;
        private XPTable.Models.ImageColumn cilentImageColumn;
        private XPTable.Models.ImageColumn serverImageColumn;
        private XPTable.Models.ImageColumn downloadingImageColumn;
        private KryptonButton openFolderButton;
        private KryptonButton queryLogsButton;
        private XPTable.Models.TextColumn sizeColumn;
        private KryptonHeaderGroup actionHeaderGroup;
        private ButtonSpecHeaderGroup goFilterButton;
        public System.Windows.Forms.DateTimePicker dateFilterBox;
        private XPTable.Models.TextColumn timeColumn;

        /// <summary>
        /// Zero selects the server's own logs, both for the local folder in logPath and for the
        /// remote calls; any other value names the terminal whose logs are shown and requested.
        /// </summary>
        public int terminalID = 0;
        /// <summary>
        /// Read by DoTransaction and CompleteTransaction, so it must be set before each
        /// RunTransaction call.
        /// </summary>
        TransactionType transactionType = LogsManagementTab.TransactionType.TableUpdate;
        /// <summary>
        /// File name of the row selected before a reload, or the sentinel "-1" when none;
        /// dataTable_EndSort reselects the matching row and then resets it.
        /// </summary>
        string lastSelection = "-1";
        /// <summary>
        /// Built by loadTable and bound to the grid in CompleteTransaction; each row holds
        /// FileName, Time, Size and a LogFileFlags bit mask in Flags.
        /// </summary>
        DataTable tableCache = null;

        public LogsManagementTab()
        {
            transactionType = LogsManagementTab.TransactionType.TableUpdate;

            InitializeComponent();

            // Must follow InitializeComponent, because dataTable is only created there.
            dataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid on the left and a fixed-width side bar on the right; the order of
        /// columns added to dataColumnModel must match the ColumnType values used as cell indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomMostPanel = new KryptonPanel();
            this.sideBarContainer = new KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.number = new XPTable.Models.TextColumn();
            this.fileNameColumn = new XPTable.Models.TextColumn();
            this.timeColumn = new XPTable.Models.TextColumn();
            this.sizeColumn = new XPTable.Models.TextColumn();
            this.cilentImageColumn = new XPTable.Models.ImageColumn();
            this.serverImageColumn = new XPTable.Models.ImageColumn();
            this.downloadingImageColumn = new XPTable.Models.ImageColumn();
            this.requestLogsHeaderGroup = new KryptonHeaderGroup();
            this.actionsPanel = new KryptonPanel();
            this.dateFilterBox = new System.Windows.Forms.DateTimePicker();
            this.queryLogsButton = new KryptonButton();
            this.actionHeaderGroup = new KryptonHeaderGroup();
            this.goFilterButton = new ButtonSpecHeaderGroup();
            this.openFileButton = new KryptonButton();
            this.getFromServerButton = new KryptonButton();
            this.openFolderButton = new KryptonButton();
            this.parameterColumn = new XPTable.Models.TextColumn();
            this.valueColumn = new XPTable.Models.TextColumn();
            KryptonLabel dateRangeFilterLabel = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(dateRangeFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requestLogsHeaderGroup)).BeginInit();
            this.requestLogsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).BeginInit();
            this.actionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queryLogsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
            this.actionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openFileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.getFromServerButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openFolderButton)).BeginInit();
            this.SuspendLayout();
            // 
            // dateRangeFilterLabel
            // 
            dateRangeFilterLabel.AutoSize = true;
            dateRangeFilterLabel.LabelStyle = LabelStyle.BoldControl;
            dateRangeFilterLabel.Location = new Point(10, 16);
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.Size = new Size(39, 19);
            dateRangeFilterLabel.TabIndex = 11;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = "Дата:";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = DockStyle.Fill;
            this.bottomMostPanel.Location = new Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new Size(681, 1059);
            this.bottomMostPanel.TabIndex = 1;
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = Cursors.Default;
            this.sideBarContainer.Dock = DockStyle.Fill;
            this.sideBarContainer.FixedPanel = FixedPanel.Panel2;
            this.sideBarContainer.IsSplitterFixed = true;
            this.sideBarContainer.Location = new Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.dataTable);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.Controls.Add(this.requestLogsHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
            this.sideBarContainer.Size = new Size(681, 1059);
            this.sideBarContainer.SplitterDistance = 489;
            this.sideBarContainer.TabIndex = 0;
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = Color.FromArgb(230, 237, 245);
            this.dataTable.BackColor = Color.FromArgb(237, 242, 249);
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.Dock = DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.ForeColor = Color.FromArgb(14, 66, 121);
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = Color.FromArgb(210, 210, 210);
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.Location = new Point(0, 0);
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = Color.FromArgb(169, 183, 201);
            this.dataTable.SelectionForeColor = Color.FromArgb(14, 66, 121);
            this.dataTable.Size = new Size(489, 1059);
            this.dataTable.SortedColumnBackColor = Color.Transparent;
            this.dataTable.TabIndex = 0;
            this.dataTable.Text = "dataTable";
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedSelectionBackColor = Color.FromArgb(201, 210, 221);
            this.dataTable.UnfocusedSelectionForeColor = Color.FromArgb(14, 66, 121);
            this.dataTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.number,
            this.fileNameColumn,
            this.timeColumn,
            this.sizeColumn,
            this.cilentImageColumn,
            this.serverImageColumn,
            this.downloadingImageColumn});
            // 
            // number
            // 
            this.number.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.number.Editable = false;
            this.number.Resizable = false;
            this.number.Selectable = false;
            this.number.Sortable = false;
            this.number.Text = "№";
            this.number.Width = 40;
            // 
            // fileNameColumn
            // 
            this.fileNameColumn.Editable = false;
            this.fileNameColumn.Text = "Имя файла";
            this.fileNameColumn.Width = 400;
            // 
            // timeColumn
            // 
            this.timeColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.timeColumn.Editable = false;
            this.timeColumn.Text = "Время";
            // 
            // sizeColumn
            // 
            this.sizeColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.sizeColumn.Editable = false;
            this.sizeColumn.Text = "Размер";
            // 
            // cilentImageColumn
            // 
            this.cilentImageColumn.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.cilentImageColumn.DrawText = false;
            this.cilentImageColumn.Resizable = false;
            this.cilentImageColumn.Selectable = false;
            this.cilentImageColumn.Sortable = false;
            this.cilentImageColumn.Text = "C";
            this.cilentImageColumn.Width = 20;
            // 
            // serverImageColumn
            // 
            this.serverImageColumn.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.serverImageColumn.Resizable = false;
            this.serverImageColumn.Selectable = false;
            this.serverImageColumn.Sortable = false;
            this.serverImageColumn.Text = "S";
            this.serverImageColumn.Width = 20;
            // 
            // downloadingImageColumn
            // 
            this.downloadingImageColumn.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.downloadingImageColumn.Resizable = false;
            this.downloadingImageColumn.Selectable = false;
            this.downloadingImageColumn.Sortable = false;
            this.downloadingImageColumn.Text = "T";
            this.downloadingImageColumn.Width = 20;
            // 
            // requestLogsHeaderGroup
            // 
            this.requestLogsHeaderGroup.Controls.Add(this.actionsPanel);
            this.requestLogsHeaderGroup.Dock = DockStyle.Top;
            this.requestLogsHeaderGroup.HeaderVisibleSecondary = false;
            this.requestLogsHeaderGroup.Location = new Point(0, 177);
            this.requestLogsHeaderGroup.Name = "requestLogsHeaderGroup";
            this.requestLogsHeaderGroup.Size = new Size(188, 119);
            this.requestLogsHeaderGroup.TabIndex = 2;
            this.requestLogsHeaderGroup.ValuesPrimary.Heading = "Запрос логов";
            this.requestLogsHeaderGroup.ValuesPrimary.Image = null;
            this.requestLogsHeaderGroup.Visible = false;
            // 
            // actionsPanel
            // 
            this.actionsPanel.Controls.Add(dateRangeFilterLabel);
            this.actionsPanel.Controls.Add(this.dateFilterBox);
            this.actionsPanel.Controls.Add(this.queryLogsButton);
            this.actionsPanel.Dock = DockStyle.Fill;
            this.actionsPanel.Location = new Point(1, 28);
            this.actionsPanel.Name = "actionsPanel";
            this.actionsPanel.Size = new Size(186, 90);
            this.actionsPanel.TabIndex = 0;
            // 
            // dateFilterBox
            // 
            this.dateFilterBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dateFilterBox.CustomFormat = "dd MMMM yyyy";
            this.dateFilterBox.Format = DateTimePickerFormat.Custom;
            this.dateFilterBox.Location = new Point(54, 14);
            this.dateFilterBox.Name = "dateFilterBox";
            this.dateFilterBox.Size = new Size(120, 20);
            this.dateFilterBox.TabIndex = 0;
            // 
            // queryLogsButton
            // 
            this.queryLogsButton.Location = new Point(10, 50);
            this.queryLogsButton.Name = "queryLogsButton";
            this.queryLogsButton.Size = new Size(169, 25);
            this.queryLogsButton.TabIndex = 1;
            this.queryLogsButton.Values.Text = "Запросить логи с терминала";
            this.queryLogsButton.Click += new EventHandler(this.queryLogsButton_Click);
            // 
            // actionHeaderGroup
            // 
            this.actionHeaderGroup.ButtonSpecs.Add(this.goFilterButton);
            this.actionHeaderGroup.Controls.Add(this.openFileButton);
            this.actionHeaderGroup.Controls.Add(this.getFromServerButton);
            this.actionHeaderGroup.Controls.Add(this.openFolderButton);
            this.actionHeaderGroup.Dock = DockStyle.Top;
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Location = new Point(0, 0);
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.Size = new Size(188, 177);
            this.actionHeaderGroup.TabIndex = 1;
            this.actionHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = Color.Empty;
            this.goFilterButton.Image = Properties.Resources.Go;
            this.goFilterButton.Click += new EventHandler(this.refreshButton_Click);
            // 
            // openFileButton
            // 
            this.openFileButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.openFileButton.Enabled = false;
            this.openFileButton.Location = new Point(11, 50);
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.Size = new Size(169, 25);
            this.openFileButton.TabIndex = 0;
            this.openFileButton.Values.Text = "Открыть";
            this.openFileButton.Click += new EventHandler(this.openFileButton_Click);
            // 
            // getFromServerButton
            // 
            this.getFromServerButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.getFromServerButton.Enabled = false;
            this.getFromServerButton.Location = new Point(11, 138);
            this.getFromServerButton.Name = "getFromServerButton";
            this.getFromServerButton.Size = new Size(169, 25);
            this.getFromServerButton.TabIndex = 2;
            this.getFromServerButton.Values.Text = "Скачать с сервера";
            this.getFromServerButton.Click += new EventHandler(this.getFromServerButton_Click);
            // 
            // openFolderButton
            // 
            this.openFolderButton.Location = new Point(11, 81);
            this.openFolderButton.Name = "openFolderButton";
            this.openFolderButton.Size = new Size(169, 26);
            this.openFolderButton.TabIndex = 1;
            this.openFolderButton.Values.Text = "Открыть папку с файлами";
            this.openFolderButton.Click += new EventHandler(this.openFolderButton_Click);
            // 
            // parameterColumn
            // 
            this.parameterColumn.Editable = false;
            this.parameterColumn.Resizable = false;
            this.parameterColumn.Selectable = false;
            this.parameterColumn.Sortable = false;
            this.parameterColumn.Text = "Параметр";
            this.parameterColumn.Width = 120;
            // 
            // valueColumn
            // 
            this.valueColumn.Editable = false;
            this.valueColumn.Resizable = false;
            this.valueColumn.Selectable = false;
            this.valueColumn.Sortable = false;
            this.valueColumn.Text = "Значение";
            this.valueColumn.Width = 60;
            // 
            // LogsManagementTab
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "LogsManagementTab";
            this.Size = new Size(681, 1059);
            ((System.ComponentModel.ISupportInitialize)(dateRangeFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requestLogsHeaderGroup)).EndInit();
            this.requestLogsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).EndInit();
            this.actionsPanel.ResumeLayout(false);
            this.actionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queryLogsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
            this.actionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.openFileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.getFromServerButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openFolderButton)).EndInit();
            this.ResumeLayout(false);
        }

        public void UpdateTable()
        {
            transactionType = LogsManagementTab.TransactionType.TableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Cell indexes into each grid row; each value must equal the position of its column in
        /// dataColumnModel.
        /// </summary>
        enum ColumnType
        {
            Number = 0,
            FileName,
            Time,
            Size,
            ExistOnClient,
            ExistOnServer,
            InRequest
        };

        /// <summary>
        /// Bit values combined with OR in the Flags column, so one file can be, for example, on the
        /// client and the server at once (1 | 2 = 3).
        /// </summary>
        enum LogFileFlags
        {
            ExistOnClient = 1,
            ExistOnServer = 2,
            InRequest = 4,
            LoadingFromTerminal = 8
        };

        protected override Control GagParent { get { return dataTable; } }

        /// <summary>
        /// Picks the unit from the byte count: 500 gives "500 Bytes", 1536 gives 1536 / 1024.0 =
        /// 1.5 shown as "1.50 KB", and 3145728 gives "3.00 MB"; the decimal separator follows the
        /// current culture.
        /// </summary>
        protected string sizeFormat(int size)
        {
            if (size < 1024)
                return string.Format("{0} Bytes", size);
            else if (size < 1024 * 1024)
                return string.Format("{0:F} KB", size/1024.0);
            else
                return string.Format("{0:F} MB", size / (1024.0 * 1024.0));
        }

        /// <summary>
        /// Relative folder for local copies, always combined with Application.StartupPath by
        /// callers; for example, terminalID 7 gives "cfgs\7\Logs\".
        /// </summary>
        private string logPath()
        {
            if (terminalID != 0)
                return "cfgs\\" + terminalID.ToString() + "\\Logs\\";
            else
                return "serverLogs\\";
        }

        enum TransactionType
        {
            TableUpdate,
            GetLogsFromServer,
            GetLogsFromServerAndOpen,
            ReqestLogs
        };

        /// <summary>
        /// Every handled case ends with loadTable, so tableCache is rebuilt after downloading or
        /// requesting; the default case sits before TableUpdate, but C# case order does not affect
        /// matching.
        /// </summary>
        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case LogsManagementTab.TransactionType.GetLogsFromServer:
                case LogsManagementTab.TransactionType.GetLogsFromServerAndOpen:
                    downloadSelectedLog();
                    loadTable();
                    break;

                case LogsManagementTab.TransactionType.ReqestLogs:

                    // Queues a SendLogFiles command for this terminal, passing the picker's date
                    // as a "yyyy-MM-dd" string.
                    RemoteServiceProvider.Bridge.AddCommand(RemoteServiceProvider.ClientId, new int[] { terminalID }, CommandID.SendLogFiles, dateFilterBox.Value.ToString("yyyy-MM-dd"));
                    loadTable();
                    break;

                default:
                    throw new InvalidOperationException();

                case LogsManagementTab.TransactionType.TableUpdate:
                    loadTable();
                    break;
            }
        }

        /// <summary>
        /// Callers check that a row is selected; the file is only fetched when the row's Flags
        /// include ExistOnServer, and FileMode.Create overwrites any existing local copy.
        /// </summary>
        private void downloadSelectedLog()
        {
            DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
            if (((int)row["Flags"] & (int)LogFileFlags.ExistOnServer) == 0)
                return;

            string fileName = row["FileName"].ToString();
            byte[] logFile = RemoteServiceProvider.Bridge.GetLogFile(RemoteServiceProvider.ClientId, terminalID, fileName);
            if (logFile == null)
                return;

            string logPath = Path.Combine(System.Windows.Forms.Application.StartupPath, this.logPath());

            if (!Directory.Exists(logPath))
                Directory.CreateDirectory(logPath);

            fileName = Path.Combine(logPath, fileName);
            // Skips writing when the server-supplied name resolves outside the log folder, for
            // example a name containing ".." segments.
            if (!isInsideFolder(logPath, fileName))
                return;

            using (BinaryWriter writer = new BinaryWriter(File.Open(fileName, FileMode.Create)))
                writer.Write(logFile);
        }

        /// <summary>
        /// Merges three sources into one entry per file: pending request names, files in the local
        /// log folder and the server's list.
        /// </summary>
        private void loadTable()
        {
            // Remembered here because the grid is rebound afterwards; dataTable_EndSort uses it to
            // restore the selection.
            if (dataTable.SelectedItems.Length >= 1)
                lastSelection = ((DataRow)dataTable.SelectedItems[0].Tag)["FileName"].ToString();
            else
                lastSelection = "-1";
            RemoteFileInfo[] serverLogs = RemoteServiceProvider.Bridge.GetLogsList(RemoteServiceProvider.ClientId, terminalID);

            string[] remoteCommands = RemoteServiceProvider.Bridge.GetLogCommandsList(RemoteServiceProvider.ClientId, terminalID);

            List<RemoteFileInfo> clientLogs = new List<RemoteFileInfo>();
            string logPath = Path.Combine(System.Windows.Forms.Application.StartupPath, this.logPath());

            if (Directory.Exists(logPath))
            {
                DirectoryInfo logDir = new DirectoryInfo(logPath);
                foreach (FileInfo fileInfo in logDir.GetFiles())
                {
                    RemoteFileInfo rf = new RemoteFileInfo();
                    rf.Name = fileInfo.Name;
                    rf.Size = (int)fileInfo.Length;
                    rf.Time = fileInfo.LastWriteTime;
                    clientLogs.Add(rf);
                }
            }

            // Keys are lowercase names, plus the size for files that have actually been seen, so a
            // local copy and a server copy are joined into one row only when both name and size
            // match.
            Dictionary<string, FInfo> allLogs = new Dictionary<string, FInfo>();
            {
                string curDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                
                foreach (string remoteCommand in remoteCommands)
                {
                    string name = remoteCommand.ToLower();

                    FInfo fi = new FInfo();
                    // A pending request has no size yet and gets the current time as a
                    // placeholder.
                    fi.Flags = (int)LogFileFlags.InRequest;
                    fi.Name = remoteCommand;
                    fi.Time = curDateTime;
                    allLogs[name] = fi;
                }

                foreach (RemoteFileInfo cl in clientLogs)
                {
                    string name1 = cl.Name.ToLower();
                    string name2 = name1 + cl.Size.ToString();

                    FInfo fi;

                    // A local file whose name matches a pending request takes over that entry and
                    // moves it to the name-plus-size key, keeping the InRequest bit.
                    if (allLogs.ContainsKey(name1))
                    {
                        fi = allLogs[name1];
                        allLogs.Remove(name1);
                    }
                    else if (allLogs.ContainsKey(name2))
                        fi = allLogs[name2];
                    else
                        fi = new FInfo();

                    // FInfo is a struct, so the changed copy is written back to the dictionary
                    // below.
                    fi.Flags |= (int)LogFileFlags.ExistOnClient;
                    fi.Name = cl.Name;
                    fi.Size = cl.Size;
                    fi.Time = cl.Time.ToString("yyyy-MM-dd HH:mm");
                    allLogs[name2] = fi;
                }

                string downloadExt = ".download";

                // A server name ending in ".download" is treated as still arriving from the
                // terminal: "b.log.download" is matched as "b.log" and gets LoadingFromTerminal
                // instead of ExistOnServer.
                foreach (RemoteFileInfo sv in serverLogs)
                {
                    string name1 = sv.Name.ToLower();

                    string closedExt = downloadExt;
                    bool isClosed = false;
                    // The length check keeps Substring in range; a name that is exactly
                    // ".download" is not treated as arriving.
                    if (name1.Length > closedExt.Length)
                        isClosed = name1.Substring(name1.Length - closedExt.Length) == closedExt;

                    if (isClosed)
                        name1 = name1.Substring(0, name1.Length - closedExt.Length);

                    string name2 = name1 + sv.Size.ToString();

                    FInfo fi;

                    // For example, a local "a.log" of 100 bytes is stored under "a.log100"; a
                    // server "A.log" of 100 bytes finds that key and the entry gets flags 1 | 2 =
                    // 3, while a 120-byte server copy would make a second row with the same name.
                    if (allLogs.ContainsKey(name1))
                    {
                        fi = allLogs[name1];
                        allLogs.Remove(name1);
                    }
                    else if (allLogs.ContainsKey(name2))
                        fi = allLogs[name2];
                    else
                        fi = new FInfo();

                    fi.Flags |= (isClosed ? (int)LogFileFlags.LoadingFromTerminal : (int)LogFileFlags.ExistOnServer);

                    if (isClosed)
                        fi.Name = sv.Name.Substring(0, sv.Name.Length - downloadExt.Length);
                    else
                        fi.Name = sv.Name;

                    fi.Size = sv.Size;
                    fi.Time = sv.Time.ToString("yyyy-MM-dd HH:mm");
                    allLogs[name2] = fi;
                }

                tableCache = new DataTable();
                tableCache.Columns.Add("FileName", typeof(string));
                tableCache.Columns.Add("Time", typeof(string));
                tableCache.Columns.Add("Size", typeof(int));
                tableCache.Columns.Add("Flags", typeof(int));

                // Dictionary order is arbitrary here; CompleteTransaction sorts the grid
                // afterwards.
                foreach (string name in allLogs.Keys)
                {
                    tableCache.Rows.Add(
                        allLogs[name].Name,
                        allLogs[name].Time,
                        allLogs[name].Size,
                        allLogs[name].Flags
                        );
                }
            }
        }

        /// <summary>
        /// The request panel is shown only for a terminal, matching the terminalID check in
        /// queryLogsButton_Click.
        /// </summary>
        protected override void CompleteTransaction(bool success)
        {
            requestLogsHeaderGroup.Visible = (terminalID != 0);

            base.CompleteTransaction(success);

            // Binding creates one grid row per DataTable row, with the DataRow in each row's Tag;
            // the cells are then filled by hand from it.
            dataTable.DataTable = tableCache;

            if (dataTable.TableModel == null)
                return;

            foreach (Row row in dataTable.TableModel.Rows)
            {
                DataRow info = (DataRow)row.Tag;

                Cell fileCell = row.Cells[(int)ColumnType.FileName];
                Cell timeCell = row.Cells[(int)ColumnType.Time];
                Cell sizeCell = row.Cells[(int)ColumnType.Size];
                Cell cCell = row.Cells[(int)ColumnType.ExistOnClient];
                Cell sCell = row.Cells[(int)ColumnType.ExistOnServer];
                Cell tCell = row.Cells[(int)ColumnType.InRequest];

                fileCell.Text = info["FileName"].ToString();
                timeCell.Text = info["Time"] as string;
                sizeCell.Text = this.sizeFormat((int)info["Size"]);
                cCell.Image = ((int)info["Flags"] & (int)LogFileFlags.ExistOnClient) != 0 ? Properties.Resources.CommandGreen : null;
                sCell.Image = ((int)info["Flags"] & (int)LogFileFlags.ExistOnServer) != 0 ? Properties.Resources.CommandGreen : null;
                // The T column shows the Command image for a pending request, and otherwise the
                // green image while the file is still arriving from the terminal.
                tCell.Image = ((int)info["Flags"] & (int)LogFileFlags.InRequest) != 0 ? Properties.Resources.Command :
                              ((int)info["Flags"] & (int)LogFileFlags.LoadingFromTerminal) != 0 ? Properties.Resources.CommandGreen : null;
            }
            dataTable.Sort((int)ColumnType.FileName, SortOrder.Descending);

            // openFile uses the current selection, so this relies on the downloaded row having
            // been reselected through lastSelection; with check set, nothing opens unless the
            // reloaded row has the ExistOnClient flag.
            if (success && transactionType == LogsManagementTab.TransactionType.GetLogsFromServerAndOpen)
                openFile(true);
        }

        /// <summary>
        /// Numbers rows 1..n in their sorted order and reselects the first row whose name equals
        /// lastSelection; resetting the sentinel stops a second row with the same name (a size
        /// mismatch) from being selected too.
        /// </summary>
        private void dataTable_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            int num = 0;
            foreach (Row row in dataTable.TableModel.Rows)
            {
                row.Cells[(int)ColumnType.Number].Text = (++num).ToString();
                if (row.Cells[(int)ColumnType.FileName].Text == lastSelection)
                {
                    dataTable.TableModel.Selections.SelectCell(num - 1, (int)ColumnType.FileName);
                    lastSelection = "-1";
                }
            }
            updateButtons();
        }

        /// <summary>
        /// Both buttons start disabled: download needs ExistOnServer and open needs ExistOnClient
        /// on the first selected row.
        /// </summary>
        private void updateButtons()
        {
            openFileButton.Enabled = false;
            getFromServerButton.Enabled = false;
            if (dataTable.SelectedItems.Length >= 1)
            {
                DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
                if (((int)row["Flags"] & (int)LogFileFlags.ExistOnServer) != 0)
                    getFromServerButton.Enabled = true;
                if (((int)row["Flags"] & (int)LogFileFlags.ExistOnClient) != 0)
                    openFileButton.Enabled = true;
            }
        }

        private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            updateButtons();
        }

        /// <summary>
        /// Opens a local copy when there is one; otherwise downloads the file and opens it in
        /// CompleteTransaction. Exceptions from starting the transaction are discarded.
        /// </summary>
        private void dataTable_CellDoubleClick(object sender, XPTable.Events.CellMouseEventArgs e)
        {
            if (openFileButton.Enabled)
                openFileButton_Click(sender, e);
            else
            if (getFromServerButton.Enabled)
            {
                try
                {
                    if (dataTable.SelectedItems.Length < 1)
                        return;
                    transactionType = LogsManagementTab.TransactionType.GetLogsFromServerAndOpen;
                    RunTransaction();
                }
                catch { }
            }
        }

        /// <summary>
        /// Working record for loadTable's merge; being a value type, copies taken from the
        /// dictionary must be stored back after changes.
        /// </summary>
        public struct FInfo
        {
            public string Name;
            public int Size;
            public int Flags;
            public string Time;
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        private void openFileButton_Click(object sender, EventArgs e)
        {
            openFile(true);
        }

        /// <summary>
        /// With check false the ExistOnClient test is skipped; the path must still resolve inside
        /// the log folder.
        /// </summary>
        private void openFile(bool check)
        {
            if (dataTable.SelectedItems.Length < 1)
                return;

            DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;

            if (check && (((int)row["Flags"] & (int)LogFileFlags.ExistOnClient)) == 0)
                return;

            string fileName = Path.Combine(System.Windows.Forms.Application.StartupPath, logPath() + row["FileName"].ToString());
            if (!isInsideFolder(Path.Combine(System.Windows.Forms.Application.StartupPath, logPath()), fileName))
                return;

            try
            {
                // Opens the file with its shell association; if that throws, the fallback below is
                // tried and its own failures are discarded.
                Process.Start(fileName);
            }
            catch
            {
                try
                {
                    // A ".7z" archive is unpacked with 7z.exe from the startup folder next to
                    // itself, for example "x.log.7z" to "x.log", which is then opened; any other
                    // file goes to Notepad.
                    if (fileName.Length > 3 && fileName.Substring(fileName.Length - 3).ToLower() == ".7z")
                    {
                        string unpackName = fileName.Substring(0, fileName.Length - 3);
                        Normeno.SevenZip.SevenZip.Unzip(System.Windows.Forms.Application.StartupPath + "\\7z.exe", "e -y", fileName, unpackName);
                        Process.Start(unpackName);
                    }
                    else
                        Process.Start("notepad.exe", "\"" + fileName + "\"");
                }
                catch { }
            }
        }

        /// <summary>
        /// Both paths are made absolute and the root gets a trailing separator, so "C:\app\Logs2\f"
        /// is not taken as inside "C:\app\Logs"; the prefix test ignores case.
        /// </summary>
        private static bool isInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void openFolderButton_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Path.Combine(System.Windows.Forms.Application.StartupPath, this.logPath()));
            }
            catch { }
        }

        /// <summary>
        /// DoTransaction reads the selection, so nothing is started when no row is selected.
        /// </summary>
        private void getLogsFromServer()
        {
            if (dataTable.SelectedItems.Length < 1)
                return;

            transactionType = LogsManagementTab.TransactionType.GetLogsFromServer;
            RunTransaction();
        }

        private void getFromServerButton_Click(object sender, EventArgs e)
        {
            getLogsFromServer();
        }

        /// <summary>
        /// Requests need a terminal; with terminalID 0 the click does nothing.
        /// </summary>
        private void queryLogsButton_Click(object sender, EventArgs e)
        {
            if (terminalID == 0)
                return;

            transactionType = LogsManagementTab.TransactionType.ReqestLogs;
            RunTransaction();
        }
    }
}
