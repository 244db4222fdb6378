/*
 * Builds the DataTables and DataSets that profile transactions send to the server from the tab's
 * editors: gateway key controls, the operator grid, config rows, processors, visible columns and
 * permissions. It also keeps the gateway key controls in gatewayPanel consistent with each other
 * through their events. Action handlers first set transactionType and the matching saving fields
 * (savingData, savingProfileXml, savingProfileTerminals, curGatewayKeyId), then call
 * RunTransaction, so those fields must be filled before it runs. While changesProcessing.Changes
 * is a list, several builders also record readable "name → value" entries through
 * ConstructChanges. The static selectedMode picks which panel getProfilePanel returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MyTools;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.ToolsAndExtensions;
using Tools = Elvilix.ToolsAndExtensions.Tools;
using ComponentFactory.Krypton.Toolkit;
using System.Linq;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Вкладка по управлению различными профилями.
    /// </summary>
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        /// <summary> Текущий режим отображения. Static, поскольку должен быть одинаковым по всему процессу.
        /// </summary>
        private static ViewMode selectedMode = ViewMode.Profiles;

        /// <summary>
        /// Обработка изменений профиля.
        /// </summary>
        private readonly ChangesProcessing changesProcessing;

        /// <summary>
        /// Есть ли подтверждение модификации.
        /// </summary>
        private bool confirmed;

        /// <summary>
        /// Массив всех шлюзов.
        /// </summary>
        private string[] fullonlineNames;

        /// <summary>
        /// Панель проверки шлюза.
        /// </summary>
        private GatewayTestControl gatewayTestControl;

        /// <summary>
        /// Состояние массового редактирования.
        /// </summary>
        private bool massEditionState;

        /// <summary>
        /// Минимальная версия всех гейтов в профиле
        /// </summary>
        private int minVersion;

        /// <summary>
        /// Массив шлюзов, доступных для выбора.
        /// </summary>
        private string[] onlineNames;

        /// <summary>
        /// Переданное на сервер значение для выполнения транзакции.
        /// </summary>
        private DataSet savingData;

        /// <summary>
        /// Терминалы, для которых сохраняется профиль.
        /// </summary>
        private int[] savingProfileTerminals;

        /// <summary>
        /// Конфиг, загруженный со множественного профиля.
        /// </summary>
        private string savingProfileXml;

        /// <summary>
        /// Текущая транзакиця.
        /// </summary>
        private transType transactionType;

        /// <summary>
        /// Subscribes this tab's handlers to every event of one gateway key control, including its
        /// test button. Call it once per control, because each extra call adds another subscription
        /// and the handlers then run more than once.
        /// </summary>
        private void GateControlSetHandlers(GatewayKeyControl keyControl)
        {
            keyControl.OnEditComplete += gatewayKeyControl_OnEditComplete;
            keyControl.OnSelection += gatewayKeyControl_OnSelection;
            keyControl.OnEnabled += gatewayKeyControl_OnEnabled;
            keyControl.OnPriorityChanged += gatewayKeyControl_OnPriorityChanged;
            keyControl.OnAllPaymentsToOneGate += gatewayKeyControl_OnAllPaymentsToOneGate;
            keyControl.TestButton.Click += gatewayTestButton_Click;
        }

        /// <summary>
        /// Сохранение настроек шлюзов.
        /// </summary>
        /// <param name="sender">Объект, посылающий сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gateSaveButton_Click(object sender, EventArgs e)
        {
            // Set first, so that RunTransaction knows this is a save whether it runs now or after
            // the confirmation question.
            transactionType = transType.Save;

            // The column order must match the order of values in the Rows.Add call below:
            // GatewayID, Data, Active, KeyID, Flags, Priority, Threshold0, Threshold1.
            var dataTable = new System.Data.DataTable();
            dataTable.Columns.Add(@"GatewayID", typeof (int));
            dataTable.Columns.Add(@"Data", typeof (string));
            dataTable.Columns.Add(@"Active", typeof (int));
            dataTable.Columns.Add(@"KeyID", typeof (int));
            dataTable.Columns.Add(@"Flags", typeof (int));
            dataTable.Columns.Add(@"Priority", typeof (int));
            dataTable.Columns.Add(@"Threshold0", typeof (double));
            dataTable.Columns.Add(@"Threshold1", typeof (double));

            // Rows below supply only eight values, so when this ninth column is present it carries
            // no per-row value of its own.
            if (confirmed)
            {
                dataTable.Columns.Add(@"Confirmed", typeof (double));
            }

            // Tab-wide flags: bit 0 for all payments to one gate, bit 1 for the no-money switch.
            // They are ORed into each control's own Flags. For example, with both boxes checked
            // the value is 3, and a control with Flags 4 is saved with 7.
            var flags = 0;

            if (allToOneCheckBox.Checked)
            {
                flags |= 1 << 0;
            }

            if (noMoneySwitchCheckBox.Checked)
            {
                flags |= 1 << 1;
            }

            // A fresh list for each save, so only this save's edits are collected. Other builders
            // (getInvisibleColumns, getPermissions) also record changes only while this list is
            // non-null.
            changesProcessing.Changes = new List<Changes>();

            foreach (Control control in gatewayPanel.Controls)
            {
                // The unboxing cast requires every child of gatewayPanel to carry an int Tag. Only
                // controls tagged with the selected profile's id are saved, and other profiles'
                // controls are skipped.
                if ((int) control.Tag == SelectedId)
                {
                    var ss = control as GatewayKeyControl;

                    if (ss != null)
                    {
                        // Active is stored as 1 or 0, and the control's XmlData goes into the Data
                        // column unchanged.
                        dataTable.Rows.Add(ss.GatewayId, ss.XmlData, ss.GetewayEnabled ? 1 : 0, ss.KeyId, flags | ss.Flags,
                                           ss.Priority, ss.Threshold0, ss.Threshold1);

                        // Collects the readable change entries that each saved gateway control has
                        // gathered.
                        changesProcessing.Changes.AddRange(ss.NewChanges);
                    }
                }
            }

            // Kept in a field so the transaction, run now or after confirmation, can read it.
            savingData = new DataSet();
            savingData.Tables.Add(dataTable);
            // Edits disable the check button (see the OnEditComplete and OnEnabled handlers), and
            // building the save data enables it again.
            gateCheckButton.Enabled = true;

            // A null sender marks a programmatic call, which runs at once. A real click first
            // shows the confirmation question, using the save button's text.
            if (sender != null)
            {
                showQuestionGag(advertSaveButton.Values.Text);
            }
            else
            {
                RunTransaction();
            }
        }

        /// <summary>
        /// Обработчик выбора "Отправка всех платежей на один шлюз" на одном из шлюзов.
        /// Сбросить состояние на других шлюзах.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gatewayKeyControl_OnAllPaymentsToOneGate(object sender, EventArgs e)
        {
            // A gateway asking for all payments to go to one gate also turns on the tab-wide flag.
            // That flag later sets bit 0 of Flags on save.
            if (!allToOneCheckBox.Checked)
            {
                allToOneCheckBox.Checked = true;
            }

            var gateKeyControl = sender as GatewayKeyControl;

            // Clears the flag on every key control except the sender. If the sender is not a
            // GatewayKeyControl, gateKeyControl is null and all of them are cleared.
            foreach (object o in gatewayPanel.Controls)
            {
                var control = o as GatewayKeyControl;

                if (control != null && control != gateKeyControl)
                {
                    control.AllPaymentsToOneGate = false;
                }
            }
        }

        /// <summary>
        /// Обработчик изменения активности шлюза.
        /// Согнать подсветку со строкы.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gatewayKeyControl_OnEditComplete(object sender, EventArgs e)
        {
            // Any finished edit disables the check button until the next save enables it.
            gateCheckButton.Enabled = false;
        }

        /// <summary>
        /// Обработчик изменения состояния чекбокса включения шлюза.
        /// Согнать подстветку других шлюзов из этого набора.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gatewayKeyControl_OnEnabled(object sender, EventArgs e)
        {
            gateCheckButton.Enabled = false;

            var gateKeyControl = sender as GatewayKeyControl;

            foreach (object o in gatewayPanel.Controls)
            {
                var control = o as GatewayKeyControl;

                if (control != null)
                {
                    // Outside all-to-one mode, every other control with the sender's GatewayId is
                    // switched off. This happens whatever state the sender changed to. With
                    // allToOne checked, nothing is changed here.
                    if (!allToOneCheckBox.Checked && gateKeyControl != null
                        && control.GatewayId == gateKeyControl.GatewayId && control != gateKeyControl)
                    {
                        control.GetewayEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Пересортировать панели шлюзов согласно приоритетам.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gatewayKeyControl_OnPriorityChanged(object sender, EventArgs e)
        {
            // Copies the children into an ArrayList and sorts them with a GatewayKeyControl used
            // as the comparer, so its comparison code sets the order. Clearing and re-adding the
            // controls makes the collection, and so the panel layout, follow that sorted order.
            var list = new System.Collections.ArrayList(gatewayPanel.Controls);
            list.Sort(new GatewayKeyControl());
            gatewayPanel.Controls.Clear();

            foreach (Control c in list)
            {
                gatewayPanel.Controls.Add(c);
            }
        }

        /// <summary>
        /// Обработчик выбора тачки.
        /// Запретить удаление шлюза, если выбранных ничего не осталось.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gatewayKeyControl_OnSelection(object sender, EventArgs e)
        {
            // Becomes true if any key control is still selected after the group update below.
            var fl = false;

            var ww = sender as GatewayKeyControl;

            if (ww != null)
            {
                // The sender's priority decides its group, and its selection state is copied to
                // the whole group.
                var pr = ww.Priority;
                var sel = ww.Selected;

                foreach (object o in gatewayPanel.Controls)
                {
                    var control = o as GatewayKeyControl;

                    // Groups are compared by integer division by 1000: priorities 2001 and 2999
                    // are both group 2, while 3000 is group 3. For a child that is not a key
                    // control, control?.Priority is null, the comparison is false and the child is
                    // skipped.
                    if (control?.Priority / 1000 == pr / 1000)
                    {
                        control.Selected = sel;
                    }

                    if (control != null && control.Selected)
                    {
                        fl = true;
                    }
                }
            }

            if (fl)
            {
                deleteGateButton.Enabled = true;
                // Delete is allowed for any selection, but the priority buttons also need the
                // SetRatio feature.
                increasePriorityButton.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.SetRatio);
                decreasePriorityButton.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.SetRatio);
            }
            else
            {
                deleteGateButton.Enabled = false;
                increasePriorityButton.Enabled = false;
                decreasePriorityButton.Enabled = false;
            }
        }

        /// <summary>
        /// Прервать проверку.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gatewayReturnButton_Click(object sender, EventArgs e)
        {
            // Walks up the parent chain from the clicked control, so a button nested anywhere
            // inside the test control finds it. The loop stops at null when there is no such
            // ancestor.
            var ctrl = sender as Control;

            while (ctrl != null && !(ctrl is GatewayTestControl))
            {
                ctrl = ctrl.Parent;
            }

            if (ctrl == null)
            {
                return;
            }

            // Reverses gatewayTestButton_Click: removes the test control and puts gatewayPanel
            // back into the same parent.
            var gtctrl = ctrl as GatewayTestControl;
            var parent = gtctrl.Parent;
            parent.Controls.Remove(gtctrl);
            parent.Controls.Add(gatewayPanel);
            gatewayPanel.Parent = parent;
            gatewayPanel.Show();
        }

        /// <summary>
        /// Проверить работу шлюза.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gatewayTestButton_Click(object sender, EventArgs e)
        {
            // Finds the GatewayKeyControl that contains the clicked test button by walking up its
            // parents.
            var ctrl = sender as Control;

            while (ctrl != null && !(ctrl is GatewayKeyControl))
            {
                ctrl = ctrl.Parent;
            }

            if (ctrl == null)
            {
                return;
            }

            var gkctrl = ctrl as GatewayKeyControl;
            // A new test control is built on every click for this gateway and the selected
            // profile. It is stored in a field, and its return button is wired to swap the panels
            // back.
            gatewayTestControl = new GatewayTestControl(gkctrl.GatewayId, SelectedId);
            gatewayTestControl.ReturnButton.Click += gatewayReturnButton_Click;
            // The test control replaces gatewayPanel in the same parent and takes its location and
            // size.
            var parent = gatewayPanel.Parent;

            parent.Controls.Remove(gatewayPanel);
            gatewayTestControl.SetBounds(gatewayPanel.Location.X, gatewayPanel.Location.Y, gatewayPanel.Width,
                                         gatewayPanel.Height);
            parent.Controls.Add(gatewayTestControl);
            gatewayTestControl.Parent = parent;

            // Anchored on all sides, so it resizes with the parent as the gateway panel would.
            gatewayTestControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // The test control starts from the same XML data as the gateway key control it tests.
            gatewayTestControl.XmlData = gkctrl.XmlData;
            gatewayTestControl.Show();
        }

        /// <summary>
        /// Обновить данные о параметрах шлюзов.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void gatewayUpdateDictionaryButton_Click(object sender, EventArgs e)
        {
            var ctrl = sender as Control;

            while (ctrl != null && !(ctrl is GatewayKeyControl))
            {
                ctrl = ctrl.Parent;
            }

            // If the sender is not inside a key control, curGatewayKeyId keeps its previous value
            // and the transaction still runs.
            if (ctrl != null)
            {
                var gkctrl = ctrl as GatewayKeyControl;
                curGatewayKeyId = gkctrl.KeyId;
            }

            transactionType = transType.GatewaysUpdateDictionary;
            RunTransaction();
        }

        /// <summary>
        /// Сгенерировать профиль из файла конфига.
        /// </summary>
        /// <param name="sender">Объект, отправляющий сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void generateProfileButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one .xml file can be chosen. Cancelling the dialog ends the handler with no
                // transaction.
                using (var dialog = new OpenFileDialog {Filter = "Config.xml|*.xml", Multiselect = false})
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    if (File.Exists(dialog.FileName))
                    {
                        // The file text is stored as UTF-8 before terminals are chosen. If the
                        // selection form is cancelled, the field keeps this text but no
                        // transaction runs.
                        savingProfileXml = File.ReadAllText(dialog.FileName, Encoding.UTF8);

                        // The form allows exactly one selection and starts with none selected.
                        using (var form = new TermSubdealerSelectionForm
                        {
                            SelectOnlyOne = true,
                            Selection = new int[0]
                        })
                        {
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }

                            // The terminals, then the transaction type, must be set before
                            // RunTransaction, which reads these fields.
                            savingProfileTerminals = form.Selection;

                            transactionType = transType.GenerateProfile;
                            RunTransaction();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.FileNotFound, Resources.ErrorTitle);
                    }
                }
            }
            catch (Exception ex)
            {
                // The resource text holds literal backslash-r-backslash-n sequences, which become
                // real line breaks. The exception is formatted into the message.
                MessageBox.Show(string.Format(Resources.ProfilesManagementTab_UnableToCheckProfile.Replace("\\r\\n", "\r\n"), ex),
                                Resources.ErrorTitle);
            }
        }

        /// <summary>
        /// Определить разрешенный режим для кнопки по загруженной из БД строке.
        /// </summary>
        /// <param name="dataRow">Загруженная строка.</param>
        private System.Collections.Generic.List<int> getAllowedModeList(System.Data.DataRow dataRow)
        {
            // ModeAllowed is a bitmask in which bit i allows onlineNames[i]. For example, 5
            // (binary 101) with three names gives [0, 2]. Bits at or past onlineNames.Length are
            // ignored.
            var allowed = (int) dataRow["ModeAllowed"];

            var list = new List<int>();

            for (var i = 0; i < onlineNames.Length; i++)
            {
                if ((allowed & (1 << i)) != 0)
                {
                    list.Add(i);
                }
            }

            return list;
        }

        /// <summary>
        /// Определить разрешенный режим для кнопки по загруженной из БД строке.
        /// </summary>
        /// <param name="dataRow">Загруженная строка.</param>
        private string getAllowedModeName(System.Data.DataRow dataRow)
        {
            // If the row's stored Mode is not allowed, the first allowed mode's name is returned
            // instead. For example, Mode 1 with allowed [0, 2] gives onlineNames[0]. With no
            // allowed bits, list[0] throws.
            var mode = (int) dataRow["Mode"];
            var list = getAllowedModeList(dataRow);

            if (!list.Contains(mode))
            {
                return onlineNames[list[0]];
            }

            return onlineNames[mode];
        }

        /// <summary>
        /// Returns the names of all modes allowed by the row's ModeAllowed mask, in index order.
        /// </summary>
        private List<string> getAllowedModeNames(DataRow dataRow)
        {
            var list = getAllowedModeList(dataRow);

            var result = new List<string>();

            for (var i = 0; i < onlineNames.Length; i++)
            {
                if (list.Contains(i))
                {
                    result.Add(onlineNames[i]);
                }
            }

            return result;
        }

        /// <summary>
        /// Получить таблицу с идентификатором выбранной комиссии на монеты.
        /// </summary>
        private DataTable getCoinComissionId()
        {
            // A one-row, one-column table. It holds the selected item's Id, or -1 when nothing is
            // selected in the combo box.
            System.Data.DataTable dataTable = new DataTable();
            dataTable.Columns.Add(@"CoinComissionID", typeof (int));

            dataTable.Rows.Add(coinComissionComboBox.SelectedIndex != -1
                ? ((NameIdFour)coinComissionComboBox.SelectedItem).Id
                : -1);

            return dataTable;
        }

        /// <summary>
        /// Получить количество колонок таблицы операторов.
        /// </summary>
        public int GetColumnsCount()
        {
            // Gives the number of columns in the operator table's column model.
            return operatorsTable.ColumnModel.Columns.Count;
        }

        /// <summary>
        /// Получить заголовок колонки таблицы операторов.
        /// </summary>
        /// <param name="col">Номер колонки.</param>
        public string GetColumnText(int col)
        {
            // Falls back to the tooltip text when a column's Text is null.
            return operatorsTable.ColumnModel.Columns[col].Text ?? operatorsTable.ColumnModel.Columns[col].ToolTipText;
        }

        /// <summary>
        /// Загрузить конфиг профиля.
        /// </summary>
        /// <param name="sender">Объект, отправивший сообщение.</param>
        /// <param name="e">Параметры сообщения.</param>
        private void getConfigButton_Click(object sender, EventArgs e)
        {
            // The download itself happens in RunTransaction, driven by this transaction type.
            transactionType = transType.DownloadConfigProfile;
            RunTransaction();
        }

        /// <summary>
        /// Получить дочерний элемент панели по номеру.
        /// </summary>
        /// <param name="panel">Панель.</param>
        /// <param name="n">Номер элемента.</param>
        private static T getControl<T>(Control panel, int n) where T : class
        {
            // An n at or past the child count gives null, as does a child that is not a T.
            if (panel.Controls.Count > 0 && n < panel.Controls.Count)
            {
                return panel.Controls[n] as T;
            }

            return null;
        }

        /// <summary>
        /// Получить имя колонки с ID для страницы, которая сейчас на экране.
        /// </summary>
        private string getIdColumnName()
        {
            // The id column depends on the profile type currently shown on screen.
            return CommonMethods.GetProfileColumnId(getProfileType());
        }

        private string getIdColumnNameTerminal()
        {
            // getProfileTerminals uses this to find the terminals-table column that holds each
            // terminal's profile id.
            return CommonMethods.GetProfileColumnId(getProfileType());
        }

        /// <summary>
        /// Преобразовать XPTable таблицу видимых колонок в XML.
        /// </summary>
        private string getInvisibleColumns()
        {
            // Each row's Tag holds a name in "Table.Column" form. Checked rows make up the visible
            // set, and every other column the grids report is written out as invisible.
            List<string> visibleColumns = new List<string>();
            foreach (var row in visibleColumnsTable.TableModel.AllRows)
            {
                var cell = row.Cells[0];
                var isChecked = cell.Checked;
                // A change is recorded for every row, checked or not, but only while a change list
                // exists, as it does during a gateway save.
                if (changesProcessing.Changes != null) changesProcessing.ConstructChanges(row.Cells[1].Text, isChecked ? Strings.SetText : Strings.ResetTest);
                if (isChecked)
                {
                    visibleColumns.Add((string)row.Tag);
                }
            }

            // Each call adds comma-terminated names, so the result looks like
            // "Operators.X,Terminal.Y," with a trailing comma. An empty string means every column
            // is visible.
            var invCol = "";
            invCol += getInvisibleColumnsString(visibleColumns, ObjectId.Processors);
            invCol += getInvisibleColumnsString(visibleColumns, ObjectId.Operators);
            invCol += getInvisibleColumnsString(visibleColumns, ObjectId.OperatorGroups);
            invCol += getInvisibleColumnsString(visibleColumns, ObjectId.OperGroupMember);
            invCol += getInvisibleColumnsString(visibleColumns, ObjectId.PaymentType);
            invCol += getInvisibleColumnsString(visibleColumns, ObjectId.Comission);
            invCol += getInvisibleColumnsString(visibleColumns, ObjectId.Attributes);
            // the terminals grid, which loadVisibleColumns lists too
            invCol += getInvisibleColumnsString(visibleColumns, ObjectId.Terminal);

            // The result is an XML declaration followed by root, which holds one invisible_columns
            // element whose text is the list. InnerXml keeps the declaration.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", ""));
            doc.AppendChild(doc.CreateElement("root"));
            var xmlNode = doc.CreateElement("invisible_columns");
            xmlNode.InnerText = invCol;
            doc.DocumentElement?.AppendChild(xmlNode);
            return doc.InnerXml;
        }

        private static string getInvisibleColumnsString(ICollection<string> visibleColumns, ObjectId table)
        {
            var result = "";

            // Column names come from the main form for this grid. Null names are skipped, and the
            // rest get the grid's enum name as a prefix so they match the row tags of the
            // visibility table.
            for (var j = 0; j < Program.MainForm.GetColumnsCount(table); j++)
            {
                var name = Program.MainForm.GetVisibleColumnName(table, j);

                if (name != null)
                {
                    name = table + "." + name;

                    if (!visibleColumns.Contains(name))
                    {
                        result += name + ",";
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Получить набор разрешений операторов.
        /// </summary>
        /// <param name="num">Номер набора разрешений.</param>
        private long getPermissions(int num)
        {
            // num 1 collects rows tagged with ClientPermissions and num 2 rows tagged with
            // ClientPermissions2; any other num returns 0. The tags of checked rows are ORed
            // together. For example, checked tags 1 and 4 give 5.
            long permissions = 0;

            foreach (var row in permissionsTable.TableModel.AllRows)
            {
                if (((row.Tag is ClientPermissions) && num == 1) || ((row.Tag is ClientPermissions2) && num == 2))
                {
                    var isChecked = row.Cells[0].Checked;
                    // Changes are recorded only while a change list exists.
                    if (changesProcessing.Changes != null) changesProcessing.ConstructChanges(row.Cells[1].Text, isChecked ? Strings.SetText : Strings.ResetTest);
                    if (isChecked)
                    {
                        permissions |= (long) row.Tag;
                    }
                }
            }

            return permissions;
        }

        /// <summary>
        /// Получить таблицу процессоров.
        /// </summary>
        private DataTable getProcessorsTable()
        {
            // The whole processor list goes into one string in a single-row table.
            var dataTable1 = new DataTable();
            dataTable1.Columns.Add(@"Processors", typeof(string));

            var str = "";

            foreach (XPTable.Models.Row row in processorsTable.TableModel.Rows)
            {
                // Rows with an empty second cell are skipped. Each kept row adds "first|second"
                // and a CRLF, so two rows give "A|1\r\nB|2\r\n".
                if (row.Cells[1].Text != "")
                {
                    str += row.Cells[0].Text + "|" + row.Cells[1].Text + "\r\n";
                }
            }

            dataTable1.Rows.Add(str);

            return dataTable1;
        }

        /// <summary>
        /// Получить таблицу с конфигом для сохранения.
        /// </summary>
        private DataTable getProfileConfigTable()
        {
            // Each grid row's Tag is its source DataRow, which supplies the Path and Mask.
            var dataTable = new DataTable();
            dataTable.Columns.Add(@"Path", typeof(string));
            dataTable.Columns.Add(@"Value", typeof(string));
            dataTable.Columns.Add(@"Fixed", typeof(int));

            foreach (XPTable.Models.Row row in configTable.TableModel.AllRows)
            {
                var dbRow = (DataRow)row.Tag;

                try
                {
                    // A Mask such as "{hash(x)}" is trimmed to "hash(x)", and its keyword is the
                    // text before "(", which here is "hash". A hash-masked value becomes "[HASH]"
                    // plus its GetSha256 result. The marker check stops an already-hashed value
                    // from being hashed again.
                    var oldMask = ((DataRow)row.Tag)["Mask"] as string;

                    if (oldMask != null)
                    {
                        var oldData = oldMask.Trim('{', '}');
                        var oldKeyword = oldData.Substring(0, oldData.IndexOf("(", StringComparison.Ordinal));

                        // The hashed text is written back into the cell, so the grid also shows it
                        // in place of the entered value.
                        if (oldKeyword == "hash" && !row.Cells[1].Text.Contains("[HASH]"))
                            row.Cells[1].Text = "[HASH]" + row.Cells[1].Text.GetSha256();
                    }

                    // Fixed is 1 when the checkbox in cell 4 is checked. The change entry pairs
                    // the name in cell 0 with the value and that check state.
                    dataTable.Rows.Add(dbRow["Path"] as string, row.Cells[1].Text, row.Cells[4].Checked ? 1 : 0);
                    changesProcessing.ConstructChanges(row.Cells[0].Text, row.Cells[1].Text + " " + row.Cells[4].Checked);
                }
                catch
                {
                    // ignored
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Получить таблицу для сохранения профиля операторов.
        /// </summary>
        private DataTable getProfileDataTable()
        {
            // In mass edit an Enabled column comes first. The column order here must match the
            // Rows.Add value order in both branches below.
            var dataTable = new System.Data.DataTable();

            if (massEditionState)
            {
                dataTable.Columns.Add("Enabled", typeof(int));
            }

            dataTable.Columns.Add("ProcessorID", typeof(int));
            dataTable.Columns.Add("OperatorID", typeof(int));
            dataTable.Columns.Add("NormenoOperatorID", typeof(int));
            dataTable.Columns.Add("Mode", typeof(int));
            dataTable.Columns.Add("CardPayments", typeof(int));
            dataTable.Columns.Add("MinPayment", typeof(int));
            dataTable.Columns.Add("MaxPayment", typeof(int));
            dataTable.Columns.Add("SubMinPayment", typeof(int));
            dataTable.Columns.Add("SubMaxPayment", typeof(int));
            dataTable.Columns.Add("MinCardPayment", typeof(int));
            dataTable.Columns.Add("MaxCardPayment", typeof(int));
            dataTable.Columns.Add("TicketID", typeof(int));
            dataTable.Columns.Add("ErrorTicketID", typeof(int));
            dataTable.Columns.Add("ComissionID1", typeof(int));
            dataTable.Columns.Add("ComissionID2", typeof(int));
            dataTable.Columns.Add("ComissionID3", typeof(int));
            dataTable.Columns.Add("PaymentMode", typeof(int));
            dataTable.Columns.Add("RoundingDivider", typeof(double));
            dataTable.Columns.Add("RoundingType", typeof(int));
            dataTable.Columns.Add("TaxOperatorsProfileId", typeof(int));

            foreach (var row in operatorsTable.TableModel.AllRows)
            {
                var cell0 = row.Cells[0];
                var cell1 = row.Cells[1];
                var cell2 = row.Cells[2];
                var cell6 = row.Cells[6];
                var cell7 = row.Cells[7];
                var cell17 = row.Cells[17];
                var cell18 = row.Cells[18];
                var cell19 = row.Cells[19];
                var cell22 = row.Cells[22];
                var cell23 = row.Cells[23];

                // Readable changes are recorded for every row, included or not, but only outside
                // mass edit. Each entry is labelled "name(id)" from cells 2 and 1.
                if (!massEditionState)
                {
                    changesProcessing.ConstructChanges(cell2.Text + "(" + cell1.Data + ")",
                                                       cell0.Checked ? Strings.SetText : Strings.ResetTest);

                    changesProcessing.ConstructChanges(
                        cell2.Text + "(" + cell1.Data + ") " + Resources.ProfilesManagementTab_NameCellProcessing,
                        cell6.Text);

                    changesProcessing.ConstructChanges(
                        cell2.Text + "(" + cell1.Data + ") " + Resources.ProfilesManagementTab_NameCellType, cell7.Text);

                    changesProcessing.ConstructChanges(string.Format("{0}({1}) {2}", cell2.Text, cell1.Data, Resources.ProfilesManagementTab_NameCellCheck),
                                                       cell17.Text);

                    changesProcessing.ConstructChanges(string.Format("{0}({1}) {2}", cell2.Text, cell1.Data, Resources.ProfilesManagementTab_NameCellErrorCheck),
                                                       cell18.Text);

                    changesProcessing.ConstructChanges(
                        string.Format("{0}({1}) {2}", cell2.Text, cell1.Data, Resources.ProfilesManagementTab_NameCellComission),
                        cell19.Text);
                }

                // Which rows are saved: in normal mode, only checked rows. In mass edit, every row
                // whose checkbox is not Indeterminate, with Enabled carrying its checked state.
                if (row.Cells[0].Checked || massEditionState)
                {
                    if (row.Cells[0].CheckState != CheckState.Indeterminate || !massEditionState)
                    {
                        var enabled = row.Cells[0].Checked ? 1 : 0;
                        var dbRow = (DataRow)row.Tag;

                        // Cell 6 text is expected to start with "[id]..."; the id is the text
                        // between the leading bracket and the first ']'. For "[12] Name" this
                        // gives 12. Any other format throws, and the exception is passed on to
                        // the caller.
                        var processorId = int.Parse(row.Cells[6].Text.Split(']')[0].Substring(1));
                        var operatorId = (int) dbRow["OperatorID"];
                        var normeNoOperatorId = (int) dbRow["NormenoOperatorID"];
                        var mode = 0;
                        // Mode is the index of cell 7's text in onlineNames. The loop stops at
                        // Length - 1, so text that matches nothing yields the last index. For
                        // example, three names and no match give 2.
                        for (; mode < onlineNames.Length - 1; mode++)
                        {
                            if (row.Cells[7].Text == onlineNames[mode])
                            {
                                break;
                            }
                        }

                        // Cell 9's index in cardNames is shifted left by 1, and cell 10's by 3.
                        // Bit 0 is set if either index is non-zero. For example, indexes 2 and 1
                        // give 4, then 5, then 13. Unmatched text yields the last index.
                        var cardPayments = 0;
                        var index = 0;
                        for (; index < cardNames.Length - 1; index++)
                        {
                            if (row.Cells[9].Text == cardNames[index])
                            {
                                break;
                            }
                        }

                        cardPayments += index << 1;
                        if (index != 0)
                        {
                            cardPayments |= 1;
                        }

                        index = 0;
                        for (; index < cardNames.Length - 1; index++)
                        {
                            if (row.Cells[10].Text == cardNames[index])
                            {
                                break;
                            }
                        }

                        cardPayments += index << 3;
                        if (index != 0)
                        {
                            cardPayments |= 1;
                        }

                        // Определение расчёта комисии
                        var paymentModeIndex = 0;
                        index = 0;
                        // This loop runs to the full length, so unmatched text ends at Length,
                        // fails the check below and leaves paymentModeIndex at 0.
                        for (; index < fullonlineNames.Length; index++)
                        {
                            if (row.Cells[8].Text == fullonlineNames[index])
                            {
                                break;
                            }
                        }

                        if (index < fullonlineNames.Length)
                        {
                            paymentModeIndex = index;
                        }

                        // Получаем значение округления.
                        var roundingDivider = 0d;
                        var roundingType = 0;
                        // Rounding is read only when the PaymentLimits feature is allowed.
                        // Otherwise divider and type stay 0. A failed TryParse also leaves the
                        // divider at 0.
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits))
                        {
                            double.TryParse(cell22.Data.ToString(), out roundingDivider);
                            // Определение типа округления
                            index = 0;
                            // The rounding type is the index of cell 23's text in
                            // roundingTypeNames, or 0 when nothing matches.
                            for (; index < roundingTypeNames.Length; index++)
                            {
                                if (cell23.Text == roundingTypeNames[index])
                                {
                                    break;
                                }
                            }

                            if (index < roundingTypeNames.Length)
                            {
                                roundingType = index;
                            }
                        }

                        // Получение лимитов платежей
                        var minPayment = int.Parse(row.Cells[11].Data.ToString());
                        var maxPayment = int.Parse(row.Cells[12].Data.ToString());
                        var subMinPayment = minPayment;
                        var subMaxPayment = maxPayment;
                        var minCardPayment = int.Parse(row.Cells[15].Data.ToString());
                        var maxCardPayment = int.Parse(row.Cells[16].Data.ToString());
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorMinMaxValues) &&
                            !RemoteServiceProvider.IsAdminGroup)
                        {
                            subMinPayment = int.Parse(row.Cells[13].Data.ToString());
                            subMaxPayment = int.Parse(row.Cells[14].Data.ToString());
                        }

                        // Ticket, commission and tax ids are taken unchanged from the loaded row,
                        // not from the grid.
                        var ticketId = (int) dbRow["TicketID"];
                        var errorTicketId = (int) dbRow["ErrorTicketID"];
                        var comission1Id = (int) dbRow["ComissionID1"];
                        var comission2Id = (int) dbRow["ComissionID2"];
                        var comission3Id = (int) dbRow["ComissionID3"];
                        var taxOperatorsProfileId = (int) dbRow["TaxOperatorsProfileId"];
                        // A non-null FixedComissionID other than -1 replaces ComissionID1. For
                        // example, 7 overrides it, while -1 or null keeps the loaded value.
                        var fixedComissionId = dbRow.Field<int?>("FixedComissionID");

                        if (fixedComissionId != null && (int)fixedComissionId != -1)
                            comission1Id = (int)fixedComissionId;

                        // Both branches add the same values. Mass edit only puts enabled in front
                        // to match the extra first column.
                        if (massEditionState)
                        {
                            dataTable.Rows.Add(enabled, processorId, operatorId, normeNoOperatorId,
                                               mode, cardPayments, minPayment, maxPayment, subMinPayment,
                                               subMaxPayment, minCardPayment, maxCardPayment, ticketId,
                                               errorTicketId, comission1Id, comission2Id, comission3Id,
                                               paymentModeIndex, roundingDivider, roundingType, taxOperatorsProfileId);
                        }
                        else
                        {
                            dataTable.Rows.Add(processorId, operatorId, normeNoOperatorId, mode, cardPayments,
                                               minPayment, maxPayment, subMinPayment, subMaxPayment, minCardPayment,
                                               maxCardPayment, ticketId, errorTicketId, comission1Id, comission2Id,
                                               comission3Id, paymentModeIndex, roundingDivider, roundingType, taxOperatorsProfileId);
                        }
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Получить идентификатор и имя выбранного профиля.
        /// </summary>
        private string getProfileIdAndName()
        {
            // -1 means no profile is selected, which gives an empty string.
            if (SelectedId != -1)
            {
                // The resource's escaped line breaks are turned into real ones before the id and
                // the combo box text are formatted in.
                return string.Format(Resources.IDNameText.Replace("\\r\\n", "\r\n"), SelectedId, profileComboBox.Text);
            }

            return "";
        }

        /// <summary>
        /// Получить таблицу с перечнем профилей.
        /// </summary>
        /// <param name="type">Тип профиля.</param>
        private DataTable getProfileList(ProfileType type)
        {
            // With the own-filter button pressed, the server is asked for the filtered list (true)
            // for any type, and no mass-edit entry is added.
            if (viewMyFilterButton.Checked)
            {
                return Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, type, true));
            }

            switch (type)
            {
                case ProfileType.Config:
                case ProfileType.Gateways:
                    var list = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, type, false));

                    // For config and gateway lists, a mass-edit entry with id -3 is appended when
                    // both the feature and the server flag allow it. Its four values must fit the
                    // columns of the returned table.
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.MassModifyProfile) &&
                        RemoteServiceProvider.AllowMassModifyProfile) list.Rows.Add(-3, Resources.MassEdit_Text, 5, 1);

                    return list;

                default:
                    return Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, type, false));
            }
        }

        /// <summary>
        /// Получить панель, соответствующую текущему выбранному в меню режиму.
        /// </summary>
        private Control getProfilePanel()
        {
            // selectedMode is static, so every instance of this tab resolves the same panel.
            return getProfilePanel(selectedMode);
        }

        /// <summary>
        /// Получить панель, соответствующую текущему выбранному в меню режиму.
        /// </summary>
        private Control getProfilePanel(ViewMode mode)
        {
            // Menus and ExtraMenus share menuKryptonPanel, and Adverts and AdvertsTop share
            // advertKryptonPanel. A mode missing from this switch throws
            // ArgumentOutOfRangeException.
            switch (mode)
            {
                case ViewMode.Profiles:
                    return profilesKryptonPanel;
                case ViewMode.Configs:
                    return configPanel;
                case ViewMode.Tickets:
                    return ticketKryptonPanel;
                case ViewMode.Menus:
                    return menuKryptonPanel;
                case ViewMode.Interface:
                    return interfaceControl;
                case ViewMode.ExtraMenus:
                    return menuKryptonPanel;
                case ViewMode.Comissions:
                    return comissionControl;
                case ViewMode.Subcoms:
                    return subcomKryptonPanel;
                case ViewMode.Gates:
                    return gateKryptonPanel;
                case ViewMode.Coordinator:
                    return coordinatorPanel;
                case ViewMode.OperatorTemplates:
                    return operatorsProfilePanel;
                case ViewMode.OperRestricts:
                    return operRestrictPanel;
                case ViewMode.Roles:
                    return rolePanel;
                case ViewMode.ComisRestricts:
                    return comisRestrictPanel;
                case ViewMode.Adverts:
                    return advertKryptonPanel;
                case ViewMode.AdvertsTop:
                    return advertKryptonPanel;
                case ViewMode.PaymentLimits:
                    return paymentLimitsControl;
                case ViewMode.Taxes:
                    return taxControl;
                case ViewMode.TaxProfile:
                    return taxProfileControl;
                case ViewMode.TaxesForOperator:
                    return taxesForOperatorControl;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }

        /// <summary>
        /// Получить словарь терминалов с признаком включения/выключения службы.
        /// </summary>
        private Dictionary<int, bool> getProfileTerminals()
        {
            // Fetches the terminals table (argument -1) and keeps only terminals whose profile id
            // column equals SelectedId. Rows where that column is DBNull are skipped.
            var dataTable = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetTerminalsTable(RemoteServiceProvider.ClientId, -1));

            var result = new Dictionary<int, bool>();

            // As a side effect this method resets minVersion and lowers it to the smallest Version
            // among matching terminals, with DBNull counted as 0. If no terminal matches, it stays
            // int.MaxValue.
            minVersion = int.MaxValue;

            foreach (DataRow row in dataTable.Rows)
            {
                if (!(row[getIdColumnNameTerminal()] is DBNull) && (int) row[getIdColumnNameTerminal()] == SelectedId)
                {
                    // The dictionary value is whether bit 13 (8192) of Flags is set.
                    // Dictionary.Add throws if the same TerminalID appears twice.
                    var cheat = ((int)row["Flags"] & 8192) != 0;
                    result.Add((int) row["TerminalID"], cheat);
                    minVersion = Math.Min(minVersion, row["Version"] is DBNull ? 0 : (int)row["Version"]);
                }
            }

            return result;
        }
    }
}
