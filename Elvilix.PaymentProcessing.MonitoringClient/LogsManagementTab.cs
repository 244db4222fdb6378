/*
 * Lists a terminal's or the server's files in a grid and moves them between the server and a local
 * folder under Program.LocalUserPath. Each user action sets transactionType and calls
 * RunTransaction. DoTransaction then makes the remote calls or does the file work, and it always
 * ends by rebuilding tableCache from the server list, the local folders and any pending log
 * requests. CompleteTransaction binds that cache to the grid, paints icons and flag marks, and
 * sorts it. dataTable_EndSort then numbers the rows, restores the remembered selection and sets
 * the buttons. ShowOnlyLogs switches between a date-filtered log list and browsing remote
 * directories through RemoteFileManagement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Sorting;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class LogsManagementTab : AsyncTransactionControl
	{
		/// <summary>
		/// The values double as indexes into fileIcons, where the folder image is added first and
		/// the file image second. They are stored as int in the "Type" column of tableCache.
		/// </summary>
		public enum FsObjectType
		{
			Folder = 0,

			File = 1
		}

		/// <summary>
		/// The order must match the columns added to dataColumnModel in InitializeComponent,
		/// because these values are used directly as cell indexes in each row.
		/// </summary>
		private enum ColumnType
		{
			Number,

			ItemIcon,

			FileName,

			Time,

			Size,

			ExistOnClient,

			ExistOnServer,

			InRequest
		}

		/// <summary>
		/// Selects the branch DoTransaction runs. It is assigned just before every RunTransaction
		/// call and read again in CompleteTransaction.
		/// </summary>
		private enum TransactionType
		{
			TableUpdate,

			GetLogsFromServer,

			GetLogsFromServerAndOpen,

			RequestLogs,

			DownloadFilesFromServer,

			GoToRootDirectory,

			SendFilesToServerAndClent,

			RequestScreenshot
		}

		/// <summary>
		/// Bit flags that are OR'ed into a row's Flags column, so one row can carry several. For
		/// example, a file present on both sides has 1 | 2 = 3.
		/// </summary>
		private enum LogFileFlags
		{
			ExistOnClient = 1,

			ExistOnServer = 2,

			InRequest = 4,

			LoadingFromTerminal = 8
		}

		/// <summary>
		/// One merged grid row before it is copied into tableCache. Time is already formatted text,
		/// and Size is 0 for folders, "..", and pending requests.
		/// </summary>
		public struct FInfo
		{
			public string Name;
			public int Size;
			public int Flags;
			public string Time;
			public FsObjectType Type;
		}

		/// <summary>
		/// Sorts names as text, but keeps ".." above everything and folders above files, in either
		/// sort direction.
		/// </summary>
		private class FileNameComparer : TextComparer
		{
			/// <summary>
			/// Kept so CompareCells can flip its fixed placements of ".." and folders to match the
			/// direction the grid applies.
			/// </summary>
			private readonly SortOrder sortOrder;

			public FileNameComparer(TableModel tableModel, int column, SortOrder sortOrder)
				: base(tableModel, column, sortOrder)
			{
				this.sortOrder = sortOrder;
			}

			/// <summary>
			/// Both arguments are cast to Cell, so passing any other object type throws
			/// InvalidCastException.
			/// </summary>
			public override int Compare(object a, object b)
			{
				return CompareCells((Cell)a, (Cell)b);
			}

			protected override int CompareCells(Cell cell1, Cell cell2)
			{
				// The type is read from the DataRow stored in the row's Tag, not from the cell
				// text. A row without that Tag would fail here.
				var type1 = (FsObjectType) ((DataRow) cell1.Row.Tag)["Type"];
				var type2 = (FsObjectType) ((DataRow) cell2.Row.Tag)["Type"];

				if ((cell1.Text == "..") && (cell2.Text == ".."))
					return 0;

				// The sign is inverted for any non-ascending order, so ".." outranks every other
				// entry whichever way the column is sorted.
				if (cell1.Text == "..")
				{
					if (sortOrder != SortOrder.Ascending) return 1;
					return -1;
				}

				if (cell2.Text == "..")
				{
					if (sortOrder != SortOrder.Ascending) return -1;
					return 1;
				}

				// Two folders, or two files as in the final return, are compared by their name
				// text alone.
				if ((type1 == FsObjectType.Folder) && (type2 == FsObjectType.Folder))
					return base.CompareCells(cell1, cell2);

				if (type1 == FsObjectType.Folder)
				{
					if (sortOrder != SortOrder.Ascending) return 1;
					return -1;
				}

				if (type2 == FsObjectType.Folder)
				{
					if (sortOrder != SortOrder.Ascending) return -1;
					return 1;
				}

				return base.CompareCells(cell1, cell2);
			}
		}

		/// <summary>
		/// Used only so confirmOverwrite can pass itself to Invoke.
		/// </summary>
		private delegate DialogResult ConfirmOverwriteDelegate(string fileName);

		/// <summary>
		/// Connects the current RemoteFileManagement to pathTextBox. The RemoteFileManagement
		/// setter swaps its DataSource, so the path box follows the new object.
		/// </summary>
		private readonly BindingSource bindingSource = new BindingSource();

		private readonly ImageList fileIcons = new ImageList();

		/// <summary>
		/// True only while datePredefinedFilterBox_SelectedIndexChanged is assigning both pickers.
		/// </summary>
		private bool predefinedChanged;

		/// <summary>
		/// Holds the current remote path, the root's subdirectories, parent navigation and the
		/// saved sort order. A GoToRootDirectory transaction replaces it.
		/// </summary>
		private RemoteFileManagement remoteFileManagement;

		/// <summary>
		/// "-1" means no row is to be reselected after the next load.
		/// </summary>
		private string lastSelection = "-1";

		/// <summary>
		/// Full local paths picked in sendFileButton_Click, read later by the upload branch of
		/// DoTransaction.
		/// </summary>
		private string[] sendingFiles;

		/// <summary>
		/// Built by the TableUpdate branch of DoTransaction and handed to the grid only in
		/// CompleteTransaction.
		/// </summary>
		private DataTable tableCache;

		/// <summary>
		/// 0 stands for the server itself. logPath then returns "serverLogs\", the request buttons
		/// do nothing, and no log commands are fetched.
		/// </summary>
		public int TerminalId;

		/// <summary>
		/// Must be set before RunTransaction, since both DoTransaction and CompleteTransaction
		/// branch on it.
		/// </summary>
		private TransactionType transactionType;

		/// <summary>
		/// Starts true, so the first assignment of false is the first one that runs the layout
		/// change in ShowOnlyLogs.
		/// </summary>
		private bool showOnlyLogs = true;

		private IContainer components;

		private KryptonPanel bottomMostPanel;

		private KryptonSplitContainer sideBarContainer;

		private KryptonLabel bottomPanel1;

		private KryptonHeaderGroup requestLogsHeaderGroup;


		private KryptonButton getFromServerButton;

		private KryptonButton openFileButton;

		private XPDataTable.XPDataTable dataTable;

		private ColumnModel dataColumnModel;

		private TextColumn number;

		private TextColumn parameterColumn;

		private TextColumn valueColumn;

		private TextColumn fileNameColumn;

		private ImageColumn cilentImageColumn;

		private ImageColumn serverImageColumn;

		private ImageColumn downloadingImageColumn;

		private KryptonButton openFolderButton;


		private KryptonButton queryLogsButton;

		private TextColumn sizeColumn;

		private KryptonHeaderGroup actionHeaderGroup;

		private ButtonSpecHeaderGroup goFilterButton;

		public DateTimePicker dateFilterBox;

		private TextColumn timeColumn;

		private Panel fillPanel;

		private ComboBox datePredefinedFilterBox;
		public DateTimePicker dateToFilterBox;
		public DateTimePicker dateFromFilterBox;
		private KryptonTextBox pathTextBox;
		private KryptonPanel pathPanel;
		private ImageColumn itemIcon;

		private KryptonButton sendFileButton;
		private KryptonButton downloadFileButton;
		private KryptonButton openAnyFileButton;




		private KryptonLabel dateToFilterLabel;
		private KryptonLabel kryptonLabel1;
		private KryptonLabel kryptonLabel2;
		private KryptonHeaderGroup requestScreensHeaderGroup;

		private KryptonButton queryScreenshotsButton;
		private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
		private ButtonSpecHeaderGroup buttonSpecHeaderGroup2;

		/// <summary>
		/// InitializeComponent must run first because every later step touches the controls it
		/// creates.
		/// </summary>
		public LogsManagementTab()
		{
			transactionType = TransactionType.TableUpdate;

			InitializeComponent();

			RefreshColors();

			dataTable.HeaderRenderer = new GradientHeaderRenderer();

			alignControls();

			// Images are added folder first and file second, so index 0 and 1 match
			// FsObjectType.Folder and FsObjectType.File in CompleteTransaction.
			fileIcons.ColorDepth = ColorDepth.Depth32Bit;
			fileIcons.ImageSize = new Size(16, 16);
			fileIcons.Images.Add(Resources.folder);
			fileIcons.Images.Add(Resources.file);

			// An empty root keeps bindingSource and the CurrentDirectoryPath reads non-null until
			// InitializeRemoteFileSystem loads the real root.
			RemoteFileManagement = new RemoteFileManagement(string.Empty, new List<string>());

			// With DataSourceUpdateMode.Never the box only displays CurrentDirectoryPath and never
			// writes back to RemoteFileManagement.
			pathTextBox.DataBindings.Add(new Binding("Text", bindingSource, "CurrentDirectoryPath", true,
				DataSourceUpdateMode.Never));
		}

		/// <summary>
		/// Gives the base class the grid's side of the split container.
		/// </summary>
		protected override Control GagParent
		{
			get { return sideBarContainer.Panel1; }
		}

		/// <summary>
		/// Going through this setter instead of the field keeps bindingSource pointing at the
		/// current object.
		/// </summary>
		private RemoteFileManagement RemoteFileManagement
		{
			get { return remoteFileManagement; }

			set
			{
				remoteFileManagement = value;
				bindingSource.DataSource = remoteFileManagement;
			}
		}

		public bool ShowOnlyLogs
		{
			get { return showOnlyLogs; }

			set
			{
				// The guard matters because the layout changes below are not symmetric and should
				// run only on a real switch.
				if (value == showOnlyLogs) return;

				if (value)
				{
					showHideAllFilesButtons(false);
					showHideLogButtons(true);
					// Logs mode uses fixed pixel positions for the folder button and the group
					// height.
					openFolderButton.Location = new Point(openFolderButton.Location.X, 137);
					actionHeaderGroup.Height = 241;
				}
				else
				{
					showHideLogButtons(false);
					showHideAllFilesButtons(true);
					// The group is sized to end 38 pixels below the bottom edge of the send
					// button.
					actionHeaderGroup.Height = sendFileButton.Top + sendFileButton.Height + 38;
				}

				showOnlyLogs = value;
			}
		}

		private void alignControls()
		{
			// Makes the surrounding panel one pixel shorter than the path box.
			pathPanel.Height = pathTextBox.Height - 1;
		}


		protected override void CompleteTransaction(bool successFlag)
		{
			// The log request box is shown only for a real terminal, not for the server entry with
			// id 0.
			requestLogsHeaderGroup.Visible =
				TerminalId != 0;

			// The screenshot box needs all three permission checks to pass.
			requestScreensHeaderGroup.Visible =
				RemoteServiceProvider.AllowPerformTasks &&
				RemoteServiceProvider.AllowGetConfigsTermInfoLogs &&
				RemoteServiceProvider.FeatureIsAllowed(Feature.TerminalManagementTakeScreenshot);

			base.CompleteTransaction(successFlag);

			// The fresh cache replaces the previous table model, so the comparer and all cell
			// images have to be set again below.
			dataTable.DataTable = tableCache;

			if (dataTable.TableModel == null) return;

			// ReSharper disable once PossibleNullReferenceException
			dataTable.TableModel.Table.ColumnModel.Columns[2].Comparer = typeof(FileNameComparer);

			foreach (Row r in dataTable.TableModel.Rows)
			{
				var dr = (DataRow) r.Tag;

				var cellItemIcon = r.Cells[(int) ColumnType.ItemIcon];
				var cellFileName = r.Cells[(int) ColumnType.FileName];
				var cellTime = r.Cells[(int) ColumnType.Time];
				var cellSize = r.Cells[(int) ColumnType.Size];
				var cellExistOnClient = r.Cells[(int) ColumnType.ExistOnClient];
				var cellExistOnServer = r.Cells[(int) ColumnType.ExistOnServer];
				var cellInRequest = r.Cells[(int) ColumnType.InRequest];

				// The Type column value, 0 or 1, picks the folder or file icon.
				cellItemIcon.Image = fileIcons.Images[(int) dr["Type"]];

				cellFileName.Text = dr["FileName"].ToString();
				cellTime.Text = dr["Time"] as string;
				// The unboxing to int matches the typeof(int) Size and Type columns that
				// DoTransaction creates.
				cellSize.Text = sizeFormat((int) dr["Size"], (FsObjectType) dr["Type"]);
				// The CommandGreen image marks presence; the Command image marks a pending request. Those
				// take priority over the loading mark in the same column.
				cellExistOnClient.Image = ((int) dr["Flags"] & (int) LogFileFlags.ExistOnClient) != 0 ? MainForm.Imagelist.Images[(int)ImageIndex.CommandGreen] : null;
				cellExistOnServer.Image = ((int) dr["Flags"] & (int) LogFileFlags.ExistOnServer) != 0 ? MainForm.Imagelist.Images[(int)ImageIndex.CommandGreen] : null;
				// For example, Flags 4 | 8 = 12 shows the Command image, while Flags 8 alone shows
				// CommandGreen.
				cellInRequest.Image = ((int)dr["Flags"] & ((int)LogFileFlags.InRequest)) != 0 ? MainForm.Imagelist.Images[(int)ImageIndex.Command] :
					((int)dr["Flags"] & ((int)LogFileFlags.LoadingFromTerminal)) != 0 ? MainForm.Imagelist.Images[(int)ImageIndex.CommandGreen] :
					null;
			}

			// In logs mode the list is always newest name first. Otherwise the user's last sort
			// order, saved in dataTable_EndSort, is kept.
			dataTable.Sort((int) ColumnType.FileName, ShowOnlyLogs ? SortOrder.Descending : remoteFileManagement.CurrentSortOrder);

			// Opening waits until the table is rebuilt so the downloaded file's ExistOnClient flag
			// is current.
			if (successFlag && transactionType == TransactionType.GetLogsFromServerAndOpen)
				openFile(true);
		}

		/// <summary>
		/// Returns the user's Yes or No answer. getOverwritingAndNewFilesOnServer treats anything
		/// other than Yes as a refusal to overwrite.
		/// </summary>
		private DialogResult confirmOverwrite(string fileName)
		{
			// Called from DoTransaction during an upload, so the message box is marshalled to the
			// UI thread when needed.
			if (InvokeRequired)
				return (DialogResult) Invoke(new ConfirmOverwriteDelegate(confirmOverwrite), fileName);

			return MessageBox.Show(this,
				string.Format("Файл '{0}' на сервере уже существует.\nПерезаписать?", fileName),
				"", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);

		}

		/// <summary>
		/// A folder row navigates, and ".." at the root is ignored. Otherwise the file is opened if
		/// it is already local, or downloaded first.
		/// </summary>
		private void dataTable_CellDoubleClick(object sender, CellMouseEventArgs e)
		{
			// Only the first selected item is used, even if several are selected.
			if (dataTable.SelectedItems.Length != 0)
			{
				var r = dataTable.SelectedItems[0];

				if ((FsObjectType) ((DataRow) r.Tag)["Type"] == FsObjectType.Folder)
				{
					var directoryName = r.Cells[(int) ColumnType.FileName].Text;

					// ".." is never entered as a folder name. At the root, where CanGoToParent is
					// false, a double-click on it does nothing.
					if ((directoryName == "..") && remoteFileManagement.CanGoToParent)
					{
						remoteFileManagement.ToParentDirectory();
						UpdateTable();
					}
					else if (directoryName != "..")
					{
						remoteFileManagement.EnterToDirectory(directoryName);
						UpdateTable();
					}

					return;
				}
			}

			// updateButtons enables openFileButton only when the selected row has a local copy, so
			// this branch opens the file without downloading it.
			if (openFileButton.Enabled)
			{
				openFileButton_Click(sender, e);
			}
			else if (getFromServerButton.Enabled || downloadFileButton.Enabled)
			{
				try
				{
					if (dataTable.SelectedItems.Length < 1) return;

					// In logs mode the file is fetched with GetLogFile and then opened by
					// CompleteTransaction. In all-files mode it is only downloaded.
					transactionType = ShowOnlyLogs ? TransactionType.GetLogsFromServerAndOpen : TransactionType.DownloadFilesFromServer;
					RunTransaction();
				}
				catch
				{
				}
			}
		}

		private void dataTable_CellKeyUp(object sender, CellKeyEventArgs e)
		{
			// Enter does the same as a double-click on the focused cell.
			if (e.KeyCode == Keys.Return)
				dataTable_CellDoubleClick(sender, new CellMouseEventArgs(e.Cell, e.Cell.Row.TableModel.Table, e.CellPos, e.CellRect));
		}

		private void dataTable_EndSort(object sender, ColumnEventArgs e)
		{
			// Counts rows in their new display order, so the Number column shows positions after
			// the sort instead of before it.
			var n = 0;

			foreach (Row r in dataTable.TableModel.Rows)
			{
				// With a ".." row, n++ numbers it 0 and the rest from 1; without it, ++n starts at
				// 1. In both cases n - 1 is the index of the current row, which the selection
				// restore below relies on.
				r.Cells[(int) ColumnType.Number].Text = (RemoteFileManagement.CanGoToParent ? n++ : ++n).ToString();

				if (r.Cells[(int)ColumnType.FileName].Text == lastSelection)
				{
					dataTable.TableModel.Selections.SelectCell(n - 1, (int) ColumnType.FileName);
					// Reset to "-1" so only the first matching row is reselected and a later sort
					// does not jump back to it.
					lastSelection = "-1";
				}
			}

			// This assumes FileNameComparer has put ".." at index 0; its number is blanked.
			if (RemoteFileManagement.CanGoToParent)
				dataTable.TableModel.Rows[0].Cells[(int) ColumnType.Number].Text = string.Empty;


			updateButtons();

			// Saved after each sort so the next CompleteTransaction in all-files mode sorts in the
			// user's chosen direction.
			remoteFileManagement.CurrentSortOrder = e.Column.SortOrder;
		}

		private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
		{
			updateButtons();
		}

		/// <summary>
		/// Keeps From no later than To by moving To forward. This is skipped while a preset is
		/// applying both values.
		/// </summary>
		private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
		{
			if (!predefinedChanged)
			{
				if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
					dateToFilterBox.Value = dateFromFilterBox.Value;

				setDatePredefined();
			}

			// Runs even during preset changes, so both pickers always end on whole-day bounds.
			fixDateTime();
		}

		private void datePredefinedFilterBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var firstDayOfWeek = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			// Days since the culture's first day of the week. For example, with Monday first and
			// today Wednesday: 3 - 1 = 2, so the week began two days ago. When Sunday is first,
			// DayOfWeek is already that count.
			var dayOfCurrentWeek = ((int) DateTime.Now.DayOfWeek - (int) firstDayOfWeek + 7) % 7;
			if (firstDayOfWeek == DayOfWeek.Sunday)
				dayOfCurrentWeek = (int) DateTime.Now.DayOfWeek;

			// Stops the ValueChanged handlers from cross-adjusting the range and recomputing the
			// preset while both pickers are being set here.
			predefinedChanged = true;
			// Index 0 is a custom range and has no case, so the pickers are left as they are.
			switch (datePredefinedFilterBox.SelectedIndex)
			{
				case 1: // За сегодня							
					dateFromFilterBox.Value = DateTime.Now;
					dateToFilterBox.Value = DateTime.Now;
					break;

				case 2: // За вчера
					dateFromFilterBox.Value = DateTime.Now.AddDays(-1);
					dateToFilterBox.Value = DateTime.Now.AddDays(-1);
					break;

				case 3: // За позавчера
					dateFromFilterBox.Value = DateTime.Now.AddDays(-2);
					dateToFilterBox.Value = DateTime.Now.AddDays(-2);
					break;

				case 4: // С начала недели
					// With Monday as the first day and today a Wednesday, dayOfCurrentWeek is 2,
					// so From is Monday and To is today.
					dateFromFilterBox.Value = DateTime.Now.AddDays(-dayOfCurrentWeek);
					dateToFilterBox.Value = DateTime.Now;
					break;

				case 5: // За прошлую неделю
					// On that Wednesday, -2 - 7 = -9 gives last week's Monday and -2 - 1 = -3
					// gives last Sunday.
					dateFromFilterBox.Value = DateTime.Now.AddDays(-dayOfCurrentWeek - 7);
					dateToFilterBox.Value = DateTime.Now.AddDays(-dayOfCurrentWeek - 1);
					break;

				case 6: // С начала месяца
					// On the 15th, 1 - 15 = -14 days gives the 1st of the current month.
					dateFromFilterBox.Value = DateTime.Now.AddDays(1 - DateTime.Now.Day);
					dateToFilterBox.Value = DateTime.Now;
					break;

				case 7: // За прошлый месяц
					// Runs from the first of the previous month to the day before the first of
					// this month. For example, on 15 March: 15 Feb minus 14 days gives 1 Feb, and
					// 15 March minus 15 days gives the last day of February.
					dateFromFilterBox.Value = DateTime.Now.AddMonths(-1).AddDays(1 - DateTime.Now.AddMonths(-1).Day);
					dateToFilterBox.Value = DateTime.Now.AddDays(-DateTime.Now.Day);
					break;
			}

			// The flag is cleared before fixDateTime, so the ValueChanged events it raises take
			// the normal path again.
			predefinedChanged = false;
			fixDateTime();
		}

		private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
		{
			if (!predefinedChanged)
			{
				// Mirrors the From handler: a To earlier than From pulls From back to the same
				// date.
				if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
					dateFromFilterBox.Value = dateToFilterBox.Value;

				setDatePredefined();
			}

			fixDateTime();
		}

		/// <summary>
		/// Each branch performs one remote action, then jumps to TableUpdate. That branch lists
		/// files and builds tableCache, and only TableUpdate ends with break.
		/// </summary>
		protected override void DoTransaction()
		{
			RemoteFileInfo[] remoteFiles;

			switch (transactionType)
			{
				case TransactionType.GoToRootDirectory:
					{
						// The root name and subdirectory list come from the server. The new
						// RemoteFileManagement starts at the root, with an empty current path.
						var rootDirectoryInfo = RemoteServiceProvider.Bridge.GetRemoteRootDirectoryInfo(RemoteServiceProvider.ClientId, TerminalId, ShowOnlyLogs);
						RemoteFileManagement = new RemoteFileManagement(rootDirectoryInfo.RootDirectoryName, rootDirectoryInfo.Subdirectories);
					}

					// Each action falls through to TableUpdate, so the table is rebuilt after
					// every transaction, including ones that return early.
					goto case TransactionType.TableUpdate;

				case TransactionType.GetLogsFromServer:
				case TransactionType.GetLogsFromServerAndOpen:
				case TransactionType.DownloadFilesFromServer:
					{
						// Reads the first selected row. getLogsFromServer and the double-click
						// path check that one exists, and updateButtons enables the download
						// button only when one does.
						var selectedRow = (DataRow)dataTable.SelectedItems[0].Tag;

						// A row that exists only locally or only as a request has nothing on the
						// server to download.
						if (((int)selectedRow["Flags"] & (int)LogFileFlags.ExistOnServer) == 0)
							goto case TransactionType.TableUpdate;

						var fileName = selectedRow["FileName"].ToString();
						var pathEnd = "logs";
						// A name containing "pic" is stored under "screenshots", the rest under
						// "logs". openFile applies the same rule, so both must change together.
						if (fileName.Contains("pic")) //пока разделяем файлы скринов от логов
							pathEnd = "screenshots";

						byte[] fileBuffer;

						// A plain download reads from the current remote directory. The log
						// variants ask for the file by name within the "logs" or "screenshots"
						// area.
						if (transactionType == TransactionType.DownloadFilesFromServer)
							fileBuffer = RemoteServiceProvider.Bridge.GetFileFromServer(RemoteServiceProvider.ClientId, TerminalId, RemoteFileManagement.CurrentDirectoryPath, fileName);
						else
							fileBuffer = RemoteServiceProvider.Bridge.GetLogFile(RemoteServiceProvider.ClientId, TerminalId, fileName, pathEnd);

						if (fileBuffer == null) goto case TransactionType.TableUpdate;

						// In all-files mode logPath returns the current remote path, so the local
						// copy lands in a matching relative folder.
						var localDirectory = Path.Combine(Program.LocalUserPath, logPath(pathEnd));

						if (!Directory.Exists(localDirectory)) Directory.CreateDirectory(localDirectory);

						fileName = Path.Combine(localDirectory, fileName);

						// The file name comes from the server row. If it is rooted or contains
						// "..", Path.Combine can point outside localDirectory, so such a download
						// is dropped and only the table is refreshed.
						if (!isInsideDirectory(localDirectory, fileName)) goto case TransactionType.TableUpdate;

						// FileMode.Create truncates any existing local copy before the new bytes
						// are written.
						using (var fileWriter = new BinaryWriter(File.Open(fileName, FileMode.Create)))
							fileWriter.Write(fileBuffer);
					}

					goto case TransactionType.TableUpdate;

				case TransactionType.RequestLogs:
					// The request date comes from dateFilterBox in the request box, not from the
					// From and To range pickers.
					RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new[] { TerminalId },
						CommandId.TerminalMonitoringGetLogs, dateFilterBox.Value.ToString("yyyy-MM-dd"), false);
					goto case TransactionType.TableUpdate;

				case TransactionType.RequestScreenshot:
					RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new[] { TerminalId },
						CommandId.TerminalMonitoringTakeScreenshot, "get_screenshot", false);
					goto case TransactionType.TableUpdate;

				case TransactionType.SendFilesToServerAndClent:
					{
						// Files the user chose not to overwrite are already removed here. An empty
						// list means no upload and only a table refresh.
						var overwritingAndNewFiles = getOverwritingAndNewFilesOnServer(sendingFiles);

						if (overwritingAndNewFiles.Count <= 0) goto case TransactionType.TableUpdate;

						var tempDirectory = Path.Combine(Program.LocalUserPath, "temp");

						if (!Directory.Exists(tempDirectory)) Directory.CreateDirectory(tempDirectory);

						var n = 0;
						string zippedFile;
						do
						{
							// Finds the first free temp name, starting from
							// "$$$uploadfiles001.tmp". The finally block below removes it even if
							// sending fails.
							zippedFile = Path.Combine(tempDirectory, string.Format("$$$uploadfiles{0:d3}.tmp", ++n));
						} while (File.Exists(zippedFile));

						var shortFileNames = new List<string>();
						try
						{
							foreach (var file in overwritingAndNewFiles)
							{
								// Every selected file is added to the same archive path, and the
								// short names are sent alongside it.
								SevenZip.ZipFile(zippedFile, file);
								shortFileNames.Add(Path.GetFileName(file));
							}

							var zippedBuffer = File.ReadAllBytes(zippedFile);
							RemoteServiceProvider.Bridge.SendFilesToServer(RemoteServiceProvider.ClientId,
								TerminalId, remoteFileManagement.CurrentDirectoryPath, zippedBuffer,
								shortFileNames);
						}
						finally { if (File.Exists(zippedFile)) File.Delete(zippedFile); }

						// Copies of the uploaded files are also written to the local folder, so
						// the rebuilt table marks them ExistOnClient as well as ExistOnServer.
						var localDirectory = Path.Combine(Program.LocalUserPath, logPath("logs"));

						if (!Directory.Exists(localDirectory)) Directory.CreateDirectory(localDirectory);

						foreach (var uploadingFile in overwritingAndNewFiles)
						{
							var fileName = Path.Combine(localDirectory, Path.GetFileName(uploadingFile));
							var fileBuffer = File.ReadAllBytes(uploadingFile);

							using (var fileWriter = new BinaryWriter(File.Open(fileName, FileMode.Create)))
								fileWriter.Write(fileBuffer);
						}
					}

					goto case TransactionType.TableUpdate;

				// Reached only by a TransactionType value that no case handles.
				default:
					throw new InvalidOperationException();

				case TransactionType.TableUpdate:
					// The current selection is remembered before rebuilding so dataTable_EndSort
					// can select it again.
					if (dataTable.SelectedItems.Length >= 1)
						lastSelection = ((DataRow)dataTable.SelectedItems[0].Tag)["FileName"].ToString();
					else
						lastSelection = "-1";

					// Stays null in all-files mode, and the request loop below is then skipped.
					string[] cfgLogCommands = null;

					if (ShowOnlyLogs)
					{
						// The picker values already span whole days because of fixDateTime, so the
						// From date is included from midnight and the To date up to its last
						// millisecond.
						remoteFiles = RemoteServiceProvider.Bridge.GetLogsList(RemoteServiceProvider.ClientId, TerminalId,
							dateFromFilterBox.Value, dateToFilterBox.Value);

						// A terminal id of 0 has no pending log commands, so none are asked for.
						cfgLogCommands = TerminalId == 0 ? new string[0] :
							RemoteServiceProvider.Bridge.GetLogCommandsList(RemoteServiceProvider.ClientId, TerminalId);
					}
					else
					{
						remoteFiles = RemoteServiceProvider.Bridge.GetFileList(RemoteServiceProvider.ClientId, TerminalId,
							remoteFileManagement.CurrentDirectoryPath);
					}

					// локальные файлы
					var localFiles = new List<RemoteFileInfo>();
					// In all-files mode logPath ignores pe, so both passes read the same
					// directory. The keyed merge below folds the repeated entries into one row.
					var pathEnds = new[] { "logs", "screenshots" };

					foreach (var pe in pathEnds)
					{
						var localDirectory = Path.Combine(Program.LocalUserPath, logPath(pe));

						if (!Directory.Exists(localDirectory)) continue;

						var directoryInfo = new DirectoryInfo(localDirectory);

						// The condition reduces to ShowOnlyLogs or a non-root path. At the
						// all-files root only matching folders are listed, not local files.
						if (ShowOnlyLogs || (!ShowOnlyLogs && !String.IsNullOrEmpty(RemoteFileManagement.CurrentDirectoryPath)))
						{
							foreach (var fi in directoryInfo.GetFiles())
							{
								var rfi = new RemoteFileInfo
								{
									Name = fi.Name,
									Size = (int)fi.Length,
									Time = fi.LastWriteTime,
									Attributes = fi.Attributes
								};

								localFiles.Add(rfi);
							}
						}

						// Logs mode lists files only and never local subfolders.
						if (ShowOnlyLogs) continue;

						foreach (var fi in directoryInfo.GetDirectories())
						{
							// At the root, a local folder is listed only if its name occurs,
							// ignoring case, inside one of the root's Subdirectories entries.
							// Below the root, all local folders are listed.
							if (!String.IsNullOrEmpty(RemoteFileManagement.CurrentDirectoryPath) ||
							    RemoteFileManagement.Subdirectories.Any(s => s.Contains(fi.Name, StringComparison.OrdinalIgnoreCase)))
							{
								var rfi = new RemoteFileInfo
								{
									Name = fi.Name,
									Size = 0,
									Time = fi.LastWriteTime,
									Attributes = fi.Attributes
								};


								localFiles.Add(rfi);
							}
						}
					}

					// Each row is keyed so that one file seen locally and on the server collapses
					// into one row. A request entry is keyed by its lower-cased name. A real file
					// is keyed by lower-cased name plus size. For example, "App.log" of 2048 bytes
					// becomes "app.log2048". If it exists on both sides it ends up with Flags 1|2
					// = 3, but sizes 2048 and 4096 give two separate rows.
					var fileList = new Dictionary<string, FInfo>();

					// ".." is stored under its own name, so only a server or local entry also
					// named ".." could merge into it.
					if (RemoteFileManagement.CanGoToParent)
					{
						var fi = new FInfo
						{
							Name = "..",
							Size = 0,
							Type = FsObjectType.Folder
						};

						fileList[fi.Name] = fi;
					}

					// Pending requests have no file yet, so they show the time the table was
					// built.
					var currentDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

					if (cfgLogCommands != null)
					{
						foreach (var cfgLog in cfgLogCommands)
						{
							// The key is the lower-cased name without a size, so the first local
							// or server file with that name takes the request over.
							var cfgKey = cfgLog.ToLower();
							var fileInfo = new FInfo();

							fileInfo.Flags |= (int) LogFileFlags.InRequest;
							fileInfo.Name = cfgLog;
							fileInfo.Time = currentDateTime;
							fileInfo.Type = FsObjectType.File;

							fileList[cfgKey] = fileInfo;
						}
					}

					// A pending request with the same name is taken over and its name key removed,
					// so the row keeps the InRequest flag and gains ExistOnClient. Otherwise an
					// earlier entry with the same name and size is merged into.
					foreach (var file in localFiles)
					{
						// The same key pair as in the request loop: the name-only key k finds a
						// request, and the name-plus-size key ik finds an earlier file.
						var k = file.Name.ToLower();
						var ik = k + file.Size;

						FInfo fileInfo;

						if (fileList.ContainsKey(k))
						{
							fileInfo = fileList[k];
							fileList.Remove(k);
						}
						else if (fileList.ContainsKey(ik))
							fileInfo = fileList[ik];
						else
							fileInfo = new FInfo();

						fileInfo.Flags |= (int)LogFileFlags.ExistOnClient;
						fileInfo.Name = file.Name;
						fileInfo.Size = file.Size;
						fileInfo.Time = file.Time.ToString("yyyy-MM-dd HH:mm");
						fileInfo.Type = ((file.Attributes & FileAttributes.Directory) != 0) ? FsObjectType.Folder : FsObjectType.File;

						fileList[ik] = fileInfo;
					}

					foreach (var file in remoteFiles)
					{
						var k = file.Name.ToLower();
						var isUpdated = false;

						// A server name ending in ".download" is a file still coming from the
						// terminal. "a.log.download" is matched under "a.log" and flagged
						// LoadingFromTerminal instead of ExistOnServer. The length check skips a
						// name that is only the suffix.
						if (k.Length > ".download".Length)
							isUpdated = k.Substring(k.Length - ".download".Length) == ".download";

						if (isUpdated)
							k = k.Substring(0, (k.Length - ".download".Length));

						var ik = k + file.Size;

						FInfo fileInfo;

						// A server file can also take over a request. It then carries InRequest
						// together with ExistOnServer or LoadingFromTerminal.
						if (fileList.ContainsKey(k))
						{
							fileInfo = fileList[k];
							fileList.Remove(k);
						}
						else if (fileList.ContainsKey(ik))
							fileInfo = fileList[ik];
						else
							fileInfo = new FInfo();


						fileInfo.Flags |= isUpdated ? (int)LogFileFlags.LoadingFromTerminal : (int)LogFileFlags.ExistOnServer;

						if (isUpdated)
						{
							// The suffix is cut from the original-case name so the row shows
							// "a.log", not the lower-cased key.
							fileInfo.Name = file.Name.Substring(0, (file.Name.Length - ".download".Length));
						}
						else
						{
							fileInfo.Name = file.Name;
						}

						fileInfo.Size = file.Size;
						fileInfo.Time = file.Time.ToString("yyyy-MM-dd HH:mm");
						fileInfo.Type = ((file.Attributes & FileAttributes.Directory) != 0) ? FsObjectType.Folder : FsObjectType.File;

						fileList[ik] = fileInfo;
					}

					// Type is stored as int, and CompleteTransaction and FileNameComparer cast it
					// back to FsObjectType.
					tableCache = new DataTable();
					tableCache.Columns.Add("FileName", typeof(string));
					tableCache.Columns.Add("Time", typeof(string));
					tableCache.Columns.Add("Size", typeof(int));
					tableCache.Columns.Add("Flags", typeof(int));
					tableCache.Columns.Add("Type", typeof(int));

					// Rows follow the dictionary's enumeration order. The Sort in
					// CompleteTransaction sets the displayed order.
					foreach (var ik in fileList.Keys)
						tableCache.Rows.Add(fileList[ik].Name,
							fileList[ik].Time,
							fileList[ik].Size,
							fileList[ik].Flags,
							(int)fileList[ik].Type);

					break;
			}
		}

		/// <summary>
		/// A trailing separator is appended so "…\logs" does not accept "…\logs2\x". The comparison
		/// ignores case, as Windows paths do.
		/// </summary>
		private static bool isInsideDirectory(string directory, string path)
		{
			var baseFull = Path.GetFullPath(directory)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			var full = Path.GetFullPath(path);

			return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
		}

		private void downloadFileButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.DownloadFilesFromServer;
			RunTransaction();
		}

		private void fixDateTime()
		{
			// Both the From and To pickers are set to times within their own dates, so the dates
			// the user picked are kept.
			dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
			// The range is widened to whole days: From becomes 00:00:00.000 and To becomes
			// 23:59:59.999 of its date. Assigning Value raises ValueChanged again, but the second
			// pass sets the same values.
			dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
		}

		private void getFromServerButton_Click(object sender, EventArgs e)
		{
			getLogsFromServer();
		}

		/// <summary>
		/// Функция запроса файлов (логов) с терминала
		/// </summary>
		private void getLogsFromServer()
		{
			// With nothing selected no transaction starts, so DoTransaction never reads an empty
			// selection from this path.
			if (dataTable.SelectedItems.Length < 1) return;

			transactionType = TransactionType.GetLogsFromServer;
			RunTransaction();
		}

		/// <summary>
		/// Returns the chosen files that are new on the server or that the user agreed to
		/// overwrite. Names are matched by file name only, ignoring case. An empty result skips the
		/// upload.
		/// </summary>
		private List<string> getOverwritingAndNewFilesOnServer(IEnumerable<string> sendFiles)
		{
			var ret = new List<string>();
			var sendFilesDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

			// Two chosen files with the same name, ignoring case, make Add throw
			// ArgumentException.
			foreach (var sendFile in sendFiles)
				sendFilesDictionary.Add(Path.GetFileName(sendFile), sendFile);

			foreach (Row r in dataTable.TableModel.Rows)
			{
				var dr = (DataRow)r.Tag;
				var type = (FsObjectType)dr["Type"];
				// Cells[2] is the FileName column, whose text CompleteTransaction sets from the
				// row's FileName value.
				var fileName = r.Cells[2].Text;

				// Only file rows that already exist on the server and share a name with a chosen
				// file trigger the question. Folders and local-only rows do not.
				var overwritingFile = type == FsObjectType.File &&
						sendFilesDictionary.ContainsKey(fileName) &&
						((int)dr["Flags"] & (int)LogFileFlags.ExistOnServer) != 0;

				if (overwritingFile && (confirmOverwrite(fileName) != DialogResult.Yes))
					sendFilesDictionary.Remove(fileName);
			}

			// The values are the full local paths, so the upload can read and archive them.
			ret.AddRange(sendFilesDictionary.Values);

			return ret;
		}

		/// <summary>
		/// Функция выводит содержимое корневой директории
		/// </summary>
		public void InitializeRemoteFileSystem()
		{
			// Resets browsing to the server's root. The TableUpdate that follows lists it.
			transactionType = TransactionType.GoToRootDirectory;
			RunTransaction();
		}

		/// <summary>
		/// The local folder under Program.LocalUserPath. Terminal 42 with "logs" gives
		/// "cfgs\42\logs\". Terminal 0 always gives "serverLogs\", whatever path is passed. In
		/// all-files mode it is the current remote directory path, or empty at the root.
		/// </summary>
		private string logPath(string path)
		{
			if (ShowOnlyLogs)
			{
				return TerminalId != 0 ? ("cfgs\\" + TerminalId + "\\" + path + "\\") : "serverLogs\\";
			}
			if (!String.IsNullOrEmpty(RemoteFileManagement.CurrentDirectoryPath))
			{
				return RemoteFileManagement.CurrentDirectoryPath + "\\";
			}

			return String.Empty;
		}

		private void openAnyFileButton_Click(object sender, EventArgs e)
		{
			openFile(false);
		}

		/// <summary>
		/// With check true, a row without ExistOnClient is ignored. The "open any" button passes
		/// false and tries the path anyway.
		/// </summary>
		private void openFile(bool check)
		{
			if (dataTable.SelectedItems.Length < 1) return;

			var selectedRow = (DataRow)dataTable.SelectedItems[0].Tag;

			if (check && (((int)selectedRow["Flags"] & (int)LogFileFlags.ExistOnClient) == 0)) return;

			var fileName = selectedRow["FileName"].ToString();
			var pathEnd = "logs";
			if (fileName.Contains("pic")) //пока разделяем файлы скринов от логов
				pathEnd = "screenshots";

			// The path is built with the same "pic" rule and logPath as the download branch, so it
			// points where that download wrote the file.
			var fullPath = Path.Combine(Program.LocalUserPath, logPath(pathEnd) + fileName);


			// попытка файлы открыть любым способом
			try
			{
				// Tries the shell association first. Then a ".7z" file is unpacked next to itself
				// and the result opened. Anything else goes to Notepad, and failure there is
				// ignored.
				Process.Start(fullPath);
			}
			catch
			{
				try
				{
					const string extFileZip = ".7z";
					if (fullPath.Length > extFileZip.Length &&
						fullPath.IndexOf(extFileZip, StringComparison.OrdinalIgnoreCase) == fullPath.Length - extFileZip.Length)
					{
						// разархивировать архив
						var str = fullPath.Substring(0, fullPath.Length - extFileZip.Length);
						SevenZip.Unzip(fullPath, str);
						Process.Start(str);
					}
					else
					{
						//если не получилось открыть любой файл по расширению, то текстовым редактором
						Process.Start("notepad.exe", fullPath);
					}
				}
				catch { } // не получилось и текстовыем способом открыть - не открываем
			}
		}

		private void openFileButton_Click(object sender, EventArgs e)
		{
			openFile(true);
		}

		private void openFolderButton_Click(object sender, EventArgs e)
		{
			// In logs mode this is the terminal's or the server's logs folder. In all-files mode
			// it is the local folder for the current remote path.
			var localDirectory = Path.Combine(Program.LocalUserPath, logPath("logs"));

			try { Process.Start(localDirectory); }
			catch { }
		}

		private void queryLogsButton_Click(object sender, EventArgs e)
		{
			// With no terminal selected nothing is queued.
			if (TerminalId == 0) return;

			transactionType = TransactionType.RequestLogs;
			RunTransaction();
		}

		private void queryScreenshotsButton_Click(object sender, EventArgs e)
		{
			if (TerminalId == 0) return;

			transactionType = TransactionType.RequestScreenshot;
			RunTransaction();
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{
			UpdateTable();
		}

		public void RefreshColors()
		{
			// Repaints from InterfaceSettings, so it can be called again after the colour settings
			// change.
			fillPanel.BackColor = InterfaceSettings.ColorStatus;

			InterfaceSettings.PaintXpTable(dataTable);
			InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(requestLogsHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(requestScreensHeaderGroup);
		}

		private void sendFileButton_Click(object sender, EventArgs e)
		{
			using (var fileDialog = new OpenFileDialog())
			{
				fileDialog.CheckFileExists = true;
				fileDialog.Multiselect = true;
				fileDialog.RestoreDirectory = true;

				// Cancelling the dialog leaves sendingFiles as it was and starts no transaction.
				if (fileDialog.ShowDialog(this) != DialogResult.OK) return;

				sendingFiles = fileDialog.FileNames;
			}

			transactionType = TransactionType.SendFilesToServerAndClent;
			RunTransaction();
		}

		public void SetCaptions()
		{
			// Fills the button text from a resource format, using a caption that InterfaceSettings
			// supplies.
			queryLogsButton.Text = String.Format(Resources.LogsManagementTab_QueryLogsButtonText,
				InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
		}

		/// <summary>
		/// Selects the preset that matches the picked dates, or 0 for a custom range. Order
		/// matters: when today is the first day of the week or month, "today" is matched before
		/// "since start of week/month".
		/// </summary>
		private void setDatePredefined()
		{
			var dateStart = dateFromFilterBox.Value.Date;
			var dateEnd = dateToFilterBox.Value.Date;
			var now = DateTime.Now.Date;

			var firstDayOfWeek = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			// The same week offset as in datePredefinedFilterBox_SelectedIndexChanged. Both must
			// stay equal for presets to round-trip.
			var dayOfCurrentWeek = ((int) DateTime.Now.DayOfWeek - (int) firstDayOfWeek + 7) % 7;
			if (firstDayOfWeek == DayOfWeek.Sunday)
				dayOfCurrentWeek = (int) DateTime.Now.DayOfWeek;

			if ((dateStart == now) &&
			    (dateEnd == now))
			{
				datePredefinedFilterBox.SelectedIndex = 1;
			}
			else if ((dateStart == now.AddDays(-1)) &&
			         (dateEnd == now.AddDays(-1)))
			{
				datePredefinedFilterBox.SelectedIndex = 2;
			}
			else if ((dateStart == now.AddDays(-2)) &&
			         (dateEnd == now.AddDays(-2)))
			{
				datePredefinedFilterBox.SelectedIndex = 3;
			}
			else if ((dateStart == now.AddDays(-dayOfCurrentWeek)) &&
			         (dateEnd >= now))
			{
				// On that Wednesday with Monday first, a From of Monday and a To of today or later
				// selects index 4.
				datePredefinedFilterBox.SelectedIndex = 4;
			}
			else if ((dateStart == now.AddDays(-dayOfCurrentWeek - 7)) &&
			         (dateEnd == now.AddDays(-dayOfCurrentWeek - 1)))
			{
				datePredefinedFilterBox.SelectedIndex = 5;
			}
			else if ((dateStart == now.AddDays(1 - now.Day)) &&
			         (dateEnd >= now))
			{
				// "Since start of month" also accepts a To after today, as "since start of week"
				// does.
				datePredefinedFilterBox.SelectedIndex = 6;
			}
			else if ((dateStart == now.AddMonths(-1).AddDays(1 - now.AddMonths(-1).Day)) &&
			         (dateEnd == now.AddDays(-now.Day)))
			{
				datePredefinedFilterBox.SelectedIndex = 7;
			}
			else
			{
				// Any other range selects index 0, which does not change the pickers.
				datePredefinedFilterBox.SelectedIndex = 0;
			}
		}

		private void showHideAllFilesButtons(bool show)
		{
			openAnyFileButton.Visible = show;
			downloadFileButton.Visible = show;
			sendFileButton.Visible = show;
		}

		private void showHideLogButtons(bool show)
		{
			kryptonLabel2.Visible = show;
			kryptonLabel1.Visible = show;
			dateFromFilterBox.Visible = show;
			dateToFilterLabel.Visible = show;
			dateToFilterBox.Visible = show;
			datePredefinedFilterBox.Visible = show;

			openFileButton.Visible = show;
			openFolderButton.Visible = show;
			getFromServerButton.Visible = show;
		}

		/// <summary>
		/// For example, 1536 gives 1.5 KB with two decimals, and 3 145 728 gives 3 MB. Folders show
		/// the resource text instead of a size.
		/// </summary>
		private static string sizeFormat(int size, FsObjectType type)
		{
			// 1023 gives "1023 Bytes" and 1024 gives "1.00 KB". The F format uses the current
			// culture's decimal separator.
			if (type == FsObjectType.File)
			{
				if (size < 1024)
					return (String.Format("{0} Bytes", size));
				if (size < 1048576)
					return (String.Format("{0:F} KB", (size / 1024.0)));

				return (String.Format("{0:F} MB", (size / 1048576.0)));
			}

			return Resources.LogsManagementTab_FolderText;
		}

		/// <summary>
		/// Every action is first disabled, then enabled by the selected row's flags. Download and
		/// "open any" apply only to files, never folders.
		/// </summary>
		private void updateButtons()
		{
			// Uploads need a non-root remote directory, because the upload sends
			// CurrentDirectoryPath as the target.
			sendFileButton.Enabled = !String.IsNullOrEmpty(RemoteFileManagement.CurrentDirectoryPath);

			downloadFileButton.Enabled =
				openAnyFileButton.Enabled =
					openFileButton.Enabled =
						getFromServerButton.Enabled = false;

			if (dataTable.SelectedItems.Length < 1) return;

			var selectedRow = (DataRow)dataTable.SelectedItems[0].Tag;

			if (((int)selectedRow["Flags"] & (int)LogFileFlags.ExistOnServer) != 0)
			{
				getFromServerButton.Enabled = true;
				// A folder on the server enables the get button but not download.
				downloadFileButton.Enabled = (FsObjectType)selectedRow["Type"] == FsObjectType.File;
			}

			if (((int)selectedRow["Flags"] & (int)LogFileFlags.ExistOnClient) == 0) return;

			openFileButton.Enabled = true;
			// Folders with a local copy can be opened with the open button but not with "open
			// any".
			openAnyFileButton.Enabled = (FsObjectType)selectedRow["Type"] == FsObjectType.File;
		}

		public void UpdateTable()
		{
			// Refreshes the current mode without changing the directory or any filter.
			transactionType = TransactionType.TableUpdate;
			RunTransaction();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components container, then lets the base class release the
			// rest.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires every grid and button event handler. The column order added
		/// here defines the ColumnType indexes, with FileName at index 2.
		/// </summary>
		private void InitializeComponent()
		{
			var logsController = new ComponentResourceManager(typeof(LogsManagementTab));
			var dataSourceColumnBinder1 = new DataSourceColumnBinder();
			var dragDropRenderer1 = new DragDropRenderer();
			this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.bottomPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dataTable = new XPDataTable.XPDataTable();
			this.dataColumnModel = new XPTable.Models.ColumnModel();
			this.number = new XPTable.Models.TextColumn();
			this.itemIcon = new XPTable.Models.ImageColumn();
			this.fileNameColumn = new XPTable.Models.TextColumn();
			this.timeColumn = new XPTable.Models.TextColumn();
			this.sizeColumn = new XPTable.Models.TextColumn();
			this.cilentImageColumn = new XPTable.Models.ImageColumn();
			this.serverImageColumn = new XPTable.Models.ImageColumn();
			this.downloadingImageColumn = new XPTable.Models.ImageColumn();
			this.pathPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.pathTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.fillPanel = new System.Windows.Forms.Panel();
			this.requestScreensHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.queryScreenshotsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.requestLogsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.dateFilterBox = new System.Windows.Forms.DateTimePicker();
			this.queryLogsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.datePredefinedFilterBox = new System.Windows.Forms.ComboBox();
			this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
			this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
			this.dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.openFileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.getFromServerButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.openFolderButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.sendFileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.downloadFileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.openAnyFileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.parameterColumn = new XPTable.Models.TextColumn();
			this.valueColumn = new XPTable.Models.TextColumn();
			this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			var dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			var dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
			this.sideBarContainer.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
			this.sideBarContainer.Panel2.SuspendLayout();
			this.sideBarContainer.SuspendLayout();
			this.bottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pathPanel)).BeginInit();
			this.pathPanel.SuspendLayout();
			this.fillPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.requestScreensHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.requestScreensHeaderGroup.Panel)).BeginInit();
			this.requestScreensHeaderGroup.Panel.SuspendLayout();
			this.requestScreensHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.requestLogsHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.requestLogsHeaderGroup.Panel)).BeginInit();
			this.requestLogsHeaderGroup.Panel.SuspendLayout();
			this.requestLogsHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).BeginInit();
			this.actionHeaderGroup.Panel.SuspendLayout();
			this.actionHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dateFromFilterLabel
			// 
			logsController.ApplyResources(dateFromFilterLabel, "dateFromFilterLabel");
			dateFromFilterLabel.Name = "dateFromFilterLabel";
			dateFromFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			dateFromFilterLabel.TabStop = false;
			dateFromFilterLabel.Values.Text = logsController.GetString("dateFromFilterLabel.Values.Text");
			// 
			// sideBarContainer
			// 
			this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
			logsController.ApplyResources(this.sideBarContainer, "sideBarContainer");
			this.sideBarContainer.Name = "sideBarContainer";
			this.sideBarContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			// 
			// sideBarContainer.Panel1
			// 
			this.sideBarContainer.Panel1.Controls.Add(this.bottomPanel1);
			// 
			// sideBarContainer.Panel2
			// 
			logsController.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
			this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
			this.sideBarContainer.Panel2.Controls.Add(this.requestLogsHeaderGroup);
			this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
			// 
			// bottomPanel1
			// 
			this.bottomPanel1.Controls.Add(this.dataTable);
			this.bottomPanel1.Controls.Add(this.pathPanel);
			logsController.ApplyResources(this.bottomPanel1, "bottomPanel1");
			this.bottomPanel1.Name = "bottomPanel1";
			this.bottomPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			// 
			// dataTable
			// 
			this.dataTable.BorderColor = System.Drawing.Color.Black;
			this.dataTable.ColumnModel = this.dataColumnModel;
			this.dataTable.DataMember = null;
			this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
			logsController.ApplyResources(this.dataTable, "dataTable");
			dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
			this.dataTable.DragDropRenderer = dragDropRenderer1;
			this.dataTable.EnableHeaderContextMenu = false;
			this.dataTable.EnableToolTips = true;
			this.dataTable.ExtraRowHeight = 4;
			this.dataTable.FileNameSettings = null;
			this.dataTable.FullRowSelect = true;
			this.dataTable.GridLines = XPTable.Models.GridLines.Both;
			this.dataTable.GridLinesContrainedToData = false;
			this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
			this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataTable.Name = "dataTable";
			this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
			this.dataTable.TableModel = null;
			this.dataTable.ToolTipAutomaticDelay = 100;
			this.dataTable.ToolTipAutoPopDelay = 100;
			this.dataTable.ToolTipInitialDelay = 100;
			this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
			this.dataTable.CellKeyUp += new XPTable.Events.CellKeyEventHandler(this.dataTable_CellKeyUp);
			this.dataTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
			this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
			this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.number,
            this.itemIcon,
            this.fileNameColumn,
            this.timeColumn,
            this.sizeColumn,
            this.cilentImageColumn,
            this.serverImageColumn,
            this.downloadingImageColumn});
			this.dataColumnModel.HeaderHeight = 30;
			// 
			// number
			// 
			logsController.ApplyResources(this.number, "number");
			this.number.Editable = false;
			this.number.IsTextTrimmed = false;
			this.number.Resizable = false;
			this.number.Selectable = false;
			this.number.Sortable = false;
			// 
			// itemIcon
			// 
			logsController.ApplyResources(this.itemIcon, "itemIcon");
			this.itemIcon.DrawText = false;
			this.itemIcon.IsTextTrimmed = false;
			this.itemIcon.Resizable = false;
			this.itemIcon.Selectable = false;
			this.itemIcon.Sortable = false;
			// 
			// fileNameColumn
			// 
			this.fileNameColumn.Editable = false;
			this.fileNameColumn.IsTextTrimmed = false;
			logsController.ApplyResources(this.fileNameColumn, "fileNameColumn");
			// 
			// timeColumn
			// 
			logsController.ApplyResources(this.timeColumn, "timeColumn");
			this.timeColumn.Editable = false;
			this.timeColumn.IsTextTrimmed = false;
			// 
			// sizeColumn
			// 
			logsController.ApplyResources(this.sizeColumn, "sizeColumn");
			this.sizeColumn.Editable = false;
			this.sizeColumn.IsTextTrimmed = false;
			// 
			// cilentImageColumn
			// 
			logsController.ApplyResources(this.cilentImageColumn, "cilentImageColumn");
			this.cilentImageColumn.DrawText = false;
			this.cilentImageColumn.IsTextTrimmed = false;
			this.cilentImageColumn.Resizable = false;
			this.cilentImageColumn.Selectable = false;
			this.cilentImageColumn.Sortable = false;
			// 
			// serverImageColumn
			// 
			logsController.ApplyResources(this.serverImageColumn, "serverImageColumn");
			this.serverImageColumn.IsTextTrimmed = false;
			this.serverImageColumn.Resizable = false;
			this.serverImageColumn.Selectable = false;
			this.serverImageColumn.Sortable = false;
			// 
			// downloadingImageColumn
			// 
			logsController.ApplyResources(this.downloadingImageColumn, "downloadingImageColumn");
			this.downloadingImageColumn.IsTextTrimmed = false;
			this.downloadingImageColumn.Resizable = false;
			this.downloadingImageColumn.Selectable = false;
			this.downloadingImageColumn.Sortable = false;
			// 
			// pathPanel
			// 
			this.pathPanel.Controls.Add(this.pathTextBox);
			logsController.ApplyResources(this.pathPanel, "pathPanel");
			this.pathPanel.Name = "pathPanel";
			this.pathPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			// 
			// pathTextBox
			// 
			logsController.ApplyResources(this.pathTextBox, "pathTextBox");
			this.pathTextBox.Name = "pathTextBox";
			this.pathTextBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.pathTextBox.ReadOnly = true;
			// 
			// fillPanel
			// 
			this.fillPanel.Controls.Add(this.requestScreensHeaderGroup);
			logsController.ApplyResources(this.fillPanel, "fillPanel");
			this.fillPanel.Name = "fillPanel";
			// 
			// requestScreensHeaderGroup
			// 
			logsController.ApplyResources(this.requestScreensHeaderGroup, "requestScreensHeaderGroup");
			this.requestScreensHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
			this.requestScreensHeaderGroup.Collapsed = true;
			this.requestScreensHeaderGroup.HeaderVisibleSecondary = false;
			this.requestScreensHeaderGroup.Name = "requestScreensHeaderGroup";
			// 
			// requestScreensHeaderGroup.Panel
			// 
			this.requestScreensHeaderGroup.Panel.Controls.Add(this.queryScreenshotsButton);
			this.requestScreensHeaderGroup.ValuesPrimary.Heading = logsController.GetString("requestScreensHeaderGroup.ValuesPrimary.Heading");
			this.requestScreensHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(logsController.GetObject("requestScreensHeaderGroup.ValuesPrimary.Image")));
			// 
			// queryScreenshotsButton
			// 
			logsController.ApplyResources(this.queryScreenshotsButton, "queryScreenshotsButton");
			this.queryScreenshotsButton.Name = "queryScreenshotsButton";
			this.queryScreenshotsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.queryScreenshotsButton.Values.Text = logsController.GetString("queryScreenshotsButton.Values.Text");
			this.queryScreenshotsButton.Click += new System.EventHandler(this.queryScreenshotsButton_Click);
			// 
			// requestLogsHeaderGroup
			// 
			logsController.ApplyResources(this.requestLogsHeaderGroup, "requestLogsHeaderGroup");
			this.requestLogsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
			this.requestLogsHeaderGroup.Collapsed = true;
			this.requestLogsHeaderGroup.HeaderVisibleSecondary = false;
			this.requestLogsHeaderGroup.Name = "requestLogsHeaderGroup";
			// 
			// requestLogsHeaderGroup.Panel
			// 
			this.requestLogsHeaderGroup.Panel.Controls.Add(dateFromFilterLabel);
			this.requestLogsHeaderGroup.Panel.Controls.Add(dateRangeFilterLabel);
			this.requestLogsHeaderGroup.Panel.Controls.Add(this.dateFilterBox);
			this.requestLogsHeaderGroup.Panel.Controls.Add(this.queryLogsButton);
			this.requestLogsHeaderGroup.ValuesPrimary.Heading = logsController.GetString("requestLogsHeaderGroup.ValuesPrimary.Heading");
			this.requestLogsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(logsController.GetObject("requestLogsHeaderGroup.ValuesPrimary.Image")));
			// 
			// dateRangeFilterLabel
			// 
			logsController.ApplyResources(dateRangeFilterLabel, "dateRangeFilterLabel");
			dateRangeFilterLabel.Name = "dateRangeFilterLabel";
			dateRangeFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			dateRangeFilterLabel.TabStop = false;
			dateRangeFilterLabel.Values.Text = logsController.GetString("dateRangeFilterLabel.Values.Text");
			// 
			// dateFilterBox
			// 
			logsController.ApplyResources(this.dateFilterBox, "dateFilterBox");
			this.dateFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateFilterBox.Name = "dateFilterBox";
			// 
			// queryLogsButton
			// 
			logsController.ApplyResources(this.queryLogsButton, "queryLogsButton");
			this.queryLogsButton.Name = "queryLogsButton";
			this.queryLogsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.queryLogsButton.Values.Text = logsController.GetString("queryLogsButton.Values.Text");
			this.queryLogsButton.Click += new System.EventHandler(this.queryLogsButton_Click);
			// 
			// actionHeaderGroup
			// 
			logsController.ApplyResources(this.actionHeaderGroup, "actionHeaderGroup");
			this.actionHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
			this.actionHeaderGroup.HeaderVisibleSecondary = false;
			this.actionHeaderGroup.Name = "actionHeaderGroup";
			// 
			// actionHeaderGroup.Panel
			// 
			this.actionHeaderGroup.Panel.Controls.Add(this.datePredefinedFilterBox);
			this.actionHeaderGroup.Panel.Controls.Add(this.dateToFilterBox);
			this.actionHeaderGroup.Panel.Controls.Add(this.dateFromFilterBox);
			this.actionHeaderGroup.Panel.Controls.Add(this.dateToFilterLabel);
			this.actionHeaderGroup.Panel.Controls.Add(this.kryptonLabel1);
			this.actionHeaderGroup.Panel.Controls.Add(this.kryptonLabel2);
			this.actionHeaderGroup.Panel.Controls.Add(this.openFileButton);
			this.actionHeaderGroup.Panel.Controls.Add(this.getFromServerButton);
			this.actionHeaderGroup.Panel.Controls.Add(this.openFolderButton);
			this.actionHeaderGroup.Panel.Controls.Add(this.sendFileButton);
			this.actionHeaderGroup.Panel.Controls.Add(this.downloadFileButton);
			this.actionHeaderGroup.Panel.Controls.Add(this.openAnyFileButton);
			this.actionHeaderGroup.ValuesPrimary.Heading = logsController.GetString("actionHeaderGroup.ValuesPrimary.Heading");
			this.actionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(logsController.GetObject("actionHeaderGroup.ValuesPrimary.Image")));
			// 
			// goFilterButton
			// 
			this.goFilterButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
			this.goFilterButton.UniqueName = "03F912B9ADE2443316992AFB74CCFECB";
			this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// datePredefinedFilterBox
			// 
			this.datePredefinedFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.datePredefinedFilterBox.FormattingEnabled = true;
			this.datePredefinedFilterBox.Items.AddRange(new object[] {
            logsController.GetString("datePredefinedFilterBox.Items"),
            logsController.GetString("datePredefinedFilterBox.Items1"),
            logsController.GetString("datePredefinedFilterBox.Items2"),
            logsController.GetString("datePredefinedFilterBox.Items3"),
            logsController.GetString("datePredefinedFilterBox.Items4"),
            logsController.GetString("datePredefinedFilterBox.Items5"),
            logsController.GetString("datePredefinedFilterBox.Items6"),
            logsController.GetString("datePredefinedFilterBox.Items7")});
			logsController.ApplyResources(this.datePredefinedFilterBox, "datePredefinedFilterBox");
			this.datePredefinedFilterBox.Name = "datePredefinedFilterBox";
			this.datePredefinedFilterBox.SelectedIndexChanged += new System.EventHandler(this.datePredefinedFilterBox_SelectedIndexChanged);
			// 
			// dateToFilterBox
			// 
			logsController.ApplyResources(this.dateToFilterBox, "dateToFilterBox");
			this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateToFilterBox.Name = "dateToFilterBox";
			this.dateToFilterBox.ValueChanged += new System.EventHandler(this.dateToFilterBox_ValueChanged);
			// 
			// dateFromFilterBox
			// 
			logsController.ApplyResources(this.dateFromFilterBox, "dateFromFilterBox");
			this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateFromFilterBox.Name = "dateFromFilterBox";
			this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
			// 
			// dateToFilterLabel
			// 
			logsController.ApplyResources(this.dateToFilterLabel, "dateToFilterLabel");
			this.dateToFilterLabel.Name = "dateToFilterLabel";
			this.dateToFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.dateToFilterLabel.TabStop = false;
			this.dateToFilterLabel.Values.Text = logsController.GetString("dateToFilterLabel.Values.Text");
			// 
			// kryptonLabel1
			// 
			logsController.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.kryptonLabel1.TabStop = false;
			this.kryptonLabel1.Values.Text = logsController.GetString("kryptonLabel1.Values.Text");
			// 
			// kryptonLabel2
			// 
			logsController.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.kryptonLabel2.TabStop = false;
			this.kryptonLabel2.Values.Text = logsController.GetString("kryptonLabel2.Values.Text");
			// 
			// openFileButton
			// 
			logsController.ApplyResources(this.openFileButton, "openFileButton");
			this.openFileButton.Name = "openFileButton";
			this.openFileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.openFileButton.Values.Text = logsController.GetString("openFileButton.Values.Text");
			this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
			// 
			// getFromServerButton
			// 
			logsController.ApplyResources(this.getFromServerButton, "getFromServerButton");
			this.getFromServerButton.Name = "getFromServerButton";
			this.getFromServerButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.getFromServerButton.Values.Text = logsController.GetString("getFromServerButton.Values.Text");
			this.getFromServerButton.Click += new System.EventHandler(this.getFromServerButton_Click);
			// 
			// openFolderButton
			// 
			logsController.ApplyResources(this.openFolderButton, "openFolderButton");
			this.openFolderButton.Name = "openFolderButton";
			this.openFolderButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.openFolderButton.Values.Text = logsController.GetString("openFolderButton.Values.Text");
			this.openFolderButton.Click += new System.EventHandler(this.openFolderButton_Click);
			// 
			// sendFileButton
			// 
			logsController.ApplyResources(this.sendFileButton, "sendFileButton");
			this.sendFileButton.Name = "sendFileButton";
			this.sendFileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.sendFileButton.Values.Text = logsController.GetString("sendFileButton.Values.Text");
			this.sendFileButton.Click += new System.EventHandler(this.sendFileButton_Click);
			// 
			// downloadFileButton
			// 
			logsController.ApplyResources(this.downloadFileButton, "downloadFileButton");
			this.downloadFileButton.Name = "downloadFileButton";
			this.downloadFileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.downloadFileButton.Values.Text = logsController.GetString("downloadFileButton.Values.Text");
			this.downloadFileButton.Click += new System.EventHandler(this.downloadFileButton_Click);
			// 
			// openAnyFileButton
			// 
			logsController.ApplyResources(this.openAnyFileButton, "openAnyFileButton");
			this.openAnyFileButton.Name = "openAnyFileButton";
			this.openAnyFileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Sparkle;
			this.openAnyFileButton.Values.Text = logsController.GetString("openAnyFileButton.Values.Text");
			this.openAnyFileButton.Click += new System.EventHandler(this.openAnyFileButton_Click);
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.sideBarContainer);
			logsController.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
			this.bottomMostPanel.Name = "bottomMostPanel";
			// 
			// parameterColumn
			// 
			this.parameterColumn.Editable = false;
			this.parameterColumn.IsTextTrimmed = false;
			this.parameterColumn.Resizable = false;
			this.parameterColumn.Selectable = false;
			this.parameterColumn.Sortable = false;
			logsController.ApplyResources(this.parameterColumn, "parameterColumn");
			// 
			// valueColumn
			// 
			this.valueColumn.Editable = false;
			this.valueColumn.IsTextTrimmed = false;
			this.valueColumn.Resizable = false;
			this.valueColumn.Selectable = false;
			this.valueColumn.Sortable = false;
			logsController.ApplyResources(this.valueColumn, "valueColumn");
			// 
			// buttonSpecHeaderGroup1
			// 
			logsController.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
			this.buttonSpecHeaderGroup1.UniqueName = "9F54FC5C301E43E95C96F1752EDCD313";
			// 
			// buttonSpecHeaderGroup2
			// 
			logsController.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
			this.buttonSpecHeaderGroup2.UniqueName = "3DC23806F09A402A2CB4C5D50C21DC1D";
			// 
			// LogsManagementTab
			// 
			logsController.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "LogsManagementTab";
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
			this.sideBarContainer.Panel1.ResumeLayout(false);
			this.sideBarContainer.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
			this.sideBarContainer.Panel2.ResumeLayout(false);
			this.sideBarContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
			this.sideBarContainer.ResumeLayout(false);
			this.bottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pathPanel)).EndInit();
			this.pathPanel.ResumeLayout(false);
			this.pathPanel.PerformLayout();
			this.fillPanel.ResumeLayout(false);
			this.fillPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.requestScreensHeaderGroup.Panel)).EndInit();
			this.requestScreensHeaderGroup.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.requestScreensHeaderGroup)).EndInit();
			this.requestScreensHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.requestLogsHeaderGroup.Panel)).EndInit();
			this.requestLogsHeaderGroup.Panel.ResumeLayout(false);
			this.requestLogsHeaderGroup.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.requestLogsHeaderGroup)).EndInit();
			this.requestLogsHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).EndInit();
			this.actionHeaderGroup.Panel.ResumeLayout(false);
			this.actionHeaderGroup.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
			this.actionHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
