/*
 * Hosts the tab for editing four kinds of server-side items (profiles, tickets, menus and
 * comissions) and for moving profile templates between this client and the server. A UI action
 * fills the saving fields and the selected names, sets transactionType and calls RunTransaction,
 * which leads to the DoTransaction override. That method runs the requested remote call and then
 * reloads the shared caches and the detail table for the current item. Each selected name lives in
 * a field that is read and rewritten across calls, so it carries state from one transaction to the
 * next. blockUpdating holds back UpdateTable until the constructor has finished.
 */
namespace Normeno.PriroNia.MonitoringClient
{
    using ComponentFactory.Krypton.Toolkit;
    using Normeno.PriroNia.MonitoringClientRemoting;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using XPDataTable;
    using XPTable;
    using XPTable.Models;
    using XPTable.Renderers;

    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Cell that last held focus in one of the XPTable grids; it starts as null.
        /// </summary>
        Cell focused_cell = null;

        /// <summary>
        /// Chooses which branch DoTransaction runs. Add, save and copy branches overwrite it with
        /// the matching Update value, so after such a transaction it names a refresh and not the
        /// original action.
        /// </summary>
        TransactionType transactionType = TransactionType.ProfileUpdate;

        #region Updateable tables

        /// <summary>
        /// Detail table for the selected item, filled by the second switch in DoTransaction. It is
        /// set to null before that switch, so it stays null after a delete or any other type that
        /// matches no update case.
        /// </summary>
        DataTable tableCache = null;
        /// <summary>
        /// Configuration table of the selected profile. Only the ProfileUpdate branch assigns it,
        /// so after any other transaction it still holds the last profile's data.
        /// </summary>
        DataTable tableCache2 = null;
        DataTable subdealersCache = null;
        DataTable ticketsCache = null;
        DataTable menusCache = null;
        DataTable comissionsCache = null;
        DataTable profilesCache = null;

        #endregion

        /// <summary>
        /// Inputs for the next DoTransaction call, set before RunTransaction. savingData and
        /// savingData2 are cleared after every transaction that reaches the cache refresh, so each
        /// save must set them again.
        /// </summary>
        int savingSubdealerID;
        string savingName;
        DataTable savingData;
        DataTable savingData2;
        string savingMenuName;
        string savingProcessors;
        /// <summary>
        /// Carries XML both ways: uploads send it, and downloads replace it with the server's
        /// template.
        /// </summary>
        string savingProfileXML;
        int[] savingProfileTerminals;
        /// <summary>
        /// Output of a profile refresh: IDs of the terminals whose ProfileName equals the selected
        /// profile.
        /// </summary>
        int[] profileTerminals;

        /// <summary>
        /// Name/ID lists searched by GetSubdealerID; each must be filled before a lookup in its
        /// mode, because looping over a null list throws.
        /// </summary>
        List<NameIDPair> comissionList = null;
        List<NameIDPair> ticketList = null;
        List<NameIDPair> menuList = null;
        List<ProfileListData> profileList = null;
        List<NameIDPair> subdealerList = null;

        string[] onlineNames = new string[] { "Online", "Offline" };
        /// <summary>
        /// Starts empty, with no processor names.
        /// </summary>
        string[] processorNames = new string[] { };

        /// <summary>
        /// Seven day names, Monday first, loaded into comissionCheckDayComboBox in the same order.
        /// </summary>
        string[] dayNames = new string[] { "Понедельник", "Вторник", "Среда", "Четверг", "Пятница", "Суббота", "Воскресенье", };
        /// <summary>
        /// Two comission types: an amount in money units and a percentage.
        /// </summary>
        string[] comissionTypeNames = new string[] { "Ден.ед.", "%" };

        /// <summary>
        /// Current item of each kind, sent by name to the server. UndefinedName means nothing is
        /// selected; it is the starting value and is set again after a delete.
        /// </summary>
        string selectedProfileName = UndefinedName, selectedTicketName = UndefinedName, selectedComissionName = UndefinedName, selectedMenuName = UndefinedName;

        private DataTable comissionsDataTable;

        /// <summary>
        /// Starts true so UpdateTable does nothing during construction; the constructor sets it to
        /// false as its last step.
        /// </summary>
        bool blockUpdating = true;

