using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Normeno.Data.Connector;
using Normeno.DataTypes;
using Normeno.PriroNia.MonitoringClient.OperatorsDataSetTableAdapters;
using Normeno.PriroNia.MonitoringClient.Properties;
using Normeno.PriroNia.MonitoringClient.TemplatesDataSetTableAdapters;
using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.PriroNia.MonitoringClientRemoting.DatabaseClasses;
using Normeno.Types.Xml;
using Normeno.Utilities.Config;
using Normeno.Utilities.Decimal;
using Normeno.Utilities.DescriptionAttributes.Attributes;
using Normeno.Utilities.Xml.Schemes;
using XPTable.Models;
using ProcessorType = Normeno.PriroNia.MonitoringClientRemoting.ProcessorType;

namespace Normeno.PriroNia.MonitoringClient
{
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Designer-built layout: all four section panels start hidden, and the templates group
        /// too. Labels are held only as locals, so code elsewhere cannot reach them.
        /// Suspend/BeginInit calls must pair with the closing Resume/EndInit calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.menuCryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.menuImportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.menuSubdealerComboBox = new System.Windows.Forms.ComboBox();
            this.menuTextBox = new System.Windows.Forms.TextBox();
            this.menuSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.menuNameTextBox = new System.Windows.Forms.TextBox();
            this.comissionsKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.comissionSubdealerComboBox = new System.Windows.Forms.ComboBox();
            this.comissionCheckPanel = new System.Windows.Forms.Panel();
            this.comissionCheckAmountTextBox = new System.Windows.Forms.TextBox();
            this.comissionCheckResultTextBox = new System.Windows.Forms.TextBox();
            this.comissionCheckTimeTextBox = new System.Windows.Forms.TextBox();
            this.comissionCheckDayComboBox = new System.Windows.Forms.ComboBox();
            this.deleteComissionStringsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.commitComissionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comissionTable = new XPDataTable.XPDataTable();
            this.comissionsColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.NumberColumn();
            this.startDayColumn = new XPTable.Models.ComboBoxColumn();
            this.endDayColumn = new XPTable.Models.TextColumn();
            this.startTimeColumn = new XPTable.Models.TextColumn();
            this.endTimeColumn = new XPTable.Models.TextColumn();
            this.minAmountColumn = new XPTable.Models.NumberColumn();
            this.maxAmountColumn = new XPTable.Models.NumberColumn();
            this.comissionAmountColumn = new XPTable.Models.TextColumn();
            this.comissionTypeColumn = new XPTable.Models.ComboBoxColumn();
            this.saveComissionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comissionNameTextBox = new System.Windows.Forms.TextBox();
            this.ticketCryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.ticketImportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ticketSubdealerComboBox = new System.Windows.Forms.ComboBox();
            this.ticketTextBox = new System.Windows.Forms.TextBox();
            this.ticketSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ticketNameTextBox = new System.Windows.Forms.TextBox();
            this.profilesKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.profileImportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.processorsTable = new XPDataTable.XPDataTable();
            this.urlColumnModel = new XPTable.Models.ColumnModel();
            this.keyColumn = new XPTable.Models.TextColumn();
            this.serverUrlColumn = new XPTable.Models.TextColumn();
            this.profileMenuComboBox = new System.Windows.Forms.ComboBox();
            this.profileSubdealerComboBox = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.operatorsTable = new XPDataTable.XPDataTable();
            this.operatorsColumnModel = new XPTable.Models.ColumnModel();
            this.enableColumn = new XPTable.Models.CheckBoxColumn();
            this.idColumn = new XPTable.Models.NumberColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.urlColumn = new XPTable.Models.TextColumn();
            this.serverAddressColumn = new XPTable.Models.ComboBoxColumn();
            this.typeColumn = new XPTable.Models.ComboBoxColumn();
            this.minColumn = new XPTable.Models.NumberColumn();
            this.maxColumn = new XPTable.Models.NumberColumn();
            this.ticketColumn = new XPTable.Models.ComboBoxColumn();
            this.errorTicketColumn = new XPTable.Models.ComboBoxColumn();
            this.comissionColumn = new XPTable.Models.ComboBoxColumn();
            this.configCheckBox = new System.Windows.Forms.CheckBox();
            this.configNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.configEditTextBox = new System.Windows.Forms.TextBox();
            this.configEditComboBox = new System.Windows.Forms.ComboBox();
            this.configTable = new XPDataTable.XPDataTable();
            this.configColumnModel = new XPTable.Models.ColumnModel();
            this.tagColumn = new XPTable.Models.TextColumn();
            this.realValueColumn = new XPTable.Models.TextColumn();
            this.defaultValueColumn = new XPTable.Models.TextColumn();
            this.commentColumn = new XPTable.Models.TextColumn();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.profileSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.profileNameTextBox = new System.Windows.Forms.TextBox();
            this.templatesHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.actionsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.importOperatorsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.getConfigButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.getOperatorsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.importConfigButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.generateProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SendProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SendAllProfilesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.accessHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.selectTerminalsAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalsAccessTextBox = new System.Windows.Forms.TextBox();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.copyButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.createButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.parameterColumn = new XPTable.Models.TextColumn();
            this.valueColumn = new XPTable.Models.TextColumn();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel16;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel15;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel18;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel17;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel19;
            ComponentFactory.Krypton.Toolkit.KryptonLabel menuLabel;
            ComponentFactory.Krypton.Toolkit.KryptonLabel terminalAccessLabel;
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel18 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel19 = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(menuLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(terminalAccessLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel())).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuCryptonPanel)).BeginInit();
            this.menuCryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuImportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuSaveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comissionsKryptonPanel)).BeginInit();
            this.comissionsKryptonPanel.SuspendLayout();
            this.comissionCheckPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deleteComissionStringsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitComissionButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comissionTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveComissionButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketCryptonPanel)).BeginInit();
            this.ticketCryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketImportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketSaveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profilesKryptonPanel)).BeginInit();
            this.profilesKryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileImportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.processorsTable)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileSaveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesHeaderGroup)).BeginInit();
            this.templatesHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).BeginInit();
            this.actionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importOperatorsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.getConfigButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.getOperatorsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importConfigButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generateProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendAllProfilesButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).BeginInit();
            this.accessHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsAccessButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel11
            // 
            kryptonLabel11.AutoSize = true;
            kryptonLabel11.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel11.Location = new System.Drawing.Point(11, 31);
            kryptonLabel11.Name = "Label1";
            kryptonLabel11.Size = new System.Drawing.Size(93, 19);
            kryptonLabel11.TabIndex = 11;
            kryptonLabel11.TabStop = false;
            kryptonLabel11.Values.Text = "Выбор раздела:";
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.AutoSize = true;
            kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel1.Location = new System.Drawing.Point(11, 84);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(97, 19);
            kryptonLabel1.TabIndex = 13;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = "Выбор профиля:";
            // 
            // kryptonLabel5
            // 
            kryptonLabel5.AutoSize = true;
            kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel5.Location = new System.Drawing.Point(14, 19);
            kryptonLabel5.Name = "kryptonLabel2";
            kryptonLabel5.Size = new System.Drawing.Size(91, 19);
            kryptonLabel5.TabIndex = 12;
            kryptonLabel5.TabStop = false;
            kryptonLabel5.Values.Text = "Название чека:";
            // 
            // kryptonLabel6
            // 
            kryptonLabel6.AutoSize = true;
            kryptonLabel6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel6.Location = new System.Drawing.Point(14, 69);
            kryptonLabel6.Name = "kryptonLabel3";
            kryptonLabel6.Size = new System.Drawing.Size(83, 19);
            kryptonLabel6.TabIndex = 13;
            kryptonLabel6.TabStop = false;
            kryptonLabel6.Values.Text = "Шаблон чека:";
            // 
            // kryptonLabel7
            // 
            kryptonLabel7.AutoSize = true;
            kryptonLabel7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel7.Location = new System.Drawing.Point(14, 19);
            kryptonLabel7.Name = "kryptonLabel5";
            kryptonLabel7.Size = new System.Drawing.Size(116, 19);
            kryptonLabel7.TabIndex = 12;
            kryptonLabel7.TabStop = false;
            kryptonLabel7.Values.Text = "Название комиссии:";
            // 
            // kryptonLabel8
            // 
            kryptonLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel8.AutoSize = true;
            kryptonLabel8.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel8.Location = new System.Drawing.Point(3, 3);
            kryptonLabel8.Name = "kryptonLabel4";
            kryptonLabel8.Size = new System.Drawing.Size(64, 19);
            kryptonLabel8.TabIndex = 17;
            kryptonLabel8.TabStop = false;
            kryptonLabel8.Values.Text = "Проверка:";
            // 
            // kryptonLabel9
            // 
            kryptonLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel9.AutoSize = true;
            kryptonLabel9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel9.Location = new System.Drawing.Point(30, 31);
            kryptonLabel9.Name = "kryptonLabel6";
            kryptonLabel9.Size = new System.Drawing.Size(47, 19);
            kryptonLabel9.TabIndex = 19;
            kryptonLabel9.TabStop = false;
            kryptonLabel9.Values.Text = "Сумма:";
            // 
            // kryptonLabel4
            // 
            kryptonLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel4.AutoSize = true;
            kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel4.Location = new System.Drawing.Point(30, 57);
            kryptonLabel4.Name = "kryptonLabel7";
            kryptonLabel4.Size = new System.Drawing.Size(46, 19);
            kryptonLabel4.TabIndex = 20;
            kryptonLabel4.TabStop = false;
            kryptonLabel4.Values.Text = "Время:";
            // 
            // kryptonLabel12
            // 
            kryptonLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel12.AutoSize = true;
            kryptonLabel12.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel12.Location = new System.Drawing.Point(34, 83);
            kryptonLabel12.Name = "kryptonLabel8";
            kryptonLabel12.Size = new System.Drawing.Size(40, 19);
            kryptonLabel12.TabIndex = 23;
            kryptonLabel12.TabStop = false;
            kryptonLabel12.Values.Text = "День:";
            // 
            // kryptonLabel10
            // 
            kryptonLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel10.AutoSize = true;
            kryptonLabel10.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel10.Location = new System.Drawing.Point(13, 109);
            kryptonLabel10.Name = "kryptonLabel9";
            kryptonLabel10.Size = new System.Drawing.Size(64, 19);
            kryptonLabel10.TabIndex = 24;
            kryptonLabel10.TabStop = false;
            kryptonLabel10.Values.Text = "Комиссия:";
            // 
            // kryptonLabel14
            // 
            kryptonLabel14.AutoSize = true;
            kryptonLabel14.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel14.Location = new System.Drawing.Point(14, 19);
            kryptonLabel14.Name = "kryptonLabel10";
            kryptonLabel14.Size = new System.Drawing.Size(113, 19);
            kryptonLabel14.TabIndex = 14;
            kryptonLabel14.TabStop = false;
            kryptonLabel14.Values.Text = "Название профиля:";
            // 
            // kryptonLabel3
            // 
            kryptonLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel3.AutoSize = true;
            kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel3.Location = new System.Drawing.Point(0, 63);
            kryptonLabel3.Name = "kryptonLabel11";
            kryptonLabel3.Size = new System.Drawing.Size(392, 19);
            kryptonLabel3.TabIndex = 15;
            kryptonLabel3.TabStop = false;
            kryptonLabel3.Values.Text = "Подсказка: чтобы указать одно значение в нескольких ячейках столбца,";
            // 
            // kryptonLabel16
            // 
            kryptonLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel16.AutoSize = true;
            kryptonLabel16.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel16.Location = new System.Drawing.Point(17, 79);
            kryptonLabel16.Name = "kryptonLabel12";
            kryptonLabel16.Size = new System.Drawing.Size(455, 19);
            kryptonLabel16.TabIndex = 16;
            kryptonLabel16.TabStop = false;
            kryptonLabel16.Values.Text = "выделяйте строки с кнопкой Shift и не отпуская ее начинайте редактировать ячейку";
            // 
            // kryptonLabel2
            // 
            kryptonLabel2.AutoSize = true;
            kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel2.Location = new System.Drawing.Point(14, 44);
            kryptonLabel2.Name = "kryptonLabel13";
            kryptonLabel2.Size = new System.Drawing.Size(146, 19);
            kryptonLabel2.TabIndex = 21;
            kryptonLabel2.TabStop = false;
            kryptonLabel2.Values.Text = "Ответственный субдилер:";
            // 
            // kryptonLabel13
            // 
            kryptonLabel13.AutoSize = true;
            kryptonLabel13.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel13.Location = new System.Drawing.Point(14, 44);
            kryptonLabel13.Name = "kryptonLabel14";
            kryptonLabel13.Size = new System.Drawing.Size(146, 19);
            kryptonLabel13.TabIndex = 23;
            kryptonLabel13.TabStop = false;
            kryptonLabel13.Values.Text = "Ответственный субдилер:";
            // 
            // kryptonLabel15
            // 
            kryptonLabel15.AutoSize = true;
            kryptonLabel15.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel15.Location = new System.Drawing.Point(14, 44);
            kryptonLabel15.Name = "kryptonLabel15";
            kryptonLabel15.Size = new System.Drawing.Size(146, 19);
            kryptonLabel15.TabIndex = 28;
            kryptonLabel15.TabStop = false;
            kryptonLabel15.Values.Text = "Ответственный субдилер:";
            // 
            // kryptonLabel18
            // 
            kryptonLabel18.AutoSize = true;
            kryptonLabel18.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel18.Location = new System.Drawing.Point(14, 44);
            kryptonLabel18.Name = "kryptonLabel16";
            kryptonLabel18.Size = new System.Drawing.Size(146, 19);
            kryptonLabel18.TabIndex = 23;
            kryptonLabel18.TabStop = false;
            kryptonLabel18.Values.Text = "Ответственный субдилер:";
            // 
            // kryptonLabel17
            // 
            kryptonLabel17.AutoSize = true;
            kryptonLabel17.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel17.Location = new System.Drawing.Point(14, 69);
            kryptonLabel17.Name = "kryptonLabel17";
            kryptonLabel17.Size = new System.Drawing.Size(88, 19);
            kryptonLabel17.TabIndex = 13;
            kryptonLabel17.TabStop = false;
            kryptonLabel17.Values.Text = "Шаблон меню:";
            // 
            // kryptonLabel19
            // 
            kryptonLabel19.AutoSize = true;
            kryptonLabel19.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel19.Location = new System.Drawing.Point(14, 19);
            kryptonLabel19.Name = "kryptonLabel18";
            kryptonLabel19.Size = new System.Drawing.Size(95, 19);
            kryptonLabel19.TabIndex = 12;
            kryptonLabel19.TabStop = false;
            kryptonLabel19.Values.Text = "Название меню:";
            // 
            // menuLabel
            // 
            menuLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            menuLabel.AutoSize = true;
            menuLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            menuLabel.Location = new System.Drawing.Point(262, 425);
            menuLabel.Name = "kryptonLabel19";
            menuLabel.Size = new System.Drawing.Size(44, 19);
            menuLabel.TabIndex = 24;
            menuLabel.TabStop = false;
            menuLabel.Values.Text = "Меню:";
            // 
            // terminalAccessLabel
            // 
            terminalAccessLabel.AutoSize = true;
            terminalAccessLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            terminalAccessLabel.Location = new System.Drawing.Point(0, 35);
            terminalAccessLabel.Name = "terminalAccessLabel";
            terminalAccessLabel.Size = new System.Drawing.Size(73, 19);
            terminalAccessLabel.TabIndex = 28;
            terminalAccessLabel.TabStop = false;
            terminalAccessLabel.Values.Text = "Терминалы:";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(681, 1580);
            this.bottomMostPanel.TabIndex = 1;
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarContainer.IsSplitterFixed = true;
            this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.menuCryptonPanel);
            this.sideBarContainer.Panel1.Controls.Add(this.comissionsKryptonPanel);
            this.sideBarContainer.Panel1.Controls.Add(this.ticketCryptonPanel);
            this.sideBarContainer.Panel1.Controls.Add(this.profilesKryptonPanel);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.Controls.Add(this.templatesHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.accessHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
            this.sideBarContainer.Size = new System.Drawing.Size(681, 1580);
            this.sideBarContainer.SplitterDistance = 489;
            this.sideBarContainer.TabIndex = 0;
            // 
            // menuCryptonPanel
            // 
            this.menuCryptonPanel.Controls.Add(this.menuImportButton);
            this.menuCryptonPanel.Controls.Add(this.menuSubdealerComboBox);
            this.menuCryptonPanel.Controls.Add(kryptonLabel18);
            this.menuCryptonPanel.Controls.Add(this.menuTextBox);
            this.menuCryptonPanel.Controls.Add(this.menuSaveButton);
            this.menuCryptonPanel.Controls.Add(this.menuNameTextBox);
            this.menuCryptonPanel.Controls.Add(kryptonLabel17);
            this.menuCryptonPanel.Controls.Add(kryptonLabel19);
            this.menuCryptonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuCryptonPanel.Location = new System.Drawing.Point(0, 1095);
            this.menuCryptonPanel.Name = "menuCryptonPanel";
            this.menuCryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.menuCryptonPanel.Size = new System.Drawing.Size(489, 189);
            this.menuCryptonPanel.TabIndex = 5;
            this.menuCryptonPanel.Visible = false;
            // 
            // menuImportButton
            // 
            this.menuImportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.menuImportButton.Location = new System.Drawing.Point(14, 151);
            this.menuImportButton.Name = "menuImportButton";
            this.menuImportButton.Size = new System.Drawing.Size(162, 25);
            this.menuImportButton.TabIndex = 25;
            this.menuImportButton.Values.Text = "Импортировать Меню";
            this.menuImportButton.Click += new System.EventHandler(this.menuImportButton_Click);
            // 
            // menuSubdealerComboBox
            // 
            this.menuSubdealerComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuSubdealerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menuSubdealerComboBox.FormattingEnabled = true;
            this.menuSubdealerComboBox.Location = new System.Drawing.Point(166, 42);
            this.menuSubdealerComboBox.Name = "menuSubdealerComboBox";
            this.menuSubdealerComboBox.Size = new System.Drawing.Size(308, 21);
            this.menuSubdealerComboBox.TabIndex = 24;
            // 
            // menuTextBox
            // 
            this.menuTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.menuTextBox.Location = new System.Drawing.Point(96, 69);
            this.menuTextBox.Multiline = true;
            this.menuTextBox.Name = "menuTextBox";
            this.menuTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.menuTextBox.Size = new System.Drawing.Size(378, 76);
            this.menuTextBox.TabIndex = 16;
            this.menuTextBox.WordWrap = false;
            // 
            // menuSaveButton
            // 
            this.menuSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.menuSaveButton.Location = new System.Drawing.Point(312, 151);
            this.menuSaveButton.Name = "menuSaveButton";
            this.menuSaveButton.Size = new System.Drawing.Size(162, 25);
            this.menuSaveButton.TabIndex = 15;
            this.menuSaveButton.Values.Text = "Сохранить Меню";
            this.menuSaveButton.Click += new System.EventHandler(this.menuSaveButton_Click);
            // 
            // menuNameTextBox
            // 
            this.menuNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuNameTextBox.Location = new System.Drawing.Point(111, 18);
            this.menuNameTextBox.Name = "menuNameTextBox";
            this.menuNameTextBox.Size = new System.Drawing.Size(363, 20);
            this.menuNameTextBox.TabIndex = 1;
            // 
            // comissionsKryptonPanel
            // 
            this.comissionsKryptonPanel.Controls.Add(this.comissionSubdealerComboBox);
            this.comissionsKryptonPanel.Controls.Add(kryptonLabel15);
            this.comissionsKryptonPanel.Controls.Add(this.comissionCheckPanel);
            this.comissionsKryptonPanel.Controls.Add(this.deleteComissionStringsButton);
            this.comissionsKryptonPanel.Controls.Add(this.commitComissionButton);
            this.comissionsKryptonPanel.Controls.Add(this.comissionTable);
            this.comissionsKryptonPanel.Controls.Add(this.saveComissionButton);
            this.comissionsKryptonPanel.Controls.Add(this.comissionNameTextBox);
            this.comissionsKryptonPanel.Controls.Add(kryptonLabel7);
            this.comissionsKryptonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.comissionsKryptonPanel.Location = new System.Drawing.Point(0, 680);
            this.comissionsKryptonPanel.Name = "comissionsKryptonPanel";
            this.comissionsKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.comissionsKryptonPanel.Size = new System.Drawing.Size(489, 415);
            this.comissionsKryptonPanel.TabIndex = 4;
            this.comissionsKryptonPanel.Visible = false;
            // 
            // comissionSubdealerComboBox
            // 
            this.comissionSubdealerComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comissionSubdealerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comissionSubdealerComboBox.FormattingEnabled = true;
            this.comissionSubdealerComboBox.Location = new System.Drawing.Point(166, 42);
            this.comissionSubdealerComboBox.Name = "comissionSubdealerComboBox";
            this.comissionSubdealerComboBox.Size = new System.Drawing.Size(308, 21);
            this.comissionSubdealerComboBox.TabIndex = 29;
            // 
            // comissionCheckPanel
            // 
            this.comissionCheckPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckPanel.BackColor = System.Drawing.Color.Transparent;
            this.comissionCheckPanel.Controls.Add(kryptonLabel8);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckAmountTextBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel9);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckResultTextBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel4);
            this.comissionCheckPanel.Controls.Add(kryptonLabel10);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckTimeTextBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel12);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckDayComboBox);
            this.comissionCheckPanel.Location = new System.Drawing.Point(14, 198);
            this.comissionCheckPanel.Name = "comissionCheckPanel";
            this.comissionCheckPanel.Size = new System.Drawing.Size(271, 132);
            this.comissionCheckPanel.TabIndex = 3;
            // 
            // comissionCheckAmountTextBox
            // 
            this.comissionCheckAmountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckAmountTextBox.Location = new System.Drawing.Point(83, 29);
            this.comissionCheckAmountTextBox.Name = "comissionCheckAmountTextBox";
            this.comissionCheckAmountTextBox.Size = new System.Drawing.Size(108, 20);
            this.comissionCheckAmountTextBox.TabIndex = 18;
            this.comissionCheckAmountTextBox.TextChanged += new System.EventHandler(this.comissionCheckAmountTextBox_TextChanged);
            // 
            // comissionCheckResultTextBox
            // 
            this.comissionCheckResultTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckResultTextBox.Location = new System.Drawing.Point(82, 108);
            this.comissionCheckResultTextBox.Name = "comissionCheckResultTextBox";
            this.comissionCheckResultTextBox.ReadOnly = true;
            this.comissionCheckResultTextBox.Size = new System.Drawing.Size(108, 20);
            this.comissionCheckResultTextBox.TabIndex = 25;
            // 
            // comissionCheckTimeTextBox
            // 
            this.comissionCheckTimeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckTimeTextBox.Location = new System.Drawing.Point(82, 55);
            this.comissionCheckTimeTextBox.Name = "comissionCheckTimeTextBox";
            this.comissionCheckTimeTextBox.Size = new System.Drawing.Size(108, 20);
            this.comissionCheckTimeTextBox.TabIndex = 21;
            this.comissionCheckTimeTextBox.TextChanged += new System.EventHandler(this.comissionCheckTimeTextBox_TextChanged);
            // 
            // comissionCheckDayComboBox
            // 
            this.comissionCheckDayComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckDayComboBox.FormattingEnabled = true;
            this.comissionCheckDayComboBox.Location = new System.Drawing.Point(82, 81);
            this.comissionCheckDayComboBox.Name = "comissionCheckDayComboBox";
            this.comissionCheckDayComboBox.Size = new System.Drawing.Size(108, 21);
            this.comissionCheckDayComboBox.TabIndex = 22;
            this.comissionCheckDayComboBox.SelectedIndexChanged += new System.EventHandler(this.comissionCheckDayComboBox_SelectedIndexChanged);
            // 
            // deleteComissionStringsButton
            // 
            this.deleteComissionStringsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteComissionStringsButton.Location = new System.Drawing.Point(312, 198);
            this.deleteComissionStringsButton.Name = "deleteComissionStringsButton";
            this.deleteComissionStringsButton.Size = new System.Drawing.Size(162, 25);
            this.deleteComissionStringsButton.TabIndex = 27;
            this.deleteComissionStringsButton.Values.Text = "Удалить строки";
            this.deleteComissionStringsButton.Click += new System.EventHandler(this.deleteComissionStringsButton_Click);
            // 
            // commitComissionButton
            // 
            this.commitComissionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.commitComissionButton.Location = new System.Drawing.Point(312, 229);
            this.commitComissionButton.Name = "commitComissionButton";
            this.commitComissionButton.Size = new System.Drawing.Size(162, 25);
            this.commitComissionButton.TabIndex = 26;
            this.commitComissionButton.Values.Text = "Применить изменения";
            this.commitComissionButton.Click += new System.EventHandler(this.commitComissionButton_Click);
            // 
            // comissionTable
            // 
            this.comissionTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.comissionTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comissionTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.comissionTable.ColumnModel = this.comissionsColumnModel;
            this.comissionTable.EnableToolTips = true;
            this.comissionTable.ExtraRowHeight = 4;
            this.comissionTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.comissionTable.FullRowSelect = true;
            this.comissionTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.comissionTable.GridLines = XPTable.Models.GridLines.Both;
            this.comissionTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.comissionTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comissionTable.Location = new System.Drawing.Point(14, 69);
            this.comissionTable.MultiSelect = true;
            this.comissionTable.Name = "comissionTable";
            this.comissionTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.comissionTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.comissionTable.Size = new System.Drawing.Size(460, 123);
            this.comissionTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.comissionTable.TabIndex = 16;
            this.comissionTable.Text = "dataTable";
            this.comissionTable.ToolTipAutomaticDelay = 100;
            this.comissionTable.ToolTipAutoPopDelay = 100;
            this.comissionTable.ToolTipInitialDelay = 100;
            this.comissionTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.comissionTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.comissionTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.comissionTable_BeginEditing);
            this.comissionTable.EndSort += new XPTable.Events.ColumnEventHandler(this.comissionTable_EndSort);
            // 
            // comissionsColumnModel
            // 
            this.comissionsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.startDayColumn,
            this.endDayColumn,
            this.startTimeColumn,
            this.endTimeColumn,
            this.minAmountColumn,
            this.maxAmountColumn,
            this.comissionAmountColumn,
            this.comissionTypeColumn});
            // 
            // numberColumn
            // 
            this.numberColumn.Editable = false;
            this.numberColumn.Sortable = false;
            this.numberColumn.Text = "№";
            this.numberColumn.Width = 30;
            // 
            // startDayColumn
            // 
            this.startDayColumn.Sortable = false;
            this.startDayColumn.Text = "День с";
            // 
            // endDayColumn
            // 
            this.endDayColumn.Editable = false;
            this.endDayColumn.Sortable = false;
            this.endDayColumn.Text = "День по";
            // 
            // startTimeColumn
            // 
            this.startTimeColumn.Sortable = false;
            this.startTimeColumn.Text = "Время с";
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.Editable = false;
            this.endTimeColumn.Sortable = false;
            this.endTimeColumn.Text = "Время по";
            // 
            // minAmountColumn
            // 
            this.minAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.minAmountColumn.Sortable = false;
            this.minAmountColumn.Text = "Сумма от";
            // 
            // maxAmountColumn
            // 
            this.maxAmountColumn.Editable = false;
            this.maxAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.maxAmountColumn.Sortable = false;
            this.maxAmountColumn.Text = "Сумма до";
            // 
            // comissionAmountColumn
            // 
            this.comissionAmountColumn.Sortable = false;
            this.comissionAmountColumn.Text = "Комиссия";
            // 
            // comissionTypeColumn
            // 
            this.comissionTypeColumn.Sortable = false;
            this.comissionTypeColumn.Text = "Тип";
            // 
            // saveComissionButton
            // 
            this.saveComissionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveComissionButton.Location = new System.Drawing.Point(312, 378);
            this.saveComissionButton.Name = "saveComissionButton";
            this.saveComissionButton.Size = new System.Drawing.Size(162, 25);
            this.saveComissionButton.TabIndex = 15;
            this.saveComissionButton.Values.Text = "Сохранить Комиссию";
            this.saveComissionButton.Click += new System.EventHandler(this.saveComissionButton_Click);
            // 
            // comissionNameTextBox
            // 
            this.comissionNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comissionNameTextBox.Location = new System.Drawing.Point(129, 18);
            this.comissionNameTextBox.Name = "comissionNameTextBox";
            this.comissionNameTextBox.Size = new System.Drawing.Size(345, 20);
            this.comissionNameTextBox.TabIndex = 1;
            // 
            // ticketCryptonPanel
            // 
            this.ticketCryptonPanel.Controls.Add(this.ticketImportButton);
            this.ticketCryptonPanel.Controls.Add(this.ticketSubdealerComboBox);
            this.ticketCryptonPanel.Controls.Add(kryptonLabel13);
            this.ticketCryptonPanel.Controls.Add(this.ticketTextBox);
            this.ticketCryptonPanel.Controls.Add(this.ticketSaveButton);
            this.ticketCryptonPanel.Controls.Add(this.ticketNameTextBox);
            this.ticketCryptonPanel.Controls.Add(kryptonLabel6);
            this.ticketCryptonPanel.Controls.Add(kryptonLabel5);
            this.ticketCryptonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ticketCryptonPanel.Location = new System.Drawing.Point(0, 491);
            this.ticketCryptonPanel.Name = "ticketCryptonPanel";
            this.ticketCryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.ticketCryptonPanel.Size = new System.Drawing.Size(489, 189);
            this.ticketCryptonPanel.TabIndex = 3;
            this.ticketCryptonPanel.Visible = false;
            // 
            // ticketImportButton
            // 
            this.ticketImportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ticketImportButton.Location = new System.Drawing.Point(14, 151);
            this.ticketImportButton.Name = "ticketImportButton";
            this.ticketImportButton.Size = new System.Drawing.Size(162, 25);
            this.ticketImportButton.TabIndex = 26;
            this.ticketImportButton.Values.Text = "Импортировать Чек";
            this.ticketImportButton.Click += new System.EventHandler(this.ticketImportButton_Click);
            // 
            // ticketSubdealerComboBox
            // 
            this.ticketSubdealerComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ticketSubdealerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ticketSubdealerComboBox.FormattingEnabled = true;
            this.ticketSubdealerComboBox.Location = new System.Drawing.Point(166, 42);
            this.ticketSubdealerComboBox.Name = "ticketSubdealerComboBox";
            this.ticketSubdealerComboBox.Size = new System.Drawing.Size(308, 21);
            this.ticketSubdealerComboBox.TabIndex = 24;
            // 
            // ticketTextBox
            // 
            this.ticketTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ticketTextBox.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ticketTextBox.Location = new System.Drawing.Point(96, 69);
            this.ticketTextBox.Multiline = true;
            this.ticketTextBox.Name = "ticketTextBox";
            this.ticketTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ticketTextBox.Size = new System.Drawing.Size(378, 76);
            this.ticketTextBox.TabIndex = 16;
            this.ticketTextBox.WordWrap = false;
            // 
            // ticketSaveButton
            // 
            this.ticketSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ticketSaveButton.Location = new System.Drawing.Point(312, 151);
            this.ticketSaveButton.Name = "ticketSaveButton";
            this.ticketSaveButton.Size = new System.Drawing.Size(162, 25);
            this.ticketSaveButton.TabIndex = 15;
            this.ticketSaveButton.Values.Text = "Сохранить Чек";
            this.ticketSaveButton.Click += new System.EventHandler(this.ticketSaveButton_Click);
            // 
            // ticketNameTextBox
            // 
            this.ticketNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ticketNameTextBox.Location = new System.Drawing.Point(111, 18);
            this.ticketNameTextBox.Name = "ticketNameTextBox";
            this.ticketNameTextBox.Size = new System.Drawing.Size(363, 20);
            this.ticketNameTextBox.TabIndex = 1;
            // 
            // profilesKryptonPanel
            // 
            this.profilesKryptonPanel.Controls.Add(this.profileImportButton);
            this.profilesKryptonPanel.Controls.Add(this.processorsTable);
            this.profilesKryptonPanel.Controls.Add(menuLabel);
            this.profilesKryptonPanel.Controls.Add(this.profileMenuComboBox);
            this.profilesKryptonPanel.Controls.Add(this.profileSubdealerComboBox);
            this.profilesKryptonPanel.Controls.Add(kryptonLabel2);
            this.profilesKryptonPanel.Controls.Add(this.splitContainer1);
            this.profilesKryptonPanel.Controls.Add(this.commentTextBox);
            this.profilesKryptonPanel.Controls.Add(this.profileSaveButton);
            this.profilesKryptonPanel.Controls.Add(this.profileNameTextBox);
            this.profilesKryptonPanel.Controls.Add(kryptonLabel14);
            this.profilesKryptonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.profilesKryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.profilesKryptonPanel.Name = "profilesKryptonPanel";
            this.profilesKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.profilesKryptonPanel.Size = new System.Drawing.Size(489, 491);
            this.profilesKryptonPanel.TabIndex = 1;
            this.profilesKryptonPanel.Visible = false;
            // 
            // profileImportButton
            // 
            this.profileImportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.profileImportButton.Location = new System.Drawing.Point(312, 367);
            this.profileImportButton.Name = "profileImportButton";
            this.profileImportButton.Size = new System.Drawing.Size(162, 25);
            this.profileImportButton.TabIndex = 26;
            this.profileImportButton.Values.Text = "Импортировать настройки";
            this.profileImportButton.Click += new System.EventHandler(this.profileImportButton_Click);
            // 
            // processorsTable
            // 
            this.processorsTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.processorsTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.processorsTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.processorsTable.ColumnModel = this.urlColumnModel;
            this.processorsTable.EnableToolTips = true;
            this.processorsTable.ExtraRowHeight = 4;
            this.processorsTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.processorsTable.FullRowSelect = true;
            this.processorsTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.processorsTable.GridLines = XPTable.Models.GridLines.Both;
            this.processorsTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.processorsTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.processorsTable.Location = new System.Drawing.Point(14, 367);
            this.processorsTable.MultiSelect = true;
            this.processorsTable.Name = "processorsTable";
            this.processorsTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.processorsTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.processorsTable.Size = new System.Drawing.Size(242, 110);
            this.processorsTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.processorsTable.TabIndex = 22;
            this.processorsTable.Text = "dataTable";
            this.processorsTable.ToolTipAutomaticDelay = 100;
            this.processorsTable.ToolTipAutoPopDelay = 100;
            this.processorsTable.ToolTipInitialDelay = 100;
            this.processorsTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.processorsTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.processorsTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.processorsTable_EditingStopped);
            // 
            // urlColumnModel
            // 
            this.urlColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.keyColumn,
            this.serverUrlColumn});
            // 
            // keyColumn
            // 
            this.keyColumn.Editable = false;
            this.keyColumn.Resizable = false;
            this.keyColumn.Sortable = false;
            this.keyColumn.Text = "№";
            this.keyColumn.Width = 40;
            // 
            // serverUrlColumn
            // 
            this.serverUrlColumn.Sortable = false;
            this.serverUrlColumn.Text = "Адрес сервера";
            // 
            // profileMenuComboBox
            // 
            this.profileMenuComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.profileMenuComboBox.FormattingEnabled = true;
            this.profileMenuComboBox.Location = new System.Drawing.Point(312, 425);
            this.profileMenuComboBox.Name = "profileMenuComboBox";
            this.profileMenuComboBox.Size = new System.Drawing.Size(162, 21);
            this.profileMenuComboBox.TabIndex = 23;
            // 
            // profileSubdealerComboBox
            // 
            this.profileSubdealerComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.profileSubdealerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileSubdealerComboBox.FormattingEnabled = true;
            this.profileSubdealerComboBox.Location = new System.Drawing.Point(166, 42);
            this.profileSubdealerComboBox.Name = "profileSubdealerComboBox";
            this.profileSubdealerComboBox.Size = new System.Drawing.Size(308, 21);
            this.profileSubdealerComboBox.TabIndex = 22;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(14, 69);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(kryptonLabel16);
            this.splitContainer1.Panel1.Controls.Add(kryptonLabel3);
            this.splitContainer1.Panel1.Controls.Add(this.operatorsTable);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.configCheckBox);
            this.splitContainer1.Panel2.Controls.Add(this.configNumericUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.configEditTextBox);
            this.splitContainer1.Panel2.Controls.Add(this.configEditComboBox);
            this.splitContainer1.Panel2.Controls.Add(this.configTable);
            this.splitContainer1.Size = new System.Drawing.Size(460, 255);
            this.splitContainer1.SplitterDistance = 123;
            this.splitContainer1.TabIndex = 20;
            // 
            // operatorsTable
            // 
            this.operatorsTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.operatorsTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.operatorsTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.operatorsTable.ColumnModel = this.operatorsColumnModel;
            this.operatorsTable.EnableToolTips = true;
            this.operatorsTable.ExtraRowHeight = 4;
            this.operatorsTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.operatorsTable.FullRowSelect = true;
            this.operatorsTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.operatorsTable.GridLines = XPTable.Models.GridLines.Both;
            this.operatorsTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.operatorsTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.operatorsTable.Location = new System.Drawing.Point(0, 0);
            this.operatorsTable.MultiSelect = true;
            this.operatorsTable.Name = "operatorsTable";
            this.operatorsTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.operatorsTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.operatorsTable.Size = new System.Drawing.Size(460, 57);
            this.operatorsTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.operatorsTable.TabIndex = 0;
            this.operatorsTable.Text = "dataTable";
            this.operatorsTable.ToolTipAutomaticDelay = 100;
            this.operatorsTable.ToolTipAutoPopDelay = 100;
            this.operatorsTable.ToolTipInitialDelay = 100;
            this.operatorsTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.operatorsTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.operatorsTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.operatorsTable_KeyPress);
            this.operatorsTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.operatorsTable_CellGotFocus);
            this.operatorsTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.operatorsTable_EditingStopped);
            this.operatorsTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
            this.operatorsTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            this.operatorsTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.operatorsTable_BeginEditing);
            this.operatorsTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.operatorsTable_HeaderClick);
            this.operatorsTable.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.operatorsTable_CellCheckChanged);
            this.operatorsTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            // 
            // operatorsColumnModel
            // 
            this.operatorsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.enableColumn,
            this.idColumn,
            this.nameColumn,
            this.urlColumn,
            this.serverAddressColumn,
            this.typeColumn,
            this.minColumn,
            this.maxColumn,
            this.ticketColumn,
            this.errorTicketColumn,
            this.comissionColumn});
            // 
            // enableColumn
            // 
            this.enableColumn.Resizable = false;
            this.enableColumn.Sortable = false;
            this.enableColumn.Text = "On";
            this.enableColumn.Width = 40;
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            this.idColumn.Resizable = false;
            this.idColumn.Sortable = false;
            this.idColumn.Text = "№";
            this.idColumn.Width = 40;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Sortable = false;
            this.nameColumn.Text = "Operator";
            // 
            // urlColumn
            // 
            this.urlColumn.Editable = false;
            this.urlColumn.Sortable = false;
            this.urlColumn.Text = "Gateway";
            // 
            // serverAddressColumn
            // 
            this.serverAddressColumn.Text = "Processing";
            // 
            // typeColumn
            // 
            this.typeColumn.Sortable = false;
            this.typeColumn.Text = "Type";
            // 
            // minColumn
            // 
            this.minColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.minColumn.Sortable = false;
            this.minColumn.Text = "Min payment";
            // 
            // maxColumn
            // 
            this.maxColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.maxColumn.Sortable = false;
            this.maxColumn.Text = "Max payment";
            // 
            // ticketColumn
            // 
            this.ticketColumn.Sortable = false;
            this.ticketColumn.Text = "Cheque";
            // 
            // errorTicketColumn
            // 
            this.errorTicketColumn.Sortable = false;
            this.errorTicketColumn.Text = "Error\'s cheque";
            // 
            // comissionColumn
            // 
            this.comissionColumn.Sortable = false;
            this.comissionColumn.Text = "Commission";
            // 
            // configCheckBox
            // 
            this.configCheckBox.AutoSize = true;
            this.configCheckBox.Location = new System.Drawing.Point(70, 133);
            this.configCheckBox.Name = "configCheckBox";
            this.configCheckBox.Size = new System.Drawing.Size(90, 17);
            this.configCheckBox.TabIndex = 21;
            this.configCheckBox.Text = "yes (1)/no (0)";
            this.configCheckBox.UseVisualStyleBackColor = true;
            this.configCheckBox.Visible = false;
            this.configCheckBox.Leave += new System.EventHandler(this.configCheckBox_Leave);
            // 
            // configNumericUpDown
            // 
            this.configNumericUpDown.Location = new System.Drawing.Point(70, 106);
            this.configNumericUpDown.Name = "configNumericUpDown";
            this.configNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.configNumericUpDown.TabIndex = 20;
            this.configNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.configNumericUpDown.Visible = false;
            this.configNumericUpDown.Leave += new System.EventHandler(this.configNumericUpDown_Leave);
            // 
            // configEditTextBox
            // 
            this.configEditTextBox.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.configEditTextBox.Location = new System.Drawing.Point(70, 80);
            this.configEditTextBox.Multiline = true;
            this.configEditTextBox.Name = "configEditTextBox";
            this.configEditTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.configEditTextBox.Size = new System.Drawing.Size(121, 20);
            this.configEditTextBox.TabIndex = 19;
            this.configEditTextBox.Visible = false;
            this.configEditTextBox.WordWrap = false;
            this.configEditTextBox.Leave += new System.EventHandler(this.configEditTextBox_Leave);
            // 
            // configEditComboBox
            // 
            this.configEditComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.configEditComboBox.FormattingEnabled = true;
            this.configEditComboBox.Location = new System.Drawing.Point(70, 53);
            this.configEditComboBox.Name = "configEditComboBox";
            this.configEditComboBox.Size = new System.Drawing.Size(121, 21);
            this.configEditComboBox.TabIndex = 17;
            this.configEditComboBox.Visible = false;
            this.configEditComboBox.Leave += new System.EventHandler(this.configEditComboBox_Leave);
            this.configEditComboBox.SelectedIndexChanged += new System.EventHandler(this.configEditComboBox_SelectedIndexChanged);
            // 
            // configTable
            // 
            this.configTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.configTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.configTable.ColumnModel = this.configColumnModel;
            this.configTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configTable.EnableToolTips = true;
            this.configTable.ExtraRowHeight = 4;
            this.configTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.configTable.FullRowSelect = true;
            this.configTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.configTable.GridLines = XPTable.Models.GridLines.Both;
            this.configTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.configTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.configTable.Location = new System.Drawing.Point(0, 0);
            this.configTable.Name = "configTable";
            this.configTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.configTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.configTable.Size = new System.Drawing.Size(460, 128);
            this.configTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.configTable.TabIndex = 18;
            this.configTable.Text = "dataTable";
            this.configTable.ToolTipAutomaticDelay = 100;
            this.configTable.ToolTipAutoPopDelay = 100;
            this.configTable.ToolTipInitialDelay = 100;
            this.configTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.configTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.configTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.configTable_SelectionChanged);
            this.configTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.configTable_BeginEditing);
            // 
            // configColumnModel
            // 
            this.configColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.tagColumn,
            this.realValueColumn,
            this.defaultValueColumn,
            this.commentColumn});
            // 
            // tagColumn
            // 
            this.tagColumn.Editable = false;
            this.tagColumn.Sortable = false;
            this.tagColumn.Text = "XML-tag";
            // 
            // realValueColumn
            // 
            this.realValueColumn.Sortable = false;
            this.realValueColumn.Text = "Value";
            // 
            // defaultValueColumn
            // 
            this.defaultValueColumn.Editable = false;
            this.defaultValueColumn.Sortable = false;
            this.defaultValueColumn.Text = "Default";
            // 
            // commentColumn
            // 
            this.commentColumn.Editable = false;
            this.commentColumn.Sortable = false;
            this.commentColumn.Text = "Description";
            this.commentColumn.Width = 200;
            // 
            // commentTextBox
            // 
            this.commentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commentTextBox.Location = new System.Drawing.Point(14, 325);
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ReadOnly = true;
            this.commentTextBox.Size = new System.Drawing.Size(460, 36);
            this.commentTextBox.TabIndex = 19;
            // 
            // profileSaveButton
            // 
            this.profileSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.profileSaveButton.Location = new System.Drawing.Point(312, 452);
            this.profileSaveButton.Name = "profileSaveButton";
            this.profileSaveButton.Size = new System.Drawing.Size(162, 25);
            this.profileSaveButton.TabIndex = 16;
            this.profileSaveButton.Values.Text = "Save profile";
            this.profileSaveButton.Click += new System.EventHandler(this.profileSaveButton_Click);
            // 
            // profileNameTextBox
            // 
            this.profileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.profileNameTextBox.Location = new System.Drawing.Point(129, 18);
            this.profileNameTextBox.Name = "profileNameTextBox";
            this.profileNameTextBox.Size = new System.Drawing.Size(345, 20);
            this.profileNameTextBox.TabIndex = 13;
            // 
            // templatesHeaderGroup
            // 
            this.templatesHeaderGroup.Controls.Add(this.actionsPanel);
            this.templatesHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.templatesHeaderGroup.HeaderVisibleSecondary = false;
            this.templatesHeaderGroup.Location = new System.Drawing.Point(0, 499);
            this.templatesHeaderGroup.Name = "templatesHeaderGroup";
            this.templatesHeaderGroup.Size = new System.Drawing.Size(188, 181);
            this.templatesHeaderGroup.TabIndex = 19;
            this.templatesHeaderGroup.ValuesPrimary.Heading = "Templates";
            this.templatesHeaderGroup.ValuesPrimary.Image = null;
            this.templatesHeaderGroup.Visible = false;
            // 
            // actionsPanel
            // 
            this.actionsPanel.Controls.Add(this.importOperatorsButton);
            this.actionsPanel.Controls.Add(this.getConfigButton);
            this.actionsPanel.Controls.Add(this.getOperatorsButton);
            this.actionsPanel.Controls.Add(this.importConfigButton);
            this.actionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsPanel.Location = new System.Drawing.Point(1, 28);
            this.actionsPanel.Name = "actionsPanel";
            this.actionsPanel.Size = new System.Drawing.Size(186, 152);
            this.actionsPanel.TabIndex = 17;
            // 
            // importOperatorsButton
            // 
            this.importOperatorsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.importOperatorsButton.Location = new System.Drawing.Point(10, 17);
            this.importOperatorsButton.Name = "importOperatorsButton";
            this.importOperatorsButton.Size = new System.Drawing.Size(169, 25);
            this.importOperatorsButton.TabIndex = 1;
            this.importOperatorsButton.Values.Text = "Задать шаблон операторов";
            this.importOperatorsButton.Click += new System.EventHandler(this.importOperatorsButton_Click);
            // 
            // getConfigButton
            // 
            this.getConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.getConfigButton.Location = new System.Drawing.Point(10, 119);
            this.getConfigButton.Name = "getConfigButton";
            this.getConfigButton.Size = new System.Drawing.Size(169, 25);
            this.getConfigButton.TabIndex = 4;
            this.getConfigButton.Values.Text = "Получить шаблон настроек";
            this.getConfigButton.Click += new System.EventHandler(this.getConfigButton_Click);
            // 
            // getOperatorsButton
            // 
            this.getOperatorsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.getOperatorsButton.Location = new System.Drawing.Point(10, 88);
            this.getOperatorsButton.Name = "getOperatorsButton";
            this.getOperatorsButton.Size = new System.Drawing.Size(169, 25);
            this.getOperatorsButton.TabIndex = 3;
            this.getOperatorsButton.Values.Text = "Получить шаблон операторов";
            this.getOperatorsButton.Click += new System.EventHandler(this.getOperatorsButton_Click);
            // 
            // importConfigButton
            // 
            this.importConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.importConfigButton.Location = new System.Drawing.Point(10, 48);
            this.importConfigButton.Name = "importConfigButton";
            this.importConfigButton.Size = new System.Drawing.Size(169, 25);
            this.importConfigButton.TabIndex = 2;
            this.importConfigButton.Values.Text = "Задать шаблон настроек";
            this.importConfigButton.Click += new System.EventHandler(this.importConfigButton_Click);
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.Controls.Add(this.kryptonPanel1);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 357);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 142);
            this.actionsHeaderGroup.TabIndex = 18;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.generateProfileButton);
            this.kryptonPanel1.Controls.Add(this.SendProfileButton);
            this.kryptonPanel1.Controls.Add(this.SendAllProfilesButton);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(1, 28);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(186, 113);
            this.kryptonPanel1.TabIndex = 18;
            // 
            // generateProfileButton
            // 
            this.generateProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generateProfileButton.Location = new System.Drawing.Point(10, 14);
            this.generateProfileButton.Name = "generateProfileButton";
            this.generateProfileButton.Size = new System.Drawing.Size(169, 25);
            this.generateProfileButton.TabIndex = 5;
            this.generateProfileButton.Values.Text = "Проверить профиль";
            this.generateProfileButton.Click += new System.EventHandler(this.generateProfileButton_Click);
            // 
            // SendProfileButton
            // 
            this.SendProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SendProfileButton.Location = new System.Drawing.Point(10, 46);
            this.SendProfileButton.Name = "SendProfileButton";
            this.SendProfileButton.Size = new System.Drawing.Size(169, 25);
            this.SendProfileButton.TabIndex = 6;
            this.SendProfileButton.Values.Text = "Отправить профиль...";
            this.SendProfileButton.Click += new System.EventHandler(this.SendProfileButton_Click);
            // 
            // SendAllProfilesButton
            // 
            this.SendAllProfilesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SendAllProfilesButton.Location = new System.Drawing.Point(10, 77);
            this.SendAllProfilesButton.Name = "SendAllProfilesButton";
            this.SendAllProfilesButton.Size = new System.Drawing.Size(169, 25);
            this.SendAllProfilesButton.TabIndex = 0;
            this.SendAllProfilesButton.Values.Text = "Отправить профиль всем";
            this.SendAllProfilesButton.Click += new System.EventHandler(this.SendAllProfilesButton_Click);
            // 
            // accessHeaderGroup
            // 
            this.accessHeaderGroup.Controls.Add(terminalAccessLabel);
            this.accessHeaderGroup.Controls.Add(this.selectTerminalsAccessButton);
            this.accessHeaderGroup.Controls.Add(this.terminalsAccessTextBox);
            this.accessHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.accessHeaderGroup.HeaderVisibleSecondary = false;
            this.accessHeaderGroup.Location = new System.Drawing.Point(0, 270);
            this.accessHeaderGroup.Name = "accessHeaderGroup";
            this.accessHeaderGroup.Size = new System.Drawing.Size(188, 87);
            this.accessHeaderGroup.TabIndex = 27;
            this.accessHeaderGroup.ValuesPrimary.Heading = "Привязка профиля";
            this.accessHeaderGroup.ValuesPrimary.Image = null;
            // 
            // selectTerminalsAccessButton
            // 
            this.selectTerminalsAccessButton.Location = new System.Drawing.Point(152, 55);
            this.selectTerminalsAccessButton.Name = "selectTerminalsAccessButton";
            this.selectTerminalsAccessButton.Size = new System.Drawing.Size(28, 22);
            this.selectTerminalsAccessButton.TabIndex = 26;
            this.selectTerminalsAccessButton.Values.Text = "...";
            this.selectTerminalsAccessButton.Click += new System.EventHandler(this.selectTerminalsAccessButton_Click);
            // 
            // terminalsAccessTextBox
            // 
            this.terminalsAccessTextBox.Location = new System.Drawing.Point(11, 56);
            this.terminalsAccessTextBox.Name = "terminalsAccessTextBox";
            this.terminalsAccessTextBox.ReadOnly = true;
            this.terminalsAccessTextBox.Size = new System.Drawing.Size(138, 20);
            this.terminalsAccessTextBox.TabIndex = 25;
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            this.filterHeaderGroup.Controls.Add(this.copyButton);
            this.filterHeaderGroup.Controls.Add(this.profileComboBox);
            this.filterHeaderGroup.Controls.Add(this.createButton);
            this.filterHeaderGroup.Controls.Add(this.deleteButton);
            this.filterHeaderGroup.Controls.Add(kryptonLabel1);
            this.filterHeaderGroup.Controls.Add(this.modeComboBox);
            this.filterHeaderGroup.Controls.Add(kryptonLabel11);
            this.filterHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.Size = new System.Drawing.Size(188, 270);
            this.filterHeaderGroup.TabIndex = 1;
            this.filterHeaderGroup.ValuesPrimary.Heading = " Фильтр";
            this.filterHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.Go;
            this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copyButton.Location = new System.Drawing.Point(11, 231);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(169, 25);
            this.copyButton.TabIndex = 15;
            this.copyButton.Values.Text = "Скопировать профиль";
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // profileComboBox
            // 
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            this.profileComboBox.Location = new System.Drawing.Point(11, 110);
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.Size = new System.Drawing.Size(169, 21);
            this.profileComboBox.TabIndex = 14;
            this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // createButton
            // 
            this.createButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.createButton.Location = new System.Drawing.Point(11, 169);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(169, 25);
            this.createButton.TabIndex = 2;
            this.createButton.Values.Text = "Создать новый профиль";
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Location = new System.Drawing.Point(11, 200);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(169, 25);
            this.deleteButton.TabIndex = 0;
            this.deleteButton.Values.Text = "Удалить профиль";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // modeComboBox
            // 
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Items.AddRange(new object[] {
            "Профили терминалов",
            "Шаблоны чеков",
            "Комиссии",
            "Интерфейс"});
            this.modeComboBox.Location = new System.Drawing.Point(11, 57);
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.Size = new System.Drawing.Size(169, 21);
            this.modeComboBox.TabIndex = 12;
            this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.modeComboBox_SelectedIndexChanged);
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
            // ProfilesManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "ProfilesManagementTab";
            this.Size = new System.Drawing.Size(681, 1580);
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(menuLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(terminalAccessLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuCryptonPanel)).EndInit();
            this.menuCryptonPanel.ResumeLayout(false);
            this.menuCryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuImportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuSaveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comissionsKryptonPanel)).EndInit();
            this.comissionsKryptonPanel.ResumeLayout(false);
            this.comissionsKryptonPanel.PerformLayout();
            this.comissionCheckPanel.ResumeLayout(false);
            this.comissionCheckPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deleteComissionStringsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitComissionButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comissionTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveComissionButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketCryptonPanel)).EndInit();
            this.ticketCryptonPanel.ResumeLayout(false);
            this.ticketCryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketImportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketSaveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profilesKryptonPanel)).EndInit();
            this.profilesKryptonPanel.ResumeLayout(false);
            this.profilesKryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileImportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.processorsTable)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileSaveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesHeaderGroup)).EndInit();
            this.templatesHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).EndInit();
            this.actionsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.importOperatorsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.getConfigButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.getOperatorsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importConfigButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.generateProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendAllProfilesButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).EndInit();
            this.accessHeaderGroup.ResumeLayout(false);
            this.accessHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsAccessButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            this.filterHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
