/*
 * A WinForms control that adds or edits an account tied to a subdealer. It holds a name, login and
 * password, a subdealer picked in a combo box, and permission checkboxes that pack into an integer
 * bit mask. Every text or checkbox change reruns HandleControlBlocking, which gates the OK button,
 * refills the combo and applies the rules that link the checkboxes. OK starts the inherited
 * transaction: DoTransaction calls AddAccount or UpdateAccount depending on AdditionMode, and
 * CompleteTransaction raises OK on success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClient
{
	/// <summary>
	/// Контрол для добавления и правки информации о субдилере.
	/// </summary>
	public class AccountEditControl : AsyncTransactionControl
	{
		/// <summary>
		/// Обязательное поле конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.TextBox loginTextBox;
		private System.Windows.Forms.TextBox passwordTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel passwordLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel loginLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSubdealerId;
		private System.Windows.Forms.CheckBox chkViewTerminals;
		private System.Windows.Forms.CheckBox chkViewPayments;
		private System.Windows.Forms.CheckBox chkAddTerminal;
		private System.Windows.Forms.CheckBox chkDeleteTerminal;
		private System.Windows.Forms.CheckBox chkPerformCommands;
		private System.Windows.Forms.CheckBox chkViewIncassations;
		private System.Windows.Forms.CheckBox chkViewAllTerminals;
		private System.Windows.Forms.CheckBox chkManageAccounts;
		private System.Windows.Forms.CheckBox chkManageSubdealers;
		private System.Windows.Forms.ComboBox comboSubdealers;
		public System.Windows.Forms.PictureBox pictureBox;

		/// <summary>
		/// When true, HandleControlBlocking disables every permission box and the name box and
		/// skips the checkbox linking rules.
		/// </summary>
		public bool LockPermissions;
		/// <summary>
		/// When true, HandleControlBlocking disables the login and password boxes.
		/// </summary>
		public bool EditAdmin;
		/// <summary>
		/// Chooses AddAccount (true) or UpdateAccount (false) in DoTransaction.
		/// </summary>
		public bool AdditionMode;
		private int _subdealerID;

		/// <summary>
		/// The login as last assigned through SubdealerLogin, sent to UpdateAccount beside the
		/// edited login.
		/// </summary>
		private string oldLogin = string.Empty;
		/// <summary>
		/// Parallel to subdealerIdz: the item at combo index i maps to subdealerIdz[i]. Both start
		/// empty so HandleControlBlocking works before SetSubdealers is called.
		/// </summary>
		private string[] subdealerNames = new string[0];
		private int[] subdealerIdz = new int[0];

		/// <summary>
		/// Очищение занятых ресурсов контрола.
		/// </summary>
		/// <param name="disposing">True, если ресурсы обязательно очищаются, false в противном случае .</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel = new System.Windows.Forms.Panel();
			this.comboSubdealers = new System.Windows.Forms.ComboBox();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.chkManageSubdealers = new System.Windows.Forms.CheckBox();
			this.chkManageAccounts = new System.Windows.Forms.CheckBox();
			this.chkViewAllTerminals = new System.Windows.Forms.CheckBox();
			this.lblSubdealerId = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.chkPerformCommands = new System.Windows.Forms.CheckBox();
			this.chkViewIncassations = new System.Windows.Forms.CheckBox();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.chkDeleteTerminal = new System.Windows.Forms.CheckBox();
			this.chkAddTerminal = new System.Windows.Forms.CheckBox();
			this.chkViewPayments = new System.Windows.Forms.CheckBox();
			this.chkViewTerminals = new System.Windows.Forms.CheckBox();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.loginTextBox = new System.Windows.Forms.TextBox();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.loginLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubdealerId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loginLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameLabel)).BeginInit();
			this.SuspendLayout();
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
			this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomMostPanel.Name = "bottomMostPanel";
			this.bottomMostPanel.Size = new System.Drawing.Size(597, 623);
			this.bottomMostPanel.TabIndex = 1;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 389F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 389F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(597, 623);
			this.tableLayoutPanel.TabIndex = 6;
			// 
			// panel
			// 
			this.panel.Controls.Add(this.comboSubdealers);
			this.panel.Controls.Add(this.pictureBox);
			this.panel.Controls.Add(this.chkManageSubdealers);
			this.panel.Controls.Add(this.chkManageAccounts);
			this.panel.Controls.Add(this.chkViewAllTerminals);
			this.panel.Controls.Add(this.lblSubdealerId);
			this.panel.Controls.Add(this.chkPerformCommands);
			this.panel.Controls.Add(this.chkViewIncassations);
			this.panel.Controls.Add(this.kryptonLabel1);
			this.panel.Controls.Add(this.chkDeleteTerminal);
			this.panel.Controls.Add(this.chkAddTerminal);
			this.panel.Controls.Add(this.chkViewPayments);
			this.panel.Controls.Add(this.chkViewTerminals);
			this.panel.Controls.Add(this.okButton);
			this.panel.Controls.Add(this.cancelButton);
			this.panel.Controls.Add(this.nameTextBox);
			this.panel.Controls.Add(this.loginTextBox);
			this.panel.Controls.Add(this.passwordTextBox);
			this.panel.Controls.Add(this.passwordLabel);
			this.panel.Controls.Add(this.loginLabel);
			this.panel.Controls.Add(this.nameLabel);
			this.panel.Location = new System.Drawing.Point(107, 120);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(383, 383);
			this.panel.TabIndex = 0;
			// 
			// comboSubdealers
			// 
			this.comboSubdealers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSubdealers.FormattingEnabled = true;
			this.comboSubdealers.Location = new System.Drawing.Point(147, 4);
			this.comboSubdealers.Name = "comboSubdealers";
			this.comboSubdealers.Size = new System.Drawing.Size(186, 21);
			this.comboSubdealers.TabIndex = 0;
			this.comboSubdealers.SelectedIndexChanged += new System.EventHandler(this.comboSubdealers_SelectedIndexChanged);
			// 
			// pictureBox
			// 
			this.pictureBox.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.SubdealerEdit;
			this.pictureBox.Location = new System.Drawing.Point(0, 25);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(50, 52);
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// chkManageSubdealers
			// 
			this.chkManageSubdealers.AutoSize = true;
			this.chkManageSubdealers.Location = new System.Drawing.Point(147, 305);
			this.chkManageSubdealers.Name = "chkManageSubdealers";
			this.chkManageSubdealers.Size = new System.Drawing.Size(158, 17);
			this.chkManageSubdealers.TabIndex = 15;
            this.chkManageSubdealers.Text = "Управление субдилерами";
			this.chkManageSubdealers.UseVisualStyleBackColor = true;
			this.chkManageSubdealers.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// chkManageAccounts
			// 
			this.chkManageAccounts.AutoSize = true;
			this.chkManageAccounts.Location = new System.Drawing.Point(147, 281);
			this.chkManageAccounts.Name = "chkManageAccounts";
			this.chkManageAccounts.Size = new System.Drawing.Size(176, 17);
			this.chkManageAccounts.TabIndex = 13;
            this.chkManageAccounts.Text = "Управление пользователями";
			this.chkManageAccounts.UseVisualStyleBackColor = true;
			this.chkManageAccounts.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// chkViewAllTerminals
			// 
			this.chkViewAllTerminals.AutoSize = true;
			this.chkViewAllTerminals.Location = new System.Drawing.Point(147, 255);
			this.chkViewAllTerminals.Name = "chkViewAllTerminals";
			this.chkViewAllTerminals.Size = new System.Drawing.Size(173, 17);
			this.chkViewAllTerminals.TabIndex = 11;
            this.chkViewAllTerminals.Text = "Доступ ко всем терминалам";
			this.chkViewAllTerminals.UseVisualStyleBackColor = true;
			this.chkViewAllTerminals.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// lblSubdealerId
			// 
			this.lblSubdealerId.AutoSize = true;
			this.lblSubdealerId.Location = new System.Drawing.Point(49, 3);
			this.lblSubdealerId.Name = "lblSubdealerId";
			this.lblSubdealerId.Size = new System.Drawing.Size(105, 26);
			this.lblSubdealerId.TabIndex = 21;
			this.lblSubdealerId.TabStop = false;
            this.lblSubdealerId.Values.Text = "Субдилер:";
			// 
			// chkPerformCommands
			// 
			this.chkPerformCommands.AutoSize = true;
			this.chkPerformCommands.Location = new System.Drawing.Point(147, 184);
			this.chkPerformCommands.Name = "chkPerformCommands";
			this.chkPerformCommands.Size = new System.Drawing.Size(160, 17);
			this.chkPerformCommands.TabIndex = 7;
            this.chkPerformCommands.Text = "Управление терминалами";
			this.chkPerformCommands.UseVisualStyleBackColor = true;
			this.chkPerformCommands.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// chkViewIncassations
			// 
			this.chkViewIncassations.AutoSize = true;
			this.chkViewIncassations.Location = new System.Drawing.Point(147, 161);
			this.chkViewIncassations.Name = "chkViewIncassations";
			this.chkViewIncassations.Size = new System.Drawing.Size(140, 17);
			this.chkViewIncassations.TabIndex = 6;
            this.chkViewIncassations.Text = "Просмотр инкассаций";
			this.chkViewIncassations.UseVisualStyleBackColor = true;
			this.chkViewIncassations.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.AutoSize = true;
			this.kryptonLabel1.Location = new System.Drawing.Point(50, 110);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(72, 26);
			this.kryptonLabel1.TabIndex = 11;
			this.kryptonLabel1.TabStop = false;
            this.kryptonLabel1.Values.Text = "Права:";
			// 
			// chkDeleteTerminal
			// 
			this.chkDeleteTerminal.AutoSize = true;
			this.chkDeleteTerminal.Location = new System.Drawing.Point(147, 230);
			this.chkDeleteTerminal.Name = "chkDeleteTerminal";
			this.chkDeleteTerminal.Size = new System.Drawing.Size(201, 17);
			this.chkDeleteTerminal.TabIndex = 9;
            this.chkDeleteTerminal.Text = "Удаление/изменение терминалов";
			this.chkDeleteTerminal.UseVisualStyleBackColor = true;
			this.chkDeleteTerminal.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// chkAddTerminal
			// 
			this.chkAddTerminal.AutoSize = true;
			this.chkAddTerminal.Location = new System.Drawing.Point(147, 207);
			this.chkAddTerminal.Name = "chkAddTerminal";
			this.chkAddTerminal.Size = new System.Drawing.Size(153, 17);
			this.chkAddTerminal.TabIndex = 8;
            this.chkAddTerminal.Text = "Добавление терминалов";
			this.chkAddTerminal.UseVisualStyleBackColor = true;
			this.chkAddTerminal.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// chkViewPayments
			// 
			this.chkViewPayments.AutoSize = true;
			this.chkViewPayments.Location = new System.Drawing.Point(147, 138);
			this.chkViewPayments.Name = "chkViewPayments";
			this.chkViewPayments.Size = new System.Drawing.Size(129, 17);
			this.chkViewPayments.TabIndex = 5;
            this.chkViewPayments.Text = "Просмотр платежей";
			this.chkViewPayments.UseVisualStyleBackColor = true;
			this.chkViewPayments.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// chkViewTerminals
			// 
			this.chkViewTerminals.AutoSize = true;
			this.chkViewTerminals.Location = new System.Drawing.Point(147, 115);
			this.chkViewTerminals.Name = "chkViewTerminals";
			this.chkViewTerminals.Size = new System.Drawing.Size(151, 17);
			this.chkViewTerminals.TabIndex = 4;
            this.chkViewTerminals.Text = "Мониторинг терминалов";
			this.chkViewTerminals.UseVisualStyleBackColor = true;
			this.chkViewTerminals.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(145, 338);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(90, 25);
			this.okButton.TabIndex = 16;
            this.okButton.Values.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(241, 338);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(90, 25);
			this.cancelButton.TabIndex = 17;
            this.cancelButton.Values.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(147, 31);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(186, 20);
			this.nameTextBox.TabIndex = 1;
			this.nameTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// loginTextBox
			// 
			this.loginTextBox.Location = new System.Drawing.Point(147, 57);
			this.loginTextBox.Name = "loginTextBox";
			this.loginTextBox.Size = new System.Drawing.Size(186, 20);
			this.loginTextBox.TabIndex = 2;
			this.loginTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(147, 84);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(186, 20);
			this.passwordTextBox.TabIndex = 3;
			this.passwordTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(49, 82);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(84, 26);
			this.passwordLabel.TabIndex = 3;
			this.passwordLabel.TabStop = false;
            this.passwordLabel.Values.Text = "Пароль:";
			// 
			// loginLabel
			// 
			this.loginLabel.AutoSize = true;
			this.loginLabel.Location = new System.Drawing.Point(49, 55);
			this.loginLabel.Name = "loginLabel";
			this.loginLabel.Size = new System.Drawing.Size(70, 26);
			this.loginLabel.TabIndex = 2;
			this.loginLabel.TabStop = false;
            this.loginLabel.Values.Text = "Логин:";
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(49, 29);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(54, 26);
			this.nameLabel.TabIndex = 1;
			this.nameLabel.TabStop = false;
            this.nameLabel.Values.Text = "Имя:";
			// 
			// AccountEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "AccountEditControl";
			this.Size = new System.Drawing.Size(597, 623);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubdealerId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loginLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameLabel)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion



		/// <summary>
		/// Событие-признак окончания редактирования.
		/// </summary>
		public event EventHandler OK;
		/// <summary>
		/// Событие-признак отмены редактирования.
		/// </summary>
		public event EventHandler Cancel;

		/// <summary>
		/// Конструктор по умолчанию.
		/// </summary>
		public AccountEditControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Имя редактируемого субдилера.
		/// </summary>
		public string SubdealerName
		{
			get { return nameTextBox.Text; }
			set { nameTextBox.Text = value; }
		}

		/// <summary>
		/// Логин редактируемого субдилера.
		/// </summary>
		public string SubdealerLogin
		{
			get { return loginTextBox.Text; }
			set
			{
				// oldLogin is stored before the text changes, because assigning Text fires
				// TextChanged and reruns HandleControlBlocking.
				oldLogin = value;
				loginTextBox.Text = value;
			}
		}

		/// <summary>
		/// Пароль редактируемого субдилера.
		/// </summary>
		public string SubdealerPassword
		{
			get { return passwordTextBox.Text; }
			set { passwordTextBox.Text = value; }
		}

		/// <summary>
		/// Права редактируемого субдилера.
		/// </summary>
		public int Permissions
		{
			get
			{
				// Each checkbox adds one bit, for example view terminals, view payments and manage
				// accounts give 2|4|512 = 518. Bits 1 and 128 are never set here.
				int permissions = 0;

				if (chkViewTerminals.Checked)
					permissions |= 2;
				if (chkViewPayments.Checked)
					permissions |= 4;
				if (chkAddTerminal.Checked)
					permissions |= 32;
				if (chkDeleteTerminal.Checked)
					permissions |= 64;
				if (chkPerformCommands.Checked)
					permissions |= 16;
				if (chkViewIncassations.Checked)
					permissions |= 8;
				if (chkViewAllTerminals.Checked)
					permissions |= 256;
				if (chkManageAccounts.Checked)
					permissions |= 512;
				if (chkManageSubdealers.Checked)
					permissions |= 1024;

				return permissions;
			}
			set
			{
				// Each assignment that changes a box fires chk_CheckedChanged, so the linking
				// rules run between steps unless LockPermissions is set. For example, a value of
				// 1024 applied to cleared boxes reads back as 1918, because managing subdealers
				// forces every other box on. Bits outside the nine are ignored.
				chkManageSubdealers.Checked = ((value & 1024) != 0);
				chkManageAccounts.Checked = ((value & 512) != 0);
				chkViewAllTerminals.Checked = ((value & 256) != 0);
				chkViewIncassations.Checked = ((value & 8) != 0);
				chkViewPayments.Checked = ((value & 4) != 0);
				chkViewTerminals.Checked = ((value & 2) != 0);
				chkPerformCommands.Checked = ((value & 16) != 0);
				chkDeleteTerminal.Checked = ((value & 64) != 0);
				chkAddTerminal.Checked = ((value & 32) != 0);
			}
		}

        /// <summary>
        /// Идентификатор субдилера.
        /// </summary>
        public int SubdealerID
        {
            get
            {
                return _subdealerID;
            }
            set
            {
                _subdealerID = value;
            }
        }

		/// <summary>
		/// Устанавливает список субдилеров.
		/// </summary>
		public void SetSubdealers(string[] subNames, int[] subIdz)
		{
			// Only the references are stored; the combo is refilled on the next
			// HandleControlBlocking call. subdealerIdz must be at least as long as subNames, since
			// the combo index selects into it.
			subdealerNames = subNames;
			subdealerIdz = subIdz;
		}

		/// <summary>
		/// Всегда возвращает ссылку на собственное представление.
		/// </summary>
		protected override Control GagParent
		{
			get { return this; }
		}

		/// <summary>
		/// Выполняет транзакцию.
		/// </summary>
		protected override void DoTransaction()
		{
			base.DoTransaction();

  			if (AdditionMode)
			{
					// AddAccount takes SubdealerID last, while UpdateAccount takes it second. If
					// the remote call throws, the accounts tab is not refreshed.
					RemoteServiceProvider.Bridge.AddAccount(RemoteServiceProvider.ClientId, SubdealerName, SubdealerLogin, SubdealerPassword, Permissions, SubdealerID);
					Program.mainForm.UpdateAccountsTab();
				return;
			}
			else
			{
				// Both the loaded login and the current text are passed, so a renamed login
				// reaches UpdateAccount together with its previous value.
				string newLogin = SubdealerLogin;
                RemoteServiceProvider.Bridge.UpdateAccount(RemoteServiceProvider.ClientId, SubdealerID, SubdealerName, oldLogin, newLogin, SubdealerPassword, Permissions);
				Program.mainForm.UpdateAccountsTab();
			}
		}

		/// <summary>
		/// Завершает транзакцию.
		/// </summary>
		protected override void CompleteTransaction(bool success)
		{
			base.CompleteTransaction(success);
			// В случае успеха уведомляем о OK.
			if (success && OK != null)
				OK(this, new EventArgs());
		}

        #region Event handlers
		private void okButton_Click(object sender, System.EventArgs e)
		{
			RunTransaction();
		}

		/// <summary>
		/// Блокирует или разблокирует кнопку OK в зависимости от заполнения контролов.
		/// </summary>
		public void HandleControlBlocking()
		{
			// All three boxes must be non-empty; text made only of spaces counts as filled.
			okButton.Enabled = (nameTextBox.Text != string.Empty && loginTextBox.Text != string.Empty && passwordTextBox.Text != string.Empty);

			// The combo is rebuilt on every call, that is, on each keystroke and each checkbox
			// change.
			comboSubdealers.Items.Clear();
			comboSubdealers.Items.AddRange(subdealerNames);
			comboSubdealers.Enabled = (comboSubdealers.Items.Count > 0);

			int subdealerIndex;
			// A linear search for SubdealerID. If it is not found, subdealerIndex ends at
			// subdealerIdz.Length.
			for(subdealerIndex = 0; subdealerIndex < subdealerIdz.Length; subdealerIndex++)
				if (subdealerIdz[subdealerIndex] == SubdealerID)
					break;

			// If the ID is missing, the first item is selected instead. For example, with ids
			// {5,7} and SubdealerID 9 the index is 2, so item 0 is selected and
			// SelectedIndexChanged sets SubdealerID to 5.
			if (subdealerIndex >= comboSubdealers.Items.Count)
			{
				if (comboSubdealers.Items.Count > 0)
					comboSubdealers.SelectedIndex = 0;
			}
			else
				comboSubdealers.SelectedIndex = subdealerIndex;

			loginTextBox.Enabled = !LockPermissions;
			nameTextBox.Enabled = !LockPermissions;

            // This runs after the LockPermissions line above, so the login box's enabled state
            // follows EditAdmin alone.
            loginTextBox.Enabled = !EditAdmin;
            passwordTextBox.Enabled = !EditAdmin;

			// Checked states are left as they are; only editing is blocked.
			if (LockPermissions)
			{
				chkViewTerminals.Enabled = false;
				chkViewPayments.Enabled = false;
				chkAddTerminal.Enabled = false;
				chkDeleteTerminal.Enabled = false;
				chkPerformCommands.Enabled = false;
				chkViewIncassations.Enabled = false;
				chkViewAllTerminals.Enabled = false;
				chkManageAccounts.Enabled = false;
				chkManageSubdealers.Enabled = false;
				return;
			}

			// Setting Checked here fires chk_CheckedChanged and re-enters this method; the
			// recursion stops once no box changes. Managing subdealers implies managing accounts
			// and seeing all terminals.
			if (chkManageSubdealers.Checked)
			{
				chkManageAccounts.Checked = true;
				chkViewAllTerminals.Checked = true;
			}

			chkManageAccounts.Enabled = !chkManageSubdealers.Checked;

			// Managing accounts implies the six basic rights, and those boxes are locked while it
			// is checked.
			if (chkManageAccounts.Checked)
			{
				chkViewTerminals.Checked = true;
				chkViewPayments.Checked = true;
				chkAddTerminal.Checked = true;
				chkDeleteTerminal.Checked = true;
				chkPerformCommands.Checked = true;
				chkViewIncassations.Checked = true;
			}

			chkViewTerminals.Enabled = !chkManageAccounts.Checked;
			chkViewPayments.Enabled = !chkManageAccounts.Checked;
			chkAddTerminal.Enabled = !chkManageAccounts.Checked;
			chkDeleteTerminal.Enabled = !chkManageAccounts.Checked;
			chkPerformCommands.Enabled = !chkManageAccounts.Checked;
			chkViewIncassations.Enabled = !chkManageAccounts.Checked;

			// Adding, deleting and commanding terminals require terminal monitoring, so they are
			// cleared without it.
			if (!chkViewTerminals.Checked)
			{
				chkAddTerminal.Checked = false;
				chkDeleteTerminal.Checked = false;
				chkPerformCommands.Checked = false;
			}

			// &= keeps these boxes disabled if managing accounts already disabled them.
			chkAddTerminal.Enabled &= chkViewTerminals.Checked;
			chkDeleteTerminal.Enabled &= chkViewTerminals.Checked;
			chkPerformCommands.Enabled &= chkViewTerminals.Checked;
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
            HandleControlBlocking();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Cancel is raised directly; no transaction runs.
			if (Cancel != null)
				Cancel(this, new System.EventArgs());
		}

		private void chk_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleControlBlocking();
		}

		private void comboSubdealers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo index is used to look up the ID in subdealerIdz, which relies on the two
			// arrays being kept parallel.
			SubdealerID = subdealerIdz[comboSubdealers.SelectedIndex];
		}
		#endregion
	}
}