        int maxNominal = 1000000000;

        /// <summary>
        /// Message of the last exception from DoTransaction. It is reset at the start of each run,
        /// so it stays empty after a success.
        /// </summary>
        string errorMessage;

        /// <summary>
        /// Designer-created controls and column models. The grids and combo boxes below are used
        /// from the constructor and from the tab's handlers.
        /// </summary>
        private IContainer components;
        private KryptonPanel bottomMostPanel;
        private KryptonSplitContainer sideBarContainer;
        private KryptonButton createButton;
        private KryptonButton deleteButton;
        private XPDataTable operatorsTable;
        private ColumnModel comissionsColumnModel;
        private TextColumn parameterColumn;
        private TextColumn valueColumn;
        private KryptonHeaderGroup filterHeaderGroup;
        private ButtonSpecHeaderGroup goFilterButton;
        private ComboBox profileComboBox;
        private ComboBox modeComboBox;
        private KryptonPanel profilesKryptonPanel;
        private KryptonPanel ticketCryptonPanel;
        private KryptonButton ticketSaveButton;
        private TextBox ticketNameTextBox;
        private TextBox ticketTextBox;
        private KryptonPanel comissionsKryptonPanel;
        private XPDataTable comissionTable;
        private KryptonButton saveComissionButton;
        private TextBox comissionNameTextBox;
        private TextBox comissionCheckTimeTextBox;
        private TextBox comissionCheckAmountTextBox;
        private KryptonButton commitComissionButton;
        private TextBox comissionCheckResultTextBox;
        private ComboBox comissionCheckDayComboBox;
        private KryptonButton deleteComissionStringsButton;
        private ColumnModel operatorsColumnModel;
        private CheckBoxColumn enableColumn;
        private NumberColumn idColumn;
        private TextColumn urlColumn;
        private TextColumn nameColumn;
        private NumberColumn minColumn;
        private NumberColumn maxColumn;
        private ComboBoxColumn typeColumn;
        private ComboBoxColumn comissionColumn;
        private ComboBoxColumn ticketColumn;
        private NumberColumn numberColumn;
        private ComboBoxColumn startDayColumn;
        private TextColumn endDayColumn;
        private TextColumn startTimeColumn;
        private TextColumn endTimeColumn;
        private NumberColumn minAmountColumn;
        private NumberColumn maxAmountColumn;
        private TextColumn comissionAmountColumn;
        private ComboBoxColumn comissionTypeColumn;
        private Panel comissionCheckPanel;
        private KryptonButton profileSaveButton;
        private TextBox profileNameTextBox;
        private KryptonButton copyButton;
        private ColumnModel configColumnModel;
        private TextColumn tagColumn;
        private TextColumn realValueColumn;
        private XPDataTable configTable;
        private TextColumn commentColumn;
        private TextColumn defaultValueColumn;
        private TextBox commentTextBox;
        private SplitContainer splitContainer1;
        private ComboBox configEditComboBox;
        private TextBox configEditTextBox;
        private NumericUpDown configNumericUpDown;
        private CheckBox configCheckBox;
        private KryptonHeaderGroup actionsHeaderGroup;
        private KryptonPanel actionsPanel;
        private KryptonButton importOperatorsButton;
        private KryptonButton SendAllProfilesButton;
        private KryptonButton importConfigButton;
        private ComboBox ticketSubdealerComboBox;
        private ComboBox profileSubdealerComboBox;
        private ComboBox comissionSubdealerComboBox;
        private KryptonButton getConfigButton;
        private KryptonButton getOperatorsButton;
        private KryptonPanel menuCryptonPanel;
        private ComboBox menuSubdealerComboBox;
        private TextBox menuTextBox;
        private KryptonButton menuSaveButton;
        private TextBox menuNameTextBox;
        private ComboBox profileMenuComboBox;
        private KryptonButton generateProfileButton;
        private KryptonHeaderGroup accessHeaderGroup;
        private KryptonButton selectTerminalsAccessButton;
        private TextBox terminalsAccessTextBox;
        private KryptonHeaderGroup templatesHeaderGroup;
        private KryptonButton SendProfileButton;
        private KryptonPanel kryptonPanel1;
        private XPDataTable processorsTable;
        private ColumnModel urlColumnModel;
        private TextColumn keyColumn;
        private TextColumn serverUrlColumn;
        private ComboBoxColumn serverAddressColumn;
        private ComboBoxColumn errorTicketColumn;
        private KryptonButton menuImportButton;
        private KryptonButton ticketImportButton;
        private KryptonButton profileImportButton;

