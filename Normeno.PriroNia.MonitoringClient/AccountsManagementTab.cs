/*
 * Shows the account table fetched through RemoteServiceProvider.Bridge and lets a manager add,
 * edit and delete accounts or open the terminal and operator access dialogs. It also checks web
 * logins against the loaded rows. For each server call a handler sets transactionType and calls
 * RunTransaction. The DoTransaction override makes the remote call into tableCache. The
 * CompleteTransaction override binds tableCache to the grid, drops rows of other subdealers, fills
 * the terminal-count cells and sorts by name. The edit panel and the delete question are overlays
 * on bottomMostPanel, and their handlers remove them again. htmlLock keeps the grid rebuild and
 * PassWebUser apart.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Normeno.PriroNia.MonitoringClient
{
	/// <summary>
	/// Управление субдилерами.
	/// </summary>
	public partial class AccountsManagementTab : AsyncTransactionControl
	{
		#region Объявления

		/// <summary>
		/// Cell indexes of a grid row. Number is 0, so Name is 1, the column CompleteTransaction
		/// sorts on, and TerminalCount is 4.
		/// </summary>
		private enum ColumnType
		{
			Number = 0,
			Name,
			Login,
			SubdealerName,
			TerminalCount,
			OperatorCount
		}

		/// <summary>
		/// A handler chooses the value before RunTransaction, and both overrides branch on it. A
		/// CreateKey round is always followed by an UpdateTable round.
		/// </summary>
		private enum TransactionType
		{
			UpdateTable,
			DeleteSubdealer,
            CreateKey
		}

		private TransactionType transactionType;
		/// <summary>
		/// DoTransaction replaces it each round and CompleteTransaction binds it to the grid.
		/// </summary>
		private DataTable tableCache;
		private AccountEditControl accountEditControl;
		private SimpleGag accessGag;
		private QuestionGag deleteAccountGag;
		/// <summary>
		/// Static, so one lock is shared by all instances. It keeps PassWebUser from scanning rows
		/// while CompleteTransaction rebinds, filters or sorts them.
		/// </summary>
		private static object htmlLock = new object();

		#endregion

		#region Инициализация и освобождение ресурсов

		/// <summary>
		/// The first load calls Sort and later loads call Resort on the same column.
		/// </summary>
		private bool firstTimeSorting = true;

        private int _subdealerID;

        /// <summary>
        /// Subdealer whose accounts are shown. 0 keeps every row, and the filter applies only with
        /// AllowViewAllTerminals. Writes are ignored while PreventSubdealerIDChanging is true.
        /// </summary>
        public int SubdealerID
        {
            get { return _subdealerID; }
            set
            {
                if (!this.PreventSubdealerIDChanging)
                    _subdealerID = value;
            }
        }

        public bool PreventSubdealerIDChanging;

		/// <summary>
		/// Конструктор элемента управления.
		/// </summary>
		public AccountsManagementTab()
		{
            SubdealerID = 0;
            PreventSubdealerIDChanging = false;

            InitializeComponent();

			dataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

			// Number and OperatorCount get no entry. Number is filled in dataTable_EndSort.
			dataTable.ColumnsNameMap = new System.Collections.Generic.Dictionary<int,string>();
			dataTable.ColumnsNameMap[(int)ColumnType.Name] = "Name";
			dataTable.ColumnsNameMap[(int)ColumnType.Login] = "Login";
			dataTable.ColumnsNameMap[(int)ColumnType.SubdealerName] = "SubdealerName";
			dataTable.ColumnsNameMap[(int)ColumnType.TerminalCount] = "TerminalCount";

			accessGag = new SimpleGag();
			accessGag.Dock = System.Windows.Forms.DockStyle.Fill;
			accessHeaderGroup.Controls.Add(accessGag);
			accessGag.Text = Properties.Resources.AccountAccessGagText;
			// The gag covers the access group until a row is selected, and
			// dataTable_SelectionChanged shows or hides it.
			accessGag.BringToFront();

			// One panel serves both adding and editing. The click handlers reset its fields and
			// AdditionMode each time.
			accountEditControl = new AccountEditControl();
			accountEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
			accountEditControl.OK += new EventHandler(subdealerEditControl_OK);
			accountEditControl.Cancel += new EventHandler(subdealerEditControl_Cancel);

			deleteAccountGag = new QuestionGag();
			deleteAccountGag.Dock = System.Windows.Forms.DockStyle.Fill;
			deleteAccountGag.YesButtonClick += new EventHandler(deleteAccount_Yes);
			deleteAccountGag.NoButtonClick += new EventHandler(deleteAccount_No);

            terminalsAccessTextBox.Text = Properties.Resources.EmptyTerminalFilterText;
            operatorsAccessTextBox.Text = Properties.Resources.EmptyOperatorFilterText;
		}
		#endregion

        #region Удаление субдилера

        /// <summary>
		/// Подверждение удаления субдилера.
		/// </summary>
		private void deleteAccount_Yes(object sender, EventArgs e)
		{
			bottomMostPanel.Controls.Remove(deleteAccountGag);
			// DoTransaction reads the first selected row when it runs, so that account must still
			// be selected.
			transactionType = TransactionType.DeleteSubdealer;
			RunTransaction();
		}
		/// <summary>
		/// Отмена удаления субдилера.
		/// </summary>
		private void deleteAccount_No(object sender, EventArgs e)
		{
			bottomMostPanel.Controls.Remove(deleteAccountGag);
		}
		#endregion

		#region Редактирование субдилера

		/// <summary>
		/// Применение параметров субдилера. Изменение параметров отображается в таблице.
		/// </summary>
		private void subdealerEditControl_OK(object sender, EventArgs e)
		{
			bottomMostPanel.Controls.Remove(accountEditControl);
			UpdateTable();
		}
		/// <summary>
		/// Отмена редактирования параметров субдилера.
		/// </summary>
		private void subdealerEditControl_Cancel(object sender, EventArgs e)
		{
			bottomMostPanel.Controls.Remove(accountEditControl);
		}
		#endregion

		#region Обработка таблицы

		/// <summary>
		/// Отобразить субдилеров в таблице.
		/// </summary>
		public void UpdateTable()
		{
			transactionType = TransactionType.UpdateTable;
			RunTransaction();
		}
		#endregion

		#region Транзакции


		protected override System.Windows.Forms.Control GagParent
		{
			get
			{
				return dataTable;
			}
		}

		protected override void DoTransaction()
		{
			// Reset first so that a CreateKey round, which fetches no table, leaves an empty table
			// instead of the previous one.
			tableCache = new DataTable();
			switch (transactionType)
			{
				case TransactionType.UpdateTable:
					tableCache = RemoteServiceProvider.Bridge.GetAccountTable(RemoteServiceProvider.ClientId);
					break;

				case TransactionType.DeleteSubdealer:
					DataRow row = (DataRow) dataTable.SelectedItems[0].Tag;
                    // The account is identified by SubdealerID and Login together. The table is
                    // fetched again so the grid shows what remains on the server.
                    RemoteServiceProvider.Bridge.DeleteAccount(RemoteServiceProvider.ClientId, (int)row["SubdealerID"], row["Login"].ToString());

					tableCache = RemoteServiceProvider.Bridge.GetAccountTable(RemoteServiceProvider.ClientId);
					break;
                case TransactionType.CreateKey:
                    row = (DataRow)dataTable.SelectedItems[0].Tag;
                    string xml = RemoteServiceProvider.Bridge.SetAccountKey(RemoteServiceProvider.ClientId, row["Login"] as string, keyBody);
                    // keyBody is replaced by the returned xml only when it was non-empty going in.
                    // An empty keyBody stays empty, so CompleteTransaction imports no key.
                    if (keyBody.Length > 0)
                        keyBody = xml;
                    break;
			}
		}

        private string keyBody = "";

		protected override void CompleteTransaction(bool success)
		{
			base.CompleteTransaction(success);

            // A CreateKey round shows no table. It writes the key to a file under Keys\Accounts
            // named after the login and tries to open that file, ignoring any error.
            if (transactionType == TransactionType.CreateKey)
            {
                if ( success && keyBody != "" )
                {
                    DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
                    string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Keys\Accounts\" + row["Login"]);
                    org.NormeNo.IPriv.importPublicKey( fileName, 999, row["Password"] as string, keyBody);

                    try
                    {
                        System.Diagnostics.Process.Start(fileName);
                    }
                    catch { }
                }

                // The reload runs as a new round, so the grid code below only ever sees table
                // results.
                transactionType = TransactionType.UpdateTable;
                RunTransaction();
                return;
            }

            lock (htmlLock)
            {
                addSubdealerButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
                // Both buttons are disabled because the selection is cleared below.
                // dataTable_SelectionChanged enables them again.
                editSubdealerButton.Enabled = false;
                deleteSubdealerButton.Enabled = false;
                accessHeaderGroup.Visible = RemoteServiceProvider.AllowManageAccounts;

                dataTable.DataTable = tableCache;
                // Uses LightCyan's channels reordered as G, R, R. From 224, 255, 255 this gives
                // 255, 224, 224 for rows that are not highlighted.
                System.Drawing.Color color = System.Drawing.Color.FromArgb(System.Drawing.Color.LightCyan.G, System.Drawing.Color.LightCyan.R, System.Drawing.Color.LightCyan.R);
                if (dataTable.TableModel != null)
                {
                    dataTable.TableModel.Selections.Clear();
                    accessGag.Show();

                    // Rows are collected here and removed after the loop, so Rows is not changed
                    // during its own enumeration.
                    List<XPTable.Models.Row> rowsToRemove = new List<XPTable.Models.Row>();

                    foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
                    {
                        DataRow dataRow = (DataRow)row.Tag;

                        // For example, with SubdealerID 5 a row of subdealer 7 or a row with no
                        // subdealer is dropped.
                        if (RemoteServiceProvider.AllowViewAllTerminals && SubdealerID != 0)
                        {
                            if (dataRow["SubdealerID"] is DBNull)
                            {
                                rowsToRemove.Add(row);
                            }
                            else if ((int)dataRow["SubdealerID"] != SubdealerID)
                            {
                                rowsToRemove.Add(row);
                            }
                        }

                        // A positive count is shown as the number. For 0 the text is "Все" when
                        // bit 256 of Permissions is set (for example 257), and "Все локальные"
                        // otherwise.
                        XPTable.Models.Cell cell = row.Cells[(int)ColumnType.TerminalCount];
                        int number = (int)dataRow["TerminalCount"];
                        if (number > 0) cell.Text = number.ToString();
                        else if (((int)dataRow["Permissions"] & 256) != 0) cell.Text = "Все";
                        else cell.Text = "Все локальные";

                        bool needToHighlight = false;
                        // Highlighting needs a "Sign" value in ColumnsNameMap, and the constructor
                        // adds none.
                        if (dataTable.ColumnsNameMap.ContainsValue("Sign"))
                                   needToHighlight = !((int)dataRow["Sign"] == 0);
                        if (needToHighlight) row.BackColor = System.Drawing.Color.LightCyan; else row.BackColor = color;
                    }

                    dataTable.TableModel.Rows.RemoveRange(rowsToRemove.ToArray());

                    if (firstTimeSorting)
                    {
                        dataTable.Sort(1, System.Windows.Forms.SortOrder.Ascending);
                        firstTimeSorting = false;
                    }
                    else dataTable.Resort(1, System.Windows.Forms.SortOrder.Ascending);
                }
            }
		}
		#endregion

		#region Обработчики событий формы

		/// <summary>
		/// Событие при окончании сортировки.
		/// </summary>
		private void dataTable_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
		{
			// Numbers restart at 1 in the new row order, so Number follows the current sort.
			int number = 0;
			foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
				row.Cells[(int)ColumnType.Number].Text = (++number).ToString();
		}
		#endregion

		#region Обработчики событий элементов управления

		/// <summary>
		/// Событии при выборе субдилера в таблице.
		/// </summary>
		private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
            // With no selection the access group is enabled but covered by the gag.
            if (dataTable.SelectedItems.Length == 0)
			{
                accessHeaderGroup.Enabled = true;
				editSubdealerButton.Enabled = false;
				deleteSubdealerButton.Enabled = false;
				accessGag.Show();
				return;
			}

            DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
            editSubdealerButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
            deleteSubdealerButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
            // Access editing also needs bit 512 of Permissions clear. Permissions 768 disables the
            // group, while 256 leaves it enabled.
            accessHeaderGroup.Enabled = RemoteServiceProvider.AllowManageAccounts && ((int)row["Permissions"] & 512) == 0;
            accessGag.Hide();
		}

		/// <summary>
		/// Добавление субдилера.
		/// </summary>
		private void addAccountButton_Click(object sender, System.EventArgs e)
		{
            // Returning here for non-managers also means LockPermissions below is set to false.
            if (!RemoteServiceProvider.AllowManageAccounts)
                return;

			accountEditControl.SubdealerName = "";
			accountEditControl.SubdealerLogin = "";
			accountEditControl.SubdealerPassword = "";
			accountEditControl.Permissions = 0;

            // Names and ids are paired by index. An id that does not parse becomes -1.
            int subdealers = Program.mainForm.SubdealersTable.Rows.Count;
            string[] names = new string[subdealers];
            int[] ids = new int[subdealers];
            for (int i = 0; i < Program.mainForm.SubdealersTable.Rows.Count; i++)
            {
                names[i] = Program.mainForm.SubdealersTable.Rows[i]["Name"].ToString();
                try
                {
                    ids[i] = int.Parse(Program.mainForm.SubdealersTable.Rows[i]["SubdealerID"].ToString());
                }
                catch
                {
                    ids[i] = -1;
                }
            }
            accountEditControl.SetSubdealers(names, ids);
            accountEditControl.SubdealerID = SubdealerID;
            accountEditControl.LockPermissions = !RemoteServiceProvider.AllowManageAccounts;

            bottomMostPanel.Controls.Add(accountEditControl);
            accountEditControl.HandleControlBlocking();
            accountEditControl.BringToFront();

            accountEditControl.pictureBox.Image = Properties.Resources.AccountantAddition;
            accountEditControl.AdditionMode = true;
		}

		/// <summary>
		/// Удаление субдилера.
		/// </summary>
		private void deleteAccountButton_Click(object sender, EventArgs e)
		{
			if (dataTable.SelectedItems.Length <= 0)
				return;

			// A non-string Name gives null, which shows as empty in the question.
			string subdealerName = ((DataRow)dataTable.SelectedItems[0].Tag)["Name"] as string;
			deleteAccountGag.QuestionText = "Вы действительно хотите удалить учетную запись '"+subdealerName+"'?";
			bottomMostPanel.Controls.Add(deleteAccountGag);
			deleteAccountGag.BringToFront();
		}
		/// <summary>
		/// Редактирование параметров субдилера.
		/// </summary>
		private void editAccountButton_Click(object sender, EventArgs e)
		{
			DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
			accountEditControl.SubdealerName = (string)row["Name"];
			accountEditControl.SubdealerLogin = (string)row["Login"];
			accountEditControl.SubdealerPassword = (string)row["Password"];
            // A DBNull SubdealerID becomes -1, the same value used for an id that does not parse
            // in the list.
            accountEditControl.SubdealerID = row["SubdealerID"] is DBNull ? -1 : (int)row["SubdealerID"];
            accountEditControl.Permissions = (int)row["Permissions"];
		    accountEditControl.pictureBox.Image = Properties.Resources.SubdealerEdit;
		    accountEditControl.AdditionMode = false;

            int subdealers = Program.mainForm.SubdealersTable.Rows.Count;
            string[] names = new string[subdealers];
            int[] ids = new int[subdealers];
            for (int i = 0; i < Program.mainForm.SubdealersTable.Rows.Count; i++)
            {
                names[i] = Program.mainForm.SubdealersTable.Rows[i]["Name"].ToString();
                try
                {
                    ids[i] = int.Parse(Program.mainForm.SubdealersTable.Rows[i]["SubdealerID"].ToString());
                }
                catch
                {
                    ids[i] = -1;
                }
            }
            accountEditControl.SetSubdealers(names, ids);
            accountEditControl.LockPermissions = !RemoteServiceProvider.AllowManageAccounts;
            // EditAdmin is true only for an empty login, and ToLower does not change that test.
            accountEditControl.EditAdmin = accountEditControl.SubdealerLogin.ToLower() == ""; 

			bottomMostPanel.Controls.Add(accountEditControl);
			accountEditControl.HandleControlBlocking();
			accountEditControl.BringToFront();
		}

		private void selectTerminalsAccessButton_Click(object sender, EventArgs e)
		{
            if (dataTable.SelectedItems.Length <= 0)
				return;

			DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
			// ShowDialog blocks until the form closes, and the reload then refreshes the terminal
			// count.
			TerminalSiezeForm terminalSiezeForm = new TerminalSiezeForm((int)row["SubdealerID"], row["Login"] as string, ((int)row["Permissions"] & 256) != 0);
			terminalSiezeForm.ShowDialog();
			UpdateTable();
		}

		private void SubdealersManagementTab_Load(object sender, EventArgs e)
		{

		}

		private void selectProvidersAccessButton_Click(object sender, EventArgs e)
		{
			if (dataTable.SelectedItems.Length <= 0)
				return;

			DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
			OperatorSiezeForm operatorSiezeForm = new OperatorSiezeForm(row["Login"] as string);
			operatorSiezeForm.ShowDialog();
			UpdateTable();
		}
		#endregion

        /// <summary>
        /// Only rows currently in the grid can match, so accounts removed by the SubdealerID filter
        /// fail. Login and password are compared with exact, case-sensitive equality. The first
        /// match returns true with its SubdealerID and Permissions, and no match returns false with
        /// both set to 0.
        /// </summary>
        public bool PassWebUser(string login, string password, out int subdealerID, out int permissions)
        {
            lock (htmlLock)
            {
                foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
                {
                    DataRow dataRow = (DataRow)row.Tag;
                    if (login != (string)dataRow["Login"]) continue;
                    if (password != (string)dataRow["Password"]) continue;
                    subdealerID = (int)dataRow["SubdealerID"];
                    permissions = (int)dataRow["Permissions"];
                    return true;
                }
                subdealerID = 0;
                permissions = 0;
                return false;
            }
        }
    }
}
