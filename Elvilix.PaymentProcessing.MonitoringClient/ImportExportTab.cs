/*
 * Lists per-operator sections, each with its own report kinds (rolls). For the selected roll it
 * fetches a report table from the server for a date range, shows it in a grid, and saves it as
 * DBF, fixed-width text, caret-separated text or spreadsheet XML. It also reads account and
 * counter registers from text, DBF and spreadsheet files and uploads them to the server. Server
 * work goes through RunTransaction. The caller first fills shared fields (paramsCache, tableCache,
 * processTableName, processOperatorId, processCyberId, importDelegate) and sets transactionType.
 * DoTransaction then makes the server call, and CompleteTransaction applies the result on success.
 * The section list itself is built by InitializeDeps from the operators table, which
 * UpdateIfNeeded loads through the same transaction path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using XPTable.Models;

using Elvilix.ToolsAndExtensions;

using CarlosAg.ExcelXmlWriter;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// The base class supplies TransactionWorker, BringGag, DownloadingGag and the transaction run
	/// itself. This class provides the work through DoTransaction, the result handling through
	/// CompleteTransaction, and the gag parent through GagParent.
	/// </summary>
	public class ImportExportTab : AsyncTransactionControl
	{
        /// <summary>
        /// Signature of every section importer. sender is the DepartmentData being imported, and
        /// path is the file the user chose in importButton_Click's open dialog.
        /// </summary>
        public delegate void ImportData(object sender, string path);
        /// <summary>
        /// Signature of every roll writer. sender is the RollData, path is the file chosen in a
        /// save dialog, and data is the table currently bound to the grid, which is the last export
        /// result.
        /// </summary>
        public delegate void ExportData(object sender, string path, DataTable data);

        /// <summary>
        /// These are bit flags, so one roll can enable several save buttons at once.
        /// </summary>
        public enum SaveButton
        {
            DbfSave = 0x1,
            TxtSave = 0x2,
            XlsSave = 0x4,
        }

        /// <summary>
        /// The value set last before RunTransaction picks the branch in DoTransaction and, on
        /// success, in CompleteTransaction. The export button, the header refresh button, the
        /// operators reload and every importer write this one field.
        /// </summary>
        private enum TransactionType
        {
            OperatorsUpdate,
            ExportData,
            ImportData,
            ImportData2,
            ImportDelegate,
            UpdateRoll,
        }

        /// <summary>
        /// GateId stays -1 for sections chosen by operator. Gateway sections set it and leave
        /// OperatorIDs empty.
        /// </summary>
        private class DepartmentData
        {
            public string Name;
            /// <summary>
            /// On import, operator sections pass this as the operator ID. Gateway sections put it,
            /// negated, into the CyberID column and also pass it as processCyberId, except
            /// ZKHImport2.
            /// </summary>
            public int CyberId;
            /// <summary>
            /// Sent unchanged as the operatorIDs export parameter. It is empty for the gibdd
            /// section and for every gateway section, so their exports carry no operator filter
            /// from this side.
            /// </summary>
            public int[] OperatorIDs;
            /// <summary>
            /// A null value means the section cannot import; depComboBox1_SelectedIndexChanged
            /// disables the import button then. importButton_Click invokes it with the section
            /// itself as sender.
            /// </summary>
            public ImportData ImportData;
            /// <summary>
            /// Used as the open-dialog filter in importButton_Click, so it limits which files the
            /// user can pick for this section's importer.
            /// </summary>
            public string FileFilter;
            public string Description;
            public Panel Panel;
            /// <summary>
            /// Copied into rolComboBox2 each time the section is selected. An empty array leaves
            /// the roll list empty, so Export returns early for such sections.
            /// </summary>
            public RollData[] Rolls;
            public int GateId = -1;

            /// <summary>
            /// Both combo boxes show their items through ToString, so Name is the caption the user
            /// sees and picks by.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// One report a section can fetch. methodName is sent to the server under the "methodName"
        /// key, and buttonFlags decides which save buttons a finished fetch enables.
        /// </summary>
        public class RollData
        {
            public string name;
            /// <summary>
            /// Besides being the server's report selector, this string also switches the Metro
            /// date-picker syncing, the Metro registry-number check in the Export handler and the
            /// Metro file naming in dbfSaveButton1_Click.
            /// </summary>
            public string methodName;
            /// <summary>
            /// All three save buttons call this same delegate with the grid's table; which writer
            /// runs depends on the roll, not on which button was pressed.
            /// </summary>
            public ExportData exportData;
            public string fileFilter;
            /// <summary>
            /// Becomes the suggested name in the save dialog. Rolls built without it leave the
            /// dialog's name empty. For the two Metro method names, dbfSaveButton1_Click overwrites
            /// it before every save.
            /// </summary>
            public string fileName;
            /// <summary>
            /// Read only by uprcomp3Export, which passes it to Encoding.GetEncoding; the DBF,
            /// spreadsheet and other text writers in this class ignore it.
            /// </summary>
            public string encoding;
            /// <summary>
            /// Read only in CompleteTransaction after an export completes, to enable the matching
            /// save buttons. rolComboBox2_SelectedIndexChanged disables all three again.
            /// </summary>
            public SaveButton buttonFlags;

            /// <summary>
            /// rolComboBox2 shows each roll through this, so name is its visible caption.
            /// </summary>
            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// The work DoTransaction runs for ImportDelegate. tihuinImport and toliattyZENRANIXImport
        /// set it to null and then add their own handler, together with the sender and path in
        /// paramsCache.
        /// </summary>
        private ImportData importDelegate;

        /// <summary>
        /// Operators table from the last OperatorsUpdate. It stays null until that transaction
        /// succeeds, and InitializeDeps reads its OperatorID and GatewayID columns.
        /// </summary>
        private DataTable operatorsCache;
        /// <summary>
        /// Shared by two uses. For ExportData it is the whole request passed to GetZKHData. For
        /// ImportDelegate it carries the sender and path keys instead, replacing any stored export
        /// request.
        /// </summary>
        private Dictionary<string, object> paramsCache;
        /// <summary>
        /// The CyberId argument of ProcessZKHAddresses in the ImportData2 branch. ZKHImport and
        /// ZKHImport3 set it to the section's CyberId, and ZKHImport2 sets it to -1.
        /// </summary>
        private int processCyberId;
        /// <summary>
        /// The operator argument of ProcessZKHData in the ImportData branch. Every importer that
        /// uses that branch sets it from the section's CyberId.
        /// </summary>
        private int processOperatorId;
        /// <summary>
        /// The server table named in the two upload branches. Importers set it to Dolg, Cnt,
        /// BralanixUsers or ZKHAddresses just before RunTransaction.
        /// </summary>
        private string processTableName;
        /// <summary>
        /// Created once in the constructor and reused. showProgressBar adds it to panel1, and
        /// hideProgressBar removes it again without disposing it.
        /// </summary>
        private readonly ProgressBarGag progressBarGag;
        /// <summary>
        /// Set only by toliattyZENRANIXImport from the region dialog. _toliattyZENRANIXImport then
        /// writes it into the SQL and into every counter row it uploads.
        /// </summary>
        private int regionId;
        /// <summary>
        /// Table uploaded by the ImportData and ImportData2 branches. Each importer assigns its
        /// freshly parsed table here only after the user confirms.
        /// </summary>
        private DataTable tableCache;
        /// <summary>
        /// Last export result. CompleteTransaction binds it to the grid, and the save handlers
        /// later read it back through dataTable.DataTable.
        /// </summary>
        private DataTable tableCache2;
        /// <summary>
        /// Must not change while a transaction runs, because CompleteTransaction reads it again to
        /// decide how to apply the result.
        /// </summary>
        private TransactionType transactionType;
		private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private ComboBox depComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton importButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton excelSaveButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton dbfSaveButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton exportButton1;
        public DateTimePicker dateToFilterBox;
        public DateTimePicker dateFromFilterBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton textSaveButton1;
        private ComboBox rolComboBox2;
        private Panel fillPanel;

        public ImportExportTab()
		{
			InitializeComponent();
			// Both buttons start enabled. Selecting a section later turns import off when the
			// section has no ImportData handler.
			importButton.Enabled = true;
			exportButton1.Enabled = true;

		    // The progress gag is only built here. It becomes visible when showProgressBar adds it
		    // to panel1.
		    progressBarGag = new ProgressBarGag
                                    {
                                        Dock = DockStyle.Fill
                                    };

		    // The default range is the last five days through today.
		    dateFromFilterBox.Value = DateTime.Now.Date.AddDays(-5);
			dateToFilterBox.Value = DateTime.Now.Date;
			// Needed so that the ReportProgress calls in _toliattyZENRANIXImport raise
			// ProgressChanged instead of throwing.
			TransactionWorker.WorkerReportsProgress = true;
			// Progress reports set the gag bar's Value directly. A percentage outside the bar's
			// current Minimum and Maximum makes that assignment throw.
			TransactionWorker.ProgressChanged += transactionWorker_ProgressChanged;
			// The first header button repeats the last export.
			kryptonHeaderGroup1.ButtonSpecs[0].Click += UpdateButtonClick;
		    // The grid stays disabled until an export completes; the refresh button checks this.
		    dataTable.Enabled = false;
        }

		/// <summary>
		/// Sent as the dateFrom export parameter exactly as the picker holds it. The constructor
		/// sets a value with no time part.
		/// </summary>
		private DateTime dateFrom { get { return dateFromFilterBox.Value; } }

		/// <summary>
		/// The end date covers the whole picked day: picking day D yields D 23:59:59.999.
		/// </summary>
		private DateTime dateTo { get { return dateToFilterBox.Value.AddDays(1).AddMilliseconds(-1); } }

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private TextBox descriptionTextBox;
        private Panel graphicsPanel;
        private XPDataTable.XPDataTable dataTable;
        private Panel panel3;
        private Label label1;
        private TextBox MetroReestrNumber;
        private TextBox MetroKioskerID;
        private Label label2;

        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            // No syncing happens while no roll is selected, for example while InitializeDeps is
            // clearing and refilling the lists.
            RollData selectedRoll = rolComboBox2.SelectedItem as RollData;
            if (selectedRoll != null)
            {
                // For the Metro rolls both pickers are kept on the same day. Setting the other
                // picker raises its handler, which writes back the value it just received.
                if (selectedRoll.methodName == "getMetroReport" || selectedRoll.methodName == "getMetroReportShort")
                {
                    dateToFilterBox.Value = dateFromFilterBox.Value;
                }
            }
        }

        private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
        {
            RollData selectedRoll = rolComboBox2.SelectedItem as RollData;
            if (selectedRoll != null)
            {
                if (selectedRoll.methodName == "getMetroReport" || selectedRoll.methodName == "getMetroReportShort")
                {
                    dateFromFilterBox.Value = dateToFilterBox.Value;
                }
            }
        }

        /// <summary>
        /// Removing a control that is not in panel1 does nothing, so CompleteTransaction can call
        /// this after every transaction, even when the bar was never shown.
        /// </summary>
        private void hideProgressBar()
        {
            panel1.Controls.Remove(progressBarGag);
        }

        private void ImportExportTab_Load(object sender, EventArgs e)
        { }

	    /// <summary>
	    /// Rebuilds both lists from operatorsCache; when there is no cache, both stay empty. Each
	    /// section is added only when its operator or gateway is present, in the fixed order below,
	    /// and the first entry is then selected.
	    /// </summary>
	    public void InitializeDeps()
		{
			// The roll list is cleared here because it is refilled only when a section gets
			// selected, and with no cache nothing will be selected.
			depComboBox1.Items.Clear();
			rolComboBox2.Items.Clear();

			if (operatorsCache == null)
			{
				return;
			}

			// Keyed by operator, so an OperatorID that repeats keeps the gateway of its last row.
			var gatewayIDs = new Dictionary<int, int>();
			var operatorIDs = new ArrayList();

		    foreach (DataRow row in operatorsCache.Rows)
			{
				// An OperatorID that is DBNull or not an int throws in this cast. InitializeDeps
				// then stops with both lists already cleared.
				operatorIDs.Add((int) row["OperatorID"]);
				// A DBNull gateway maps to -1. Only the set of gateway values is used below.
				int gatewayID = row["GatewayID"] is DBNull ? -1 : (int) row["GatewayID"];
				gatewayIDs[(int) row["OperatorID"]] = gatewayID;
			}

			// ArrayList.BinarySearch gives correct results only on sorted data.
			operatorIDs.Sort();

			// Each operator section is keyed on one ID and is listed only when that ID is among
			// the loaded operators.
			if (operatorIDs.BinarySearch(131313) >= 0)
			{
                //Создаем секцию оператора

				var department = new DepartmentData
									{
										Name = Properties.Resources.ImportExportTab_Toliyati1Name,
										OperatorIDs = new int[1]
									};
                department.OperatorIDs[0] = 131313;
                department.CyberId = 131313;
				department.FileFilter = Properties.Resources.ImportExportTab_Toliyati1FileFilter;
				// Two DBF rolls, counters and payments. Both save through the by-region writers,
				// so one save can produce several files.
				department.Rolls = new RollData[2];
                // toliattyImport reads either an account or a counter register, chosen by the file
                // name prefix.
                department.ImportData += toliattyImport;

		        //Соответствие для счетчиков
                var rollData = new RollData
							{
								name = Properties.Resources.ImportExportTab_Cnttol1Name,
								methodName = "getToliyattiCountersReport",
								fileFilter = Properties.Resources.ImportExportTab_Cnttol1FileFilter,
								fileName = DateTime.Now.ToString("yyyyMMdd") + "_c.dbf",
								encoding = Properties.Resources.ImportExportTab_Cnttol1Encoding,
								buttonFlags = SaveButton.DbfSave
							};
				// The fileName above carries the date the list was built, not the save date. It
				// stays until the operators are reloaded.
				rollData.exportData += toliyattiCountersReportByRegion;
				// With the fixed _c.dbf suffix the suggested name is yyyyMMdd_c.dbf. The by-region
				// writer then prefixes each region key to it.
				department.Rolls[0] = rollData;

        		//Формат платежей
                var rollData1 = new RollData
							{
								name = Properties.Resources.ImportExportTab_Cnttol2Name,
								methodName = "getToliyattiPaymentsReport",
								fileFilter = Properties.Resources.ImportExportTab_Cnttol2FileFilter,
								fileName = DateTime.Now.ToString("yyyyMMdd") + "_m.dbf",
								encoding = Properties.Resources.ImportExportTab_Cnttol2Encoding,
								buttonFlags = SaveButton.DbfSave
							};
                rollData1.exportData += toliyattiPaymentsReportByRegion;
				department.Rolls[1] = rollData1;

				depComboBox1.Items.Add(department);
			}

		    // Only 131317 is looked up here. 131318 is added to OperatorIDs without a check, and
		    // _toliattyZENRANIXImport reads both entries.
		    if (operatorIDs.BinarySearch(131317) >= 0)
			{
                //Создаем секцию оператора

				var department = new DepartmentData
									{
										Name = Properties.Resources.ImportExportTab_ZenranixName,
										OperatorIDs = new int[2]
									};
				department.OperatorIDs[0] = 131317;
                department.OperatorIDs[1] = 131318;
                department.CyberId = 131317;
				department.FileFilter = Properties.Resources.ImportExportTab_ZenranixFileFilter;
				department.Rolls = new RollData[1];
                // This importer first asks for a region, then reads three DBF files from the
                // chosen file's folder and uploads four registers.
                department.ImportData += toliattyZENRANIXImport;
                
				var rollData = new RollData
							{
								name = Properties.Resources.ImportExportTab_ZenranixRollName,
								methodName = "getZENRANIXReport",
								fileFilter = Properties.Resources.ImportExportTab_ZenranixRollFileFilter,
								encoding = Properties.Resources.ImportExportTab_ZenranixRollEncoding,
								buttonFlags = SaveButton.DbfSave
							};
                // This roll has no fileName, so its save dialog opens without a suggested name.
                rollData.exportData += toliattyZENRANIXExport;
				department.Rolls[0] = rollData;

                depComboBox1.Items.Add(department);
			}

            if (operatorIDs.BinarySearch(131314) >= 0)
            {
                //Создаем секцию оператора

                var department = new DepartmentData()
                { Name = Properties.Resources.ImportExportTab_Upcomp3Name,
                    OperatorIDs = new int[1]
                };

                department.OperatorIDs[0] = 131314;
                department.CyberId = 131314;

                department.FileFilter = Properties.Resources.ImportExportTab_Upcomp3FileFilter;
                department.ImportData = uprcomp3Import;
                department.Rolls = new RollData[1];

                

                // With only TxtSave set, textSaveButton1 is the single save button enabled after
                // an export. The writer produces fixed-width text in the encoding set just below.
                var rollData = new RollData { name = Properties.Resources.ImportExportTab_Upcomp3RollName, buttonFlags = SaveButton.TxtSave, methodName = "getUprcomp3PaymentsReport"};
                rollData.exportData += uprcomp3Export;
                rollData.encoding = Properties.Resources.ImportExportTab_Upcomp3RollEncoding;
                rollData.fileFilter = Properties.Resources.ImportExportTab_Upcomp3RollFileFilter;
                department.Rolls[0] = rollData;

                depComboBox1.Items.Add(department);

            }

            if (operatorIDs.BinarySearch(131315) >= 0)
            {
                var department = new DepartmentData
                {
                    Name = Properties.Resources.ImportExportTab_TihuinName,
                    OperatorIDs = new int[1]
                };
                department.OperatorIDs[0] = 131315;
                department.CyberId = 131315;

                department.FileFilter = Properties.Resources.ImportExportTab_TihuinFileFilter;
                department.ImportData += tihuinImport;
                // Two rolls with different outputs: counters go to a DBF through the VFP provider
                // with a progress bar, and payments go to UTF-8 text.
                department.Rolls = new RollData[2];

                var rollData = new RollData
                {
                    name = Properties.Resources.ImportExportTab_TihuinRollName,
                    methodName = "getTihuinCountersReport",
                    fileFilter = Properties.Resources.ImportExportTab_TihuinRollFileFilter,
                    encoding = Properties.Resources.ImportExportTab_TihuinRollEncoding,
                    buttonFlags = SaveButton.DbfSave
                };
                rollData.exportData += tihuinCountersReport;
                department.Rolls[0] = rollData;

                var rollData1 = new RollData
                {
                    name = Properties.Resources.ImportExportTab_TihuinRoll1Name,
                    methodName = "getTihuinPaymentsReport",
                    fileFilter = Properties.Resources.ImportExportTab_TihuinRoll1FileFilter,
                    encoding = Properties.Resources.ImportExportTab_TihuinRoll1Encoding,
                    buttonFlags = SaveButton.TxtSave
                };
                rollData1.exportData += tihuinPaymentsReport;
                department.Rolls[1] = rollData1;

                depComboBox1.Items.Add(department);
            }

		    // Listed when operator 15000 is loaded; 15500 is added to OperatorIDs without being
		    // looked up. Its only roll saves spreadsheet XML, and its importer reads a
		    // spreadsheet.
		    if (operatorIDs.BinarySearch(15000) >= 0)
			{
                //Создаем секцию оператора

                var department = new DepartmentData
                {
                    Name = Properties.Resources.ImportExportTab_BralanixName,
                    OperatorIDs = new int[2]
                };

                department.OperatorIDs[0] = 15000;
                department.OperatorIDs[1] = 15500;
                department.CyberId = 15000;

                department.ImportData += bralanixImport;
                department.FileFilter = Properties.Resources.ImportExportTab_BralanixFileFilter;
                department.Rolls = new RollData[1];

                // XlsSave enables only excelSaveButton1 after an export; the roll has no fileName,
                // so the dialog name starts empty.
                var rollData = new RollData { name = Properties.Resources.ImportExportTab_BralanixRollName, methodName = "getBralanixReport", fileFilter = Properties.Resources.ImportExportTab_BralanixRollFileFilter, buttonFlags = SaveButton.XlsSave };
                rollData.exportData += bralanixExport;
                department.Rolls[0] = rollData;

                depComboBox1.Items.Add(department);
            }

			// The gibdd section is always listed. It has no ImportData, so the import button is
			// disabled for it.
			var gibdd = new DepartmentData
			             	{
			             		Name = Properties.Resources.ImportExportTab_GibddDepartmentName,
			             		OperatorIDs = new int[0],
			             		Rolls = new RollData[1]
			             	};
			var gibddReport = new RollData
			                  	{
			                  		name = Properties.Resources.ImportExportTab_GibddDepartmentRollName,
			                  		methodName = "getGibddReport",
			                  		fileFilter = Properties.Resources.ImportExportTab_GibddDepartmentRollFileFilter,
			                  		buttonFlags = SaveButton.TxtSave
			                  	};
            // The roll writes caret-terminated text in code page 866 and enables only the text
            // save button.
            gibddReport.exportData += gibddExport;
			gibdd.Rolls[0] = gibddReport;
			depComboBox1.Items.Add(gibdd);

			// Both of these sections require gateway 1000 among the operators. On import their
			// CyberId is written negated into the CyberID column.
			if (gatewayIDs.ContainsValue(1000))
			{
				var flat = new DepartmentData()
				           	{
				           		Name = Properties.Resources.ImportExportTab_FlatJkxDepartmentName,
				           		OperatorIDs = new int[0],
				           	};
                flat.ImportData += ZKHImport;
				flat.FileFilter = Properties.Resources.ImportExportTab_FlatJkxDepartmentFileFilter;
				flat.Rolls = new RollData[0];
				// GateId 1000 marks this as a gateway section. OperatorIDs is empty, so an export
				// would send no operator IDs, but with no rolls the section can only import.
				flat.GateId = 1000;
				flat.CyberId = 16000;
				depComboBox1.Items.Add(flat);
			}

			// Same condition as the block above, checked again, so both gateway sections are
			// listed together or not at all. The two differ only in importer and CyberId.
			if (gatewayIDs.ContainsValue(1000))
			{
				var machine = new DepartmentData
				              	{
				              		Name = Properties.Resources.ImportExportTab_MachineJkxDepartmentName,
				              		OperatorIDs = new int[0]
				              	};
                machine.ImportData += ZKHImport3;
				machine.FileFilter = Properties.Resources.ImportExportTab_MachineJkxDepartmentFileFilter;
				machine.Rolls = new RollData[0];
				machine.GateId = 1000;
				machine.CyberId = 16001;
				depComboBox1.Items.Add(machine);
			}

            //Загружаем и добавляем ещё порции шлюзов
			if (InterfaceSettings.XmlImportExport != null)
			{
				// Extra sections come from the settings XML. A missing element or a non-numeric
				// GateID or CyberID throws here. A section is listed only if its GateID is among
				// the operators' gateways.
				foreach(XmlNode xml in InterfaceSettings.XmlImportExport)
				{
					// Every section from the settings uses ZKHImport2 and has no rolls, so it can
					// only import.
					var department = new DepartmentData
					{
						Name = xml["Name"].InnerText,
						OperatorIDs = new int[0]
					};
                    department.ImportData += ZKHImport2;
					department.FileFilter = xml["FileFilter"].InnerText;
					department.Rolls = new RollData[0];
					department.GateId = int.Parse(xml["GateID"].InnerText);
					department.CyberId = int.Parse(xml["CyberID"].InnerText);
					// Both values are parsed before this check, so a bad entry throws even when
					// its section would not be listed, and the sections after it are skipped.
					if (gatewayIDs.ContainsValue(department.GateId))
						depComboBox1.Items.Add(department);
				}
			}

			// Selecting index 0 raises depComboBox1_SelectedIndexChanged, which fills the roll
			// list and sets the import button. With a loaded cache the list holds at least the
			// gibdd section.
			if (depComboBox1.Items.Count > 0)
			{
				depComboBox1.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// fillPanel takes the status color, and the grid and header are repainted by the
		/// InterfaceSettings helpers. Call it again after the shared colors change.
		/// </summary>
		public void RefreshColors()
		{
			fillPanel.BackColor = InterfaceSettings.ColorStatus;
			InterfaceSettings.PaintXpTable(dataTable);
			InterfaceSettings.PaintHeaderGroup(kryptonHeaderGroup1);
		}

        /// <summary>
        /// BringToFront places the gag above the split container in panel1. Refresh paints it at
        /// once, because the callers go straight into long loops on the same thread.
        /// </summary>
        private void showProgressBar()
        {
            panel1.Controls.Add(progressBarGag);
            progressBarGag.BringToFront();
            progressBarGag.Refresh();
        }

        /// <summary>
        /// Starts an operators reload on every call. The section list is rebuilt in
        /// CompleteTransaction once the table arrives, and this is returned so the call can be
        /// chained.
        /// </summary>
        public ImportExportTab UpdateIfNeeded()
		{
			transactionType = TransactionType.OperatorsUpdate;
			RunTransaction();
			return this;
		}

		/// <summary>
		/// The base class places its gags in panel1, the same panel that holds progressBarGag.
		/// </summary>
		protected override Control GagParent { get { return panel1; } }

		/// <summary>
		/// Runs the work chosen by transactionType, using the fields set just before
		/// RunTransaction. CompleteTransaction reads those fields again, so they must not change
		/// while a transaction runs.
		/// </summary>
		protected override void DoTransaction()
		{
			try
			{
				string dataString;
                switch (transactionType)
				{
					case TransactionType.OperatorsUpdate:
						// Nothing else reads operatorsCache until CompleteTransaction calls
						// InitializeDeps, so the lists keep showing the previous sections while
						// this runs.
						dataString = RemoteServiceProvider.Bridge.GetOperatorsTable(
							RemoteServiceProvider.ClientId, 0, 0, new int[0]);
						operatorsCache = Tools.DataTableFromString(dataString);
                        break;

					// Registers sent this way always carry region -1.
					case TransactionType.ImportData:
						RemoteServiceProvider.Bridge.ProcessZKHData(RemoteServiceProvider.ClientId,
							processTableName, Tools.DataTableToString(tableCache),
							processOperatorId, -1);
                        break;

					case TransactionType.ImportData2:
						// processCyberId is the section's CyberId for ZKHImport and ZKHImport3 and
						// -1 for ZKHImport2. The rows themselves carry the negated CyberId in
						// their CyberID column.
						RemoteServiceProvider.Bridge.ProcessZKHAddresses(RemoteServiceProvider.ClientId,
							processTableName, processCyberId, Tools.DataTableToString(tableCache));
						break;

                    // Delegate imports do their file reading and server calls here rather than in
                    // the button handler.
                    case TransactionType.ImportDelegate:
                        // sender is the DepartmentData and path is the chosen file; tihuinImport
                        // or toliattyZENRANIXImport put both here just before RunTransaction.
                        var o = paramsCache["sender"];
                        var path = paramsCache["path"] as string;
                        importDelegate.Invoke(o, path);
                        break;

					case TransactionType.ExportData:
						// paramsCache is sent whole, so its keys make up the request: methodName,
						// extraData, operatorIDs, dateFrom and dateTo.
						dataString = RemoteServiceProvider.Bridge.GetZKHData(
							RemoteServiceProvider.ClientId, paramsCache);
						tableCache2 = Tools.DataTableFromString(dataString);
						break;
				}
			}
			catch (Exception err)
			{
				throw err;
			}

		}

		/// <summary>
		/// This hides the base method with new, so only calls made through this class disable the
		/// header. CompleteTransaction enables it again.
		/// </summary>
		protected new void RunTransaction()
		{
			kryptonHeaderGroup1.Enabled = false;
            base.RunTransaction();
		}

		/// <summary>
		/// The progress bar is removed on every completion, whether it succeeded or failed. Results
		/// are applied only on success.
		/// </summary>
		protected override void CompleteTransaction(bool successFlag)
		{
			// The header and the progress gag are restored before the base call and before the
			// result is applied, so they come back even when the transaction failed.
			kryptonHeaderGroup1.Enabled = true;
            hideProgressBar();
			base.CompleteTransaction(successFlag);
			if (!successFlag) return;
			switch (transactionType)
			{
				case TransactionType.OperatorsUpdate:
					// Rebuilding the lists resets the selection to the first section and its first
					// roll, whatever was selected before.
					InitializeDeps();
					break;

				case TransactionType.ExportData:
					// The save buttons follow the flags of the roll selected when the fetch
					// completes.
					var rollData = rolComboBox2.SelectedItem as RollData;
					// For example, flags DbfSave|TxtSave turn those two buttons on and the
					// spreadsheet button off. A roll with XlsSave alone enables only
					// excelSaveButton1.
					dbfSaveButton1.Enabled = (rollData.buttonFlags & SaveButton.DbfSave) != 0;
                    textSaveButton1.Enabled = (rollData.buttonFlags & SaveButton.TxtSave) != 0;
					excelSaveButton1.Enabled = (rollData.buttonFlags & SaveButton.XlsSave) != 0;
                    dataTable.Enabled = true;
                    // A new column model is built on every export, so a roll with different
                    // columns fully replaces the previous layout.
                    var model = new ColumnModel();
					var columns = new List<Column>();
				    var dict = new Dictionary<int, string>();
					int k = 0;
					// Columns are shown in the order the server returns them. The index-to-name
					// map binds grid column k to data column k.
					foreach (DataColumn dataColumn in tableCache2.Columns)
					{
						var column = new TextColumn
						             	{
						             		Editable = false,
						             		Resizable = true,
						             		Selectable = false,
						             		Sortable = false,
						             		Text = dataColumn.ColumnName,
						             		Width = 100
						             	};
						columns.Add(column);
						dict[k++] = dataColumn.ColumnName;
					}
					model.Columns.AddRange(columns.ToArray());
					dataTable.ColumnModel = model;

				    dataTable.ColumnsNameMap = dict;
				    // The save handlers read the table back from here, so whatever is bound at
				    // this point is what every save button writes.
				    dataTable.DataTable = tableCache2;

				    break;
			}

		}

        private void UpdateButtonClick(object sender, EventArgs e)
        {
            // Refresh repeats the last export with the stored paramsCache. Dates changed since
            // then take effect only when Export is pressed again.
            if ((transactionType == TransactionType.ExportData) && dataTable.Enabled)
            {
                RunTransaction();
            }
        }

        private void rolComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching roll clears the grid and disables saving, so saving needs a fresh export
            // for the selected roll.
            var sel = (sender as ComboBox).SelectedItem;

            // dataTable.DataTable is null until the first export completes, and then there is
            // nothing to clear.
            if (dataTable.DataTable != null)
            {
                dataTable.Clear();
                dataTable.DataTable.Clear();
                dataTable.Enabled = false;
            }

            dbfSaveButton1.Enabled = false;
            textSaveButton1.Enabled = false;
            excelSaveButton1.Enabled = false;
        }

        private void depComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var department = (sender as ComboBox).SelectedItem as DepartmentData;
            rolComboBox2.Items.Clear();
            // The roll list is rebuilt from the section's array. Setting index 0 raises
            // rolComboBox2_SelectedIndexChanged, which clears the grid and the save buttons.
            foreach (RollData roll in department.Rolls)
            {
                rolComboBox2.Items.Add(roll);
            }
            if (rolComboBox2.Items.Count > 0)
            {
                rolComboBox2.SelectedIndex = 0;
            }
            // Import is available only for sections that have an ImportData handler.
            if (department.ImportData == null)
            {
                importButton.Enabled = false;
            }
            else
            {
                importButton.Enabled = true;
            }
            if (department.Description != null)
            {
                descriptionTextBox.Text = department.Description;
            }
            else
            {
                descriptionTextBox.Text = string.Empty;
            }
            // Only sections that have a Panel are touched: the selected one is shown and every
            // other one is hidden.
            foreach (DepartmentData department1 in (sender as ComboBox).Items)
            {
                if (department1.Panel != null)
                {
                    if (department1 != department)
                    {
                        department1.Panel.Visible = false;
                    }
                    else
                    {
                        department.Panel.Visible = true;
                    }
                }
            }
        }

		/// <summary>
		/// Receives the percentages passed to TransactionWorker.ReportProgress.
		/// toliattyZENRANIXImport sets the bar's Maximum to 100 for that scale.
		/// </summary>
		private void transactionWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBarGag.ProgressBar.Value = e.ProgressPercentage;
		}

		private void importButton_Click(object sender, EventArgs e)
		{
			if (depComboBox1.SelectedItem != null)
			{
				try
				{
					var department = depComboBox1.SelectedItem as DepartmentData;
					using (var openFileDialog = new OpenFileDialog())
					{
                        openFileDialog.Filter = department.FileFilter;
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The header is disabled before the import and is enabled again in
                            // CompleteTransaction when the import starts a transaction.
                            kryptonHeaderGroup1.Enabled = false;
                            // Most handlers parse the file here on the UI thread and may start a
                            // transaction themselves. tihuinImport and toliattyZENRANIXImport only
                            // queue their work for DoTransaction.
                            department.ImportData(department, openFileDialog.FileName);
                        }
					}
                }
                catch (Exception ex)
                {
					// File, provider and parse errors that the handler does not catch itself end
					// here as a plain message. Nothing has been uploaded in that case, because
					// uploads happen later in DoTransaction.
					MessageBox.Show(ex.Message);
				}
				// If the handler started a transaction, the worker is busy and the header stays
				// disabled until CompleteTransaction. Otherwise, for example after a cancelled
				// confirmation, it is enabled here.
				if (!TransactionWorker.IsBusy)
				{
					kryptonHeaderGroup1.Enabled = true;
				}
			}
		}

        private void exportButton1_Click(object sender, EventArgs e)
        {
            if (depComboBox1.Items.Count != 0)
            {
                // paramsCache is replaced before the checks below, so an early return leaves it
                // holding only the keys set so far.
                paramsCache = new Dictionary<string, object>();
				var roll = rolComboBox2.SelectedItem as RollData;
				if (roll == null) return;
				var depatrment = depComboBox1.SelectedItem as DepartmentData;
				paramsCache["methodName"] = roll.methodName;
				// The short Metro report needs a registry number of at least three characters. All
				// other rolls send an empty extraData.
				if (roll.methodName == "getMetroReportShort")
				{
					var code = MetroReestrNumber.Text;
					if (code.Length < 3)
					{
						MessageBox.Show(Properties.Resources.ImportExportTab_PaymentOrderNumberError, Properties.Resources.ImportExportTab_ErrorTitle);
						return;
					}
					paramsCache["extraData"] = code;
				}
				else
				{
					paramsCache["extraData"] = "";
				}
                // Gateway and gibdd sections send an empty array here.
                paramsCache["operatorIDs"] = depatrment.OperatorIDs;
				paramsCache["dateFrom"] = dateFrom;
				paramsCache["dateTo"] = dateTo;
				transactionType = TransactionType.ExportData;
				RunTransaction();
            }
        }

		private void dbfSaveButton1_Click(object sender, EventArgs e)
		{
			// The Metro checks run before the save dialog opens. Failing them returns without
			// saving and leaves the header as it was.
			var rollData = rolComboBox2.SelectedItem as RollData;
			var dep = depComboBox1.SelectedItem as DepartmentData;
			// Metro file names are built from the kiosk ID, registry number and start date. For
			// example, kiosk 12 and number 345 give KIOSK_12_345_0_yyyy_MM_dd_0, with no
			// extension. The name is stored on the roll and reused by later saves.
			if (rollData.methodName == "getMetroReport" || rollData.methodName == "getMetroReportShort")
			{
				var orderNumber = MetroReestrNumber.Text;
				if (orderNumber.Length < 3)
				{
					MessageBox.Show(Properties.Resources.ImportExportTab_PaymentOrderNumberError, Properties.Resources.ImportExportTab_ErrorTitle);
					return;
				}
				if (MetroKioskerID.Text.Length < 2)
				{
					MessageBox.Show(Properties.Resources.ImportExportTab_PaymentSystemNumberError, Properties.Resources.ImportExportTab_ErrorTitle);
					return;
				}
				if (rollData.methodName == "getMetroReport")
				{
					// Both Metro names use the same start date, because dateFrom returns this
					// picker's value. For example, number 345 gives SHORT_345_yyyy_MM_dd.DBF in
					// the other branch.
					rollData.fileName = "KIOSK_" + MetroKioskerID.Text + "_" + orderNumber + "_0_" + dateFromFilterBox.Value.ToString("yyyy_MM_dd") + "_0";
				}
				else
				{
					rollData.fileName = "SHORT_" + orderNumber + "_" + dateFrom.ToString("yyyy_MM_dd") + ".DBF";
				}

			}
			using (var saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Filter = rollData.fileFilter;
				saveFileDialog.FileName = rollData.fileName;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					kryptonHeaderGroup1.Enabled = false;
					// Every save writes the table shown in the grid, which is the last export
					// result.
					rollData.exportData(rollData, saveFileDialog.FileName, dataTable.DataTable);
				}
			}

			// The writers run synchronously, so the header is enabled here only after the file has
			// been written, or after the dialog was cancelled.
			kryptonHeaderGroup1.Enabled = true;
		}

        private void excelSaveButton1_Click(object sender, EventArgs e)
        {
            var rollData = rolComboBox2.SelectedItem as RollData;
            var dep = depComboBox1.SelectedItem as DepartmentData;
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = rollData.fileFilter;
                saveFileDialog.FileName = rollData.fileName;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    kryptonHeaderGroup1.Enabled = false;
                    // Which writer runs is decided by the roll, not the button, so this is the
                    // same call the DBF and text buttons make.
                    rollData.exportData(rollData, saveFileDialog.FileName, dataTable.DataTable);
                }
            }

			kryptonHeaderGroup1.Enabled = true;
        }

        /// <summary>
        /// Identical to excelSaveButton1_Click. The three save buttons differ only in which one
        /// CompleteTransaction enables.
        /// </summary>
        private void textSaveButton1_Click(object sender, EventArgs e)
        {
            var rollData = rolComboBox2.SelectedItem as RollData;
            var dep = depComboBox1.SelectedItem as DepartmentData;
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = rollData.fileFilter;
                saveFileDialog.FileName = rollData.fileName;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    kryptonHeaderGroup1.Enabled = false;
                    rollData.exportData(rollData, saveFileDialog.FileName, dataTable.DataTable);
                }
            }

			kryptonHeaderGroup1.Enabled = true;
        }

        /// <summary>
        /// Writes one fixed-width line per payment: TerminalID padded to 3 and again to 8,
        /// AccountID padded to 20 and to 16, the amount in hundredths padded to 12, the date as
        /// yyyyMMdd, the time as HHmm, AccountID padded to 40 and SessionNumber padded to 20.
        /// PadRight never truncates, so a longer value shifts every field after it.
        /// </summary>
        private void uprcomp3Export(object sender, string path, DataTable data)
        {
            // The roll supplies only the encoding name used when the file is written.
            var roll = sender as RollData;
            var tmp = new StringBuilder();

            // Each line holds 3+8+20+16+12+8+4+40+20 = 131 characters when no field is longer than
            // its width.
            foreach (DataRow row in data.Rows)
            {
                var str = "";

                str += row["TerminalID"].ToString().PadRight(3);

                str += row["TerminalID"].ToString().PadRight(8);

                str += row["AccountID"].ToString().PadRight(20);

                str += row["AccountID"].ToString().PadRight(16);

                // Amount must hold a double. Any other numeric type throws InvalidCastException in
                // this unboxing cast and stops the whole save.
                var sum = (double)row["Amount"];
                // An amount of 12.5 is written as "1250"; the text follows the current culture.
                sum *= 100;

                Math.Floor(sum);
                str += sum.ToString().PadRight(12);

                // DateTime must hold a DateTime for the same unboxing reason. It supplies both the
                // date field and the hour-minute field.
                var dt = (DateTime) row["DateTime"];

                str += dt.ToString("yyyyMMdd");
                str += dt.ToString("HHmm");

                str += row["AccountID"].ToString().PadRight(40);

                str += row["SessionNumber"].ToString().PadRight(20);

                tmp.AppendLine(str);
            }
            // roll.encoding must be a name that Encoding.GetEncoding accepts.
            System.IO.File.WriteAllText(path, tmp.ToString(), Encoding.GetEncoding(roll.encoding));
        }

        private void bralanixExport(object sender, string path, DataTable data)
        {
            // The whole workbook is built in memory and written once by Save. The output is
            // spreadsheet XML, whatever extension the user chose.
            var wb = new Workbook();
            var ws = wb.Worksheets.Add(Properties.Resources.ImportExportTab_BralanixWorksheetName);

            // Cells refer to these styles by their ID string. The IDs given to Styles.Add must
            // match those used in StyleID and WorksheetCell exactly.
            var AligningStyle = wb.Styles.Add("AlighedStyle");
            AligningStyle.Font.FontName = "Tahoma";
            AligningStyle.Font.Size = 10;
            AligningStyle.Font.Bold = false;
            AligningStyle.Alignment.Horizontal = StyleHorizontalAlignment.Center;

            var MoneyStyle = wb.Styles.Add("MoneyStyle");
            MoneyStyle.Font.FontName = "Tahoma";
            MoneyStyle.Font.Size = 10;
            MoneyStyle.Font.Bold = false;
            MoneyStyle.Alignment.Horizontal = StyleHorizontalAlignment.Center;
            MoneyStyle.NumberFormat = "Currency";

            var AnyStyle = wb.Styles.Add("GeneralStyle");
            AnyStyle.Font.FontName = "Tahoma";
            AnyStyle.Font.Size = 10;
            AnyStyle.Font.Bold = false;
            AnyStyle.Alignment.Horizontal = StyleHorizontalAlignment.Center;
            AnyStyle.NumberFormat = "General";

            // Six columns, in the order the cells are added below: time, account, amount, name,
            // operator, period.
            ws.Table.Columns.Add(100).StyleID = "AlighedStyle";
            ws.Table.Columns.Add(100).StyleID = "AlighedStyle";
            ws.Table.Columns.Add(100).StyleID = "AlighedStyle";
            var z = ws.Table.Columns.Add(200);
            z.StyleID = "AlighedStyle";
            z.AutoFitWidth = true;
            var z1 = ws.Table.Columns.Add(200);
            z1.StyleID = "AlighedStyle";
            z1.AutoFitWidth = true;
            ws.Table.Columns.Add(100).StyleID = "AlighedStyle";


            foreach (DataRow row in data.Rows)
            {
                // No header row is written, so the first row of the file already holds data.
                var rowx = ws.Table.Rows.Add();
                // InitializeDateTime goes in as text in the current culture's format, not as a
                // date cell.
                rowx.Cells.Add(row["InitializeDateTime"].ToString());
                // AccountID and AmountAll are written as numeric cells from their ToString text.
                rowx.Cells.Add(new WorksheetCell(row["AccountID"].ToString(), DataType.Number, "GeneralStyle"));
                rowx.Cells.Add(new WorksheetCell(row["AmountAll"].ToString(), DataType.Number, "MoneyStyle"));
                rowx.Cells.Add(row["AccountName"].ToString());
                rowx.Cells.Add(row["OperatorName"].ToString());
                // A null Period gives an empty cell, so every row keeps six cells.
                if (row["Period"] is DBNull){ rowx.Cells.Add(""); }
                else { rowx.Cells.Add(row["Period"].ToString()); }                
            }
            wb.Save(path);
        }

        /// <summary>
        /// Splits the rows by REGION and writes one file per region, with the region text put in
        /// front of the chosen name. For example, region "3" and C:\out\X_c.dbf give
        /// C:\out\3X_c.dbf. A null REGION groups under an empty key and keeps the plain name. With
        /// no rows, no file is written.
        /// </summary>
        private void toliyattiCountersReportByRegion(object sender, string path, DataTable data)
        {
            // One table per REGION key, created on that key's first row. The dictionary's order
            // only decides which file is written first.
            var regions = new Dictionary<string, DataTable>();

            foreach (DataRow row in data.Rows)
            {
                var key = row["REGION"].ToString();
                if (!regions.ContainsKey(key))
                {
                    var dt = new DataTable();
                    foreach (DataColumn column in data.Columns)
                    {
                        // Only column names and types are copied. That is enough for Rows.Add with
                        // ItemArray, which places values by position.
                        dt.Columns.Add(column.ColumnName, column.DataType);
                    }
                    regions[key] = dt;
                }
                regions[key].Rows.Add(row.ItemArray);
            }

            foreach (var pair in regions)
            {
                // Each call rebuilds the same temp.dbf in the folder. This works because the calls
                // run one after another.
                var pth = Path.GetDirectoryName(path) + "\\" + pair.Key + Path.GetFileName(path);
                toliyattiCountersReport(sender, pth, pair.Value);
            }
        }

        /// <summary>
        /// Same split as toliyattiCountersReportByRegion, used for the payments layout.
        /// </summary>
        private void toliyattiPaymentsReportByRegion(object sender, string path, DataTable data)
        {
            var regions = new Dictionary<string, DataTable>();

            foreach (DataRow row in data.Rows)
            {
                var key = row["REGION"].ToString();
                if (!regions.ContainsKey(key))
                {
                    var dt = new DataTable();
                    foreach (DataColumn column in data.Columns)
                    {
                        dt.Columns.Add(column.ColumnName, column.DataType);
                    }
                    regions[key] = dt;
                }
                regions[key].Rows.Add(row.ItemArray);
            }

            foreach (var pair in regions)
            {
                var pth = Path.GetDirectoryName(path) + "\\" + pair.Key + Path.GetFileName(path);
                // Each region file is written by toliyattiPaymentsReport, which also stores REGION
                // in every row, so a file holds the same REGION value throughout.
                toliyattiPaymentsReport(sender, pth, pair.Value);
            }
        }

        /// <summary>
        /// The Jet dBASE provider treats the folder as the database and each file as a table. The
        /// table is built as temp.dbf in the target folder and copied to the chosen name
        /// afterwards. Any existing target file and temp.dbf are deleted first.
        /// </summary>
        private void toliyattiCountersReport(object sender, string path, DataTable data)
        {
            var fileName1 = path;
            var fileName2 = Path.GetDirectoryName(fileName1);
            var tempPath = fileName2 + @"\temp.dbf";

            var provStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source=" + fileName2 +
                ";Extended Properties=dBASE IV;User ID=Admin;Password=";

            if (File.Exists(fileName1)) File.Delete(fileName1);
            if (File.Exists(tempPath)) File.Delete(tempPath);

            var fileName = Path.GetFileName(tempPath);
            // The connection is opened outside try, so a failure here skips the finally block. By
            // then the target file has already been deleted.
            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                var commandCreate = conn.CreateCommand();
                commandCreate.CommandText = "CREATE TABLE " + fileName;
                // VALUES is a reserved word and needs brackets; DATE and SUM in the other writers
                // do too.
                commandCreate.CommandText += " (COUNT_ID numeric(12,0), IDATE DateTime, [VALUES] numeric(12,0))";
                commandCreate.ExecuteNonQuery();

                var commandInsert = conn.CreateCommand();
                foreach (DataRow row in data.Rows)
                {
                    commandInsert.CommandText = "INSERT INTO ";
                    commandInsert.CommandText += fileName;
                    commandInsert.CommandText += " (COUNT_ID, IDATE, [VALUES]) ";
                    commandInsert.CommandText += "VALUES (?,?,?)";
                    // OleDb parameters are positional, so their add order must match the column
                    // list, whatever their names.
                    commandInsert.Parameters.Clear();
                    // AddWithValue takes its OLE DB type from the value's runtime type, while
                    // IDATE is given OleDbType.Date explicitly.
                    commandInsert.Parameters.AddWithValue("COUNT_ID", row["COUNT_ID"]);
                    commandInsert.Parameters.Add("IDATE", OleDbType.Date).Value = row["IDATE"];
                    commandInsert.Parameters.AddWithValue("VALUES", row["VALUES"]);
                    commandInsert.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "DBF export error");
            }
            finally
            {
                // The copy runs in finally, so after an insert error the rows written before it
                // still end up in the target file.
                conn.Close();
                if (File.Exists(tempPath))
                {
                    File.Copy(tempPath, fileName1, true);
                    File.Delete(tempPath);
                }
            }
        }

        /// <summary>
        /// Writes the payments layout to one DBF the same way as toliyattiCountersReport. temp.dbf
        /// is created in the target folder through Jet, filled row by row, then copied over the
        /// chosen name. LS is written as text and R_DOP as a date without its time.
        /// </summary>
        private void toliyattiPaymentsReport(object sender, string path, DataTable data)
        {
            var fileName1 = path;
            var fileName2 = Path.GetDirectoryName(fileName1);
            var tempPath = fileName2 + @"\temp.dbf";

            var provStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                          "Data Source=" + fileName2 +
                          ";Extended Properties=dBASE IV;User ID=Admin;Password=";

            if (File.Exists(fileName1)) File.Delete(fileName1);
            if (File.Exists(tempPath)) File.Delete(tempPath);

            var fileName = Path.GetFileName(tempPath);
            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                var commandCreate = conn.CreateCommand();
                commandCreate.CommandText = "CREATE TABLE " + fileName;
                // The source table must have LS, R_SUM, R_DOP, R_KFOSB, PENY and REGION. If a
                // column is missing, the first row throws and the copied file holds the empty
                // table.
                commandCreate.CommandText += " (LS char(16), R_SUM numeric(12,2), R_DOP Date, R_KFOSB int, PENY numeric(12,2), REGION int)";
                commandCreate.ExecuteNonQuery();

                var commandInsert = conn.CreateCommand();

                foreach (DataRow row in data.Rows)
                {
                    // R_DOP keeps only the date part. A value that is not a DateTime throws and is
                    // shown as an error.
                    var dateTime = (DateTime)row["R_DOP"];

                    commandInsert.CommandText = "INSERT INTO ";
                    commandInsert.CommandText += fileName;
                    commandInsert.CommandText += " (LS, R_SUM, R_DOP, R_KFOSB, PENY, REGION) ";
                    commandInsert.CommandText += "VALUES (?,?,?,?,?,?)";
                    commandInsert.Parameters.Clear();
                    commandInsert.Parameters.AddWithValue("LS", row["LS"].ToString());
                    commandInsert.Parameters.AddWithValue("R_SUM", row["R_SUM"]);
                    commandInsert.Parameters.Add("R_DOP", OleDbType.Date).Value = dateTime.Date;
                    commandInsert.Parameters.AddWithValue("R_KFOSB", row["R_KFOSB"]);
                    commandInsert.Parameters.AddWithValue("PENY", row["PENY"]);
                    commandInsert.Parameters.AddWithValue("REGION", row["REGION"]);
                    commandInsert.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "DBF export error");
            }
            finally
            {
                conn.Close();
                if (File.Exists(tempPath))
                {
                    File.Copy(tempPath, fileName1, true);
                    File.Delete(tempPath);
                }
            }
        }

        /// <summary>
        /// Writes the seven-column layout to one DBF through Jet, with the same temp.dbf
        /// create-and-copy as the other DBF writers. CODELS, COUNTER1, COUNTER2 and AUTHCODE are
        /// written as text from ToString, and DATE as a date.
        /// </summary>
        private void toliattyZENRANIXExport(object sender, string path, DataTable data)
        {
            var fileName1 = path;
            var fileName2 = Path.GetDirectoryName(fileName1);
            var tempPath = fileName2 + @"\temp.dbf";

            var provStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                          "Data Source=" + fileName2 +
                          ";Extended Properties=dBASE IV;User ID=Admin;Password=";

            if (File.Exists(fileName1)) File.Delete(fileName1);
            if (File.Exists(tempPath)) File.Delete(tempPath);

            var fileName = Path.GetFileName(tempPath);
            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                var commandCreate = conn.CreateCommand();
                commandCreate.CommandText = "CREATE TABLE " + fileName;
                commandCreate.CommandText += " (CODELS char(7), TYPE int, [DATE] Date, ";
                commandCreate.CommandText += "[SUM] numeric(8,2), COUNTER1 char(10), COUNTER2 char(10), AUTHCODE char(10))";
                commandCreate.ExecuteNonQuery();

                var commandInsert = conn.CreateCommand();

                foreach(DataRow row in data.Rows)
                {
                    // DATE keeps only the date part. A value that is not a DateTime throws and is
                    // shown as an error.
                    var dt = (DateTime)row["DATE"];
                    commandInsert.CommandText = "INSERT INTO ";
                    commandInsert.CommandText += fileName;
                    commandInsert.CommandText += " (CODELS, TYPE, [DATE], [SUM], COUNTER1, COUNTER2, AUTHCODE) ";
                    commandInsert.CommandText += "VALUES (?,?,?,?,?,?,?)";
                    commandInsert.Parameters.Clear();
                    commandInsert.Parameters.AddWithValue("CODELS", row["CODELS"].ToString());
                    commandInsert.Parameters.AddWithValue("TYPE", row["TYPE"]);
                    commandInsert.Parameters.Add("DATE", OleDbType.Date).Value = dt.Date;
                    commandInsert.Parameters.AddWithValue("SUM", row["SUM"]);
                    commandInsert.Parameters.AddWithValue("COUNTER1", row["COUNTER1"].ToString());
                    commandInsert.Parameters.AddWithValue("COUNTER2", row["COUNTER2"].ToString());
                    commandInsert.Parameters.AddWithValue("AUTHCODE", row["AUTHCODE"].ToString());
                    commandInsert.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Create DBF table error");
            }
            finally
            {
                conn.Close();
                if (File.Exists(tempPath))
                {
                    File.Copy(tempPath, fileName1, true);
                    File.Delete(tempPath);
                }
            }
        }

        /// <summary>
        /// Writes counter rows to DBF through the VFP provider and steps progressBarGag once per
        /// row. The bar is removed in finally, whether or not an insert failed.
        /// </summary>
        private void tihuinCountersReport(object sender, string path, DataTable data)
        {
            // The bar is shown before the table is created. It stays on screen throughout, because
            // this writer runs on the UI thread inside the save handler.
            showProgressBar();

            var fileName1 = path;
            var fileName2 = Path.GetDirectoryName(fileName1);
            var tempPath = fileName2 + @"\temp.dbf";

            // This writer uses the Visual FoxPro OLE DB provider instead of Jet.
            var provStr = "Provider=VFPOLEDB.9;Data Source=" + fileName2 +
                ";Mode=Share Deny None;" +
                "Extended Properties='';" +
                "User ID='';Password='';Mask Password=False;" +
                "Cache Authentication=False;Encrypt Password=False;" +
                "Collating Sequence=RUSSIAN";

            // One progress step per row.
            progressBarGag.ProgressBar.Maximum = data.Rows.Count;
            progressBarGag.ProgressBar.Value = 0;
            progressBarGag.ProgressBar.Step = 1;

            if (File.Exists(fileName1)) File.Delete(fileName1);
            if (File.Exists(tempPath)) File.Delete(tempPath);

            var fileName = Path.GetFileName(tempPath);

            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                var commandCreate = conn.CreateCommand();
                commandCreate.CommandText = "CREATE TABLE " + fileName;
                commandCreate.CommandText += " (LS numeric(19), ";
                commandCreate.CommandText += "FIO char(32), ";
                commandCreate.CommandText += "COUNTER_ID numeric(19), ";
                commandCreate.CommandText += "SERVICE_ID char(4), ";
                commandCreate.CommandText += "SERIAL_NUM char(32), ";
                commandCreate.CommandText += "LAST_COUNT numeric(19), ";
                commandCreate.CommandText += "PEOPLE_VAL numeric(19), ";
                commandCreate.CommandText += "PEOPLE_DAT char(10))";
                commandCreate.ExecuteNonQuery();

                foreach (DataRow row in data.Rows)
                {
                    // A new command is created for every row, so parameters never carry over. The
                    // other DBF writers reuse one command and clear its parameters instead.
                    var commandInsert = conn.CreateCommand();
                    commandInsert.CommandText = "INSERT INTO ";
                    commandInsert.CommandText += fileName;
                    commandInsert.CommandText += " (LS, FIO, COUNTER_ID, SERVICE_ID, SERIAL_NUM, LAST_COUNT, PEOPLE_VAL, PEOPLE_DAT) VALUES (?,?,?,?,?,?,?,?)";
                    //LS
                    commandInsert.Parameters.AddWithValue("LS", row["LS"]);
                    //FIO
                    commandInsert.Parameters.AddWithValue("FIO", row["FIO"].ToString());

                    int counter_id = 0;
                    if (!(row["COUNTER_ID"] is DBNull))
                    {
                        // COUNTER_ID must be an int to unbox. A wider numeric type throws, and the
                        // loop ends with the rows written so far.
                        counter_id = (int) row["COUNTER_ID"];
                    }
                    // A missing or zero counter writes the five counter columns as NULL. LS, FIO
                    // and PEOPLE_DAT are still written.
                    if (counter_id == 0)
                    {
                        commandInsert.Parameters.AddWithValue("COUNTER_ID", DBNull.Value);
                        commandInsert.Parameters.AddWithValue("SERVICE_ID", DBNull.Value);
                        commandInsert.Parameters.AddWithValue("SERIAL_NUM", DBNull.Value);
                        commandInsert.Parameters.AddWithValue("LAST_COUNT", DBNull.Value);
                        commandInsert.Parameters.AddWithValue("PEOPLE_VAL", DBNull.Value);
                    }
                    else
                    {
                        //COUNTER_ID
                        commandInsert.Parameters.AddWithValue("COUNTER_ID", counter_id);
                        //SERVICE_ID
                        var service_id = (row["SERVICE_ID"] as string);
                        // With a counter present, a null or non-string SERVICE_ID is written as an
                        // empty string, not as NULL.
                        commandInsert.Parameters.AddWithValue("SERVICE_ID", service_id ?? "");

                        //SERIAL_NUM
                        var serial_num = (row["SERIAL_NUM"] as string);
                        commandInsert.Parameters.AddWithValue("SERIAL_NUM", serial_num ?? "");
                        //LAST_COUNT
                        commandInsert.Parameters.AddWithValue("LAST_COUNT", row["LAST_COUNT"]);
                        //PEOPLE_VAL
                        commandInsert.Parameters.AddWithValue("PEOPLE_VAL", row["PEOPLE_VAL"]);
                    }
                    //PEOPLE_DAT
                    var _time = "";
                    if (!(row["PEOPLE_DAT"] is DBNull))
                    {
                        var time = (DateTime) row["PEOPLE_DAT"];
                        // PEOPLE_DAT is text in the current culture's short date format. A null
                        // date writes an empty string.
                        _time = time.ToShortDateString();
                    }
                    commandInsert.Parameters.AddWithValue("PEOPLE_DAT", _time);
                    commandInsert.ExecuteNonQuery();
                    progressBarGag.ProgressBar.PerformStep();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Create DBF table error");
            }
            finally
            {
                conn.Close();
                if (File.Exists(tempPath))
                {
                    File.Copy(tempPath, fileName1, true);
                    File.Delete(tempPath);
                }
                hideProgressBar();
            }
        }

		private void gibddExport(object sender, string path, DataTable data)
		{
            var sb = new StringBuilder();
        
            // Fields follow the export result's column order. No header line is written, and
            // values are formatted by AppendFormat in the current culture.
            foreach (DataRow row in data.Rows)
            {
                foreach (DataColumn col in data.Columns)
                {
                    // Every value, including the last one in a row, is followed by '^', and each
                    // row ends with CRLF.
                    sb.AppendFormat("{0}{1}", row[col], "^");
                }
                sb.Append("\r\n");
            }

            var x = sb.ToString();

            // The text is encoded in code page 866. Then every byte equal to the '|' byte of the
            // system default code page is replaced with 0xDE.
            var bytes = Encoding.GetEncoding(866).GetBytes(x);

            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] == Encoding.Default.GetBytes("|")[0])
                {
                    bytes[i] = 0xde;
                }
            }

            // The bytes are written as they are, with no byte-order mark or other prefix.
            File.WriteAllBytes(path, bytes);
		}

        /// <summary>
        /// Writes a resource title line, one line per payment and a footer holding the sum of
        /// Amount, as UTF-8 text.
        /// </summary>
        private void tihuinPaymentsReport(object sender, string path, DataTable data)
        {
            var sb = new StringBuilder();

            sb.AppendLine(Properties.Resources.ImportExportTab_TihuinPaymentsReportTitle);
            double s = 0;
            foreach (DataRow row in data.Rows)
            {
                // The footer total is the sum of Amount over all rows, read through Tools.OtoF.
                double v = Tools.OtoF(row["Amount"]);
                s += v;
                
                var dt = (DateTime)row["PaymentTime"];
                // The date is followed directly by the padded fields with no separator. AccountID,
                // Amount and TerminalID are each padded to 10 and not truncated.
                var str = dt.ToString("dd.MM.yyyy");
                str += row["AccountID"].ToString().PadRight(10);
                // Amount is written with ToString in the current culture. For example, 12.5
                // appears as 12,5 where the culture uses a comma separator.
                str += row["Amount"].ToString().PadRight(10);
                str += row["TerminalID"].ToString().PadRight(10);

                sb.AppendLine(str);
            }
            // The footer resource is a format string whose one placeholder receives the total s.
            sb.AppendLine(string.Format(Properties.Resources.ImportExportTab_TihuinPaymentsReport, s));

            var text = sb.ToString();
            // WriteAllText without an encoding writes UTF-8.
            System.IO.File.WriteAllText(path, text);
        }

        /// <summary>
        /// Parses a fixed-width UTF-8 register into account rows on the UI thread. After the user
        /// confirms, it queues an ImportData upload to the Dolg table.
        /// </summary>
        private void uprcomp3Import(object sender, string path)
        {
            showProgressBar();

            var dep = sender as DepartmentData;
            var OperatorID = dep.OperatorIDs[0];

            // This column order must match the positional Rows.Add below; the same ten columns
            // appear in toliattyImport's account layout.
            var data = new DataTable();
            data.Columns.Add("AccountID", typeof(int));
            data.Columns.Add("Address", typeof(string));
            data.Columns.Add("App", typeof(int));
            data.Columns.Add("Room", typeof(int));
            data.Columns.Add("Name", typeof(string));
            data.Columns.Add("DolgAmount", typeof(float));
            data.Columns.Add("Amount", typeof(float));
            data.Columns.Add("Date", typeof(DateTime));
            data.Columns.Add("OperatorID", typeof(int));
            data.Columns.Add("Region", typeof(int));

            // All lines are read at once, and the line count becomes the bar's Maximum. Skipped
            // lines do not step the bar, so it can end short of full.
            var wholetext = File.ReadAllLines(path, System.Text.Encoding.UTF8);

            progressBarGag.ProgressBar.Minimum = 0;
            progressBarGag.ProgressBar.Maximum = wholetext.Length;
            progressBarGag.ProgressBar.Step = 1;
            progressBarGag.ProgressBar.Value = 0;

            foreach(var s in wholetext)
            {
                try
                {
                    // Fixed-width line: region in columns 0-7, account 8-27, address 28-67, amount
                    // 68-79, date 80-87. A line shorter than 88 characters fails in Substring and
                    // is reported and skipped.
                    var regionId = int.Parse(s.Substring(0,8));
                    var accountID = int.Parse(s.Substring(8,20));
                    var address = s.Substring(28,40);
                    // The amount is stored in hundredths: "000000012345" gives 123.45.
                    var amount = int.Parse(s.Substring(68,12))/(float)100;
                    var datetime = s.Substring(80,8);
                    address = address.Trim();
                    int app = 0, room = 0;
                    // A trailing pair of numbers is split off as apartment and room: "Main St 12
                    // 5" gives address "Main St", app 12, room 5. Without such a pair both stay 0
                    // and the whole text is kept as the address.
                    var m = Regex.Match(address, @"(?<ADDRESS>.+)\s+(?<APP>\d+)\s+(?<ROOM>\d+)$");
                    if (m.Success)
                    {
                        app = int.Parse(m.Groups["APP"].Value); 
                        room = int.Parse(m.Groups["ROOM"].Value);
                        address = m.Groups["ADDRESS"].Value;
                    }
                    // The parsed amount goes into DolgAmount; Amount is always 0 and Date is null.
                    data.Rows.Add(accountID, address, app, room, "", amount, 0, null, OperatorID, regionId);
                    progressBarGag.ProgressBar.PerformStep();
                }
                catch(Exception ex)
                {
                    // The resource text holds backslash-r backslash-n as literal characters, and
                    // Replace turns them into a real line break. The reported number is the count
                    // of rows accepted so far plus one, which differs from the file line number
                    // once a line has been skipped.
                    MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_StringParsingError.Replace(@"\r\n", "\r\n"), data.Rows.Count + 1, ex.Message));
                }
            }

		    hideProgressBar();
		    // Nothing is sent unless the user confirms. The message shows accepted rows against
		    // total lines.
		    if (MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_ChangeGKHRegistryQuestion.Replace(@"\r\n", "\r\n"), data.Rows.Count, wholetext.Length), Properties.Resources.ImportExportTab_ChangeGKHRegistryQuestionTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Rows carry OperatorIDs[0] while the call uses CyberId; InitializeDeps sets both
                // to the same value for this section.
                processOperatorId = dep.CyberId;
                tableCache = data;
                processTableName = "Dolg";
                transactionType = TransactionType.ImportData;
                RunTransaction();
            }

        }

        /// <summary>
        /// On the UI thread this only asks for a region. The DBF reading and all four uploads
        /// happen later in DoTransaction through importDelegate.
        /// </summary>
        private void toliattyZENRANIXImport(object sender, string path)
        {

            // The chosen region ID (1 to 4) is kept in regionId and stamped on every row that
            // _toliattyZENRANIXImport sends.
            using (var regionDlg = new RegionSelectDlg())
            {
                regionDlg.Clear();
                // Each region has an ID, a display name and a short code. Only the ID of the
                // selected region is used below.
                regionDlg.AddRegion(1, Properties.Resources.ImportExportTab_ToliattyCentralRegion, "c");
                regionDlg.AddRegion(2, Properties.Resources.ImportExportTab_ToliattyComsomolskyRegion, "k");
                regionDlg.AddRegion(3, Properties.Resources.ImportExportTab_ToliattyAutozavodskoyRegion, "a");
                regionDlg.AddRegion(4, Properties.Resources.ImportExportTab_ToliattyShluzovoyRegion, "sh");
                regionDlg.SelectItem(0);
                if (regionDlg.ShowDialog() == DialogResult.OK)
                {
                    regionId = regionDlg.SelectedRegion.id;
                    paramsCache = new Dictionary<string, object>();
                    paramsCache["sender"] = sender;
                    paramsCache["path"] = path;
                    transactionType = TransactionType.ImportDelegate;
                    // The delegate is reset first so that only this handler runs; += on a leftover
                    // delegate would run both.
                    importDelegate = null;
                    importDelegate += _toliattyZENRANIXImport;
                    progressBarGag.ProgressBar.Value = 0;
                    progressBarGag.ProgressBar.Maximum = 100;
                    RunTransaction();
                }
            }
        }

        /// <summary>
        /// Builds account and counter registers from Houses.dbf, Streets.dbf and LS.DBF and uploads
        /// them in four calls. The first two send the accounts and two counters per account for the
        /// first operator. The last two send the same accounts and two other counters for the
        /// second operator.
        /// </summary>
        private void _toliattyZENRANIXImport(object sender, string path)
        {
            // The view switches to DownloadingGag for each server call and back to progressBarGag
            // between calls.
            BringGag(progressBarGag);

            // Only the folder of the chosen file is used. Streets.dbf, Houses.dbf and LS.DBF must
            // sit in that folder, whichever file was picked.
            path = Path.GetDirectoryName(path);

            var dep = sender as DepartmentData;

            // The section must carry two operator IDs; the second register pass is sent under the
            // second one.
            var operatorID1 = dep.OperatorIDs[0];
            var operatorID2 = dep.OperatorIDs[1];


            var provStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                          "Data Source=" + path +
                          ";Extended Properties=dBASE IV;User ID=Admin;Password=";

            // The connection opens outside try, so a missing folder or provider throws straight
            // out of DoTransaction.
            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                var comm = conn.CreateCommand();
                // Temp.dbf holds the house code and its joined address, so the account query can
                // look up the address by HOUSE. Any earlier Temp.dbf in the folder is replaced.
                if (File.Exists(path + @"\Temp.dbf")) File.Delete(path + @"\Temp.dbf");

                comm.CommandText = "CREATE TABLE Temp.dbf ";
                comm.CommandText += "(HOUSEID char(32), ADDRESS char(200)) ";
                comm.ExecuteNonQuery();

                // The index on HOUSEID serves the per-row subquery on HOUSE in the account query
                // below.
                comm.CommandText = "CREATE INDEX IX_HouseID ON Temp.dbf(HOUSEID)";
                comm.ExecuteNonQuery();

                // These progress values are fixed percentages of the whole import and match the
                // Maximum of 100 set before the run.
                TransactionWorker.ReportProgress(5);

                comm.CommandText = "INSERT INTO Temp.dbf (HOUSEID, ADDRESS) ";
                comm.CommandText += "SELECT HOUSECODE as HOUSEID, ";
                // Each house gets STREET, then the resource text, then HOUSENUMB, joined by +. A
                // house whose street code matches no street gets a NULL address, which the loop
                // below turns into an empty string.
                comm.CommandText += string.Format("((SELECT STREET FROM Streets.dbf WHERE CODE = STREETCODE) + '{0}' + HOUSENUMB) AS ADDRESS ", Properties.Resources.ImportExportTab_HouseConditionInSqlCmd);
                comm.CommandText += "FROM Houses.dbf";

                comm.ExecuteNonQuery();
                TransactionWorker.ReportProgress(15);

                var command = conn.CreateCommand();
                command.CommandText = "SELECT ";
                command.CommandText += "CODELS as AccountID, ";
                command.CommandText += "(SELECT ADDRESS FROM Temp.dbf WHERE HOUSE = HOUSEID) as Address, ";
                command.CommandText += "FLAT as App, ";
                command.CommandText += "0 as Room, ";
                command.CommandText += "FIO as Name, ";
                command.CommandText += "0 as DolgAmount, ";
                command.CommandText += "0 as Amount, ";
                command.CommandText += "DATE, ";
                // Operator and region are written into the SQL as literal numbers, so every row
                // carries them as constant columns.
                command.CommandText += operatorID1 + " as OperatorID, ";
                command.CommandText += regionId + " as Region ";
                command.CommandText += "FROM LS.DBF";

                var data = new DataTable();
                data.Load(command.ExecuteReader());
                TransactionWorker.ReportProgress(20);

                foreach(DataRow row in data.Rows)
                {
                    if (row["Address"] is DBNull)
                    {
                        row["Address"] = "";
                    }
                    if (row["App"] is DBNull)
                    {
                        row["App"] = 0;
                    }
                    if (row["Name"] is DBNull)
                    {
                        row["Name"] = "";
                    }
                    // Writing the parsed number back into the text column stores its plain form,
                    // so "0071" becomes "71". A non-numeric account code throws here and fails the
                    // whole import. The (string) casts further down rely on this column staying
                    // text.
                    row["AccountID"] = int.Parse(row["AccountID"] as string);
                }

                // The four server calls are separate. If a later one fails, the registers sent
                // before it stay applied on the server.
                BringGag(DownloadingGag);
                RemoteServiceProvider.Bridge.ProcessZKHData(RemoteServiceProvider.ClientId,
                    "Dolg", Tools.DataTableToString(data),
                    operatorID1, regionId);
                TransactionWorker.ReportProgress(40);
                BringGag(progressBarGag);

                var cntData = new DataTable();

                cntData.Columns.Add(new DataColumn("AccountID", typeof(int)));
                cntData.Columns.Add(new DataColumn("CounterName", typeof(string)));
                cntData.Columns.Add(new DataColumn("ServiceName", typeof(string)));
                cntData.Columns.Add(new DataColumn("CounterValue", typeof(float)));
                cntData.Columns.Add(new DataColumn("LastCounterValue", typeof(float)));
                cntData.Columns.Add(new DataColumn("CounterID", typeof(int)));
                cntData.Columns.Add(new DataColumn("OperatorID", typeof(int)));
                cntData.Columns.Add(new DataColumn("UpdateStatus", typeof(int)));
                cntData.Columns.Add(new DataColumn("Region", typeof(int)));

                // CounterID is a running index across both operators, so IDs never repeat within
                // one import. With 3 accounts the first operator gets 0 to 5 and the second gets 6
                // to 11.
                int i = 0;
                foreach (DataRow row in data.Rows)
                {
                    // Each account gets two counters for operatorID1, with zero values and a null
                    // ServiceName and UpdateStatus. i moves by one per row added.
                    cntData.Rows.Add((string)row["AccountID"], Properties.Resources.ImportExportTab_DrinkingWater, null, 0, 0, i, operatorID1, null, regionId); i++;
                    cntData.Rows.Add((string)row["AccountID"], Properties.Resources.ImportExportTab_PouringWater, null, 0, 0, i, operatorID1, null, regionId); i++;
                }

                BringGag(DownloadingGag);
                RemoteServiceProvider.Bridge.ProcessZKHData(RemoteServiceProvider.ClientId,
                                    "Cnt",  Tools.DataTableToString(cntData),
                                    operatorID1, regionId);

                BringGag(progressBarGag);
                TransactionWorker.ReportProgress(60);

                // DataTable.Load can mark columns that come from the query as read-only.
                // OperatorID is unlocked so the same rows can be resent under the second operator.
                data.Columns["OperatorID"].ReadOnly = false;
                foreach (DataRow row in data.Rows)
                {
                    row["OperatorID"] = operatorID2;
                }

                BringGag(DownloadingGag);
                RemoteServiceProvider.Bridge.ProcessZKHData(RemoteServiceProvider.ClientId,
                    "Dolg", Tools.DataTableToString(data),
                    operatorID2, regionId);

                BringGag(progressBarGag);
                TransactionWorker.ReportProgress(80);

                // Clearing the rows keeps the column set for the second batch, and i continues
                // from where the first batch stopped.
                cntData.Rows.Clear();

                foreach (DataRow row in data.Rows)
                {
                    cntData.Rows.Add((string)row["AccountID"], Properties.Resources.ImportExportTab_GeneralElectricityConsuption, null, 0, 0, i, operatorID2, null, regionId); i++;
                    cntData.Rows.Add((string)row["AccountID"], Properties.Resources.ImportExportTab_NightElectricityConsuption, null, 0, 0, i, operatorID2, null, regionId); i++;
                }

                BringGag(DownloadingGag);
                RemoteServiceProvider.Bridge.ProcessZKHData(
                    RemoteServiceProvider.ClientId,
                    "Cnt", Tools.DataTableToString(cntData),
                    operatorID2, regionId);

                TransactionWorker.ReportProgress(100);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Only queues _tihuinImport. The open dialog has already closed, and all file reading
        /// happens in DoTransaction.
        /// </summary>
        private void tihuinImport(object sender, string path)
        {
            paramsCache = new Dictionary<string, object>();
            paramsCache["sender"] = sender;
            paramsCache["path"] = path;
            transactionType = TransactionType.ImportDelegate;
            // The delegate is reset first so that only _tihuinImport runs.
            importDelegate = null;
            importDelegate += _tihuinImport;
            RunTransaction();
        }

        /// <summary>
        /// Reads one DBF through the VFP provider twice: distinct accounts are sent to Dolg, then
        /// every counter row is sent to Cnt, both under OperatorIDs[0] with region -1.
        /// </summary>
        private void _tihuinImport(object sender, string path)
        {
            var fileName1 = path;

            var dep = sender as DepartmentData;
            var OperatorID = dep.OperatorIDs[0];

            var provStr = @"Provider=VFPOLEDB.9;Data Source=" + Path.GetDirectoryName(fileName1) +
                ";Mode=Share Deny None;" +
                "Extended Properties='';" +
                "User ID='';Password='';Mask Password=False;" +
                "Cache Authentication=False;Encrypt Password=False;" +
                "Collating Sequence=RUSSIAN";

            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                var command = conn.CreateCommand();
                command.CommandText = "SELECT ";
                // DISTINCT keeps one account row per LS, while the counter query below takes every
                // row.
                command.CommandText += "DISTINCT LS as AccountID, ";
                command.CommandText += "'' as Address, ";
                // App is sent as an empty string here, while the other account importers send an
                // integer.
                command.CommandText += "'' as App, ";
                command.CommandText += "0 as Room, ";
                // CPCONVERT converts the stored text from code page 866 to 1251 before it leaves
                // the provider.
                command.CommandText += "CPCONVERT(866,1251, FIO) as Name, ";
                command.CommandText += "0 as DolgAmount, ";
                command.CommandText += "0 as Amount, ";
                command.CommandText += "CAST(null as datetime) as Date, ";
                command.CommandText += OperatorID + " as OperatorID ";
                // The chosen file name serves as the table name, because the Data Source is its
                // folder.
                command.CommandText += "FROM " + Path.GetFileName(fileName1);

                var data = new DataTable();

                data.Load(command.ExecuteReader());

                foreach(DataRow row in data.Rows)
                {
                    // Character fields come back padded with spaces. A NULL value here makes Trim
                    // throw and fails the import.
                    row["Name"] = (row["Name"] as string).Trim();
                }

                // Accounts are sent before counters, both with region -1.
                RemoteServiceProvider.Bridge.ProcessZKHData(RemoteServiceProvider.ClientId,
                    "Dolg", Tools.DataTableToString(data),
                    OperatorID, -1);

                var cmd = conn.CreateCommand();

                cmd.CommandText = "SELECT ";
                cmd.CommandText += "LS as AccountID, ";
                cmd.CommandText += "CPCONVERT(866,1251,(SERIAL_NUM)) as CounterName, ";
                cmd.CommandText += "CPCONVERT(866,1251,(SERVICE_ID)) as ServiceName, ";
                cmd.CommandText += "PEOPLE_VAL as CounterValue, ";
                cmd.CommandText += "LAST_COUNT as LastCounterValue, ";
                cmd.CommandText += "COUNTER_ID as CounterID, ";
                cmd.CommandText += OperatorID + " as OperatorID ";
                cmd.CommandText += "FROM " + Path.GetFileName(fileName1);

                var data2 = new DataTable();

                data2.Load(cmd.ExecuteReader());

                foreach(DataRow row in data2.Rows)
                {
                    // ServiceName and CounterName come back space-padded like Name and are trimmed
                    // the same way. A NULL in either makes Trim throw and fails the import after
                    // the account upload has already gone through.
                    row["ServiceName"] = (row["ServiceName"] as string).Trim();
                    row["CounterName"] = (row["CounterName"] as string).Trim();
                }

                RemoteServiceProvider.Bridge.ProcessZKHData(RemoteServiceProvider.ClientId,
                    "Cnt", Tools.DataTableToString(data2),
                    OperatorID, -1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Parses a colon- or semicolon-separated register in code page 866 on the UI thread. The
        /// file name prefix picks the account or counter layout, and each layout asks for
        /// confirmation before queuing an upload.
        /// </summary>
        private void toliattyImport(object sender, string path)
        {
            var dep = sender as DepartmentData;
            showProgressBar();

            // The register type comes from the file name prefix, "dolg" or "cnt", compared
            // case-insensitively. A file with neither prefix is not read.
            if (File.Exists(path) && Path.GetFileNameWithoutExtension(path).StartsWith("dolg", StringComparison.OrdinalIgnoreCase))
            {

                var data = new DataTable();
                data.Columns.Add("AccountID", typeof(int));
                data.Columns.Add("Address", typeof(string));
                data.Columns.Add("App", typeof(int));
                data.Columns.Add("Room", typeof(int));
                data.Columns.Add("Name", typeof(string));
                data.Columns.Add("DolgAmount", typeof(float));
                data.Columns.Add("Amount", typeof(float));
                data.Columns.Add("Date", typeof(DateTime));
                data.Columns.Add("OperatorID", typeof(int));
                data.Columns.Add("Region", typeof(int));

                // Code page 866 is fixed for both layouts, whatever encoding the file actually
                // uses.
                string[] content = File.ReadAllLines(path, Encoding.GetEncoding(866));

                progressBarGag.ProgressBar.Minimum = 0;
                progressBarGag.ProgressBar.Maximum = content.Length;
                progressBarGag.ProgressBar.Step = 1;
                progressBarGag.ProgressBar.Value = 0;

                foreach (var s in content)
                {
                    // Empty fields are dropped by the split, so an empty value shifts the fields
                    // after it and changes the count.
                    string[] words = s.Split(new char[] { ':', ';' }, StringSplitOptions.RemoveEmptyEntries);

                    try
                    {
                        // A line with the wrong field count stops the loop, but rows parsed before
                        // it are kept and can still be sent. For example, "3:12345;Main
                        // St;10;2;Name;1500" gives region 3, account 12345, flat 10, block 2 and
                        // debt 1500.
                        if (words.Length != 7)
                        {
                            MessageBox.Show(Properties.Resources.ImportExportTab_IncorrectDataFormat);
                            // break ends the loop, so later lines are never read. The question
                            // below still reports content.Length as the total.
                            break;
                        }

                        var region = int.Parse(words[0]);
                        var lc = int.Parse(words[1]);
                        var adress = words[2];
                        // Flat, block and debt fall back to 0 when they are not integers. Region
                        // and account must parse, or the line is reported and skipped. Debt
                        // accepts integers only, so "1500.50" becomes 0.
                        int flat = 0;
                        try
                        {
                            flat = int.Parse(words[3]);
                        }
                        catch {/* do nothing */}
                        int block = 0;
                        try
                        {
                            block = int.Parse(words[4]);
                        }
                        catch {/* do nothing */}
                        var lastname = words[5];
                        int dolga = 0;
                        try
                        {
                            dolga = int.Parse(words[6]);
                        }
                        catch {/* do nothing */}

                        // The debt goes into DolgAmount, with Amount 0 and Date null, matching
                        // uprcomp3Import's row layout.
                        data.Rows.Add(lc, adress.Trim(), flat, block, lastname.Trim(), dolga, 0, null, dep.CyberId, region);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_StringParsingError.Replace(@"\r\n", "\r\n"), data.Rows.Count + 1, ex.Message));
                    }
                    progressBarGag.ProgressBar.PerformStep();
                }

                hideProgressBar();
                if (MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_ChangeGKHRegistryQuestion.Replace(@"\r\n", "\r\n"), data.Rows.Count, content.Length), Properties.Resources.ImportExportTab_ChangeGKHRegistryQuestionTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    processOperatorId = dep.CyberId;
                    tableCache = data;
                    processTableName = "Dolg";
                    transactionType = TransactionType.ImportData;
                    RunTransaction();
                }
            }

            // A file name cannot start with both prefixes, so at most one of the two branches runs
            // for a file.
            if (File.Exists(path) && Path.GetFileNameWithoutExtension(path).StartsWith("cnt", StringComparison.OrdinalIgnoreCase))
            {

                var data = new DataTable();
                data.Columns.Add("AccountID", typeof(int));
                data.Columns.Add("CounterName", typeof(string));
                data.Columns.Add("ServiceName", typeof(string));
                data.Columns.Add("CounterValue", typeof(double));
                data.Columns.Add("LastCounterValue", typeof(double));
                data.Columns.Add("CounterID", typeof(int));
                data.Columns.Add("OperatorID", typeof(int));

                var content = File.ReadAllLines(path, Encoding.GetEncoding(866));

                showProgressBar();
                progressBarGag.ProgressBar.Minimum = 0;
                progressBarGag.ProgressBar.Maximum = content.Length;
                progressBarGag.ProgressBar.Step = 1;
                progressBarGag.ProgressBar.Value = 0;

                foreach (var s in content)
                {
                    // Four fields: account, counter name, value and counter ID. For example,
                    // "12345;Meter A;1,234;7" gives account 12345, a value parsed from "1234", and
                    // ID 7.
                    var words = s.Split(new char[] { ';', ':' }, StringSplitOptions.RemoveEmptyEntries);

                    try
                    {
                        if (words.Length != 4)
                        {
                            MessageBox.Show(Properties.Resources.ImportExportTab_IncorrectDataFormat);
                            break;
                        }
                        var lc = int.Parse(words[0]);
                        var cName = words[1];
                        var cValue = 0.0;
                        try
                        {
                            // Commas are removed first, so "1,234" is passed on as "1234". A value
                            // that cannot be parsed becomes 0.
                            cValue = Tools.OtoF(words[2].Replace(",", ""));
                        }
                        catch { /* do nothing */ }

                        // A counter ID that is not an integer fails the line, which is reported
                        // and skipped.
                        int cId = int.Parse(words[3]);
                        // The one value fills both CounterValue and LastCounterValue; ServiceName
                        // is left null.
                        data.Rows.Add(lc, cName.Trim(), null, cValue, cValue, cId, dep.CyberId);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_StringParsingError.Replace(@"\r\n", "\r\n"), data.Rows.Count + 1, ex.Message));
                    }

                    progressBarGag.ProgressBar.PerformStep();
                }

                hideProgressBar();
                if (MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_ChangeGKHCounterRegistryQuestion.Replace(@"\r\n", "\r\n"), data.Rows.Count, content.Length), Properties.Resources.ImportExportTab_ChangeGKHRegistryQuestionTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    processOperatorId = dep.CyberId;
                    tableCache = data;
                    // Counter lines go to the "Cnt" table, while account lines above go to "Dolg".
                    processTableName = "Cnt";
                    transactionType = TransactionType.ImportData;
                    RunTransaction();
                }
            }
        }

		/// <summary>
		/// Reads the first sheet listed by the schema with HDR=No, so columns are named F1, F2 and
		/// so on, and any heading row is read as data. Mapping: F5 account, F2 address, F4
		/// apartments, F6 name, F3 room. CyberID is the section's CyberId negated, so 16001 gives
		/// -16001.
		/// </summary>
		private void ZKHImport3(object sender, string path)
		{
			var dep = sender as DepartmentData;
			var fileName = path;
			var provStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
						  "Data Source=" + fileName + ";" +
						  "Extended Properties='Excel 8.0;HDR=No;FirstRowHasNames=0'";

			var conn = new OleDbConnection(provStr);
			// Opening happens before try, so a wrong file or a missing provider is caught by
			// importButton_Click rather than here.
			conn.Open();

			try
			{
				// Only the first row of the schema table is used, so only one sheet is read.
				string tableName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows[0]["TABLE_NAME"] as string;

				var command = conn.CreateCommand();
				// The negated CyberId is a literal in the SELECT, so every row gets the same
				// CyberID value.
				command.CommandText = string.Format("SELECT F5 AS Account, {1} as CyberID, F2 AS Address, F4 AS Appartments, F6 AS AccountName, F3 AS Room FROM [{0}]",
												tableName, -dep.CyberId);
				DataTable data = new DataTable();
				data.Load(command.ExecuteReader());

				var badRows = new List<DataRow>();
				var dict = new Dictionary<string, DataRow>();
				foreach (DataRow row in data.Rows)
				{
					// Rows with an empty account, or an account already seen, are dropped; the
					// first occurrence wins.
					if ((row["Account"] is DBNull) || row["Account"].ToString() == string.Empty ||
                        dict.ContainsKey(row["Account"].ToString()))
					{
						badRows.Add(row);
						continue;
					}
					dict[row["Account"].ToString()] = row;
					
					// Room is merged into the address text only when both are filled. The Room
					// column is dropped before sending.
					if ((!(row["Address"] is DBNull)) && (row["Address"].ToString() != string.Empty) && (!(row["Room"] is DBNull)) && (row["Room"].ToString() != string.Empty))
					{
						// Address must come back as a string. A numeric cell gives null from the
						// as-cast, Trim throws, and the whole import is reported as failed.
						string address = string.Format(Properties.Resources.ImportExportTab_GKHImportAddress, (row["Address"] as string).Trim(), row["Room"]);
						row["Address"] = address;
					}

					if ((!(row["AccountName"] is DBNull)) && (row["AccountName"].ToString() != string.Empty)) 
					{
						row["AccountName"] = row["AccountName"].ToString().Trim();
					}
				}
				// Rows are removed after the loop because changing Rows during foreach throws.
				while (badRows.Count > 0)
				{
					data.Rows.Remove(badRows[0]);
					badRows.RemoveAt(0);
				}

				// Room is dropped only after merging. The upload then carries Account, CyberID,
				// Address, Appartments and AccountName.
				data.Columns.Remove("Room");
				
				// OK queues ImportData2 with the section's CyberId. Cancel drops the parsed table
				// without sending anything.
				if (MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_ImportWarningMessage, data.Rows.Count), 
					Properties.Resources.ImportExportTab_ImportWarningTitle, 
					MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					processCyberId = dep.CyberId;
					tableCache = data;
					processTableName = "ZKHAddresses";
					transactionType = TransactionType.ImportData2;
					RunTransaction();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), Properties.Resources.ImportExportTab_DataImportError);
			}
			finally
			{
				conn.Close();
			}
		}

        /// <summary>
        /// Works like ZKHImport3 with every column one position to the left, except that duplicate
        /// accounts are kept here.
        /// </summary>
        private void ZKHImport(object sender, string path)
        {
            var dep = sender as DepartmentData;
            var fileName = path;
            var provStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                          "Data Source=" + fileName + ";" +
                          "Extended Properties='Excel 8.0;HDR=No;FirstRowHasNames=0'";

            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                string tableName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows[0]["TABLE_NAME"] as string;

                var command = conn.CreateCommand();
                command.CommandText = string.Format("SELECT F4 AS Account, {1} as CyberID, F1 AS Address, F3 AS Appartments, F5 AS AccountName, F2 AS Room FROM [{0}]",
                                                tableName, -dep.CyberId);
                DataTable data = new DataTable();
                data.Load(command.ExecuteReader());

                var badRows = new List<DataRow>();
                foreach (DataRow row in data.Rows)
                {
                    // Bad rows are collected here but still go through the address and name steps
                    // below; they are removed afterwards.
                    if (row["Account"] is DBNull || row["Account"].ToString() == string.Empty)
                    {
                        badRows.Add(row);
                    }
                    if ((!(row["Address"] is DBNull)) && (row["Address"].ToString() != string.Empty) && (!(row["Room"] is DBNull)) && (row["Room"].ToString() != string.Empty))
                    {
                        string address = string.Format(Properties.Resources.ImportExportTab_GKHImportAddress, (row["Address"] as string).Trim(), row["Room"]);
                        row["Address"] = address;
                    }
                    if ((!(row["AccountName"] is DBNull)) && (row["AccountName"].ToString() != string.Empty))
                    {
                        row["AccountName"] = row["AccountName"].ToString().Trim();

                    }
                }
                while (badRows.Count > 0)
                {
                    data.Rows.Remove(badRows[0]);
                    badRows.RemoveAt(0);
                }

                data.Columns.Remove("Room");

                if (MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_ImportWarningMessage, data.Rows.Count),
                    Properties.Resources.ImportExportTab_ImportWarningTitle, 
                    MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    processCyberId = dep.CyberId;
                    tableCache = data;
                    processTableName = "ZKHAddresses";
                    transactionType = TransactionType.ImportData2;
                    RunTransaction();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Properties.Resources.ImportExportTab_DataImportError);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Columns: F4 account, F1 address, F2 apartments, F3 name. The first and last rows are
        /// always dropped, so fewer than three rows counts as no entries.
        /// </summary>
        private void ZKHImport2(object sender, string path)
        {
            var dep = sender as DepartmentData;
            var fileName = path;
            var provStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                          "Data Source=" + fileName + ";" +
                          "Extended Properties='Excel 8.0;HDR=No;FirstRowHasNames=0'";

            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                string tableName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE"}).Rows[0]["TABLE_NAME"] as string;

                var command = conn.CreateCommand();
                // There is no Room column in this layout, so addresses are sent exactly as read.
                command.CommandText = string.Format("SELECT F4 AS Account, {1} as CyberID, F1 AS Address, F2 AS Appartments, F3 AS AccountName FROM [{0}]", tableName, -dep.CyberId);
                DataTable data = new DataTable();
                data.Load(command.ExecuteReader());

                // The two end rows are removed by position, whatever they contain. Only then are
                // rows with an empty account filtered out.
                if (data.Rows.Count > 2)
                {
                    data.Rows.RemoveAt(0);
                    data.Rows.RemoveAt(data.Rows.Count-1);
                    var badRows = new List<DataRow>();
                    foreach (DataRow row in data.Rows)
                    {
                        if (row["Account"] is DBNull || row["Account"].ToString() == string.Empty)
                        {
                            badRows.Add(row);
                        }
                    }
                    while (badRows.Count > 0)
                    {
                        data.Rows.Remove(badRows[0]);
                        badRows.RemoveAt(0);
                    }

                    if (MessageBox.Show(string.Format(Properties.Resources.ImportExportTab_ImportWarningMessage, data.Rows.Count),
                        Properties.Resources.ImportExportTab_ImportWarningTitle,
                        MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // processCyberId is -1 here. The section's CyberId reaches the server only
                        // through the negated CyberID column.
                        processCyberId = -1;
                        tableCache = data;
                        processTableName = "ZKHAddresses";
                        transactionType = TransactionType.ImportData2;
                        RunTransaction();
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.ImportExportTab_EntriesNotFound);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Properties.Resources.ImportExportTab_DataImportError);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// No rows are filtered. F1 account, F2 last name, F3 first name and F4 second name go to
        /// BralanixUsers.
        /// </summary>
        private void bralanixImport(object sender, string path)
        {
            var dep = sender as DepartmentData;
            var fileName = path;
            var provStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                          "Data Source=" + fileName + ";" +
                          "Extended Properties='Excel 8.0;HDR=No;FirstRowHasNames=0'";

            var conn = new OleDbConnection(provStr);
            conn.Open();

            try
            {
                string tableName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows[0]["TABLE_NAME"] as string;

                var command = conn.CreateCommand();
                command.CommandText = string.Format("SELECT F1 AS AccountID, F3 AS FirstName, F2 AS LastName, F4 AS SecondName FROM [{0}]",
                                                tableName);
                DataTable data = new DataTable();
                data.Load(command.ExecuteReader());

                if (MessageBox.Show(
                    string.Format(Properties.Resources.ImportExportTab_ImportWarningMessage, data.Rows.Count),
                    Properties.Resources.ImportExportTab_ImportWarningTitle, 
                    MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Sent to BralanixUsers under the section's CyberId, through the same
                    // ImportData branch that the Dolg and Cnt uploads use.
                    processOperatorId = dep.CyberId;
                    tableCache = data;
                    processTableName = "BralanixUsers";
                    transactionType = TransactionType.ImportData;
                    RunTransaction();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Properties.Resources.ImportExportTab_DataImportError);
            }
            finally
            {
                conn.Close();
            }
        }

		/// <summary>
		/// components is disposed only on an explicit Dispose. The base class then disposes the
		/// control tree.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof (ImportExportTab));
            var dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            var dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            var kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rolComboBox2 = new System.Windows.Forms.ComboBox();
            this.textSaveButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            var dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            var dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            var dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.excelSaveButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dbfSaveButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.exportButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.importButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            var kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.depComboBox1 = new System.Windows.Forms.ComboBox();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.MetroKioskerID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.MetroReestrNumber = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.graphicsPanel = new System.Windows.Forms.Panel();
            this.dataTable = new XPDataTable.XPDataTable();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.graphicsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.kryptonHeaderGroup1);
            this.panel2.Controls.Add(this.fillPanel);
            this.panel2.Name = "panel2";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.rolComboBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.textSaveButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.dateToFilterBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.dateFromFilterBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(dateToFilterLabel);
            this.kryptonHeaderGroup1.Panel.Controls.Add(dateFromFilterLabel);
            this.kryptonHeaderGroup1.Panel.Controls.Add(dateRangeFilterLabel);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.excelSaveButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.dbfSaveButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.exportButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.importButton);
            this.kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.depComboBox1);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(kryptonLabel2, "kryptonLabel2");
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel2.TabStop = false;
            kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // rolComboBox2
            // 
            this.rolComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rolComboBox2.FormattingEnabled = true;
            resources.ApplyResources(this.rolComboBox2, "rolComboBox2");
            this.rolComboBox2.Name = "rolComboBox2";
            this.rolComboBox2.SelectedIndexChanged += new System.EventHandler(this.rolComboBox2_SelectedIndexChanged);
            // 
            // textSaveButton1
            // 
            resources.ApplyResources(this.textSaveButton1, "textSaveButton1");
            this.textSaveButton1.Name = "textSaveButton1";
            this.textSaveButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.textSaveButton1.Values.Text = resources.GetString("textSaveButton1.Values.Text");
            this.textSaveButton1.Click += new System.EventHandler(this.textSaveButton1_Click);
            // 
            // dateToFilterBox
            // 
            resources.ApplyResources(this.dateToFilterBox, "dateToFilterBox");
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToFilterBox.Name = "dateToFilterBox";
            this.dateToFilterBox.ValueChanged += new System.EventHandler(this.dateToFilterBox_ValueChanged);
            // 
            // dateToFilterLabel
            // 
            resources.ApplyResources(dateToFilterLabel, "dateToFilterLabel");
            dateToFilterLabel.Name = "dateToFilterLabel";
            dateToFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateToFilterLabel.TabStop = false;
            dateToFilterLabel.Values.Text = resources.GetString("dateToFilterLabel.Values.Text");
            // 
            // dateFromFilterBox
            // 
            resources.ApplyResources(this.dateFromFilterBox, "dateFromFilterBox");
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
            // 
            // dateFromFilterLabel
            // 
            resources.ApplyResources(dateFromFilterLabel, "dateFromFilterLabel");
            dateFromFilterLabel.Name = "dateFromFilterLabel";
            dateFromFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateFromFilterLabel.TabStop = false;
            dateFromFilterLabel.Values.Text = resources.GetString("dateFromFilterLabel.Values.Text");
            // 
            // dateRangeFilterLabel
            // 
            resources.ApplyResources(dateRangeFilterLabel, "dateRangeFilterLabel");
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = resources.GetString("dateRangeFilterLabel.Values.Text");
            // 
            // excelSaveButton1
            // 
            resources.ApplyResources(this.excelSaveButton1, "excelSaveButton1");
            this.excelSaveButton1.Name = "excelSaveButton1";
            this.excelSaveButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.excelSaveButton1.Values.Text = resources.GetString("excelSaveButton1.Values.Text");
            this.excelSaveButton1.Click += new System.EventHandler(this.excelSaveButton1_Click);
            // 
            // dbfSaveButton1
            // 
            resources.ApplyResources(this.dbfSaveButton1, "dbfSaveButton1");
            this.dbfSaveButton1.Name = "dbfSaveButton1";
            this.dbfSaveButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.dbfSaveButton1.Values.Text = resources.GetString("dbfSaveButton1.Values.Text");
            this.dbfSaveButton1.Click += new System.EventHandler(this.dbfSaveButton1_Click);
            // 
            // exportButton1
            // 
            resources.ApplyResources(this.exportButton1, "exportButton1");
            this.exportButton1.Name = "exportButton1";
            this.exportButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.exportButton1.Values.Text = resources.GetString("exportButton1.Values.Text");
            this.exportButton1.Click += new System.EventHandler(this.exportButton1_Click);
            // 
            // importButton
            // 
            resources.ApplyResources(this.importButton, "importButton");
            this.importButton.Name = "importButton";
            this.importButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.importButton.Values.Text = resources.GetString("importButton.Values.Text");
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // depComboBox1
            // 
            this.depComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.depComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.depComboBox1, "depComboBox1");
            this.depComboBox1.Name = "depComboBox1";
            this.depComboBox1.SelectedIndexChanged += new System.EventHandler(this.depComboBox1_SelectedIndexChanged);
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.UniqueName = "2D1A70E5EE41401FF481D91184B7FAC7";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.kryptonSplitContainer1);
            this.panel1.Name = "panel1";
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.panel3);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.descriptionTextBox);
            this.kryptonSplitContainer1.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.graphicsPanel);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.MetroKioskerID);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.MetroReestrNumber);
            this.panel3.Name = "panel3";
            // 
            // MetroKioskerID
            // 
            resources.ApplyResources(this.MetroKioskerID, "MetroKioskerID");
            this.MetroKioskerID.Name = "MetroKioskerID";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // MetroReestrNumber
            // 
            resources.ApplyResources(this.MetroReestrNumber, "MetroReestrNumber");
            this.MetroReestrNumber.Name = "MetroReestrNumber";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ReadOnly = true;
            // 
            // graphicsPanel
            // 
            this.graphicsPanel.Controls.Add(this.dataTable);
            resources.ApplyResources(this.graphicsPanel, "graphicsPanel");
            this.graphicsPanel.Name = "graphicsPanel";
            // 
            // dataTable
            // 
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.dataTable, "dataTable");
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            // 
            // fillPanel
            // 
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ImportExportTab";
            this.Load += new System.EventHandler(this.ImportExportTab_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.graphicsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

	    #endregion
	}
}