        public ProfilesManagementTab()
        {
            InitializeComponent();

            operatorsTable.HeaderRenderer = new GradientHeaderRenderer();
            // Selecting the first mode can raise selection events while blockUpdating is still
            // true, so UpdateTable cannot start a transaction here.
            modeComboBox.SelectedItem = modeComboBox.Items[0];

            // Maps grid column index to data column name. The indexes must follow the order of the
            // columns in the comission column model, or cells are bound to the wrong fields.
            comissionTable.ColumnsNameMap = new Dictionary<int, string>();
            comissionTable.ColumnsNameMap[0] = "Number";
            comissionTable.ColumnsNameMap[1] = "StartDay";
            comissionTable.ColumnsNameMap[2] = "EndDay";
            comissionTable.ColumnsNameMap[3] = "StartTime";
            comissionTable.ColumnsNameMap[4] = "EndTime";
            comissionTable.ColumnsNameMap[5] = "MinAmount";
            comissionTable.ColumnsNameMap[6] = "MaxAmount";
            comissionTable.ColumnsNameMap[7] = "Comission";
            comissionTable.ColumnsNameMap[8] = "ComissionType";

            foreach (string dayName in dayNames)
            {
                comissionCheckDayComboBox.Items.Add(dayName);
            }
            // The day list was just filled, so index 0 exists and selects the first day.
            comissionCheckDayComboBox.SelectedIndex = 0;

            processorsTable.ColumnsNameMap = new Dictionary<int, string>();
            processorsTable.ColumnsNameMap[0] = "Id";
            processorsTable.ColumnsNameMap[1] = "Url";

            // The filter header's first button spec reloads the current mode through UpdateTable.
            filterHeaderGroup.ButtonSpecs[0].Click += new EventHandler(filterGoButton_Click);
            // Cleared last, so every setup step above runs before any transaction can start.
            blockUpdating = false;
        }

        void filterGoButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Maps the mode combo box index to a refresh type and starts a transaction: 0 gives
        /// profiles, 1 tickets, 2 comissions and 3 menus. Any other index, including -1 when
        /// nothing is selected, leaves transactionType as it was, so the previous transaction type
        /// runs again.
        /// </summary>
        public void UpdateTable()
        {
            if (blockUpdating)
                return;

            if (modeComboBox.SelectedIndex == 0)
                transactionType = TransactionType.ProfileUpdate;
            if (modeComboBox.SelectedIndex == 1)
                transactionType = TransactionType.TicketUpdate;
            if (modeComboBox.SelectedIndex == 3)
                transactionType = TransactionType.MenuUpdate;
            if (modeComboBox.SelectedIndex == 2)
                transactionType = TransactionType.ComissionUpdate;

            RunTransaction();
        }

        /// <summary>
        /// Does a linear search, by exact name, of the list that matches the view mode and returns
        /// the id field of the first match. It returns -1 when no entry matches or the mode is none
        /// of the four listed. Example: in Tickets mode with entries "A"(5) and "A"(7), looking up
        /// "A" gives 5.
        /// </summary>
        int GetSubdealerID(ViewMode type, string name)
        {
            switch (type)
            {
                case ViewMode.Profiles:
                    foreach (ProfileListData profile in profileList)
                    {
                        if (profile.name == name)
                        {
                            return profile.id;
                        }
                    }
                    break;
                case ViewMode.Tickets:
                    foreach (NameIDPair ticket in ticketList)
                    {
                        if (ticket.name == name)
                        {
                            return ticket.id;
                        }
                    }
                    break;
                case ViewMode.Menus:
                    foreach (NameIDPair menu in menuList)
                    {
                        if (menu.name == name)
                        {
                            return menu.id;
                        }
                    }
                    break;
                case ViewMode.Comissions:
                    foreach (NameIDPair comission in comissionList)
                    {
                        if (comission.name == name)
                        {
                            return comission.id;
                        }
                    }
                    break;
            }
            return -1;
        }

