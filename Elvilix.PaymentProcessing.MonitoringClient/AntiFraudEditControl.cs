/*
 * Edits one anti-fraud rule in a WinForms control built on AsyncTransactionControl. The host sets
 * ID, the amount range, Days, Hours, Terminals, Operators and PaymentParams through properties,
 * and PaymentFlags, WeekDays and Nominals are read from the checked lists. UpdateTable and the OK
 * button set the shared transactionType field and then call the base RunTransaction. The
 * DoTransaction and CompleteTransaction overrides both switch on that field, so it must be set
 * before each run. The amount check and the Days and Hours validators switch the OK button on and
 * off, and Cancel raises its event without a transaction.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Common;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public partial class AntiFraudEditControl : AsyncTransactionControl
	{
		/// <summary>
		/// Terminal and operator ids chosen for the rule; an empty array means no filter and shows
		/// the "all" text. Both are null until a setter or a selection dialog assigns them.
		/// </summary>
		private int[] filteredTerminals;
		private int[] filteredOperators;

		private enum TransactionType
		{
			TableUpdate,
			Save
		}

		/// <summary>
		/// With TableUpdate, neither override does anything beyond its base call; only Save has a
		/// branch.
		/// </summary>
		private TransactionType transactionType = TransactionType.TableUpdate;
		private int Id = 0;

		public bool AdditionMode;

		public event EventHandler OK;
		public event EventHandler Cancel;

		public void UpdateTable()
		{
			transactionType = TransactionType.TableUpdate;
			RunTransaction();
		}

		public AntiFraudEditControl()
		{
			InitializeComponent();
		}

		public int ID
		{
			get { return Id; }
			set { Id = value; }
		}

		public double AmountFrom
		{
			get
			{
				double res = 0d;
				try
				{
					// Any exception, for example from empty or non-numeric text, leaves the result
					// at 0, so a blank box reads the same as an entered zero.
					res = amountFromTextBox.Text.OtoF();
				}
				catch
				{ }
				return res;
			}

			set { amountFromTextBox.Text = value.FtoS(); }
		}

		public double AmountTo
		{
			get
			{
				double res = 0d;
				try
				{
					res = amountToTextBox.Text.OtoF();
				}
				catch
				{ }
				return res;
			}

			set { amountToTextBox.Text = value.FtoS(); }
		}

		public string Days
		{
			get
			{
				return daysTextBox.Text;
			}

			set
			{
				daysTextBox.Text = value;
			}
		}

		public string Hours
		{
			get
			{
				return hoursTextBox.Text;
			}

			set
			{
				hoursTextBox.Text = value;
			}
		}

		public string Terminals
		{
			// The getter gives space-separated ids, e.g. [5, 12] becomes "5 12". The setter splits
			// on spaces and drops empty pieces, so "5  12" gives [5, 12], shown as "5, 12". An
			// empty string shows the all-terminals text.
			get { return string.Join(" ", filteredTerminals.IntToStr()); }
			set
			{
				filteredTerminals = value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).StrToInt();
				if (filteredTerminals.Length == 0)
					terminalsTextBox.Text = Strings.AllTerminalFilterText;
				else
					terminalsTextBox.Text = string.Join(", ", filteredTerminals.IntToStr());
			}
		}

		public string Operators
		{
			get { return string.Join(" ", filteredOperators.IntToStr()); }
			set
			{
				// Same parsing as Terminals; an empty string shows the all-operators text.
				filteredOperators = value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).StrToInt();
				if (filteredOperators.Length == 0)
					operatorsTextBox.Text = Properties.Resources.AllOperatorFilterText;
				else
					operatorsTextBox.Text = string.Join(", ", filteredOperators.IntToStr());
			}
		}

		public string PaymentParams
		{
			get
			{
				return payParamsTextBox.Text;
			}

			set
			{
				payParamsTextBox.Text = value;
			}
		}

		/// <summary>
		/// Item i of the payment type list stands for flag bit i, from OfflinePayment (item 0) to
		/// NonCash (item 7); the ticked items are ORed together.
		/// </summary>
		public PaymentFlags PaymentFlags
		{
			get
			{
				PaymentFlags flags = 0;
				// Example: with items 0 and 2 ticked, the flags value is 1 | 4 = 5.
				foreach (int index in paymentTypeListBox.CheckedIndices)
					flags |= (PaymentFlags)(1 << index);
				return flags;
			}
		}

		/// <summary>
		/// Ticked days of the week as numbers from 1 (first item) joined with commas, the list form
		/// the Days and Hours boxes use, e.g. "1,3,5".
		/// </summary>
		public string WeekDays
		{
			get { return string.Join(",", weekdaysListBox.CheckedIndices.Cast<int>().Select(i => (i + 1).ToString())); }
		}

		/// <summary>
		/// The ticked banknote nominals, as listed, joined with commas.
		/// </summary>
		public string Nominals
		{
			get { return string.Join(",", nominalsListBox.CheckedItems.Cast<object>()); }
		}

		protected override Control GagParent
		{
			get { return this; }
		}

		protected override void DoTransaction()
		{
			base.DoTransaction();

			switch (transactionType)
			{
				case TransactionType.Save:
					// Gathers the current values through the properties above, so parsing and the
					// all-means-empty rule for terminals and operators apply here too.
					MonitoringClientRemoting.AntiFraudParams fraudParams = new MonitoringClientRemoting.AntiFraudParams();
					fraudParams.Id = ID;
					fraudParams.AmountFrom = AmountFrom;
					fraudParams.AmountTo = AmountTo;
					fraudParams.Terminals = Terminals;
					fraudParams.Operators = Operators;
					fraudParams.PaymentFlags = PaymentFlags;
					fraudParams.WeekDays = WeekDays;
					fraudParams.Days = Days;
					fraudParams.Nominals = Nominals;
					break;
			}
		}

		protected override void CompleteTransaction(bool successFlag)
		{
			base.CompleteTransaction(successFlag);

			switch (transactionType)
			{
				case TransactionType.Save:
					// Only a successful Save raises OK; a failed Save raises nothing and leaves
					// the control as it is.
					if (successFlag && OK != null)
						OK(this, new EventArgs());
					break;
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.Save;
			RunTransaction();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			if (Cancel != null)
				Cancel(this, new EventArgs());
		}

		public void SetCaptions()
		{
			AlignLabels(InterfaceSettings.LabelOffset);
		}

		private void AlignLabels(int offset)
		{
			foreach (object element in mainGroupBox.Controls)
				if (element is KryptonLabel)
				{
					KryptonLabel label = (KryptonLabel)element;
					// Right-aligns each KryptonLabel directly inside the group box so that its
					// right edge sits offset pixels left of the amount-from box. Example: box at X
					// 200, offset 6 and label width 80 give X 114.
					label.Location = new System.Drawing.Point(amountFromTextBox.Location.X - offset - label.Size.Width,
								label.Location.Y);
				}
		}

		private void terminalsButton_Click(object sender, EventArgs e)
		{
			using (TermSubdealerSelectionForm f = new TermSubdealerSelectionForm())
			{
				f.Selection = filteredTerminals;
				if (f.ShowDialog() == DialogResult.OK)
				{
					filteredTerminals = f.Selection;
					// A null or empty result, or the dialog's all-selected state, is stored as an
					// empty array, the same no-filter form the Terminals setter produces.
					if (filteredTerminals != null && filteredTerminals.Length > 0 && !f.IsAllSelected)
						terminalsTextBox.Text = string.Join(", ", filteredTerminals.IntToStr());
					else
					{
						filteredTerminals = new int[0];
						terminalsTextBox.Text = Strings.AllTerminalFilterText;
					}
				}
			}
		}

		private void operatorsButton_Click(object sender, EventArgs e)
		{
			using (OperatorSelectionForm f = new OperatorSelectionForm(null))
			{
				f.Selection = filteredOperators;
				if (f.ShowDialog() == DialogResult.OK)
				{
					filteredOperators = f.Selection;
					if (filteredOperators != null && filteredOperators.Length > 0 && !f.IsAllSelected)
						operatorsTextBox.Text = string.Join(", ", filteredOperators.IntToStr());
					else
					{
						filteredOperators = new int[0];
						operatorsTextBox.Text = Properties.Resources.AllOperatorFilterText;
					}
				}
			}
		}

		private void textChanged(object sender, EventArgs e)
		{
			bool flag = true;
			try
			{
				double a0 = amountFromTextBox.Text.OtoF();
				double a1 = amountToTextBox.Text.OtoF();
				// Negative amounts, or a from amount above the to amount, go through the same
				// catch path as unparsable text. Example: from 100 and to 50 turn both boxes pink
				// and disable OK. The up-down and hours changes also route here, but they recheck
				// only the amounts.
				if (a0 > a1 || a0 < 0 || a1 < 0)
					throw new Exception();
				amountFromTextBox.BackColor = System.Drawing.Color.White;
				amountToTextBox.BackColor = System.Drawing.Color.White;
			}
			catch
			{
				amountFromTextBox.BackColor = System.Drawing.Color.LightPink;
				amountToTextBox.BackColor = System.Drawing.Color.LightPink;
				flag = false;
			}
			okButton.Enabled = flag;
		}

		private void ValidateField(object sender, System.ComponentModel.CancelEventArgs e, int min, int max)
		{
			TextBox b = sender as TextBox;

			// Accepts comma-separated numbers or ranges such as "1,5-10". Each number must lie in
			// [min, max], and the second number of a range must not be below the first, so "10-5"
			// or "1-2-3" sets Cancel and keeps focus in the box. Because empty pieces are dropped,
			// "-5" is read as 5.
			foreach (string s in b.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] ss = s.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

				if (ss.Length <= 2)
				{
					int pmin = min;
					for (int i = 0; i < ss.Length; ++i)
					{
						int res;
						if (int.TryParse(ss[i], out res))
						{
							if ((res < min || res > max) || res < pmin)
								e.Cancel = true;
							else
								pmin = res;
						}
						else
							e.Cancel = true;
					}
				}
				else
					e.Cancel = true;
			}
			// OK stays disabled while textChanged has marked the amounts invalid.
			okButton.Enabled = !e.Cancel && amountFromTextBox.BackColor != System.Drawing.Color.LightPink;
		}

		private void hoursTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Hours may run from 0 through 24 inclusive, while days may run from 0 through 30.
			ValidateField(sender, e, 0, 24);
		}

		private void daysTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateField(sender, e, 0, 30);
		}
	}
}
