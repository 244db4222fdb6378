/*
 * Edits one SMS advert record and sends it to the remote bridge. Input handlers check each field
 * as it changes, colour bad fields pink and enable the OK button only when every check passes. The
 * OK button sets transactionType to Save and calls RunTransaction; DoTransaction then builds an
 * SmsAdvertParams from the public properties, and CompleteTransaction raises the OK event when the
 * save succeeded. AdditionMode decides whether the record is added or updated, and it also turns
 * the SMS count check on or off. Terminal and operator filters live in int arrays, where an empty
 * array shows the "all" text.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using System.Text.RegularExpressions;
using System.Resources;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ReklamaSmsEditControl : AsyncTransactionControl
    {        
        #region constructors
        public ReklamaSmsEditControl()
        {
            InitializeComponent();
        }
        #endregion

        #region methods
        /// <summary>
        /// Sets transactionType to TableUpdate before RunTransaction, so neither switch in
        /// DoTransaction or CompleteTransaction matches and only the base class work runs.
        /// </summary>
        public void UpdateTable()
        {
            transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }
        #endregion

        #region properties
        public int ID { get { return Id; } set { Id = value; } }
        public double AmountFrom
        {
            // If the text does not parse, the exception is swallowed and 0 is returned.
            get { double result = 0; try { result = amountFromTextBox.Text.OtoF(); } catch { } return result; }
            set { amountFromTextBox.Text = value.FtoS(); }
        }
        public double AmountTo
        {
            get { double result = 0; try { result = amountToTextBox.Text.OtoF(); } catch { } return result; }
            set { amountToTextBox.Text = value.FtoS(); }
        }
        public string Codes
        {
            // Semicolons and commas become spaces, so textChanged and the saved record both see a
            // list separated only by spaces.
            get { return codesTextBox.Text.Replace(";", " ").Replace(",", " "); }
            set { codesTextBox.Text = value; }
        }
        public int SmsCount
        {
            get { return (int) smsCountUpDown.Value; }
            set { smsCountUpDown.Value = value; }
        }
        public int SmsParts
        {
            get
            {
                // Reads the count that textTextBox_TextChanged writes into the read-only parts
                // box, so it depends on that handler having run.
                return Int32.Parse(partsTextBox.Text);
            }
        }
        public int PaymentType
        {
            // Returns -1 when nothing is selected; DoTransaction casts this index straight to the
            // PaymentType enum.
            get { return paymentTypeBox.SelectedIndex; }
            set { paymentTypeBox.SelectedIndex = value; }
        }
        public string Sender
        {
            get { return senderTextBox.Text; }
            set { senderTextBox.Text = value; }
        }
        public string SmsText
        {
            get { return textTextBox.Text; }
            set { textTextBox.Text = value; }
        }
        public string Comment
        {
            get { return commentTextBox.Text; }
            set { commentTextBox.Text = value; }
        }
        public string Terminals
        {
            // Gives the filter as ids separated by spaces; an empty array gives an empty string,
            // which means all terminals.
            get { return String.Join(" ", Elvilix.ToolsAndExtensions.Tools.IntToStr(filteredTerminals)); }
            set { 
                // Empty tokens are dropped, so "3  7" gives {3, 7}; an empty or all-space value
                // gives an empty array and the "all terminals" caption.
                filteredTerminals = Elvilix.ToolsAndExtensions.Tools.StrToInt(value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries));
                if (filteredTerminals.Length == 0)
                    terminalsTextBox.Text = Strings.AllTerminalFilterText;
                else
                    terminalsTextBox.Text = string.Join(", ", Tools.IntToStr(filteredTerminals));
            }
        }
        public string Operators
        {
            get { return String.Join(" ", Elvilix.ToolsAndExtensions.Tools.IntToStr(filteredOperators)); }
            set
            {
                filteredOperators = Elvilix.ToolsAndExtensions.Tools.StrToInt(value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries));
                if (filteredOperators.Length == 0)
                    operatorsTextBox.Text = Properties.Resources.AllOperatorFilterText;
                else
                    operatorsTextBox.Text = string.Join(", ", Tools.IntToStr(filteredOperators));
            }
        }
        public string PaymentParams
        {
            get { return paramTextBox.Text; }
            set { paramTextBox.Text = value; }
        }
        #endregion

        #region fields and definitions
        /// <summary>
        /// Set by the caller before OK is pressed: true calls AddSmsAdvert and also requires a
        /// positive SMS count, false calls UpdateSmsAdvert.
        /// </summary>
        public bool AdditionMode;

        /// <summary>
        /// Selected terminal ids, where an empty array means no filter. They start null until the
        /// Terminals setter or the selection dialog assigns them.
        /// </summary>
        private int[] filteredTerminals = null;
        private int[] filteredOperators = null;

        private enum TransactionType { TableUpdate, Save }

        TransactionType transactionType;
        int Id;

        public event EventHandler OK;
        public event EventHandler Cancel;

        #endregion

        #region async transaction stuff
        /// <summary>
        /// Gives this control to the base class as GagParent.
        /// </summary>
        protected override Control GagParent
        {
            get { return this; }
        }
        public DateTime BeginTime { get { return beginTimePicker.Value; } set { beginTimePicker.Value = value; } }
        public DateTime EndTime { get { return endTimePicker.Value; } set { endTimePicker.Value = value; } }
        protected override void DoTransaction()
        {
            base.DoTransaction();
            switch (transactionType)
            {
                case TransactionType.Save:
                    // Copies every editor property into the record, so each parsing rule applies
                    // here: amounts that fail to parse become 0, and codes are separated by
                    // spaces.
                    SmsAdvertParams item = default(SmsAdvertParams);
                    item.Id = ID;
                    item.AmountFrom = AmountFrom;
                    item.AmountTo = AmountTo;
                    item.Codes = Codes;
                    item.Terminals = Terminals;
                    item.Operators = Operators;
                    item.Sender = Sender;
                    item.Comment = Comment;
                    item.Text = SmsText;
                    item.SmsCount = SmsCount;
                    item.Parts = SmsParts;
                    item.BeginTime = BeginTime;
                    item.EndTime = EndTime;
                    item.PaymentType = (PaymentType) PaymentType;
                    item.PaymentParams = PaymentParams;
                    // Runs inside the transaction, so the OK event in CompleteTransaction fires
                    // only after this remote call succeeds.
                    if (AdditionMode) RemoteServiceProvider.Bridge.AddSmsAdvert(RemoteServiceProvider.ClientId, item);
                    else RemoteServiceProvider.Bridge.UpdateSmsAdvert(RemoteServiceProvider.ClientId, item);
                    break;
            }
        }
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            switch (transactionType)
            {
                case TransactionType.Save:
                    // Only a successful Save raises OK. On failure the editor stays open.
                    if (successFlag && (OK != null)) OK.Invoke(this, new EventArgs());
                    break;
            }
        }
        #endregion

        #region event handlers
        private void okButton_Click(object sender, EventArgs e)
        {
            // Records the kind of work before RunTransaction so DoTransaction and
            // CompleteTransaction pick the Save branch.
            transactionType = TransactionType.Save;
            RunTransaction();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (Cancel != null) Cancel(this, new EventArgs());
        }
        #endregion

        #region localisation methods

        public void SetCaptions()
        {
            AlignLabels(InterfaceSettings.LabelOffset);
        }

        /// <summary>
        /// Right-aligns every label in the group box so its right edge sits offset pixels left of
        /// amountFromTextBox; with the box at X=200, offset 5 and a label 80 wide, the label moves
        /// to X=115 and keeps its Y.
        /// </summary>
        private void AlignLabels(int offset)
        {
            foreach (object c in mainGroupBox.Controls)
            {
                if (c is ComponentFactory.Krypton.Toolkit.KryptonLabel)
                {
                    ComponentFactory.Krypton.Toolkit.KryptonLabel label = (ComponentFactory.Krypton.Toolkit.KryptonLabel)c;
                    label.Location = new Point(amountFromTextBox.Location.X - offset - label.Size.Width, label.Location.Y);
                }
            }
        }
        #endregion

        private void terminalsButton_Click(object sender, EventArgs e)
        {
            using (TermSubdealerSelectionForm form = new TermSubdealerSelectionForm())
            {
                // Opens the dialog with the current selection.
                form.Selection = filteredTerminals;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    filteredTerminals = form.Selection;
                    // An empty or null result, or one where the dialog reports that all are
                    // selected, is stored as an empty array, so "everything" and "no filter" look
                    // the same to Terminals and the server.
                    if (filteredTerminals != null && filteredTerminals.Length != 0 && !form.IsAllSelected)
                    {
                        terminalsTextBox.Text = string.Join(", ", Tools.IntToStr(filteredTerminals));
                    }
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
            // Works like terminalsButton_Click: an empty array stands for all operators.
            using (OperatorSelectionForm form = new OperatorSelectionForm(null))
            {
                form.Selection = filteredOperators;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    filteredOperators = form.Selection;
                    if (filteredOperators != null && filteredOperators.Length != 0 && !form.IsAllSelected)
                    {
                        operatorsTextBox.Text = string.Join(", ", Tools.IntToStr(filteredOperators));
                    }
                    else
                    {
                        filteredOperators = new int[0];
                        operatorsTextBox.Text = Properties.Resources.AllOperatorFilterText;
                    }                    
                }
            }
        }

        /// <summary>
        /// Shared handler for the amount, sender, codes and SMS count editors. Every check runs on
        /// every call, so a valid field is turned white again and okButton.Enabled reflects all
        /// fields at once.
        /// </summary>
        private void textChanged(object sender, EventArgs e)
        {
            bool valid = true;

            int i;
            bool ok;

            // Check amounts
            try
            {
                double amountFrom = amountFromTextBox.Text.OtoF(), amountTo = amountToTextBox.Text.OtoF();
                // Any parse failure or a bad range, such as from 50 and to 10, falls into the
                // catch block below and marks both amount boxes pink.
                if (amountFrom > amountTo || amountFrom < 0 || amountTo < 0)
                    throw new Exception();
                else
                {
                    amountFromTextBox.BackColor = Color.White;
                    amountToTextBox.BackColor = Color.White;
                }
            }
            catch {
                amountFromTextBox.BackColor = Color.LightPink;
                amountToTextBox.BackColor = Color.LightPink;
                valid = false;
            }
            // Check sms count
            if (AdditionMode)
            {
                if (smsCountUpDown.Value > 0)
                    smsCountUpDown.BackColor = Color.White;
                else
                {
                    smsCountUpDown.BackColor = Color.LightPink;
                    valid = false;
                }
            }


            // Check sender
            if ((Tools.DefaultEncoding.GetString(Encoding.ASCII.GetBytes(this.Sender)) != this.Sender) || (Sender.IndexOf(" ") != -1))
            {
                senderTextBox.BackColor = Color.LightPink;
                valid = false;
            }
            else senderTextBox.BackColor = Color.White;

            // Check text
            if (textTextBox.Text.Length > 0)
                textTextBox.BackColor = Color.White;
            else
            {
                textTextBox.BackColor = Color.LightPink;
                valid = false;
            }

            // Check codes
            ok = true;
            // Each code must be a non-negative integer or a digit range like "100-200"; "-5" and
            // "a1" fail both tests.
            foreach(String code in this.Codes.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!Int32.TryParse(code, out i) || i < 0)
                {
                    if (!Regex.Match(code, @"^\d+-\d+$").Success)
                    {
                        codesTextBox.BackColor = Color.LightPink;
                        valid = false;
                        ok = false;
                    }
                }
            }
            // The flag stays true unless some code failed, so the codes box only turns white when
            // every code passed.
            if (ok)
                codesTextBox.BackColor = Color.White;

            okButton.Enabled = valid;
        }

        private void textTextBox_TextChanged(object sender, EventArgs e)
        {
            int partLength;

            // The same round trip test as for the sender: text that is not plain ASCII gets 70
            // characters per part, otherwise 160.
            if (Tools.DefaultEncoding.GetString(Encoding.ASCII.GetBytes(this.SmsText)) != this.SmsText)
                partLength = 70;
            else
                partLength = 160;

            // Integer division plus one: 100 non-ASCII characters give 1 + 100/70 = 2, and 160
            // ASCII characters give 1 + 160/160 = 2.
            partsTextBox.Text = (1 + textTextBox.Text.Length / partLength).ToString();

            // Calls the shared validation after the part count is updated, so the empty-text check
            // and the OK button stay current.
            textChanged(sender, e);
        }
    }
}