        /// <summary>
        /// Placeholder name used as the "nothing selected" value for every item kind. It is static,
        /// so it is already set when the instance field initializers above read it.
        /// </summary>
        private static string UndefinedName = "Отсутствует";

        /// <summary>
        /// Supplies the base class with the left panel of the side bar container.
        /// </summary>
        protected override Control GagParent
        {
            get
            {
                return sideBarContainer.Panel1;
            }
        }

        /// <summary>
        /// Runs on the path started by RunTransaction. The first switch does the requested action.
        /// Template transfers, profile generation, sending and assigning return at once and skip
        /// the refresh. Add, save, copy and delete fall through to the refresh, which reloads five
        /// list caches and then loads detail data for the update type now in transactionType.
        /// </summary>
        protected override void DoTransaction()
        {
            errorMessage = "";
            try
            {
                switch (transactionType)
                {
                    case TransactionType.UploadConfigProfile:
                        // Upload and download branches only move savingProfileXML and return.
                        // After a download the result is read from that field.
                        RemoteServiceProvider.Bridge.SetConfigTemplate(RemoteServiceProvider.ClientId, savingProfileXML);
                        return;

                    case TransactionType.UploadOperatorsProfile:
                        RemoteServiceProvider.Bridge.SetOperatorsTemplate(RemoteServiceProvider.ClientId, savingProfileXML);
                        return;

                    case TransactionType.DownloadConfigProfile:
                        savingProfileXML = RemoteServiceProvider.Bridge.GetConfigTemplate(RemoteServiceProvider.ClientId);
                        return;

                    case TransactionType.DownloadOperatorsProfile:
                        savingProfileXML = RemoteServiceProvider.Bridge.GetOperatorsTemplate(RemoteServiceProvider.ClientId);
                        return;

                    case TransactionType.GenerateProfile:
                        string operators, config;
                        string[] templates;

                        // The server builds operators XML, config XML and a template array from
                        // the selected profile name and savingProfileXML, and the results are
                        // written into a new local folder.
                        RemoteServiceProvider.Bridge.GenerateConfigFiles(RemoteServiceProvider.ClientId, selectedProfileName, savingProfileXML, out operators, out config, out templates);
                        // savingName is reused here to hold the folder path: temp\profile_test_
                        // plus the time to the second, under the application start-up folder. The
                        // templates subfolder is only created together with a new main folder.
                        savingName = Path.Combine(Application.StartupPath, "temp\\profile_test_" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss"));
                        if (!Directory.Exists(savingName))
                        {
                            Directory.CreateDirectory(savingName);
                            Directory.CreateDirectory(savingName + "\\templates");
                        }

                        // All files are written in code page 1251.
                        File.WriteAllText(savingName + "\\operators.xml", operators, Encoding.GetEncoding(1251));
                        File.WriteAllText(savingName + "\\config.xml", config, Encoding.GetEncoding(1251));
                        // Templates are named by their array index: three templates give 0.chq,
                        // 1.chq and 2.chq.
                        for (int i = 0; i < templates.Length; i++)
                        {
                            File.WriteAllText(savingName + "\\templates\\" + i.ToString() + ".chq", templates[i], Encoding.GetEncoding(1251));
                        }

                        return;

                    case TransactionType.SendProfile:
                        // Queues three commands, in this order, for every terminal in
                        // savingProfileTerminals: update config, update operators, then process
                        // commands. Each has an empty argument.
                        RemoteServiceProvider.Bridge.AddCommand(RemoteServiceProvider.ClientId, savingProfileTerminals, CommandID.UpdateConfig, "");
                        RemoteServiceProvider.Bridge.AddCommand(RemoteServiceProvider.ClientId, savingProfileTerminals, CommandID.UpdateOperators, "");
                        RemoteServiceProvider.Bridge.AddCommand(RemoteServiceProvider.ClientId, savingProfileTerminals, CommandID.ProcessCommands, "");
                        return;

                    case TransactionType.AssignProfile:
                        RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId, selectedProfileName, savingProfileTerminals, true);
                        return;

                    case TransactionType.ComissionAdd:
                        // New names carry the current time to the second in the format dd-MM-yyyy
                        // HH:mm:ss, so two adds within the same second produce the same name. The
                        // new item becomes the selection, and the switch to an Update type makes
                        // the refresh below load it.
                        string newComissionName = "Комиссия " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        RemoteServiceProvider.Bridge.AddComission(RemoteServiceProvider.ClientId, newComissionName);
                        selectedComissionName = newComissionName;
                        transactionType = TransactionType.ComissionUpdate;
                        break;
                    case TransactionType.TicketAdd:
                        string newTicketName = "Чек " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        RemoteServiceProvider.Bridge.AddTicket(RemoteServiceProvider.ClientId, newTicketName);
                        selectedTicketName = newTicketName;
                        transactionType = TransactionType.TicketUpdate;
                        break;
                    case TransactionType.MenuAdd:
                        string newMenuName = "Меню " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        RemoteServiceProvider.Bridge.AddMenu(RemoteServiceProvider.ClientId, newMenuName);
                        selectedMenuName = newMenuName;
                        transactionType = TransactionType.MenuUpdate;
                        break;

                    case TransactionType.ProfileAdd:
                        string newProfileName = "Профиль " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        RemoteServiceProvider.Bridge.AddProfile(RemoteServiceProvider.ClientId, newProfileName);
                        selectedProfileName = newProfileName;
                        transactionType = TransactionType.ProfileUpdate;
                        break;

                    case TransactionType.ProfileSave:
                        // Save passes the old selected name together with savingName, then makes
                        // savingName the selection. This lets a save also rename the item, and the
                        // refresh loads it under its new name.
                        RemoteServiceProvider.Bridge.SaveProfile(RemoteServiceProvider.ClientId, selectedProfileName, savingName, savingSubdealerID, savingData, savingData2, savingMenuName, savingProcessors);
                        selectedProfileName = savingName;
                        transactionType = TransactionType.ProfileUpdate;
                        break;
                    case TransactionType.TicketSave:
                        // Ticket and menu saves send only the Body column of the first row, so
                        // savingData must hold at least one row.
                        RemoteServiceProvider.Bridge.SaveTicket(RemoteServiceProvider.ClientId, selectedTicketName, savingName, savingSubdealerID, savingData.Rows[0]["Body"] as string);
                        selectedTicketName = savingName;
                        transactionType = TransactionType.TicketUpdate;
                        break;
                    case TransactionType.MenuSave:
                        RemoteServiceProvider.Bridge.SaveMenu(RemoteServiceProvider.ClientId, selectedMenuName, savingName, savingSubdealerID, savingData.Rows[0]["Body"] as string);
                        selectedMenuName = savingName;
                        transactionType = TransactionType.MenuUpdate;
                        break;
                    case TransactionType.ComissionSave:
                        RemoteServiceProvider.Bridge.SaveComission(RemoteServiceProvider.ClientId, selectedComissionName, savingName, savingSubdealerID, savingData);
                        selectedComissionName = savingName;
                        transactionType = TransactionType.ComissionUpdate;
                        break;

                    case TransactionType.ProfileCopy:
                        // A copy is named after the current selection plus the " копия " suffix
                        // and a timestamp. It then becomes the selection and is loaded by the
                        // refresh.
                        string newProfileName2 = selectedProfileName + " копия " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        RemoteServiceProvider.Bridge.CopyProfile(RemoteServiceProvider.ClientId, selectedProfileName, newProfileName2);
                        selectedProfileName = newProfileName2;
                        transactionType = TransactionType.ProfileUpdate;
                        break;
                    case TransactionType.TicketCopy:
                        string newTicketName2 = selectedTicketName + " копия " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        RemoteServiceProvider.Bridge.CopyTicket(RemoteServiceProvider.ClientId, selectedTicketName, newTicketName2);
                        selectedTicketName = newTicketName2;
                        transactionType = TransactionType.TicketUpdate;
                        break;
                    case TransactionType.MenuCopy:
                        string newMenuName2 = selectedMenuName + " копия " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        RemoteServiceProvider.Bridge.CopyMenu(RemoteServiceProvider.ClientId, selectedMenuName, newMenuName2);
                        selectedMenuName = newMenuName2;
                        transactionType = TransactionType.MenuUpdate;
                        break;
                    case TransactionType.ComissionCopy:
                        string newComissionName2 = selectedComissionName + " копия " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        RemoteServiceProvider.Bridge.CopyComission(RemoteServiceProvider.ClientId, selectedComissionName, newComissionName2);
                        selectedComissionName = newComissionName2;
                        transactionType = TransactionType.ComissionUpdate;
                        break;

                    case TransactionType.ProfileDelete:
                        // Delete branches reset the selection to UndefinedName but leave
                        // transactionType unchanged. No update case then matches, so tableCache
                        // stays null after the refresh.
                        RemoteServiceProvider.Bridge.DeleteProfile(RemoteServiceProvider.ClientId, selectedProfileName);
                        selectedProfileName = UndefinedName;
                        break;
                    case TransactionType.TicketDelete:
                        RemoteServiceProvider.Bridge.DeleteTicket(RemoteServiceProvider.ClientId, selectedTicketName);
                        selectedTicketName = UndefinedName;
                        break;
                    case TransactionType.MenuDelete:
                        RemoteServiceProvider.Bridge.DeleteMenu(RemoteServiceProvider.ClientId, selectedMenuName);
                        selectedMenuName = UndefinedName;
                        break;
                    case TransactionType.ComissionDelete:
                        RemoteServiceProvider.Bridge.DeleteComission(RemoteServiceProvider.ClientId, selectedComissionName);
                        selectedComissionName = UndefinedName;
                        break;
                }

                // Cleared so data from this save is never sent again by a later transaction.
                savingData = null;
                savingData2 = null;

                // These five caches are reloaded after every add, save, copy, delete and update,
                // whatever kind of item changed.
                subdealersCache = RemoteServiceProvider.Bridge.GetSubdealersTable(RemoteServiceProvider.ClientId);
                profilesCache = RemoteServiceProvider.Bridge.GetProfiles(RemoteServiceProvider.ClientId);
                ticketsCache = RemoteServiceProvider.Bridge.GetTickets(RemoteServiceProvider.ClientId);
                menusCache = RemoteServiceProvider.Bridge.GetMenus(RemoteServiceProvider.ClientId);
                comissionsCache = RemoteServiceProvider.Bridge.GetComissions(RemoteServiceProvider.ClientId);
                tableCache = null;

                switch (transactionType)
                {
                    case TransactionType.ProfileUpdate:
                        tableCache = RemoteServiceProvider.Bridge.GetProfileOperators(RemoteServiceProvider.ClientId, selectedProfileName);
                        tableCache2 = RemoteServiceProvider.Bridge.GetProfileConfiguration(RemoteServiceProvider.ClientId, selectedProfileName);

                        // Fetches every terminal, passing -1, and keeps the IDs of those whose
                        // ProfileName is not DBNull and equals the selected name. Example: rows
                        // with ProfileName "A", DBNull and "A", and TerminalIDs 3, 4 and 9, with
                        // "A" selected, give {3, 9}.
                        DataTable terminalsTable = RemoteServiceProvider.Bridge.GetTerminalsTable(RemoteServiceProvider.ClientId, -1);
                        List<int> profileTerminalList = new List<int>();
                        foreach (DataRow dr in terminalsTable.Rows)
                        {
                            if ((!(dr["ProfileName"] is DBNull)) && dr["ProfileName"] as string == selectedProfileName)
                            {
                                profileTerminalList.Add((int)dr["TerminalID"]);
                            }
                        }
                        profileTerminals = profileTerminalList.ToArray();
                        break;
                    case TransactionType.TicketUpdate:
                        tableCache = RemoteServiceProvider.Bridge.GetTicketBody(RemoteServiceProvider.ClientId, selectedTicketName);
                        break;
                    case TransactionType.MenuUpdate:
                        tableCache = RemoteServiceProvider.Bridge.GetMenuBody(RemoteServiceProvider.ClientId, selectedMenuName);
                        break;
                    case TransactionType.ComissionUpdate:
                        tableCache = RemoteServiceProvider.Bridge.GetComissionData(RemoteServiceProvider.ClientId, selectedComissionName);
                        break;
                }
            }
            catch (Exception e)
            {
                // The message is kept for the caller, and the exception is thrown again so the
                // transaction still fails.
                errorMessage = e.Message;
                throw e;
            }
        }
    }
}
