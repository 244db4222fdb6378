/*
 * Shows the commands queued for one terminal in a table and lets the user delete selected ones or
 * copy rows and cells to the clipboard. Each action sets transactionType and calls RunTransaction.
 * DoTransaction reads that field to either delete the selected commands and reload, or just
 * reload, from RemoteServiceProvider.Bridge into tableCache. CompleteTransaction then binds
 * tableCache to dataTable and fills the visible cells. terminalID picks the terminal for every
 * server call, so it must be set before a reload, and focus tracking keeps the last focused cell's
 * text for single-cell copy.
 */
using System;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using Normeno.PriroNia.MonitoringClientRemoting;
using XPDataTable;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Events;

namespace Normeno.PriroNia.MonitoringClient
{
    /// <summary>
    /// Вкладка управления командами
    /// </summary>
    public partial class CommandsManagementTab : AsyncTransactionControl 
    {
        #region Identifiers
        /// <summary>
        /// Идентификатор терминала
        /// </summary>
        public int terminalID;

        /// <summary>
        /// Тип транзакции
        /// </summary>
        private TransactionType transactionType;

        /// <summary>
        /// Таблица
        /// </summary>
        private DataTable tableCache;

        /// <summary>
        /// Номера столбцов
        /// </summary>
        private enum ColumnType
        {
            /// <summary>
            /// Номер
            /// </summary>
            Number,
            /// <summary>
            /// Имя команды
            /// </summary>
            CommandName,
            /// <summary>
            /// Данные
            /// </summary>
            Data,
        }

        /// <summary>
        /// Типы транзакций
        /// </summary>
        private enum TransactionType
        {
            /// <summary>
            /// Обновление таблицы
            /// </summary>
            TableUpdate,
            /// <summary>
            /// Удаление команды
            /// </summary>
            DeleteCommands,
        }
        #endregion

        #region Initialization

        /// <summary>
        /// Конструктор
        /// </summary>
        public CommandsManagementTab()
        {
            // Reloading is the default work, so a transaction run before any delete request
            // fetches the command list.
            transactionType = TransactionType.TableUpdate;

            // dataTable is created inside this call, so the header renderer can only be set after
            // it.
            InitializeComponent();

            // Set header renderer
            dataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
        }

        /// <summary>
        /// Обновление таблицы
        /// </summary>
        public void UpdateTable()
        {
            // The type must be set before RunTransaction, because DoTransaction reads it to choose
            // what to do.
            transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }

        private string lastFocusCell = string.Empty;
        #endregion

        #region Transactions

        /// <summary>
        /// Получение родительского компонента
        /// </summary>
        protected override System.Windows.Forms.Control GagParent
        {
            // The base class gets the table control through this override.
            get { return dataTable; }
        }

        /// <summary>
        /// Выполнение транзакции
        /// </summary>
        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case TransactionType.DeleteCommands:
                    // Each selected row carries the DataRow it was built from in Tag; its command
                    // code and data text identify the command to delete for this client and
                    // terminal.
                    foreach (Row row in dataTable.SelectedItems)
                    {
                        DataRow tagRow;

                        tagRow = (DataRow)row.Tag;
                        RemoteServiceProvider.Bridge.DeleteCommand(RemoteServiceProvider.ClientId, terminalID, (int)tagRow["Command"], tagRow["Data"] as string);
                    }
                    // After deleting, control passes into the reload case, so the table shows the
                    // server's list as it stands after the deletions.
                    goto case TransactionType.TableUpdate;

                case TransactionType.TableUpdate:

                    RemoteCommandInfo[] commandList;

                    commandList = RemoteServiceProvider.Bridge.GetCommandsList(RemoteServiceProvider.ClientId, terminalID);
                    
                    // A new table is built on every reload rather than cleared, with Command as
                    // int and Data as string; an empty command list gives a table with both
                    // columns and no rows.
                    tableCache = new DataTable();
                    tableCache.Columns.Add("Command", typeof(int));
                    tableCache.Columns.Add("Data", typeof(string));
                    foreach (RemoteCommandInfo commandInfo in commandList)
                    {
                        tableCache.Rows.Add(new object[] { commandInfo.Command, commandInfo.Data});
                    }
                    break;

