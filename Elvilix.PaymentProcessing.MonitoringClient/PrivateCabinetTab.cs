/*
 * Lists personal-cabinet subscribers in a grid and runs the operator's actions on them: block or
 * unblock, PIN reminder, export, limit editing, a payments view and clipboard copies. Each action
 * handler sets transactionType before calling RunTransaction, because DoTransaction reads only
 * that field to choose its server call and, for loads, to replace tableCache. CompleteTransaction
 * then binds tableCache and rewrites cells from PersonalInfo XML, TryCount, limits and comments.
 * Selection events store the phone, the first data row and the last focused cell, which reloads,
 * edits and copies read back. filterTextBox.Enabled decides whether the quick box or the dialog's
 * extendedFilter drives the next load.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;
using Elvilix.ToolsAndExtensions;
using Tools = Elvilix.ToolsAndExtensions.Tools;
using SevenZip = Elvilix.ToolsAndExtensions.SevenZip;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using Column = XPTable.Models.Column;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Process = System.Diagnostics.Process;
using Row = XPTable.Models.Row;

#endregion

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Operator tab listing subscribers with personal cabinets. All server calls go through
    /// DoTransaction, with transactionType choosing the action, and the grid is rebuilt in
    /// CompleteTransaction.
    /// </summary>
    public class PrivateCabinetTab : AsyncTransactionControl
    {
        /// <summary>
        /// Part of both hidden-column keys built in SetVisibleColumns. It is a static, writable
        /// field, so assigning it changes which settings every instance of this tab reads.
        /// </summary>
        public static ObjectId TableId = ObjectId.PrivateCabinetTable;

        /// <summary>
        /// Column positions in dataColumnModel, in the same order as InitializeComponent adds them.
        /// LAST is the count of columns (28), not a column.
        /// </summary>
        private enum columnType
        {
            /// <summary>
            /// CompleteTransaction leaves this cell as bound, and onEndSort rewrites it with the
            /// 1-based display position.
            /// </summary>
            Number,
            PhoneNumber,
            /// <summary>
            /// This cell's text is not bound data. CompleteTransaction writes it from TryCount for
            /// each row.
            /// </summary>
            Blocked,
            Balance,
            Fio,
            BirthDate,
            PassNum,
            PassDate,
            BirthPlace,
            Citizenship,
            Address,
            ControlWord,
            TryCount,
            ChangePinCount,
            DayLimit,
            WeekLimit,
            MonthLimit,
            BankAccount,
            RegisterDate,
            CloseDate,
            RegisterType,
            PaymentsAmount,
            IOSOperationCount,
            AndroidOperationCount,
            WebOperationCount,
            TerminalOperationCount,
            LastPaymentDate,
            Comment,
            LAST
        }

        /// <summary>
        /// Selects the branch DoTransaction runs. The field holding it keeps its last value between
        /// transactions, so after BlockUnblock it stays at UpdateTable.
        /// </summary>
        private enum transType
        {
            UpdateTable,
            BlockUnblock,
            RemindUserAboutPin,
            ExportTable
        }

        /// <summary>
        /// Filled in CompleteTransaction from the first loaded row's CabinetPoints and handed to
        /// the payments view. It starts empty, so the payments view gets no points until a load
        /// returns rows.
        /// </summary>
        private List<int> cabinetPoints = new List<int>();
        /// <summary>
        /// Rules sent to GetPrivateCabinetTableWithFilters. UpdateTable overwrites them with one
        /// phone rule while the quick box is enabled, and the extended filter dialog both starts
        /// from this list and replaces it.
        /// </summary>
        private List<ExtendedFilterNode> extendedFilter = new List<ExtendedFilterNode>();
        /// <summary>
        /// Set by dataTable_CellGotFocus and read by the single-cell and column copy items. It is
        /// null until a cell first gets focus.
        /// </summary>
        private Cell lastFocusCell;
        /// <summary>
        /// Row of lastFocusCell, set in the same handler. selectedRow prefers this row when it is
        /// part of the selection.
        /// </summary>
        private Row lastFocusRow;

        /// <summary>
        /// Created once in the constructor with its OK and Cancel handlers attached. It is then
        /// added to and removed from bottomMostPanel on each edit, so the handlers are never
        /// attached twice.
        /// </summary>
        private readonly PrivateCabinetEditControl privateCabinetEditControl;

        /// <summary>
        /// True until the first completed load that has a table model, which uses Sort. Every later
        /// load uses Resort.
        /// </summary>
        private bool firstTimeSorting = true;

        /// <summary>
        /// Phone of the single selected row, kept so restoreSelection can find that subscriber
        /// again after a reload or sort. A selection of several rows, or one whose Tag is not a
        /// DataRow, empties it, while an empty selection leaves it as it was.
        /// </summary>
        private string selectedPhoneNumber = "";

        /// <summary>
        /// Result of the last load. It is written only in DoTransaction's load step, bound to the
        /// grid in every CompleteTransaction, and starts as an empty table.
        /// </summary>
        private DataTable tableCache = new DataTable();
        /// <summary>
        /// Cleared and refilled with every grid row in CompleteTransaction.
        /// </summary>
        private readonly List<Row> tableRows = new List<Row>();
        /// <summary>
        /// First selected data row, set by dataTable_SelectionChanged. editButton_Click reads the
        /// starting limits from it.
        /// </summary>
        private DataRow selectedDataRow;
        /// <summary>
        /// Must be set before RunTransaction. DoTransaction reads it and may change it.
        /// </summary>
        private transType transactionType;
        private IContainer components;
        private KryptonPanel bottomMostPanel;
        private KryptonSplitContainer sideBarContainer;
        private KryptonHeaderGroup actionsHeaderGroup;
        private XPDataTable.XPDataTable dataTable;
        private ColumnModel dataColumnModel;
        private TextColumn numberColumn;
        private TextColumn phoneNumber;
        private TextColumn balanceColumn;
        private TextColumn fioColumn;
        private TextColumn birthDateColumn;
        private TextColumn passNumColumn;
        private TextColumn passDateColumn;
        private TextColumn birthPlaceColumn;
        private TextColumn citizenshipColumn;
        private TextColumn addressColumn;
        private ImageColumn commentColumn;
        private TextColumn controlWordColumn;
        private TextColumn tryCountColumn;
        private Panel fillPanel;
        private KryptonButton blockButton;
        private TextBox commentTextBox;
        private KryptonLabel commentDetailLabel;
        private KryptonButton paymentsButton;
        private KryptonButton remindPinButton;
        private TabControl tabControl;
        private TabPage abonentsTab;
        private TabPage tasksTab;
        private PrivateCabinetTasks privateCabinetTasks;
        private TextColumn changePinCount;
        private TextColumn dayLimitColumn;
        private TextColumn weekLimitColumn;
        private TextColumn monthLimitColumn;
        private TextColumn bankAccountColumn;
        private TextBox filterTextBox;
        private KryptonLabel kryptonLabel1;
        private KryptonButton editButton;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cellCopyToolStripMenuItem;
        private ToolStripMenuItem columnToolStripMenuItem;
        private DateTimeColumn registerDateColumn;
        private TextColumn registerTypeColumn;
        private DateTimeColumn closeDateColumn;
        private TextColumn paymentsAmountColumn;
        private TextColumn IOSOperationsColumn;
        private TextColumn androidOperationsColumn;
        private TextColumn webOperationsColumn;
        private TextColumn terminalOperationsColumn;
        private DateTimeColumn lastPaymentColumn;
        private TextColumn blockedColumn;
        private KryptonCheckButton extendedFilterButton;
        private KryptonButton exportButton;

        public PrivateCabinetTab()
        {
            // Creates every control and column that the following lines use, so it must come
            // first.
            InitializeComponent();
            RefreshColors();
            privateCabinetEditControl = new PrivateCabinetEditControl
                                        {Dock = DockStyle.Fill};
            privateCabinetEditControl.OK += privateCabinetEditControl_OK;
            privateCabinetEditControl.Cancel += privateCabinetEditControl_Cancel;

            // With the enum order, index 0 maps to "Number", 3 to "Balance" and 27 to "Comment".
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            // Maps each column index to its columnType name. The enum order must match the
            // AddRange order in InitializeComponent, because SetVisibleColumns and
            // GetVisibleColumnName look columns up by this name.
            for (var i = 0; i < (int) columnType.LAST; i++)
                dataTable.ColumnsNameMap.Add(i, ((columnType) i).ToString());

            // Balance is sorted as a number and the date columns as dates, not as display text.
            balanceColumn.Comparer = typeof (DoubleComparer);
            registerDateColumn.Renderer = new DateTimeCellRenderer();
            closeDateColumn.Renderer = new DateTimeCellRenderer();
            lastPaymentColumn.Renderer = new DateTimeCellRenderer();

            lastPaymentColumn.Comparer = typeof (DateComparer);
            registerDateColumn.Comparer = typeof (DateComparer);
            closeDateColumn.Comparer = typeof (DateComparer);
        }

        /// <summary>
        /// The loading and error overlays cover only the table panel, leaving the action panel
        /// visible.
        /// </summary>
        protected override Control GagParent
        {
            get { return sideBarContainer.Panel1; }
        }

        /// <summary>
        /// The row that single-row actions act on. With nothing selected, this is the last focused
        /// row. If the selection contains the last focused row, that row wins; otherwise the first
        /// selected row is used. It is null when nothing was ever focused or selected.
        /// </summary>
        private DataRow selectedRow
        {
            get
            {
                DataRow selectedRow = null;

                if (dataTable.SelectedItems.Length == 0)
                {
                    // No shown code resets lastFocusRow on reload, so after a load it can still
                    // refer to a row from the previous binding.
                    if (lastFocusRow != null)
                        selectedRow = (DataRow) lastFocusRow.Tag;
                }
                else
                {
                    selectedRow = (DataRow) dataTable.SelectedItems[0].Tag;
                    //Проверяем таблицу на предмет сужения выделения и если надо, их последного фокуса
                    if (lastFocusRow != null)
                    {
                        foreach (Row eachRow in dataTable.SelectedItems)
                        {
                            if (eachRow == lastFocusRow)
                            {
                                selectedRow = (DataRow) lastFocusRow.Tag;
                                break;
                            }
                        }
                    }
                }
                return selectedRow;
            }
        }

        /// <summary>
        /// Applies the current InterfaceSettings colours to the status panel, the grid and the
        /// action header. The constructor calls it once, and it is public so it can be called again
        /// later.
        /// </summary>
        public void RefreshColors()
        {
            fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(dataTable);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
        }

        /// <summary>
        /// Reloads whichever inner tab is showing: the subscriber list through a load transaction,
        /// or the tasks list by delegating to privateCabinetTasks.
        /// </summary>
        public void UpdateTable()
        {
            // While the quick filter box is enabled, any extended filter is replaced by a single
            // PhoneNumber Like rule built from the box text.
            if (filterTextBox.Enabled)
            {
                extendedFilter.Clear();
                extendedFilter.Add(new ExtendedFilterNode("PhoneNumber", ExtendedFilterRule.Like,
                    this.filterTextBox.Text, "1"));
            }
            if (tabControl.SelectedTab == abonentsTab)
            {
                transactionType = transType.UpdateTable;
                RunTransaction();
            }
            else privateCabinetTasks.UpdateTable();
        }

        /// <summary>
        /// Always reloads; it returns this so calls can be chained.
        /// </summary>
        public PrivateCabinetTab UpdateIfNeeded()
        {
            UpdateTable();
            return this;
        }

        /// <summary>
        /// Runs the server work for the current transactionType. Then, only when the type is
        /// UpdateTable at that point, it fetches the table as text and parses it into tableCache
        /// with Tools.DataTableFromString.
        /// </summary>
        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case transType.BlockUnblock:
                    // blockButton is enabled only while exactly one row is selected. With the
                    // operator comment "fraud", the sent text is the Locked or Unlocked resource
                    // followed by " (fraud)".
                    var rowTag = selectedRow;

                    // TryCount 0 marks a blocked subscriber (see the colouring below), so a
                    // non-zero count sends the Locked text and zero sends the Unlocked text. The
                    // operator's comment is appended in brackets only when it is not empty.
                    RemoteServiceProvider.Bridge.PrivateCabinetBlockUnblock(RemoteServiceProvider.ClientId,
                        rowTag["PhoneNumber"].ToString(),
                        (int.Parse(rowTag["TryCount"].ToString()) != 0
                            ? Properties.Resources.PrivateCabinetTab_Locked
                            : Properties.Resources.PrivateCabinetTab_Unlocked) +
                        (commentTextBox.Text == "" ? "" : " (" + commentTextBox.Text + ")"));
                    // Switching the type here makes this same transaction fall through and reload
                    // the table, so the block state shown is refreshed.
                    transactionType = transType.UpdateTable;
                    break;

                case transType.RemindUserAboutPin:
                    // The reminder goes to the phone of selectedRow. The button is enabled only
                    // for one selected row that is not blocked.
                    var row = selectedRow;

                    RemoteServiceProvider.Bridge.RemindUserAboutPin(RemoteServiceProvider.ClientId,
                        row["PhoneNumber"].ToString());
                    break;

                case transType.ExportTable:
                    // File.WriteAllBytes does not create folders, so the export folder is made
                    // first.
                    var tempDir = Path.Combine(Program.LocalUserPath, @"files\exported\");
                    if (!Directory.Exists(tempDir))
                        Directory.CreateDirectory(tempDir);

                    // A fixed name means each export overwrites the previous archive. The archive
                    // is deleted once it has been unpacked into the same folder and the folder is
                    // opened.
                    var tempFile = Path.Combine(tempDir, "privatecabinettab.7z");
                    // The server returns the archive as a byte array, which is written whole to
                    // the fixed path before unpacking.
                    var file = RemoteServiceProvider.Bridge.GetPrivateCabinetTableFile(RemoteServiceProvider.ClientId);
                    File.WriteAllBytes(tempFile, file);
                    SevenZip.Unzip(tempFile, tempDir, null);
                    // Process.Start on a folder path opens that folder in the shell's file
                    // browser.
                    Process.Start(tempDir);
                    File.Delete(tempFile);

                    break;
            }

            // Only UpdateTable, and BlockUnblock after its switch, reach the reload. A PIN
            // reminder or an export keeps the previous tableCache, which CompleteTransaction binds
            // again.
            if (transactionType != transType.UpdateTable)
                return;

            // A quick filter of fewer than 3 characters goes to the phrase query, and an empty box
            // does too. Longer text, or any filter set in the dialog (which disables the box),
            // goes through extendedFilter.
            if (filterTextBox.Text.Length < 3 && filterTextBox.Enabled)
            {
                var data = RemoteServiceProvider.Bridge.GetPrivateCabinetTableByPhrase(RemoteServiceProvider.ClientId,
                    filterTextBox.Text);
                tableCache = Tools.DataTableFromString(data);
            }
            else
            {
                var data = RemoteServiceProvider.Bridge.GetPrivateCabinetTableWithFilters(RemoteServiceProvider.ClientId,
                    extendedFilter);
                tableCache = Tools.DataTableFromString(data);
            }
        }

        /// <summary>
        /// Rebinds the grid to tableCache whatever successFlag is, then rewrites each row's display
        /// cells, sorts by phone and restores the remembered selection.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            // The block button stays off after every transaction until a selection change enables
            // it again.
            blockButton.Enabled = false;

            // The loop below expects each bound row's Tag to hold its DataRow. It reads
            // PersonalInfo, TryCount, RegisterType, Comment, Balance and the limits from that row.
            dataTable.DataTable = tableCache;
            if (tableCache.Rows.Count != 0)
            {
                // CabinetPoints is read from the first row only, as a space-separated list of
                // integers. int.Parse throws on any non-numeric entry. With no rows, the previous
                // list stays in use for the payments view.
                var rowCabinetPoints =
                    tableCache.Rows[0]["CabinetPoints"].ToString().Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries);
                // A value "12 7  30" yields 12, 7 and 30, and RemoveEmptyEntries drops the empty
                // piece from the doubled space.
                cabinetPoints = new List<int>();
                foreach (var cabinetPoint in rowCabinetPoints)
                {
                    cabinetPoints.Add(int.Parse(cabinetPoint));
                }
            }

            #region таблица абонентов

            tableRows.Clear();
            // With no table model, the whole fill, sort and restore block is skipped and only the
            // comment box is cleared.
            if (dataTable.TableModel != null)
            {
                // Clears the old selection so that restoreSelection below starts from none.
                dataTable.TableModel.Selections.Clear();
                // Literal cell indexes below follow columnType: 3 Balance, 4 Fio, 5 BirthDate, 6
                // PassNum, 7 PassDate, 8 BirthPlace, 9 Citizenship, 10 Address, and 14 to 16 the
                // three limits.
                foreach (Row eachRow in dataTable.TableModel.Rows)
                {
                    tableRows.Add(eachRow);
                    var dataRow = eachRow.Tag as DataRow;
                    // A new document per row, so a failed parse cannot leave an earlier row's
                    // elements in place.
                    var xmlDocument = new XmlDocument();

                    #region Расшифровка персональной информации

                    try
                    {
                        // Invalid or empty PersonalInfo XML throws here and the outer catch leaves
                        // every personal cell as bound. Each inner try skips a missing element,
                        // whose indexer gives null and throws on InnerText.
                        xmlDocument.LoadXml(dataRow["PersonalInfo"].ToString());

                        // fioF is reused as the parts list for three cells in turn, and each later
                        // group starts from a fresh list.
                        var fioF = new List<string>();

                        try
                        {
                            // The indexer finds only elements directly under the root element, so
                            // a nested element with the same name is not picked up.
                            fioF.Add(xmlDocument.DocumentElement["sname"].InnerText);
                        }
                        catch
                        {
                        }
                        try
                        {
                            fioF.Add(xmlDocument.DocumentElement["fname"].InnerText);
                        }
                        catch
                        {
                        }
                        try
                        {
                            fioF.Add(xmlDocument.DocumentElement["patronymic"].InnerText);
                        }
                        catch
                        {
                        }
                        // Missing name parts are dropped rather than left as gaps. With only sname
                        // and fname present, the cell reads "sname fname".
                        eachRow.Cells[4].Text = string.Join(" ", fioF.ToArray());

                        fioF = new List<string>();
                        try
                        {
                            fioF.Add(xmlDocument.DocumentElement["series"].InnerText);
                        }
                        catch
                        {
                        }
                        try
                        {
                            fioF.Add(xmlDocument.DocumentElement["number"].InnerText);
                        }
                        catch
                        {
                        }
                        // The PassNum column shows series and number together, separated by a
                        // space.
                        eachRow.Cells[6].Text = string.Join(" ", fioF.ToArray());

                        fioF = new List<string>();
                        try
                        {
                            fioF.Add(xmlDocument.DocumentElement["issued_by"].InnerText);
                        }
                        catch
                        {
                        }
                        try
                        {
                            fioF.Add(xmlDocument.DocumentElement["issued_date"].InnerText);
                        }
                        catch
                        {
                        }
                        // The PassDate column shows both the issuing authority and the issue date.
                        eachRow.Cells[7].Text = string.Join(" ", fioF.ToArray());

                        try
                        {
                            // The birth date is shown as the raw element text, with no date
                            // reformatting.
                            eachRow.Cells[5].Text = xmlDocument.DocumentElement["birth_date"].InnerText;
                        }
                        catch
                        {
                        }

                        try
                        {
                            eachRow.Cells[8].Text = xmlDocument.DocumentElement["birth_place"].InnerText;
                        }
                        catch
                        {
                        }

                        try
                        {
                            eachRow.Cells[9].Text = xmlDocument.DocumentElement["citizenship"].InnerText;
                        }
                        catch
                        {
                        }

                        try
                        {
                            eachRow.Cells[10].Text = xmlDocument.DocumentElement["address"].InnerText;
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                    }

                    #endregion

                    #region Окрашивание заблокированных абонентов в красный

                    // This is a direct cast, outside any try. A TryCount that is null or not Int32
                    // throws and stops the whole fill loop.
                    var tryCount = (int) dataRow["TryCount"];
                    // Cells are looked up here by columnType and elsewhere by literal indexes.
                    // Both depend on the AddRange order of the column model.
                    var phoneNumberCell = eachRow.Cells[(int) columnType.PhoneNumber];
                    var blockedCell = eachRow.Cells[(int) columnType.Blocked];
                    // TryCount 0 means the subscriber is blocked. Filtering and the Lock/Unlock
                    // button text follow the same rule.
                    if (tryCount == 0)
                    {
                        phoneNumberCell.BackColor = Color.Red;
                        phoneNumberCell.ToolTipText = Properties.Resources.PrivateCabinetTab_SubscriberLocked;
                        blockedCell.Text = "ДА";
                    }
                    else
                    {
                        phoneNumberCell.ToolTipText = "";
                        blockedCell.Text = "НЕТ";
                    }

                    #endregion

                    // Column 11 is ControlWord.
                    var controlWordCell = eachRow.Cells[11];
                    // An empty control word is replaced by a fixed placeholder text, so the column
                    // never shows a blank cell.
                    if (controlWordCell.Text == "")
                        controlWordCell.Text = "ОТСУТСТВУЕТ";

                    // The unboxing cast needs RegisterType to hold the enum's underlying integer
                    // type. A DBNull or any other type throws, and no try surrounds it.
                    eachRow.Cells[(int) columnType.RegisterType].Text =
                        CommonMethods.GetPrivateCabinetSourceText((PrivateCabinetSourceTypes) dataRow["RegisterType"]);

                    // The as cast turns DBNull into null, which takes the no-comment branch and
                    // clears any image.
                    var comment = dataRow["Comment"] as string;
                    var commentCell = eachRow.Cells[(int) columnType.Comment];
                    if (!string.IsNullOrEmpty(comment))
                    {
                        // commentColumn has DrawText off, so only this icon appears in the cell
                        // and the comment text is reachable only through the tooltip.
                        commentCell.Image = MainForm.Imagelist.Images[(int)ImageIndex.Comment];
                        // Strips one trailing CRLF so the tooltip does not end with an empty line.
                        if (comment.EndsWith("\r\n"))
                            comment = comment.Remove(comment.Length - 2);
                        commentCell.ToolTipText = comment;
                    }
                    else commentCell.Image = null;

                    // Установка баланса
                    try
                    {
                        // Tools.IsDbNull gives 0 for a DBNull balance before Tools.OtoF and
                        // Tools.CurrencyToS format it. Any failure leaves the bound text.
                        eachRow.Cells[3].Text =
                            Tools.CurrencyToS(Tools.OtoF(Tools.IsDbNull(dataRow["Balance"], 0)));
                    }
                    catch
                    {
                        // ignored
                    }

                    // Установка лимитов
                    try
                    {
                        // A DBNull limit shows as an empty cell, whereas a DBNull balance shows as
                        // 0. A formatting failure leaves the bound text.
                        eachRow.Cells[14].Text = dataRow["DayLimit"] is DBNull
                            ? ""
                            : Tools.CurrencyToS(Tools.OtoF(dataRow["DayLimit"]));
                    }
                    catch
                    {
                        // ignored
                    }
                    try
                    {
                        eachRow.Cells[15].Text = dataRow["WeekLimit"] is DBNull
                            ? ""
                            : Tools.CurrencyToS(Tools.OtoF(dataRow["WeekLimit"]));
                    }
                    catch
                    {
                        // ignored
                    }
                    try
                    {
                        eachRow.Cells[16].Text = dataRow["MonthLimit"] is DBNull
                            ? ""
                            : Tools.CurrencyToS(Tools.OtoF(dataRow["MonthLimit"]));
                    }
                    catch
                    {
                        // ignored
                    }
                }


                //сортировка таблицы по номеру телефона
                if (firstTimeSorting)
                {
                    // The first load sorts by phone number (column 1) ascending. Later loads call
                    // Resort instead of Sort.
                    dataTable.Sort(1, SortOrder.Ascending);
                    firstTimeSorting = false;
                }
                else dataTable.Resort(1, SortOrder.Ascending);

                // Restores the selection after sorting, so it lands on the row's new position.
                restoreSelection();
            }

            // The block comment is cleared after every transaction, so it is not sent again with
            // the next block.
            commentTextBox.Text = "";

            #endregion
        }

        /// <summary>
        /// Enables actions to match the selection. With nothing selected, every action including
        /// edit is disabled. If the first selected row holds a DataRow, edit is enabled, plus the
        /// one-row actions when the selection is a single row. Any other first row disables the
        /// one-row actions but leaves edit as it was.
        /// </summary>
        private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0)
            {
                editButton.Enabled = blockButton.Enabled = paymentsButton.Enabled = commentTextBox.Enabled =
                remindPinButton.Enabled = false;
            }
            else if (dataTable.SelectedItems[0].Tag is DataRow dataRow)
            {
                // After this, the next reload selects nothing unless exactly one row is selected.
                selectedPhoneNumber = "";

                // Block, PIN reminder, payments and comment need exactly one row. Editing limits
                // is allowed for several rows at once.
                if (dataTable.SelectedItems.Length == 1)
                {
                    paymentsButton.Enabled = commentTextBox.Enabled = blockButton.Enabled =
                    remindPinButton.Enabled = true;
                    // A blocked subscriber (TryCount "0") gets the Unlock text, and the PIN
                    // reminder is turned off for them.
                    if (dataRow["TryCount"].ToString() != "0")
                        blockButton.Text = Properties.Resources.PrivateCabinetTab_Lock;
                    else
                    {
                        remindPinButton.Enabled = false;
                        blockButton.Text = Properties.Resources.PrivateCabinetTab_Unlock;
                    }
                    // The direct cast requires PhoneNumber to hold a string, and a DBNull throws
                    // here.
                    selectedPhoneNumber = (string) dataRow["PhoneNumber"];
                }
                else
                    paymentsButton.Enabled = commentTextBox.Enabled = remindPinButton.Enabled =
                    blockButton.Enabled = false;

                editButton.Enabled = true;
                // The first selected row supplies the starting limits for the editor, even when
                // several rows are selected.
                selectedDataRow = dataRow;
            }
            else
            {
                selectedPhoneNumber = "";
                remindPinButton.Enabled = commentTextBox.Enabled = paymentsButton.Enabled =
                blockButton.Enabled = false;
            }
        }

        /// <summary>
        /// Selects the whole row whose phone matches the remembered one, stopping at the first
        /// match. An empty remembered phone selects nothing.
        /// </summary>
        private void restoreSelection()
        {
            // Called after sorting in CompleteTransaction and after each EndSort. Row indexes are
            // read after the sort, so the selection follows the subscriber rather than the old
            // position.
            foreach (Row eachRow in dataTable.TableModel.Rows)
            {
                if (selectedPhoneNumber != "")
                {
                    var row = eachRow.Tag as DataRow;
                    if (row != null)
                    {
                        if (row["PhoneNumber"].ToString() == selectedPhoneNumber)
                        {
                            // Selects every column of the matched row, from 0 to the last index.
                            dataTable.TableModel.Selections.SelectCells(eachRow.Index, 0, eachRow.Index,
                                dataTable.ColumnCount - 1);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only sets the type. DoTransaction decides between the Locked and Unlocked text from the
        /// selected row's TryCount.
        /// </summary>
        private void blockButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.BlockUnblock;
            RunTransaction();
        }

        /// <summary>
        /// Counts all columns, hidden ones included.
        /// </summary>
        public int GetColumnsCount()
        {
            return dataTable.ColumnModel.Columns.Count;
        }

        /// <summary>
        /// The constructor creates keys 0 to 27 only, so any other index throws
        /// KeyNotFoundException.
        /// </summary>
        public string GetVisibleColumnName(int col)
        {
            return dataTable.ColumnsNameMap[col];
        }

        public string GetVisibleColumnText(int col)
        {
            // Returns null for a hidden column.
            return (dataTable.ColumnModel.Columns[col].Visible ? GetColumnText(col) : null);
        }

        /// <summary>
        /// Uses the header tooltip when a column has no header text.
        /// </summary>
        public string GetColumnText(int col)
        {
            if (dataTable.ColumnModel.Columns[col].Text == null)
                return dataTable.ColumnModel.Columns[col].ToolTipText;
            else
                return dataTable.ColumnModel.Columns[col].Text;
        }

        /// <summary>
        /// Установка видимости настраиваемых колонок
        /// </summary>
        public void SetVisibleColumns()
        {
            // With (int)TableId equal to 5, column 3 is hidden by the key "503". A column matching
            // neither key is set visible, so each call resets every column from the current
            // InvisibleColumns set.
            for (var i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
            {
                // A column is hidden if InvisibleColumns holds either its numeric key (index + 100
                // × TableId) or its name key. For column 3 the name key is TableId's string form
                // followed by ".Balance".
                if (RemoteServiceProvider.InvisibleColumns.Contains((i + 100 * (int) TableId).ToString()))
                    dataTable.ColumnModel.Columns[i].Visible = false;
                else if (RemoteServiceProvider.InvisibleColumns.Contains(TableId + "." + dataTable.ColumnsNameMap[i]))
                    dataTable.ColumnModel.Columns[i].Visible = false;
                else
                    dataTable.ColumnModel.Columns[i].Visible = true;
            }
            // Runs after the visibility loop so that it works on the final set of visible columns.
            dataTable.FitColumns();
        }

        // исправление нумерации таблицы
        private void onEndSort(object sender, ColumnEventArgs e)
        {
            // Sorting reorders rows but leaves their numbers, so the Number column is rewritten to
            // 1..n in display order.
            var i = 0;
            foreach (Row eachRow in dataTable.TableModel.Rows)
                eachRow.Cells[0].Text = (++i).ToString();

            restoreSelection(); // восстановление подсветки строк после сортировки
        }

        /// <summary>
        /// Opens the main form's payments view for the subscriber in selectedRow, covering about
        /// the last week, with the PaymentFilter.PreprocessingPayments filter and a user filter on
        /// that phone.
        /// </summary>
        private void paymentsButton_Click(object sender, EventArgs e)
        {
            var mainForm = Program.MainForm;
            // These are the points parsed from the last loaded table, not from the selected row.
            var cabinetPoints = this.cabinetPoints.ToArray();
            var fromBankTerminal = Properties.Resources.PrivateCabinetTab_TerminalName;
            // The range runs from midnight seven days back to now plus one day minus 1 ms. At
            // 14:30 on day 10, that is day 3 00:00 to day 11 14:29:59.999.
            var from = DateTime.Now.AddDays(-7).Date;
            var to = DateTime.Now.AddDays(1).AddMilliseconds(-1);
            var paymentFilter = PaymentFilter.PreprocessingPayments;
            // For phone "123" the user filter is "CABINET_USER=123". The button is enabled only
            // while exactly one row is selected.
            var userFilter = @"CABINET_USER=" + selectedRow["PhoneNumber"];
            mainForm.SwitchToPaymentsView(cabinetPoints, fromBankTerminal, from, to, paymentFilter, userFilter);
        }

        private void remindPinButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.RemindUserAboutPin;
            RunTransaction();
        }

        /// <summary>
        /// Switching inner tabs reloads the tab that becomes selected, because UpdateTable checks
        /// SelectedTab.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateIfNeeded();
        }

        /// <summary>
        /// Opens the limit editor for every selected subscriber at once, prefilled from
        /// selectedDataRow.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            var phoneNumbers = new List<string>();
            // Rows whose Tag is not a DataRow are skipped, so PhoneNumbers can be shorter than the
            // selection.
            foreach (Row row in dataTable.SelectedItems)
            {
                var dataRow = row.Tag as DataRow;
                if (dataRow != null)
                    phoneNumbers.Add(dataRow["PhoneNumber"].ToString());
            }
            // The editor is prefilled from the first selected row, while PhoneNumbers carries
            // every selected subscriber. A DBNull limit shows as 0 and the cast requires a double
            // value.
            privateCabinetEditControl.DayLimit = (double) Tools.IsDbNull(selectedDataRow["DayLimit"], 0.0);
            privateCabinetEditControl.WeekLimit = (double) Tools.IsDbNull(selectedDataRow["WeekLimit"], 0.0);
            privateCabinetEditControl.MonthLimit = (double) Tools.IsDbNull(selectedDataRow["MonthLimit"], 0.0);
            privateCabinetEditControl.PhoneNumbers = phoneNumbers;
            // The editor's UpdateTable is called only after PhoneNumbers and the three limits are
            // set.
            privateCabinetEditControl.UpdateTable();
            // The editor is laid over the table inside bottomMostPanel. OK and Cancel remove it,
            // and only OK reloads the table.
            bottomMostPanel.Controls.Add(privateCabinetEditControl);
            privateCabinetEditControl.BringToFront();
        }

        private void privateCabinetEditControl_OK(object sender, EventArgs e)
        {
            // The editor is removed before the reload so that the grid shows again.
            bottomMostPanel.Controls.Remove(privateCabinetEditControl);
            UpdateTable();
        }

        private void privateCabinetEditControl_Cancel(object sender, EventArgs e)
        {
            // Cancel only removes the editor. No reload and no server call follow from this tab.
            bottomMostPanel.Controls.Remove(privateCabinetEditControl);
        }

        /// <summary>
        /// Copies the selected rows as semicolon-separated lines. Phone and balance use the display
        /// text, so the balance is the formatted currency string.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var clipboardText = string.Empty;
                foreach (Row row in dataTable.SelectedItems)
                {
                    // Номер телефона
                    clipboardText += row.Cells[1].Text + ";";
                    // Баланс
                    clipboardText += row.Cells[3].Text + ";";
                    // ФИО
                    try
                    {
                        // Name, address and account are copied from Data rather than Text. A
                        // failure still writes the separator, so every line keeps five fields:
                        // phone;balance;name;address;account.
                        clipboardText += row.Cells[4].Data + ";";
                    }
                    catch
                    {
                        clipboardText += ";";
                    }
                    // Адрес
                    try
                    {
                        clipboardText += row.Cells[10].Data + ";";
                    }
                    catch
                    {
                        clipboardText += ";";
                    }
                    // Лицевой счет
                    try
                    {
                        clipboardText += row.Cells[17].Data + ";";
                    }
                    catch
                    {
                        clipboardText += ";";
                    }
                    // Each line ends with ";" before the CRLF, so a row reads
                    // "phone;balance;name;address;account;".
                    clipboardText += "\r\n";
                }
                // Clipboard.SetText throws on an empty string, so an empty selection ends in the
                // catch below.
                Clipboard.SetText(clipboardText);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both fields come from one event, so lastFocusRow is always the row of lastFocusCell.
        /// </summary>
        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            lastFocusCell = e.Cell;
            lastFocusRow = e.Cell.Row;
        }

        /// <summary>
        /// Copies the display text of the last focused cell, even if that cell is no longer
        /// selected.
        /// </summary>
        private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The empty check avoids SetText rejecting empty text. Before any cell has had
                // focus, lastFocusCell is null and the catch absorbs the error.
                if (lastFocusCell.Text != "")
                    Clipboard.SetText(lastFocusCell.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// For column 1 and two selected rows, the clipboard gets both phone texts, each followed
        /// by CRLF. Any failure, such as no focused cell or an empty selection, is swallowed.
        /// </summary>
        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var clipboardText = string.Empty;
                // The column comes from the last focused cell, and that column is copied for every
                // selected row, one value per line.
                var columnNumber = lastFocusCell.Index;
                foreach (Row row in dataTable.SelectedItems)
                {
                    clipboardText += row.Cells[columnNumber].Text + "\r\n";
                }
                Clipboard.SetText(clipboardText);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Other keys only edit the text, and the filter is applied when Enter is released.
        /// </summary>
        private void filterTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the quick filter box reloads the table.
            if (e.KeyCode == Keys.Return)
                UpdateTable();
        }

        /// <summary>
        /// Edits the extended filter in a modal dialog and applies it. Any result other than OK
        /// leaves the filter, the box and the button unchanged, and the using block disposes the
        /// form afterwards.
        /// </summary>
        private void extendedFilterButton_Click(object sender, EventArgs e)
        {
            using (var extendedFilterForm = new ExtendedFilterForm())
            {
                initExtendedFilter(extendedFilterForm.extendedFilterControl);
                // The dialog opens with the current filter so it can be edited rather than
                // rebuilt.
                extendedFilterForm.extendedFilterControl.Filter = extendedFilter;
                if (extendedFilterForm.ShowDialog() != DialogResult.OK)
                    return;
                // The dialog's filter replaces the quick filter, so the box text is cleared. A
                // reset filter re-enables the box and unchecks the button; any other filter
                // disables the box, so UpdateTable keeps that filter.
                filterTextBox.Text = "";
                // The field now refers to the list the control returns. If the box is enabled
                // again, the next UpdateTable clears this list and overwrites it.
                extendedFilter = extendedFilterForm.extendedFilterControl.Filter;
                if (extendedFilterForm.extendedFilterControl.Reseted)
                {
                    filterTextBox.Enabled = true;
                    extendedFilterButton.Checked = false;
                }
                else
                {
                    filterTextBox.Enabled = false;
                    extendedFilterButton.Checked = true;
                }
                // This load runs with the box cleared. After a reset it goes through the phrase
                // query with empty text, and otherwise through extendedFilter.
                UpdateTable();
            }
        }

        /// <summary>
        /// Registers the filterable columns under their columnType names, the same names
        /// ColumnsNameMap uses. Captions come from GetColumnText, so a column without header text
        /// is captioned by its tooltip.
        /// </summary>
        private void initExtendedFilter(ExtendedFilterControl filterControl)
        {
            filterControl.Dock = DockStyle.Fill;
            filterControl.GetAllValues = true;

            //мобильный телефон
            filterControl.AddFilterColumn(columnType.PhoneNumber.ToString(),
                GetColumnText((int) columnType.PhoneNumber), FilterFieldType.String);
            //баланс
            filterControl.AddFilterColumn(columnType.Balance.ToString(),
                GetColumnText((int) columnType.Balance), FilterFieldType.Float);
            //фио
            filterControl.AddFilterColumn(columnType.Fio.ToString(),
                GetColumnText((int) columnType.Fio), FilterFieldType.String);
            //дата регистрации
            filterControl.AddFilterColumn(columnType.RegisterDate.ToString(),
                GetColumnText((int) columnType.RegisterDate), FilterFieldType.DateTime);
            //дата закрытия кабинета
            filterControl.AddFilterColumn(columnType.CloseDate.ToString(),
                GetColumnText((int) columnType.CloseDate), FilterFieldType.DateTime);
            //дата последнего платежа
            filterControl.AddFilterColumn(columnType.LastPaymentDate.ToString(),
                GetColumnText((int) columnType.LastPaymentDate), FilterFieldType.DateTime);

            // Id 0 ("Все") stands for no restriction on registration type, and the NO value is
            // left out of the choices.
            var typeOptions = new List<NameIdPair> {new NameIdPair("Все", 0)};
            // Each remaining value is captioned by CommonMethods.GetPrivateCabinetSourceText and
            // keyed by its integer value.
            foreach (PrivateCabinetSourceTypes value in Enum.GetValues(typeof (PrivateCabinetSourceTypes)))
                if (value != PrivateCabinetSourceTypes.NO)
                    typeOptions.Add(new NameIdPair(CommonMethods.GetPrivateCabinetSourceText(value), (int) value));

            //способ регистрации
            filterControl.AddFilterColumn(columnType.RegisterType.ToString(),
                GetColumnText((int) columnType.RegisterType), FilterFieldType.ComboBox, typeOptions);

            typeOptions.Clear();
            // For the block filter, 0 means all, 1 blocked ("ДА") and 2 not blocked ("НЕТ").
            typeOptions.Add(new NameIdPair("Все", 0));
            typeOptions.Add(new NameIdPair("ДА", 1));
            typeOptions.Add(new NameIdPair("НЕТ", 2));

            //блокировка
            filterControl.AddFilterColumn(columnType.Blocked.ToString(),
                GetColumnText((int) columnType.Blocked), FilterFieldType.ComboBox, typeOptions);
        }

        /// <summary>
        /// Export takes no selection or filter from this tab, because the server call receives only
        /// the client id.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.ExportTable;
            RunTransaction();
        }

        /// <summary>
        /// components holds the context menu created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The AddRange order of dataColumnModel sets the column indexes
        /// that columnType, the literal cell indexes and ColumnsNameMap rely on, so reordering
        /// columns here means updating all of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivateCabinetTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.phoneNumber = new XPTable.Models.TextColumn();
            this.blockedColumn = new XPTable.Models.TextColumn();
            this.balanceColumn = new XPTable.Models.TextColumn();
            this.fioColumn = new XPTable.Models.TextColumn();
            this.birthDateColumn = new XPTable.Models.TextColumn();
            this.passNumColumn = new XPTable.Models.TextColumn();
            this.passDateColumn = new XPTable.Models.TextColumn();
            this.birthPlaceColumn = new XPTable.Models.TextColumn();
            this.citizenshipColumn = new XPTable.Models.TextColumn();
            this.addressColumn = new XPTable.Models.TextColumn();
            this.controlWordColumn = new XPTable.Models.TextColumn();
            this.tryCountColumn = new XPTable.Models.TextColumn();
            this.changePinCount = new XPTable.Models.TextColumn();
            this.dayLimitColumn = new XPTable.Models.TextColumn();
            this.weekLimitColumn = new XPTable.Models.TextColumn();
            this.monthLimitColumn = new XPTable.Models.TextColumn();
            this.bankAccountColumn = new XPTable.Models.TextColumn();
            this.registerDateColumn = new XPTable.Models.DateTimeColumn();
            this.closeDateColumn = new XPTable.Models.DateTimeColumn();
            this.registerTypeColumn = new XPTable.Models.TextColumn();
            this.paymentsAmountColumn = new XPTable.Models.TextColumn();
            this.IOSOperationsColumn = new XPTable.Models.TextColumn();
            this.androidOperationsColumn = new XPTable.Models.TextColumn();
            this.webOperationsColumn = new XPTable.Models.TextColumn();
            this.terminalOperationsColumn = new XPTable.Models.TextColumn();
            this.lastPaymentColumn = new XPTable.Models.DateTimeColumn();
            this.commentColumn = new XPTable.Models.ImageColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.exportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.extendedFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.editButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.filterTextBox = new System.Windows.Forms.TextBox();
            this.remindPinButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.paymentsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.commentDetailLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.blockButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.abonentsTab = new System.Windows.Forms.TabPage();
            this.tasksTab = new System.Windows.Forms.TabPage();
            this.privateCabinetTasks = new PrivateCabinetTasks();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).BeginInit();
            this.actionsHeaderGroup.Panel.SuspendLayout();
            this.actionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.abonentsTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // DownloadingGag
            // 
            resources.ApplyResources(this.DownloadingGag, "DownloadingGag");
            // 
            // ServerSideErrorGag
            // 
            resources.ApplyResources(this.ServerSideErrorGag, "ServerSideErrorGag");
            // 
            // sideBarContainer
            // 
            resources.ApplyResources(this.sideBarContainer, "sideBarContainer");
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            resources.ApplyResources(this.sideBarContainer.Panel1, "sideBarContainer.Panel1");
            this.sideBarContainer.Panel1.Controls.Add(this.dataTable);
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            // 
            // dataTable
            // 
            resources.ApplyResources(this.dataTable, "dataTable");
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.ContextMenuStrip = this.contextMenuStrip;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(239)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 10000;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.onEndSort);
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.phoneNumber,
            this.blockedColumn,
            this.balanceColumn,
            this.fioColumn,
            this.birthDateColumn,
            this.passNumColumn,
            this.passDateColumn,
            this.birthPlaceColumn,
            this.citizenshipColumn,
            this.addressColumn,
            this.controlWordColumn,
            this.tryCountColumn,
            this.changePinCount,
            this.dayLimitColumn,
            this.weekLimitColumn,
            this.monthLimitColumn,
            this.bankAccountColumn,
            this.registerDateColumn,
            this.closeDateColumn,
            this.registerTypeColumn,
            this.paymentsAmountColumn,
            this.IOSOperationsColumn,
            this.androidOperationsColumn,
            this.webOperationsColumn,
            this.terminalOperationsColumn,
            this.lastPaymentColumn,
            this.commentColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // numberColumn
            // 
            resources.ApplyResources(this.numberColumn, "numberColumn");
            this.numberColumn.Editable = false;
            this.numberColumn.IsTextTrimmed = false;
            this.numberColumn.Resizable = false;
            this.numberColumn.Selectable = false;
            this.numberColumn.Sortable = false;
            // 
            // phoneNumber
            // 
            resources.ApplyResources(this.phoneNumber, "phoneNumber");
            this.phoneNumber.Editable = false;
            this.phoneNumber.IsTextTrimmed = false;
            this.phoneNumber.Resizable = false;
            // 
            // blockedColumn
            // 
            resources.ApplyResources(this.blockedColumn, "blockedColumn");
            this.blockedColumn.Editable = false;
            this.blockedColumn.IsTextTrimmed = true;
            // 
            // balanceColumn
            // 
            resources.ApplyResources(this.balanceColumn, "balanceColumn");
            this.balanceColumn.Editable = false;
            this.balanceColumn.IsTextTrimmed = true;
            // 
            // fioColumn
            // 
            resources.ApplyResources(this.fioColumn, "fioColumn");
            this.fioColumn.Editable = false;
            this.fioColumn.IsTextTrimmed = true;
            // 
            // birthDateColumn
            // 
            resources.ApplyResources(this.birthDateColumn, "birthDateColumn");
            this.birthDateColumn.Editable = false;
            this.birthDateColumn.IsTextTrimmed = false;
            this.birthDateColumn.Resizable = false;
            // 
            // passNumColumn
            // 
            resources.ApplyResources(this.passNumColumn, "passNumColumn");
            this.passNumColumn.Editable = false;
            this.passNumColumn.IsTextTrimmed = false;
            this.passNumColumn.Resizable = false;
            // 
            // passDateColumn
            // 
            resources.ApplyResources(this.passDateColumn, "passDateColumn");
            this.passDateColumn.Editable = false;
            this.passDateColumn.IsTextTrimmed = false;
            // 
            // birthPlaceColumn
            // 
            resources.ApplyResources(this.birthPlaceColumn, "birthPlaceColumn");
            this.birthPlaceColumn.Editable = false;
            this.birthPlaceColumn.IsTextTrimmed = false;
            // 
            // citizenshipColumn
            // 
            resources.ApplyResources(this.citizenshipColumn, "citizenshipColumn");
            this.citizenshipColumn.Editable = false;
            this.citizenshipColumn.IsTextTrimmed = false;
            // 
            // addressColumn
            // 
            resources.ApplyResources(this.addressColumn, "addressColumn");
            this.addressColumn.Editable = false;
            this.addressColumn.IsTextTrimmed = false;
            // 
            // controlWordColumn
            // 
            resources.ApplyResources(this.controlWordColumn, "controlWordColumn");
            this.controlWordColumn.Editable = false;
            this.controlWordColumn.IsTextTrimmed = false;
            // 
            // tryCountColumn
            // 
            resources.ApplyResources(this.tryCountColumn, "tryCountColumn");
            this.tryCountColumn.Editable = false;
            this.tryCountColumn.IsTextTrimmed = false;
            this.tryCountColumn.Resizable = false;
            // 
            // changePinCount
            // 
            resources.ApplyResources(this.changePinCount, "changePinCount");
            this.changePinCount.Editable = false;
            this.changePinCount.IsTextTrimmed = false;
            this.changePinCount.Resizable = false;
            // 
            // dayLimitColumn
            // 
            resources.ApplyResources(this.dayLimitColumn, "dayLimitColumn");
            this.dayLimitColumn.Editable = false;
            this.dayLimitColumn.IsTextTrimmed = false;
            // 
            // weekLimitColumn
            // 
            resources.ApplyResources(this.weekLimitColumn, "weekLimitColumn");
            this.weekLimitColumn.Editable = false;
            this.weekLimitColumn.IsTextTrimmed = false;
            // 
            // monthLimitColumn
            // 
            resources.ApplyResources(this.monthLimitColumn, "monthLimitColumn");
            this.monthLimitColumn.Editable = false;
            this.monthLimitColumn.IsTextTrimmed = false;
            // 
            // bankAccountColumn
            // 
            resources.ApplyResources(this.bankAccountColumn, "bankAccountColumn");
            this.bankAccountColumn.Editable = false;
            this.bankAccountColumn.IsTextTrimmed = false;
            // 
            // registerDateColumn
            // 
            resources.ApplyResources(this.registerDateColumn, "registerDateColumn");
            this.registerDateColumn.Editable = false;
            this.registerDateColumn.IsTextTrimmed = false;
            this.registerDateColumn.ShowDropDownButton = false;
            // 
            // closeDateColumn
            // 
            resources.ApplyResources(this.closeDateColumn, "closeDateColumn");
            this.closeDateColumn.Editable = false;
            this.closeDateColumn.IsTextTrimmed = false;
            this.closeDateColumn.ShowDropDownButton = false;
            // 
            // registerTypeColumn
            // 
            resources.ApplyResources(this.registerTypeColumn, "registerTypeColumn");
            this.registerTypeColumn.Editable = false;
            this.registerTypeColumn.IsTextTrimmed = false;
            // 
            // paymentsAmountColumn
            // 
            resources.ApplyResources(this.paymentsAmountColumn, "paymentsAmountColumn");
            this.paymentsAmountColumn.Editable = false;
            this.paymentsAmountColumn.IsTextTrimmed = false;
            // 
            // IOSOperationsColumn
            // 
            resources.ApplyResources(this.IOSOperationsColumn, "IOSOperationsColumn");
            this.IOSOperationsColumn.Editable = false;
            this.IOSOperationsColumn.IsTextTrimmed = false;
            // 
            // androidOperationsColumn
            // 
            resources.ApplyResources(this.androidOperationsColumn, "androidOperationsColumn");
            this.androidOperationsColumn.Editable = false;
            this.androidOperationsColumn.IsTextTrimmed = false;
            // 
            // webOperationsColumn
            // 
            resources.ApplyResources(this.webOperationsColumn, "webOperationsColumn");
            this.webOperationsColumn.Editable = false;
            this.webOperationsColumn.IsTextTrimmed = false;
            // 
            // terminalOperationsColumn
            // 
            resources.ApplyResources(this.terminalOperationsColumn, "terminalOperationsColumn");
            this.terminalOperationsColumn.Editable = false;
            this.terminalOperationsColumn.IsTextTrimmed = false;
            // 
            // lastPaymentColumn
            // 
            resources.ApplyResources(this.lastPaymentColumn, "lastPaymentColumn");
            this.lastPaymentColumn.Editable = false;
            this.lastPaymentColumn.IsTextTrimmed = false;
            this.lastPaymentColumn.ShowDropDownButton = false;
            // 
            // commentColumn
            // 
            resources.ApplyResources(this.commentColumn, "commentColumn");
            this.commentColumn.DrawText = false;
            this.commentColumn.IsTextTrimmed = false;
            this.commentColumn.Resizable = false;
            this.commentColumn.Sortable = false;
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cellCopyToolStripMenuItem,
            this.columnToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cellCopyToolStripMenuItem
            // 
            resources.ApplyResources(this.cellCopyToolStripMenuItem, "cellCopyToolStripMenuItem");
            this.cellCopyToolStripMenuItem.Name = "cellCopyToolStripMenuItem";
            this.cellCopyToolStripMenuItem.Click += new System.EventHandler(this.cellCopyToolStripMenuItem_Click);
            // 
            // columnToolStripMenuItem
            // 
            resources.ApplyResources(this.columnToolStripMenuItem, "columnToolStripMenuItem");
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);
            // 
            // fillPanel
            // 
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // actionsHeaderGroup
            // 
            resources.ApplyResources(this.actionsHeaderGroup, "actionsHeaderGroup");
            this.actionsHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // actionsHeaderGroup.Panel
            // 
            resources.ApplyResources(this.actionsHeaderGroup.Panel, "actionsHeaderGroup.Panel");
            this.actionsHeaderGroup.Panel.Controls.Add(this.exportButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.extendedFilterButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.editButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.kryptonLabel1);
            this.actionsHeaderGroup.Panel.Controls.Add(this.filterTextBox);
            this.actionsHeaderGroup.Panel.Controls.Add(this.remindPinButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.paymentsButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.commentDetailLabel);
            this.actionsHeaderGroup.Panel.Controls.Add(this.blockButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.commentTextBox);
            this.actionsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.actionsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.actionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionsHeaderGroup.ValuesPrimary.Heading");
            this.actionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.Image")));
            this.actionsHeaderGroup.ValuesPrimary.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.ImageTransparentColor")));
            // 
            // exportButton
            // 
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.Name = "exportButton";
            this.exportButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.exportButton.Values.ExtraText = resources.GetString("exportButton.Values.ExtraText");
            this.exportButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("exportButton.Values.ImageTransparentColor")));
            this.exportButton.Values.Text = resources.GetString("exportButton.Values.Text");
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // extendedFilterButton
            // 
            resources.ApplyResources(this.extendedFilterButton, "extendedFilterButton");
            this.extendedFilterButton.Name = "extendedFilterButton";
            this.extendedFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.extendedFilterButton.Values.ExtraText = resources.GetString("extendedFilterButton.Values.ExtraText");
            this.extendedFilterButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("extendedFilterButton.Values.ImageTransparentColor")));
            this.extendedFilterButton.Values.Text = resources.GetString("extendedFilterButton.Values.Text");
            this.extendedFilterButton.Click += new System.EventHandler(this.extendedFilterButton_Click);
            // 
            // editButton
            // 
            resources.ApplyResources(this.editButton, "editButton");
            this.editButton.Name = "editButton";
            this.editButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.editButton.Values.ExtraText = resources.GetString("editButton.Values.ExtraText");
            this.editButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("editButton.Values.ImageTransparentColor")));
            this.editButton.Values.Text = resources.GetString("editButton.Values.Text");
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel1.TabStop = false;
            this.kryptonLabel1.Values.ExtraText = resources.GetString("kryptonLabel1.Values.ExtraText");
            this.kryptonLabel1.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("kryptonLabel1.Values.ImageTransparentColor")));
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // filterTextBox
            // 
            resources.ApplyResources(this.filterTextBox, "filterTextBox");
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.filterTextBox_KeyUp);
            // 
            // remindPinButton
            // 
            resources.ApplyResources(this.remindPinButton, "remindPinButton");
            this.remindPinButton.Name = "remindPinButton";
            this.remindPinButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.remindPinButton.Values.ExtraText = resources.GetString("remindPinButton.Values.ExtraText");
            this.remindPinButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("remindPinButton.Values.ImageTransparentColor")));
            this.remindPinButton.Values.Text = resources.GetString("remindPinButton.Values.Text");
            this.remindPinButton.Click += new System.EventHandler(this.remindPinButton_Click);
            // 
            // paymentsButton
            // 
            resources.ApplyResources(this.paymentsButton, "paymentsButton");
            this.paymentsButton.Name = "paymentsButton";
            this.paymentsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.paymentsButton.Values.ExtraText = resources.GetString("paymentsButton.Values.ExtraText");
            this.paymentsButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("paymentsButton.Values.ImageTransparentColor")));
            this.paymentsButton.Values.Text = resources.GetString("paymentsButton.Values.Text");
            this.paymentsButton.Click += new System.EventHandler(this.paymentsButton_Click);
            // 
            // commentDetailLabel
            // 
            resources.ApplyResources(this.commentDetailLabel, "commentDetailLabel");
            this.commentDetailLabel.Name = "commentDetailLabel";
            this.commentDetailLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.commentDetailLabel.TabStop = false;
            this.commentDetailLabel.Values.ExtraText = resources.GetString("commentDetailLabel.Values.ExtraText");
            this.commentDetailLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("commentDetailLabel.Values.ImageTransparentColor")));
            this.commentDetailLabel.Values.Text = resources.GetString("commentDetailLabel.Values.Text");
            // 
            // blockButton
            // 
            resources.ApplyResources(this.blockButton, "blockButton");
            this.blockButton.Name = "blockButton";
            this.blockButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.blockButton.Values.ExtraText = resources.GetString("blockButton.Values.ExtraText");
            this.blockButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("blockButton.Values.ImageTransparentColor")));
            this.blockButton.Values.Text = resources.GetString("blockButton.Values.Text");
            this.blockButton.Click += new System.EventHandler(this.blockButton_Click);
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            // 
            // bottomMostPanel
            // 
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.abonentsTab);
            this.tabControl.Controls.Add(this.tasksTab);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // abonentsTab
            // 
            resources.ApplyResources(this.abonentsTab, "abonentsTab");
            this.abonentsTab.Controls.Add(this.bottomMostPanel);
            this.abonentsTab.Name = "abonentsTab";
            this.abonentsTab.UseVisualStyleBackColor = true;
            // 
            // tasksTab
            // 
            resources.ApplyResources(this.tasksTab, "tasksTab");
            this.tasksTab.Controls.Add(this.privateCabinetTasks);
            this.tasksTab.Name = "tasksTab";
            this.tasksTab.UseVisualStyleBackColor = true;
            // 
            // privateCabinetTasks
            // 
            this.privateCabinetTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.privateCabinetTasks.Name = "privateCabinetTasks";
            // 
            // PrivateCabinetTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "PrivateCabinetTab";
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).EndInit();
            this.actionsHeaderGroup.Panel.ResumeLayout(false);
            this.actionsHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.abonentsTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
