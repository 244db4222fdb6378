/*
 * A settings tab that lets the user edit server connection, proxy and monitoring threshold values
 * kept in Program.AppSettings. The constructor builds the control tree and then loads the stored
 * values into the controls through Restore. Applying, by the button or by Enter in a wired field,
 * writes every control back to AppSettings and saves it. It then copies the connection values into
 * RemoteServiceProvider and changes the main form's admin UI. Two checkboxes decide whether the
 * manual proxy fields can be edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClient
{
    public class PreferencesTab : UserControl
    {
        private System.ComponentModel.IContainer components;

        #region Designer part

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A top split holds the network group on the left and a nested split on
        /// the right: thresholdsHeaderGroup holds the proxy fields and webHeaderGroup holds the
        /// numeric thresholds. The browser fills the middle and the button strip is docked at the
        /// bottom. Numeric ranges are 0–60 for the refresh period and 0–10000 for payment and note
        /// counts. The heartbeat box keeps the NumericUpDown default of 0–100.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.interfaceHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.infoWebBrowser = new System.Windows.Forms.WebBrowser();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.infoUpdateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.restoreButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.applyButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.l1SplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.networkHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.channelNetworkComboBox = new System.Windows.Forms.ComboBox();
            this.chkSavePassword = new System.Windows.Forms.CheckBox();
            this.passwordNetworkTextBox = new System.Windows.Forms.TextBox();
            this.loginNetworkTextBox = new System.Windows.Forms.TextBox();
            this.addressNetworkTextBox = new System.Windows.Forms.TextBox();
            this.portNetworkTextBox = new System.Windows.Forms.TextBox();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.thresholdsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.baypassProxyCheckBox = new System.Windows.Forms.CheckBox();
            this.useDefaultProxyCheckBox = new System.Windows.Forms.CheckBox();
            this.proxyControlPanel = new System.Windows.Forms.Panel();
            this.proxyURITextBox = new System.Windows.Forms.TextBox();
            this.proxyDomainTextBox = new System.Windows.Forms.TextBox();
            this.proxyPasswordTextBox = new System.Windows.Forms.TextBox();
            this.proxyUserTextBox = new System.Windows.Forms.TextBox();
            this.webHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.lastPaymentThresholdBox = new System.Windows.Forms.NumericUpDown();
            this.lastHeartBeatThresholdBox = new System.Windows.Forms.NumericUpDown();
            this.checkCountRefreshTime = new System.Windows.Forms.NumericUpDown();
            this.noteCountThresholdBox = new System.Windows.Forms.NumericUpDown();
            System.Windows.Forms.Label addressNetworkLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label portNetworkLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lastHeartBeatThresholdLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label noteCountThresholdLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label loginNetworkLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label passwordNetworkLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lastPaymentThresholdLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.interfaceHeaderGroup)).BeginInit();
            this.interfaceHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoUpdateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer.Panel1)).BeginInit();
            this.l1SplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer.Panel2)).BeginInit();
            this.l1SplitContainer.Panel2.SuspendLayout();
            this.l1SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkHeaderGroup)).BeginInit();
            this.networkHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdsHeaderGroup)).BeginInit();
            this.thresholdsHeaderGroup.SuspendLayout();
            this.proxyControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webHeaderGroup)).BeginInit();
            this.webHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lastPaymentThresholdBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastHeartBeatThresholdBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCountRefreshTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteCountThresholdBox)).BeginInit();
            this.SuspendLayout();
            // 
            // addressNetworkLabel
            // 
            addressNetworkLabel.AutoSize = true;
            addressNetworkLabel.BackColor = System.Drawing.Color.Transparent;
            addressNetworkLabel.Location = new System.Drawing.Point(4, 39);
            addressNetworkLabel.Name = "addressNetworkLabel";
            addressNetworkLabel.Size = new System.Drawing.Size(86, 13);
            addressNetworkLabel.TabIndex = 0;
            addressNetworkLabel.Text = "Адрес сервера:";
            // 
            // portNetworkLabel
            // 
            portNetworkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            portNetworkLabel.AutoSize = true;
            portNetworkLabel.BackColor = System.Drawing.Color.Transparent;
            portNetworkLabel.Location = new System.Drawing.Point(200, 39);
            portNetworkLabel.Name = "portNetworkLabel";
            portNetworkLabel.Size = new System.Drawing.Size(35, 13);
            portNetworkLabel.TabIndex = 1;
            portNetworkLabel.Text = "Порт:";
            // 
            // lastHeartBeatThresholdLabel
            // 
            lastHeartBeatThresholdLabel.AutoSize = true;
            lastHeartBeatThresholdLabel.BackColor = System.Drawing.Color.Transparent;
            lastHeartBeatThresholdLabel.Location = new System.Drawing.Point(7, 63);
            lastHeartBeatThresholdLabel.Name = "lastHeartBeatThresholdLabel";
            lastHeartBeatThresholdLabel.Size = new System.Drawing.Size(186, 13);
            lastHeartBeatThresholdLabel.TabIndex = 1;
            lastHeartBeatThresholdLabel.Text = "Порог последнего отклика (минут):";
            // 
            // noteCountThresholdLabel
            // 
            noteCountThresholdLabel.AutoSize = true;
            noteCountThresholdLabel.BackColor = System.Drawing.Color.Transparent;
            noteCountThresholdLabel.Location = new System.Drawing.Point(7, 115);
            noteCountThresholdLabel.Name = "noteCountThresholdLabel";
            noteCountThresholdLabel.Size = new System.Drawing.Size(180, 13);
            noteCountThresholdLabel.TabIndex = 4;
            noteCountThresholdLabel.Text = "Порог купюр в купюроприемнике:";
            // 
            // loginNetworkLabel
            // 
            loginNetworkLabel.AutoSize = true;
            loginNetworkLabel.BackColor = System.Drawing.Color.Transparent;
            loginNetworkLabel.Location = new System.Drawing.Point(4, 92);
            loginNetworkLabel.Name = "loginNetworkLabel";
            loginNetworkLabel.Size = new System.Drawing.Size(106, 13);
            loginNetworkLabel.TabIndex = 4;
            loginNetworkLabel.Text = "Имя пользователя:";
            // 
            // passwordNetworkLabel
            // 
            passwordNetworkLabel.AutoSize = true;
            passwordNetworkLabel.BackColor = System.Drawing.Color.Transparent;
            passwordNetworkLabel.Location = new System.Drawing.Point(4, 118);
            passwordNetworkLabel.Name = "passwordNetworkLabel";
            passwordNetworkLabel.Size = new System.Drawing.Size(48, 13);
            passwordNetworkLabel.TabIndex = 6;
            passwordNetworkLabel.Text = "Пароль:";
            // 
            // lastPaymentThresholdLabel
            // 
            lastPaymentThresholdLabel.AutoSize = true;
            lastPaymentThresholdLabel.BackColor = System.Drawing.Color.Transparent;
            lastPaymentThresholdLabel.Location = new System.Drawing.Point(7, 89);
            lastPaymentThresholdLabel.Name = "lastPaymentThresholdLabel";
            lastPaymentThresholdLabel.Size = new System.Drawing.Size(188, 13);
            lastPaymentThresholdLabel.TabIndex = 10;
            lastPaymentThresholdLabel.Text = "Порог последнего платежа (минут):";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(7, 37);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(190, 13);
            label1.TabIndex = 12;
            label1.Text = "Период обновления данных (минут):";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(3, 11);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(125, 13);
            label2.TabIndex = 2;
            label2.Text = "Адрес прокси-сервера:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Location = new System.Drawing.Point(3, 63);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(48, 13);
            label3.TabIndex = 11;
            label3.Text = "Пароль:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(3, 37);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(106, 13);
            label4.TabIndex = 10;
            label4.Text = "Имя пользователя:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Location = new System.Drawing.Point(3, 89);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(45, 13);
            label5.TabIndex = 14;
            label5.Text = "Домен:";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.interfaceHeaderGroup);
            this.bottomMostPanel.Controls.Add(this.kryptonGroup1);
            this.bottomMostPanel.Controls.Add(this.l1SplitContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(859, 798);
            this.bottomMostPanel.TabIndex = 0;
            // 
            // interfaceHeaderGroup
            // 
            this.interfaceHeaderGroup.Controls.Add(this.infoWebBrowser);
            this.interfaceHeaderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interfaceHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.interfaceHeaderGroup.HeaderVisibleSecondary = false;
            this.interfaceHeaderGroup.Location = new System.Drawing.Point(0, 179);
            this.interfaceHeaderGroup.Name = "interfaceHeaderGroup";
            this.interfaceHeaderGroup.Size = new System.Drawing.Size(859, 566);
            this.interfaceHeaderGroup.TabIndex = 4;
            this.interfaceHeaderGroup.ValuesPrimary.Heading = "";
            this.interfaceHeaderGroup.ValuesPrimary.Image = null;
            // 
            // infoWebBrowser
            // 
            this.infoWebBrowser.AllowWebBrowserDrop = false;
            this.infoWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.infoWebBrowser.Location = new System.Drawing.Point(1, 6);
            this.infoWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.infoWebBrowser.Name = "infoWebBrowser";
            this.infoWebBrowser.ScriptErrorsSuppressed = true;
            this.infoWebBrowser.Size = new System.Drawing.Size(857, 559);
            this.infoWebBrowser.TabIndex = 1;
            this.infoWebBrowser.TabStop = false;
            this.infoWebBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Controls.Add(this.infoUpdateButton);
            this.kryptonGroup1.Controls.Add(this.restoreButton);
            this.kryptonGroup1.Controls.Add(this.applyButton);
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 745);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Size = new System.Drawing.Size(859, 53);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // infoUpdateButton
            // 
            this.infoUpdateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infoUpdateButton.Location = new System.Drawing.Point(16, 14);
            this.infoUpdateButton.Name = "infoUpdateButton";
            this.infoUpdateButton.Size = new System.Drawing.Size(163, 25);
            this.infoUpdateButton.TabIndex = 1;
            this.infoUpdateButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.cyberInfo;
            this.infoUpdateButton.Values.Text = "Refresh info";
            this.infoUpdateButton.Visible = false;
            this.infoUpdateButton.Click += new System.EventHandler(this.infoUpdateButton_Click);
            // 
            // restoreButton
            // 
            this.restoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.restoreButton.Location = new System.Drawing.Point(530, 14);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(163, 25);
            this.restoreButton.TabIndex = 2;
            this.restoreButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.Undo;
            this.restoreButton.Values.Text = "Восстановить установки";
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyButton.Location = new System.Drawing.Point(699, 14);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(145, 25);
            this.applyButton.TabIndex = 0;
            this.applyButton.Values.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.OK;
            this.applyButton.Values.Text = "Применить";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // l1SplitContainer
            // 
            this.l1SplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.l1SplitContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.l1SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.l1SplitContainer.Name = "l1SplitContainer";
            // 
            // l1SplitContainer.Panel1
            // 
            this.l1SplitContainer.Panel1.Controls.Add(this.networkHeaderGroup);
            // 
            // l1SplitContainer.Panel2
            // 
            this.l1SplitContainer.Panel2.Controls.Add(this.kryptonSplitContainer1);
            this.l1SplitContainer.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.l1SplitContainer_Panel2_Paint);
            this.l1SplitContainer.Size = new System.Drawing.Size(859, 179);
            this.l1SplitContainer.SplitterDistance = 292;
            this.l1SplitContainer.TabIndex = 6;
            // 
            // networkHeaderGroup
            // 
            this.networkHeaderGroup.Controls.Add(this.channelNetworkComboBox);
            this.networkHeaderGroup.Controls.Add(this.chkSavePassword);
            this.networkHeaderGroup.Controls.Add(this.passwordNetworkTextBox);
            this.networkHeaderGroup.Controls.Add(portNetworkLabel);
            this.networkHeaderGroup.Controls.Add(passwordNetworkLabel);
            this.networkHeaderGroup.Controls.Add(addressNetworkLabel);
            this.networkHeaderGroup.Controls.Add(this.loginNetworkTextBox);
            this.networkHeaderGroup.Controls.Add(this.addressNetworkTextBox);
            this.networkHeaderGroup.Controls.Add(loginNetworkLabel);
            this.networkHeaderGroup.Controls.Add(this.portNetworkTextBox);
            this.networkHeaderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.networkHeaderGroup.HeaderVisibleSecondary = false;
            this.networkHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.networkHeaderGroup.Name = "networkHeaderGroup";
            this.networkHeaderGroup.Size = new System.Drawing.Size(292, 179);
            this.networkHeaderGroup.TabIndex = 1;
            this.networkHeaderGroup.ValuesPrimary.Heading = "Сетевое соединение";
            this.networkHeaderGroup.ValuesPrimary.Image = null;
            // 
            // channelNetworkComboBox
            // 
            this.channelNetworkComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.channelNetworkComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelNetworkComboBox.FormattingEnabled = true;
            this.channelNetworkComboBox.Items.AddRange(new object[] {
            "TCP",
            "HTTP"});
            this.channelNetworkComboBox.Location = new System.Drawing.Point(203, 88);
            this.channelNetworkComboBox.MaxDropDownItems = 2;
            this.channelNetworkComboBox.Name = "channelNetworkComboBox";
            this.channelNetworkComboBox.Size = new System.Drawing.Size(85, 21);
            this.channelNetworkComboBox.TabIndex = 7;
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSavePassword.AutoSize = true;
            this.chkSavePassword.BackColor = System.Drawing.Color.Transparent;
            this.chkSavePassword.Location = new System.Drawing.Point(203, 116);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Size = new System.Drawing.Size(79, 17);
            this.chkSavePassword.TabIndex = 3;
            this.chkSavePassword.Text = "Сохранять";
            this.chkSavePassword.UseVisualStyleBackColor = false;
            this.chkSavePassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkSavePassword_KeyUp);
            // 
            // passwordNetworkTextBox
            // 
            this.passwordNetworkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordNetworkTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.passwordNetworkTextBox.Location = new System.Drawing.Point(107, 114);
            this.passwordNetworkTextBox.Name = "passwordNetworkTextBox";
            this.passwordNetworkTextBox.PasswordChar = '●';
            this.passwordNetworkTextBox.Size = new System.Drawing.Size(90, 20);
            this.passwordNetworkTextBox.TabIndex = 2;
            this.passwordNetworkTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.passwordNetworkTextBox_KeyUp);
            // 
            // loginNetworkTextBox
            // 
            this.loginNetworkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.loginNetworkTextBox.Location = new System.Drawing.Point(107, 88);
            this.loginNetworkTextBox.Name = "loginNetworkTextBox";
            this.loginNetworkTextBox.Size = new System.Drawing.Size(90, 20);
            this.loginNetworkTextBox.TabIndex = 1;
            this.loginNetworkTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.loginNetworkTextBox_KeyUp);
            // 
            // addressNetworkTextBox
            // 
            this.addressNetworkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.addressNetworkTextBox.Location = new System.Drawing.Point(7, 58);
            this.addressNetworkTextBox.Name = "addressNetworkTextBox";
            this.addressNetworkTextBox.Size = new System.Drawing.Size(190, 20);
            this.addressNetworkTextBox.TabIndex = 0;
            this.addressNetworkTextBox.Text = "localhost";
            this.addressNetworkTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.addressNetworkTextBox_KeyUp);
            // 
            // portNetworkTextBox
            // 
            this.portNetworkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.portNetworkTextBox.Location = new System.Drawing.Point(203, 58);
            this.portNetworkTextBox.MaxLength = 5;
            this.portNetworkTextBox.Name = "portNetworkTextBox";
            this.portNetworkTextBox.Size = new System.Drawing.Size(85, 20);
            this.portNetworkTextBox.TabIndex = 3;
            this.portNetworkTextBox.Text = "10025";
            this.portNetworkTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.portNetworkTextBox_KeyUp);
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.thresholdsHeaderGroup);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.webHeaderGroup);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(563, 179);
            this.kryptonSplitContainer1.SplitterDistance = 275;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // thresholdsHeaderGroup
            // 
            this.thresholdsHeaderGroup.Controls.Add(this.baypassProxyCheckBox);
            this.thresholdsHeaderGroup.Controls.Add(this.useDefaultProxyCheckBox);
            this.thresholdsHeaderGroup.Controls.Add(this.proxyControlPanel);
            this.thresholdsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thresholdsHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.thresholdsHeaderGroup.HeaderVisibleSecondary = false;
            this.thresholdsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.thresholdsHeaderGroup.Name = "thresholdsHeaderGroup";
            this.thresholdsHeaderGroup.Size = new System.Drawing.Size(275, 179);
            this.thresholdsHeaderGroup.TabIndex = 2;
            this.thresholdsHeaderGroup.ValuesPrimary.Heading = "Настройки прокси";
            this.thresholdsHeaderGroup.ValuesPrimary.Image = null;
            this.thresholdsHeaderGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.thresholdsHeaderGroup_Paint);
            // 
            // baypassProxyCheckBox
            // 
            this.baypassProxyCheckBox.AutoSize = true;
            this.baypassProxyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.baypassProxyCheckBox.Checked = true;
            this.baypassProxyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.baypassProxyCheckBox.Location = new System.Drawing.Point(7, 160);
            this.baypassProxyCheckBox.Name = "baypassProxyCheckBox";
            this.baypassProxyCheckBox.Size = new System.Drawing.Size(153, 17);
            this.baypassProxyCheckBox.TabIndex = 12;
            this.baypassProxyCheckBox.Text = "Не использовать прокси";
            this.baypassProxyCheckBox.UseVisualStyleBackColor = false;
            this.baypassProxyCheckBox.CheckedChanged += new System.EventHandler(this.baypassProxyCheckBox_CheckedChanged);
            // 
            // useDefaultProxyCheckBox
            // 
            this.useDefaultProxyCheckBox.AutoSize = true;
            this.useDefaultProxyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.useDefaultProxyCheckBox.Checked = true;
            this.useDefaultProxyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useDefaultProxyCheckBox.Location = new System.Drawing.Point(7, 139);
            this.useDefaultProxyCheckBox.Name = "useDefaultProxyCheckBox";
            this.useDefaultProxyCheckBox.Size = new System.Drawing.Size(235, 17);
            this.useDefaultProxyCheckBox.TabIndex = 9;
            this.useDefaultProxyCheckBox.Text = "Использовать настройки Internet Explorer";
            this.useDefaultProxyCheckBox.UseVisualStyleBackColor = false;
            this.useDefaultProxyCheckBox.CheckedChanged += new System.EventHandler(this.useDefaultProxyCheckBox_CheckedChanged);
            // 
            // proxyControlPanel
            // 
            this.proxyControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.proxyControlPanel.Controls.Add(label2);
            this.proxyControlPanel.Controls.Add(this.proxyURITextBox);
            this.proxyControlPanel.Controls.Add(label5);
            this.proxyControlPanel.Controls.Add(this.proxyDomainTextBox);
            this.proxyControlPanel.Controls.Add(label4);
            this.proxyControlPanel.Controls.Add(this.proxyPasswordTextBox);
            this.proxyControlPanel.Controls.Add(this.proxyUserTextBox);
            this.proxyControlPanel.Controls.Add(label3);
            this.proxyControlPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.proxyControlPanel.Enabled = false;
            this.proxyControlPanel.Location = new System.Drawing.Point(1, 28);
            this.proxyControlPanel.Name = "proxyControlPanel";
            this.proxyControlPanel.Size = new System.Drawing.Size(273, 106);
            this.proxyControlPanel.TabIndex = 9;
            // 
            // proxyURITextBox
            // 
            this.proxyURITextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.proxyURITextBox.Location = new System.Drawing.Point(134, 8);
            this.proxyURITextBox.Name = "proxyURITextBox";
            this.proxyURITextBox.Size = new System.Drawing.Size(136, 20);
            this.proxyURITextBox.TabIndex = 1;
            // 
            // proxyDomainTextBox
            // 
            this.proxyDomainTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.proxyDomainTextBox.Location = new System.Drawing.Point(134, 86);
            this.proxyDomainTextBox.Name = "proxyDomainTextBox";
            this.proxyDomainTextBox.Size = new System.Drawing.Size(136, 20);
            this.proxyDomainTextBox.TabIndex = 13;
            // 
            // proxyPasswordTextBox
            // 
            this.proxyPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.proxyPasswordTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.proxyPasswordTextBox.Location = new System.Drawing.Point(134, 60);
            this.proxyPasswordTextBox.Name = "proxyPasswordTextBox";
            this.proxyPasswordTextBox.PasswordChar = '●';
            this.proxyPasswordTextBox.Size = new System.Drawing.Size(136, 20);
            this.proxyPasswordTextBox.TabIndex = 8;
            // 
            // proxyUserTextBox
            // 
            this.proxyUserTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.proxyUserTextBox.Location = new System.Drawing.Point(134, 34);
            this.proxyUserTextBox.Name = "proxyUserTextBox";
            this.proxyUserTextBox.Size = new System.Drawing.Size(136, 20);
            this.proxyUserTextBox.TabIndex = 7;
            // 
            // webHeaderGroup
            // 
            this.webHeaderGroup.Controls.Add(this.lastPaymentThresholdBox);
            this.webHeaderGroup.Controls.Add(this.lastHeartBeatThresholdBox);
            this.webHeaderGroup.Controls.Add(lastPaymentThresholdLabel);
            this.webHeaderGroup.Controls.Add(this.checkCountRefreshTime);
            this.webHeaderGroup.Controls.Add(lastHeartBeatThresholdLabel);
            this.webHeaderGroup.Controls.Add(noteCountThresholdLabel);
            this.webHeaderGroup.Controls.Add(this.noteCountThresholdBox);
            this.webHeaderGroup.Controls.Add(label1);
            this.webHeaderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.webHeaderGroup.HeaderVisibleSecondary = false;
            this.webHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.webHeaderGroup.Name = "webHeaderGroup";
            this.webHeaderGroup.Size = new System.Drawing.Size(284, 179);
            this.webHeaderGroup.TabIndex = 3;
            this.webHeaderGroup.ValuesPrimary.Heading = "Доп. настройки";
            this.webHeaderGroup.ValuesPrimary.Image = null;
            // 
            // lastPaymentThresholdBox
            // 
            this.lastPaymentThresholdBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lastPaymentThresholdBox.Location = new System.Drawing.Point(196, 87);
            this.lastPaymentThresholdBox.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.lastPaymentThresholdBox.Name = "lastPaymentThresholdBox";
            this.lastPaymentThresholdBox.Size = new System.Drawing.Size(78, 20);
            this.lastPaymentThresholdBox.TabIndex = 1;
            this.lastPaymentThresholdBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lastPaymentThresholdBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lastPaymentThresholdBox_KeyUp);
            // 
            // lastHeartBeatThresholdBox
            // 
            this.lastHeartBeatThresholdBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lastHeartBeatThresholdBox.Location = new System.Drawing.Point(196, 61);
            this.lastHeartBeatThresholdBox.Name = "lastHeartBeatThresholdBox";
            this.lastHeartBeatThresholdBox.Size = new System.Drawing.Size(78, 20);
            this.lastHeartBeatThresholdBox.TabIndex = 0;
            this.lastHeartBeatThresholdBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lastHeartBeatThresholdBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lastHeartBeatThresholdBox_KeyUp);
            // 
            // checkCountRefreshTime
            // 
            this.checkCountRefreshTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkCountRefreshTime.Location = new System.Drawing.Point(196, 35);
            this.checkCountRefreshTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.checkCountRefreshTime.Name = "checkCountRefreshTime";
            this.checkCountRefreshTime.Size = new System.Drawing.Size(78, 20);
            this.checkCountRefreshTime.TabIndex = 4;
            this.checkCountRefreshTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.checkCountRefreshTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.checkCountRefreshTime_KeyUp);
            // 
            // noteCountThresholdBox
            // 
            this.noteCountThresholdBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.noteCountThresholdBox.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.noteCountThresholdBox.Location = new System.Drawing.Point(196, 113);
            this.noteCountThresholdBox.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.noteCountThresholdBox.Name = "noteCountThresholdBox";
            this.noteCountThresholdBox.Size = new System.Drawing.Size(78, 20);
            this.noteCountThresholdBox.TabIndex = 2;
            this.noteCountThresholdBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.noteCountThresholdBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.noteCountThresholdBox_KeyUp);
            // 
            // PreferencesTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "PreferencesTab";
            this.Size = new System.Drawing.Size(859, 798);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.interfaceHeaderGroup)).EndInit();
            this.interfaceHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoUpdateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer.Panel1)).EndInit();
            this.l1SplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer.Panel2)).EndInit();
            this.l1SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer)).EndInit();
            this.l1SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.networkHeaderGroup)).EndInit();
            this.networkHeaderGroup.ResumeLayout(false);
            this.networkHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.thresholdsHeaderGroup)).EndInit();
            this.thresholdsHeaderGroup.ResumeLayout(false);
            this.thresholdsHeaderGroup.PerformLayout();
            this.proxyControlPanel.ResumeLayout(false);
            this.proxyControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webHeaderGroup)).EndInit();
            this.webHeaderGroup.ResumeLayout(false);
            this.webHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lastPaymentThresholdBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastHeartBeatThresholdBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCountRefreshTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteCountThresholdBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup networkHeaderGroup;
        TextBox portNetworkTextBox;
        TextBox addressNetworkTextBox;
        ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup thresholdsHeaderGroup;
        NumericUpDown noteCountThresholdBox;
        NumericUpDown lastHeartBeatThresholdBox;
        ComponentFactory.Krypton.Toolkit.KryptonSplitContainer l1SplitContainer;
        TextBox passwordNetworkTextBox;
        TextBox loginNetworkTextBox;
        NumericUpDown lastPaymentThresholdBox;
        NumericUpDown checkCountRefreshTime;
        CheckBox chkSavePassword;
        ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup interfaceHeaderGroup;
        ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        ComponentFactory.Krypton.Toolkit.KryptonButton restoreButton;
        ComponentFactory.Krypton.Toolkit.KryptonButton applyButton;
        /// <summary>
        /// Public, as is infoUpdateButton, so code outside this control can reach it.
        /// </summary>
        public WebBrowser infoWebBrowser;
        ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup webHeaderGroup;
        public ComponentFactory.Krypton.Toolkit.KryptonButton infoUpdateButton;
        TextBox proxyURITextBox;
        CheckBox baypassProxyCheckBox;
        CheckBox useDefaultProxyCheckBox;
        private TextBox proxyPasswordTextBox;
        private TextBox proxyUserTextBox;
        private Panel proxyControlPanel;
        private TextBox proxyDomainTextBox;
        private ComboBox channelNetworkComboBox;

        /// <summary>
        /// Assigning a NumericUpDown Value outside its range throws, so RefreshTime must lie within
        /// 0–60 here. Restore does not touch checkCountRefreshTime, so only these two assignments
        /// set it.
        /// </summary>
        public PreferencesTab()
        {
            InitializeComponent();
            checkCountRefreshTime.Value = Program.AppSettings.RefreshTime;

            Restore();
            chkSavePassword.Checked = Program.AppSettings.SavePassword;
            checkCountRefreshTime.Value = Program.AppSettings.RefreshTime;

        }

        /// <summary>
        /// Reverts every control to the stored settings. ChannelType is used as an index into the
        /// two-item list (0 = TCP, 1 = HTTP). Any other value apart from -1 makes SelectedIndex
        /// throw. The threshold values must also fit their boxes' ranges.
        /// </summary>
        private void Restore()
        {
            addressNetworkTextBox.Text = Program.AppSettings.ServerAddress;
            portNetworkTextBox.Text = Program.AppSettings.ServerPort.ToString();
            channelNetworkComboBox.SelectedIndex = Program.AppSettings.ChannelType;
            loginNetworkTextBox.Text = Program.AppSettings.LastUser;
            passwordNetworkTextBox.Text = Program.AppSettings.LastPassword;
            lastHeartBeatThresholdBox.Value = Program.AppSettings.HeartBeatThreshold;
            lastPaymentThresholdBox.Value = Program.AppSettings.PaymentThreshold;
            noteCountThresholdBox.Value = Program.AppSettings.NoteCountThreshold;
            chkSavePassword.Checked = Program.AppSettings.SavePassword;
            proxyURITextBox.Text = Program.AppSettings.proxyURI;
            proxyDomainTextBox.Text = Program.AppSettings.proxyDomain;
            proxyUserTextBox.Text = Program.AppSettings.proxyUser;
            proxyPasswordTextBox.Text = Program.AppSettings.proxyPassword;
            useDefaultProxyCheckBox.Checked = Program.AppSettings.proxyUseDefaults;
            baypassProxyCheckBox.Checked = Program.AppSettings.proxyBaypass;

            // Called directly because setting Checked to its current value raises no
            // CheckedChanged. Without this call the proxy panel could keep an enabled state that
            // does not match the restored flags.
            baypassProxyCheckBox_CheckedChanged(this, new EventArgs());
        }

        private void restoreButton_Click(object sender, EventArgs e)
        {
            Restore();
        }

        /// <summary>
        /// Copies the controls into AppSettings, saves them, and then pushes the live connection
        /// values out.
        /// </summary>
        private void apply()
        {
            Program.AppSettings.ServerAddress = addressNetworkTextBox.Text;
            // A port that does not parse, such as "" or "abc", falls back to 10025. A five-digit
            // value such as "99999" parses and is stored unchanged.
            try
            {
                Program.AppSettings.ServerPort = int.Parse(portNetworkTextBox.Text);
            }
            catch
            {
                Program.AppSettings.ServerPort = 10025;
            }

            try
            {
                Program.AppSettings.ChannelType = channelNetworkComboBox.SelectedIndex;
            }
            catch
            {
                Program.AppSettings.ChannelType = 1;
            }

            Program.AppSettings.LastUser = loginNetworkTextBox.Text;

            // The password is persisted only while "save" is ticked; otherwise the stored value is
            // blanked.
            if (chkSavePassword.Checked)
            {
                Program.AppSettings.LastPassword = passwordNetworkTextBox.Text;
            }
            else
            {
                Program.AppSettings.LastPassword = "";
            }

            // The casts drop any fractional part. The boxes show no decimal places, so the values
            // are whole numbers already.
            Program.AppSettings.RefreshTime = (int)checkCountRefreshTime.Value;
            Program.AppSettings.HeartBeatThreshold = (int)lastHeartBeatThresholdBox.Value;
            Program.AppSettings.PaymentThreshold = (int)lastPaymentThresholdBox.Value;
            Program.AppSettings.NoteCountThreshold = (int)noteCountThresholdBox.Value;
            Program.AppSettings.SavePassword = chkSavePassword.Checked;
            Program.AppSettings.proxyURI = proxyURITextBox.Text;
            Program.AppSettings.proxyDomain = proxyDomainTextBox.Text;
            Program.AppSettings.proxyUser = proxyUserTextBox.Text;
            Program.AppSettings.proxyPassword = proxyPasswordTextBox.Text;
            Program.AppSettings.proxyUseDefaults = useDefaultProxyCheckBox.Checked;
            Program.AppSettings.proxyBaypass = baypassProxyCheckBox.Checked;

            // Saves only after every setting has been assigned, so all of them are written in one
            // call.
            Program.AppSettings.Save();

            RemoteServiceProvider.ServerAddress = Program.AppSettings.ServerAddress;
            RemoteServiceProvider.ServerPort = Program.AppSettings.ServerPort;
            RemoteServiceProvider.ChannelType = Program.AppSettings.ChannelType;
            RemoteServiceProvider.User = Program.AppSettings.LastUser;
            // Takes the password from the text box rather than from LastPassword. The session
            // therefore uses the typed password even when it was not saved.
            RemoteServiceProvider.Password = passwordNetworkTextBox.Text;

            // An empty user name shows the admin UI; any other name hides it.
            if (Program.AppSettings.LastUser == "")
            {
                Program.mainForm.ShowAdminUI();
            }
            else
            {
                Program.mainForm.HideAdminUI();
            }

            Program.mainForm.SwitchToAccounts(0);
            Program.mainForm.switchToAnyTabsFlag = true;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            apply();
        }

        private void thresholdsHeaderGroup_Paint(object sender, PaintEventArgs e)
        {
        }

        private void l1SplitContainer_Panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Every wired KeyUp handler routes here, so pressing Enter in any of those fields applies
        /// the settings just as the Apply button does. All other keys are ignored.
        /// </summary>
        private void handleEnter(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                apply();
            }
        }

        private void addressNetworkTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void portNetworkTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void loginNetworkTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void passwordNetworkTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void chkSavePassword_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void idleTimeBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void lastHeartBeatThresholdBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void lastPaymentThresholdBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void noteCountThresholdBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void checkCountThresholdBox_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        private void checkCountRefreshTime_KeyUp(object sender, KeyEventArgs e)
        {
            handleEnter(e);
        }

        /// <summary>
        /// This button starts hidden; the handler only asks the main form to refresh.
        /// </summary>
        private void infoUpdateButton_Click(object sender, EventArgs e)
        {
            Program.mainForm.UpdateNormenoInfo();
        }

        /// <summary>
        /// Both checkboxes obey one shared enabling rule, so this handler reuses the other one.
        /// </summary>
        private void useDefaultProxyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            baypassProxyCheckBox_CheckedChanged(sender, e);
        }

        /// <summary>
        /// If bypass is checked, both the panel and the defaults checkbox are disabled. If bypass
        /// is unchecked and defaults is checked, the panel stays disabled and the defaults checkbox
        /// is enabled. The manual fields become editable only when both are unchecked.
        /// </summary>
        private void baypassProxyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            proxyControlPanel.Enabled = (!useDefaultProxyCheckBox.Checked && !baypassProxyCheckBox.Checked);
            useDefaultProxyCheckBox.Enabled = (!baypassProxyCheckBox.Checked);
        }

    }
}