                default:
                    // Only the two enum values are handled; any other value of transactionType
                    // throws.
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Перезагрузка таблицы
        /// </summary>
        protected override void CompleteTransaction(bool success)
        {
            base.CompleteTransaction(success);

            // tableCache is bound whatever the value of success; the loop below expects each
            // resulting row's Tag to hold its DataRow.
            dataTable.DataTable = tableCache;

            // With no model there are no rows to label, so the method stops here.
            if (dataTable.TableModel == null)
                return;

            // Counter for the 1-based row numbers, incremented before use: the first row shows 1,
            // the third shows 3.
            int number = 0;
            foreach (Row row in dataTable.TableModel.Rows)
            {
                // Выбор команды
                DataRow tagRow = row.Tag as DataRow;
                
                // Выбор ячеек
                Cell indexCell = row.Cells[(int)ColumnType.Number];
                Cell commandCell = row.Cells[(int)ColumnType.CommandName];
                Cell dataCell = row.Cells[(int)ColumnType.Data];

                // Отображение данных
                switch ((CommandID)tagRow["Command"])
                {
                    // Each known command code maps to a label. CancelPayment and CancelPayment1
                    // show the same text, as do RepeatPayment and RepeatPayment1, and any other
                    // code gets the unknown-command label.
                    case CommandID.RelaunchAPM:
                        commandCell.Text = "Перезагрузка";
                        break;
                    case CommandID.ShutdownAPM:
                        commandCell.Text = "Выключение терминала";
                        break;
                    case CommandID.LockAPM:
                        commandCell.Text = "Блокировка терминала";
                        break;
                    case CommandID.UnlockAPM:
                        commandCell.Text = "Разблокировка терминала";
                        break;
                    case CommandID.UploadFile:
                        commandCell.Text = "Отправка файла";
                        break;
                    case CommandID.GetConfiguration:
                        commandCell.Text = "Запрос файлов конфигурации";
                        break;
                    case CommandID.CancelPayment:
                        commandCell.Text = "Отмена платежа";
                        break;
                    case CommandID.GetLogs:
                        commandCell.Text = "Запрос логов";
                        break;
                    case CommandID.DownloadFile:
                        commandCell.Text = "Получение файла";
                        break;
                    case CommandID.RepeatPayment:
                        commandCell.Text = "Перепроводка платежа";
                        break;
                    case CommandID.CancelPayment1:
                        commandCell.Text = "Отмена платежа";
                        break;
                    case CommandID.RepeatPayment1:
                        commandCell.Text = "Перепроводка платежа";
                        break;
                    case CommandID.UpdateConfigFile:
                        commandCell.Text = "Обновление файла конфигурации";
                        break;
                    case CommandID.UpdateOperatorsFile:
                        commandCell.Text = "Обновление файла операторов";
                        break;
                    case CommandID.SendMessage:
                        commandCell.Text = "Отправка сообщения";
                        break;
                    default:
                        commandCell.Text = "Неизвестная команда";
                        break;
                }
                // Data is read with as string, so a null or non-string value leaves the cell text
                // null.
                dataCell.Text = tagRow["Data"] as string;

                // Нумерация строк
                indexCell.Text = (++number).ToString();
            }
        }
        #endregion

        #region User customization
        /// <summary>
        /// Изменение таблицы
        /// </summary>
        private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // The delete button is enabled only while at least one row is selected; the click
            // handler repeats this check.
            deleteButton.Enabled = dataTable.SelectedItems.Length > 0;
        }

        /// <summary>
        /// Двойной щелчок по ячейке
        /// </summary>
		private void dataTable_CellDoubleClick(object sender, XPTable.Events.CellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Обновление таблицы
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Удаление команды
        /// </summary>
        private void openFileButton_Click(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to delete, so no transaction starts.
            if (dataTable.SelectedItems.Length <= 0)
                return;

            transactionType = TransactionType.DeleteCommands;
            RunTransaction();       
        }

        /// <summary>
        /// Builds one line per selected row from the command and data cells (indexes 1 and 2), each
        /// followed by a semicolon; two rows give text like Запрос
        /// логов;abc;\r\nПерезагрузка;;\r\n.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string textToClipboard = string.Empty;
                foreach (Row selectedItem in dataTable.SelectedItems)
                {
                    DataRow dataRow = selectedItem.Tag as DataRow;
                    textToClipboard += selectedItem.Cells[1].Text + ";";
                    textToClipboard += selectedItem.Cells[2].Text + ";";

                    textToClipboard += "\r\n";
                }
                // Any exception while building or setting the text is caught and dropped, so the
                // menu item then does nothing visible.
                System.Windows.Forms.Clipboard.SetText(textToClipboard);
            }
            catch { }
        }

        private void dataTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            // Only the text of the last cell to get focus is kept, for the single-cell copy item.
            lastFocusCell = e.Cell.Text;
        }

        private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Before any cell has had focus the field is still empty, so nothing is copied.
                if (lastFocusCell != "")
                    System.Windows.Forms.Clipboard.SetText(lastFocusCell);
            }
            catch { }
        }
        #endregion
    }
}
