/*
 * Edits one SMS advert profile. The constructor calls UpdateTable, which fills the event and
 * interface selections and the balance-condition combo from enums. The OK button saves the fields
 * through the remote bridge, calling Add or Update depending on AdditionMode. Both actions go
 * through the base RunTransaction, and transactionType tells DoTransaction and CompleteTransaction
 * which branch to take. Every edit to the name, the template or the event checks runs
 * ValidateControls, which decides whether OK is enabled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.MyTools;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ReklamaSmsAdvertProfileEditControl : AsyncTransactionControl
    {
        /// <summary>
        /// When true, the Save branch of DoTransaction calls AddSmsAdvertPCProfile. When false, it
        /// calls UpdateSmsAdvertPCProfile with the current Id.
        /// </summary>
        public bool AdditionMode = false;
        /// <summary>
        /// The interface and event arrays are refreshed from their selection controls each time
        /// their properties are read. filteredOperators changes only through the Operators setter
        /// or the operator dialog, and it is the sole source for the Operators getter.
        /// </summary>
        int[] filteredInterfaces;
        int[] filteredOperators;
        int[] filteredEvents;
        /// <summary>
        /// ValidateControls paints failed fields with ErrorColor and passing fields with
        /// ValidColor.
        /// </summary>
        readonly Color ErrorColor = Color.LightPink;
        readonly Color ValidColor = Color.White;

        enum TransactionType
        {
            TableUpdate,
            Save
        }

        /// <summary>
        /// This must be set before RunTransaction, because DoTransaction and CompleteTransaction
        /// both branch on it.
        /// </summary>
        TransactionType transactionType;
        /// <summary>
        /// A template longer than 201 characters fails validation. For example, 205 characters
        /// shows -4 remaining, in red.
        /// </summary>
        const int MaxMessageLength = 201;

        public ReklamaSmsAdvertProfileEditControl()
        {
            InitializeComponent();
            
            // The lists are loaded as soon as the control is created.
            UpdateTable();
        }

        protected override Control GagParent
        {
            get { return this; }
        }

        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Any exception thrown while converting the text is swallowed and 0 is returned, so
        /// unparsable input reads as 0.
        /// </summary>
        public double BalanceValue
        {
            get
            {
                double balanceValue = 0;
                try
                {
                    balanceValue = this.balanceValue.Text.OtoF();
                }
                catch
                {
                }
                return balanceValue;
            }
            set
            {
                balanceValue.Text = value.FtoS();
            }
        }

        public int BalanceCondition
        {
            // A null SelectedValue, for example before the data source is bound, reads as 0.
            // Otherwise the int from the bound Id column is unboxed.
            get { return  (int)(balanceConditionCombo.SelectedValue ?? 0); }
            set
            {
                balanceConditionCombo.SelectedValue = value;
            }
        }

        public string ProfileName
        {
            get { return profileName.Text; }
            set { profileName.Text = value; }
        }

        /// <summary>
        /// The ids are joined with single spaces, so selection [1, 3] gives "1 3". The setter drops
        /// empty entries, so "1  3 " parses back to [1, 3].
        /// </summary>
        public string Interfaces
        {
            get 
            {
                filteredInterfaces = interfaceSelection.Selection.ToArray();
                return string.Join(" ", filteredInterfaces.IntToStr()); 
            }
            set
            {
                filteredInterfaces = value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).StrToInt();
                interfaceSelection.Selection = filteredInterfaces.ToList();
            }
        }

        public string MessageTemplate
        {
            get { return messageTemplateTextBox.Text; }
            set 
            {
                messageTemplateTextBox.Text = value;
            }
        }

        public string Events
        {
            get
            {
                filteredEvents = eventsSelection.Selection.ToArray();
                return string.Join(" ", filteredEvents.IntToStr());
            }
            set
            {
                filteredEvents = value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).StrToInt();
                eventsSelection.Selection = filteredEvents.ToList();
            }
        }
        
        /// <summary>
        /// The value is stored space-separated but shown comma-separated: "4 7" shows as "4, 7". An
        /// empty list means every operator and shows the resource text instead.
        /// </summary>
        public string Operators
        {
            get
            {
                return string.Join(" ", filteredOperators.IntToStr());
            }
            set
            {
                filteredOperators = value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).StrToInt();
                if (filteredOperators.Length == 0)
                {
                    operatorsTextBox.Text = Properties.Resources.AllOperatorFilterText;
                }
                else
                {
                    operatorsTextBox.Text = string.Join(", ", filteredOperators.IntToStr());
                }
            }
        }

        /// <summary>
        /// Builds an Id/Name table from the enum's values. Only values whose integer is above zero
        /// are added, so a zero member never appears as a choice. Every table gets the name
        /// "Events", whatever enum it comes from.
        /// </summary>
        private DataTable GetTableFromEnum<T>(Func<T, string> convertToString)
        {
            DataTable table = new DataTable("Events");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));

            foreach (T item in Enum.GetValues(typeof(T)))
            {
                DataRow row = table.NewRow();

                row["Id"] = Convert.ToInt32(item);
                row["Name"] = convertToString(item);
                if (Convert.ToInt32(item) > 0)
                {
                    table.Rows.Add(row);
                }
            }

            return table;
        }

        /// <summary>
        /// IDFieldName is set before LoadTable so the selection control knows which column holds
        /// the ids.
        /// </summary>
        private void InitSelectionFromEnum<T>(SelectionControl selection, Func<T, string> convertToString)
        {
            selection.IDFieldName = "Id";

            var table = GetTableFromEnum(convertToString);
            selection.LoadTable(table);
        }

        private void InitEvents()
        {
            InitSelectionFromEnum<PrivateCabinetEventTypes>(eventsSelection, CommonMethods.GetPrivateCabinetEventText);
        }

        private void InitInterfaces()
        {
            InitSelectionFromEnum<PrivateCabinetSourceTypes>(interfaceSelection, CommonMethods.GetPrivateCabinetSourceText);
        }

        /// <summary>
        /// The current condition is read before rebinding and restored afterwards, because
        /// replacing the data source changes the selection. Items.Clear removes the two string
        /// items added in the designer before the table is bound.
        /// </summary>
        private void InitConditions()
        {
            int condition = BalanceCondition;
            DataTable table = GetTableFromEnum<PrivateCabinetConditionTypes>(CommonMethods.GetPrivateCabinetConditionText);

            balanceConditionCombo.Items.Clear();
            balanceConditionCombo.DisplayMember = "Name";
            balanceConditionCombo.ValueMember = "Id";
            balanceConditionCombo.DataSource = table;

            BalanceCondition = condition;
        }

        /// <summary>
        /// TableUpdate does no work here; all list loading happens in CompleteTransaction. Save
        /// snapshots every property into the params object, and reading Events and Interfaces also
        /// refreshes their arrays.
        /// </summary>
        protected override void DoTransaction()
        {
            base.DoTransaction();

            switch (transactionType)
            {
                case TransactionType.TableUpdate:
                    break;
                case TransactionType.Save:

                    SmsAdvertProfileParams smsAdvertProfileParams = new SmsAdvertProfileParams();

                    smsAdvertProfileParams.Id = this.Id;
                    smsAdvertProfileParams.MessageTemplate = this.MessageTemplate;
                    smsAdvertProfileParams.ProfileName = this.ProfileName;
                    smsAdvertProfileParams.Events = this.Events;
                    smsAdvertProfileParams.Interfaces = this.Interfaces;
                    smsAdvertProfileParams.Operators = this.Operators;
                    smsAdvertProfileParams.BalanceCondition = this.BalanceCondition;
                    smsAdvertProfileParams.BalanceValue = this.BalanceValue;

                    if (AdditionMode)
                    {
                        RemoteServiceProvider.Bridge.AddSmsAdvertPCProfile(RemoteServiceProvider.ClientId, smsAdvertProfileParams);
                    }
                    else
                    {
                        RemoteServiceProvider.Bridge.UpdateSmsAdvertPCProfile(RemoteServiceProvider.ClientId, smsAdvertProfileParams);
                    }
                    break;
            }
        }

        /// <summary>
        /// TableUpdate rebuilds the lists, replaces a Nothing condition with LessThan, then
        /// validates so OK starts in the right state. Save raises OK only when successFlag is true;
        /// on failure this method raises nothing.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            switch (transactionType)
            {
                case TransactionType.TableUpdate:
                    InitEvents();
                    InitInterfaces();
                    InitConditions();

                    if(BalanceCondition == (int)PrivateCabinetConditionTypes.Nothing)
                    {
                        BalanceCondition = (int)PrivateCabinetConditionTypes.LessThan;
                    }

                    ValidateControls();

                    break;
                case TransactionType.Save:
                    if (successFlag)
                    {
                        if (OK != null)
                        {
                            OK.Invoke(this, new EventArgs());
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// The dialog starts from the current filter. A null result, an empty result or "all
        /// selected" collapses to an empty array, which means all operators, the same form the
        /// Operators setter uses.
        /// </summary>
        private void operatorsButton_Click(object sender, EventArgs e)
        {
            using (OperatorSelectionForm form = new OperatorSelectionForm(null))
            {
                form.Selection = filteredOperators;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    filteredOperators = form.Selection;
                    if (filteredOperators == null || filteredOperators.Length == 0 || form.IsAllSelected)
                    {
                        filteredOperators = new int[0];
                        operatorsTextBox.Text = Properties.Resources.AllOperatorFilterText;
                    }
                    else
                    {
                        operatorsTextBox.Text = string.Join(", ", filteredOperators.IntToStr());
                    }
                }
            }
        }

        /// <summary>
        /// The Save type must be set before RunTransaction so both transaction callbacks take the
        /// save branch.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            transactionType = TransactionType.Save;
            RunTransaction();
        }

        /// <summary>
        /// Cancel sends nothing to the bridge; it only notifies subscribers, if any.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel.Invoke(this, new EventArgs());
            }
        }

        public event EventHandler OK;
        public event EventHandler Cancel;

        /// <summary>
        /// This can be called again later to reload the lists. The balance condition survives the
        /// reload because InitConditions restores it.
        /// </summary>
        public void UpdateTable()
        {
            transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Three checks are made: at least one event, a template of 1 to 201 characters, and a
        /// non-empty name. Each check paints its own field, and OK is enabled only if all three
        /// pass. Interfaces and operators are not checked, so empty values are allowed.
        /// </summary>
        void ValidateControls()
        {
            bool valid = true;

            if (string.IsNullOrEmpty(Events))
            {
                eventsSelection.BackTableColor = ErrorColor;
                valid = false;
            }
            else
            {
                eventsSelection.BackTableColor = ValidColor;
            }
            if (string.IsNullOrEmpty(MessageTemplate) || MessageTemplate.Length > MaxMessageLength)
            {
                messageTemplateTextBox.BackColor = ErrorColor;
                valid = false;
            }
            else
            {
                messageTemplateTextBox.BackColor = ValidColor;
            }
            if (string.IsNullOrEmpty(ProfileName))
            {
                valid = false;
                profileName.BackColor = ErrorColor;
            }
            else
            {
                profileName.BackColor = ValidColor;
            }

            okButton.Enabled = valid;
        }

        private void profileName_TextChanged(object sender, EventArgs e)
        {
            ValidateControls();
        }

        /// <summary>
        /// The remaining count is MaxMessageLength minus the template length. For example, 190
        /// characters gives 11, in black. The label turns red once the count goes negative, and
        /// validation then runs to update OK.
        /// </summary>
        private void messageTemplateTextBox_TextChanged(object sender, EventArgs e)
        {
            messageLenLabel.Text = String.Format("Осталось {0} символов.", MaxMessageLength - MessageTemplate.Length);
            if (MessageTemplate.Length > MaxMessageLength) messageLenLabel.ForeColor = Color.Red;
            else messageLenLabel.ForeColor = Color.Black;
            ValidateControls();
        }

        /// <summary>
        /// Checking or unchecking an event can make the empty-events rule pass or fail, so
        /// validation runs again here.
        /// </summary>
        private void eventsSelection_CheckedChanged(object sender, EventArgs e)
        {
            ValidateControls();
        }

    }
}
