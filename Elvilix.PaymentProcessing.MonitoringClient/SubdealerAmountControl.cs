/*
 * A user control for moving, correcting or converting a subdealer's virtual balance, where the
 * amount is entered in one currency and shown converted into another. UpdateTable sizes the layout
 * and starts a TableUpdate transaction. DoTransaction loads exchange rates into a static
 * dictionary, and CompleteTransaction then fills both currency lists from those rates and from
 * VirtBalanceList, so callers set VirtBalanceList, SubdealerID and Mode before calling it. After
 * that, editing either amount box recomputes the other through CurrencyConvert, and validate
 * enables or disables OK. OK runs a Save transaction that sends the change through
 * Bridge.AddSubdealerAmount and raises the OK event only on success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Представляет элемент управления, реализующий интерфейс для ввода коррекции суммы средств субдилера
    /// </summary>
    public partial class SubdealerAmountControl : AsyncTransactionControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса SubdealerAmountControl.
        /// </summary>
        public SubdealerAmountControl()
        {
            InitializeComponent();

            // Stays -1 until a caller assigns SubdealerID; Save sends whatever value it holds at
            // that moment.
            _subdealerID = -1;
            changesProcessing = new ChangesProcessing();
        }

        // Типы транзакций с сервером. Создано для разделения логики элемента управления для соответствующих
        // действий.
        enum TransactionType { TableUpdate, Save };

        // Определяет смысл изменения: перевод средств, коррекция баланса или конвертация между валютами.
        public AddSubAmountMode mode;

        //перечень виртуальных балансов субдилера по валютам
        public ArrayList VirtBalanceList = new ArrayList();

        // Тип текущей транзакции с сервером
        TransactionType transactionType;

        // Объект для сохранения предыдущих и текущих состояний элементов управления.
        ChangesProcessing changesProcessing;

        /// <summary>
        /// Backing field for SubdealerID.
        /// </summary>
        private int _subdealerID;
        
        // Курсы обмена валют
        static Dictionary<int, ExchangeRateInfo> exchangeRateList = new Dictionary<int, ExchangeRateInfo>();
        /// <summary>
        /// Holds one row of the rates table. CurrencyConvert reads only ValueBuy and ValueSell;
        /// Code is the same value as the dictionary key.
        /// </summary>
        class ExchangeRateInfo
        {
            public int Code;
            public double Value;
            public double ValueBuy;
            public double ValueSell;
        }

        // Событие, возникающее после рапознания пользователем действия, связанного с завершением работы
        // с данным элементом управления.
        public event EventHandler OK;

        //событие, возникающее если пользователь не желает завершить работу с данным элементом
        public event EventHandler Cancel;

        /// <summary>
        /// Re-entrancy guard for the two amount boxes. Each handler writes the other box, which
        /// raises that box's TextChanged. Clearing this flag first stops the second handler from
        /// converting back, which would otherwise loop or overwrite the value the user is typing.
        /// </summary>
        bool changeAmount = true;

        // Обновляет интерфейс
        public void UpdateTable()
        {
            Panel exchangePanel = exchangeRatePanel;
            Panel currencyToPanel2 = currencyToPanel;
            // The four currency-related rows are shown only when the multi-currency feature is
            // allowed. The height calculation below depends on this being set first.
            bool visible = RemoteServiceProvider.FeatureIsAllowed(Feature.MultiCurrencyProcessing);
            currencyFromPanel.Visible = visible;
            convertedAmountPanel.Visible = visible;
            currencyToPanel2.Visible = visible;
            exchangePanel.Visible = visible;

            // Gap between the bottom of the group box and the buttons, measured before resizing so
            // the same gap can be restored afterwards.
            int footerHeight = okButton.Top - mainGroupBox.Top - mainGroupBox.Height;
            int mainTableHeight = 0;
            foreach (Control control in flowLayoutPanel.Controls)
            {
                if (control is Panel && control.Visible)
                    mainTableHeight += control.Height;
            }
            // Example: four visible rows of 30 pixels give 120, so the flow panel becomes 126 and
            // the group box 250. The buttons then move down to group box bottom plus the saved
            // gap.
            flowLayoutPanel.Height = mainTableHeight + 6;
            mainGroupBox.Height = mainTableHeight + 130;
            okButton.Top = mainGroupBox.Top + mainGroupBox.Height + footerHeight;
            cancelButton.Top = okButton.Top;

            transactionType = TransactionType.TableUpdate;
            // Uses the TableUpdate branch of DoTransaction and CompleteTransaction.
            RunTransaction();
        }

        /// <summary>
        /// Задает цель элемента управления и соответствующую ей подпись поля суммы.
        /// </summary>
        public AddSubAmountMode Mode
        {
            set
            {
                mode = value;
                // A mode value not listed below leaves the amount label unchanged, but the mode is
                // still stored and later decides which Save call is made.
                switch (mode)
                {
                    // Совершение перевода средств субдилеру
                    case AddSubAmountMode.AddSubAmount:
                        amountLabel.Text = Resources.SubdealerAmountControl_AddSubAmount;
                        break;

                    // Коррекция баланса субдилера
                    case AddSubAmountMode.SetSubAmount:
                        amountLabel.Text = Resources.SubdealerAmountControl_GetSubAmount;
                        break;

                    // Перевод средств внутри карточного счета субдилера
                    case AddSubAmountMode.CrossRate:
                        amountLabel.Text = Resources.SubdealerAmountControl_ConvertSubAmount;
                        break;
                }
            }
        }

        /// <summary>
        /// Задает или получает имя субдилера, введенное пользователем
        /// </summary>
        public string SubdealerName
        {
            get
            {
                return nameTextBox.Text;
            }
            set
            {
                nameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Задает или получает идентификатор субдилера.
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
        /// Any exception from OtoF, such as on empty or non-numeric text, yields 0. The setter
        /// writes the value back formatted by FtoS, which raises addMoneyTextBox's TextChanged. The
        /// three properties below follow the same pattern on their own boxes.
        /// </summary>
        public double AddAmount
        {
            get
            {
                double val = 0;
                try
                {
                    val = addMoneyTextBox.Text.OtoF();
                }
                catch { }

                return val;
            }
            set
            {
                addMoneyTextBox.Text = value.FtoS();
            }
        }

        /// <summary>
        /// Setting this raises convertedAmountTextBox_TextChanged. The changeAmount flag decides
        /// whether that handler converts back.
        /// </summary>
        public double ConvertedAmount
        {
            get
            {
                double val = 0;
                try
                {
                    val = convertedAmountTextBox.Text.OtoF();
                }
                catch { }

                return val;
            }
            set
            {
                convertedAmountTextBox.Text = value.FtoS();
            }
        }

        public double PreprocessingMinimumBalance 
        {
            get
            {
                double val = 0;
                try
                {
                    val = minimumMoneyTextBox.Text.OtoF();
                }
                catch { }

                return val;
            }
            set
            {
                minimumMoneyTextBox.Text = value.FtoS();
            }
        }

        public double CanSpendAmount
        {
            get
            {
                double val = 0;
                try
                {
                    val = canSpendTextBox.Text.OtoF();
                }
                catch { }

                return val;
            }
            set
            {
                canSpendTextBox.Text = value.FtoS();
            }
        }

        public string Description
        {
            get
            {
                return descriptionTextBox.Text;
            }
            set
            {
                descriptionTextBox.Text = value;
            }
        }

        CurrencyInfo currencyFrom
        {
            get
            {
                // SelectedItem is null while nothing is selected, so callers check for null or
                // fall back to code 643.
                return (CurrencyInfo)currencyFromComboBox.SelectedItem;
            }
        }

        CurrencyInfo currencyTo
        {
            get
            {
                return (CurrencyInfo)currencyToComboBox.SelectedItem;
            }
        }

        protected override Control GagParent
        {
            get
            {
                return this;
            }
        }

        #region TransactionProcessing

        /// <summary>
        /// Процедура транзакций с сервером
        /// </summary>
        protected override void DoTransaction()
        {
            base.DoTransaction();

            switch(transactionType)
            {
                case TransactionType.TableUpdate:
                    // The rates arrive as a string, are turned into a DataTable, and replace the
                    // shared static dictionary with a new one. If two rows have the same
                    // CurrencyCode, the later row wins.
                    System.Data.DataTable table = RemoteServiceProvider.Bridge.GetExchangeRates(RemoteServiceProvider.ClientId).DataTableFromString();
                    exchangeRateList = new Dictionary<int, ExchangeRateInfo>();
                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        ExchangeRateInfo eri = new ExchangeRateInfo();
                        eri.Code = (int)row["CurrencyCode"];
                        eri.Value = row["Rate"].OtoF();
                        eri.ValueBuy = row["RateBuy"].OtoF();
                        eri.ValueSell = row["RateSell"].OtoF();
                        exchangeRateList[eri.Code] = eri;
                    }
                    break;

                // Сохранение информации в базу данных
                case TransactionType.Save:

                    changesProcessing.Changes = new List<Changes>();
                    changesProcessing.ConstructChanges(amountLabel.Text, addMoneyTextBox.Text);

                    // With no selection, both codes default to 643.
                    int codeFrom = currencyFrom == null ? 643 : currencyFrom.Code;
                    int codeTo = currencyTo == null ? 643 : currencyTo.Code;

                    // Transfers send the source currency and the entered amount. The other modes
                    // swap the currency arguments and send the converted amount negated, e.g. 50
                    // becomes -50.
                    if (mode == AddSubAmountMode.AddSubAmount)
                        RemoteServiceProvider.Bridge.AddSubdealerAmount(RemoteServiceProvider.ClientId, SubdealerID, codeFrom, AddAmount, codeTo, Description, changesProcessing.Changes, mode);
                    else
                        RemoteServiceProvider.Bridge.AddSubdealerAmount(RemoteServiceProvider.ClientId, SubdealerID, codeTo, -ConvertedAmount, codeFrom, Description, changesProcessing.Changes, mode);

                    break;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Linear scan over the rates. It returns the same result as a key lookup, because each
        /// entry is stored under its own Code.
        /// </summary>
        bool existInExchangeRates(int currencyCode)
        {
            foreach (ExchangeRateInfo info in exchangeRateList.Values)
            {
                if (info.Code == currencyCode)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Выполняется по совершении транзакции
        /// </summary>
        /// <param name="successFlag">Текущее состояние транзакции</param>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            switch(transactionType)
            {
                case TransactionType.TableUpdate:

                    // The amount box is editable only when the remote permission
                    // AllowModifySubVirtual is set.
                    addMoneyTextBox.Enabled = RemoteServiceProvider.AllowModifySubVirtual;

                    currencyFromComboBox.Items.Clear();
                    // Source currencies are limited to balances whose currency has a rate. With no
                    // rates at all, only code 643 is offered.
                    if (exchangeRateList.Count > 0)
                    {
                        foreach (SubVirtualBalance val in this.VirtBalanceList)
                        {
                            if (existInExchangeRates(val.currencyCode))
                                currencyFromComboBox.Items.Add(Program.MainForm.GetCurrencyMap()[val.currencyCode]);
                        }
                    }
                    else
                        currencyFromComboBox.Items.Add(Program.MainForm.GetCurrencyMap()[643]);
                    // Selecting an item raises SelectedIndexChanged, which updates the spendable
                    // amount. The rate display waits until a target currency is also selected.
                    currencyFromComboBox.SelectedItem = Program.MainForm.GetCurrencyMap()[643];
                    currencyToComboBox.Items.Clear();

                    if (exchangeRateList.Count > 0)
                    {
                        foreach (ExchangeRateInfo info in exchangeRateList.Values)
                        {
                            if (Program.MainForm.GetCurrencyMap().ContainsKey(info.Code))
                                currencyToComboBox.Items.Add(Program.MainForm.GetCurrencyMap()[info.Code]);
                        }
                    }
                    else
                        currencyToComboBox.Items.Add(Program.MainForm.GetCurrencyMap()[643]);
                    // This selection runs currencyToComboBox_SelectedIndexChanged. Both currencies
                    // are now set, so the rate text and the converted amount are computed.
                    currencyToComboBox.SelectedItem = Program.MainForm.GetCurrencyMap()[643];

                    // Resets the converted amount. Through its TextChanged handler this also
                    // recalculates AddAmount, before validate sets the OK state.
                    ConvertedAmount = 0;
                    validate();

                    // Records the amount label and amount text as the starting values. The Save
                    // branch later rebuilds Changes from the current text.
                    changesProcessing.PreviousValues = new Dictionary<string, string>();
                    changesProcessing.PreviousValues.Add(amountLabel.Text, addMoneyTextBox.Text);
                    AlignLabels(InterfaceSettings.LabelOffset);

                    break;

                case TransactionType.Save:
                    {
                        // Уведомление о завершении работы с элементом.
                        if (successFlag && OK != null)
                            OK(this, new EventArgs());

                        break;
                    }

                default:
                    throw new NotImplementedException();
            }
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Обработка события для кнопки OK
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Совершение транзакции
            transactionType = TransactionType.Save;
            // Runs the Save branch. The OK event follows only if the transaction succeeds.
            RunTransaction();
        }

        /// <summary>
        /// Обработка события для кнопки Cancel
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Нажатие кнопки Cancel
            if (Cancel != null)
                Cancel(this, new EventArgs());
        }

        /// <summary>
        /// Without virtual balances, the only rule is AddAmount above 0. With balances, CrossRate
        /// mode also needs two different currencies (a null selection throws and fails here too),
        /// ConvertedAmount must be above 0, and AddAmount must not exceed CanSpendAmount. Example:
        /// with CanSpend 500, an amount of 600 disables OK. Every failure is thrown and caught,
        /// then turned into false.
        /// </summary>
        bool validate()
        {
            bool result = true;
            try
            {
                // старый вариант в случае отключенной многовалютности
                if (VirtBalanceList.Count == 0)
                {
                    if (AddAmount <= 0)
                        throw new Exception();
                }
                else // новый вариант с многовалютностью
                {
                    if (mode == AddSubAmountMode.CrossRate)
                    {
                        if (currencyFrom.Code == currencyTo.Code)
                            throw new Exception();
                    }

                    if (ConvertedAmount <= 0 || (ConvertedAmount != 0 && AddAmount > CanSpendAmount))
                        throw new Exception();
                }
            }
            catch
            {
                result = false;
            }

            okButton.Enabled = result;
            return result;
        }

        private void addMoneyTextBox_TextChanged(object sender, EventArgs e)
        {
            if (changeAmount)
            {
                changeAmount = false;
                if (currencyTo != null && currencyFrom != null && RemoteServiceProvider.FeatureIsAllowed(Feature.MultiCurrencyProcessing))
                {
                    try
                    {
                        // Parsing once before converting sends unparsable text into the catch,
                        // which sets the converted amount to 0.
                        addMoneyTextBox.Text.OtoF();
                        // Converts in the forward direction, from the source currency to the
                        // target currency.
                        ConvertedAmount = CurrencyConvert(currencyFrom.Code, currencyTo.Code, addMoneyTextBox.Text.OtoF(), true);
                    }
                    catch
                    {
                        ConvertedAmount = 0;
                    }
                }
                else
                {
                    try
                    {
                        // Without multi-currency, or without both selections, the converted amount
                        // simply mirrors the entered amount.
                        ConvertedAmount = addMoneyTextBox.Text.OtoF();
                    }
                    catch { }
                }
                changeAmount = true;
            }
            validate();
        }

        private void convertedAmountTextBox_TextChanged(object sender, EventArgs e)
        {
            if (changeAmount)
            {
                changeAmount = false;
                if (currencyTo != null && currencyFrom != null && RemoteServiceProvider.FeatureIsAllowed(Feature.MultiCurrencyProcessing))
                {
                    try
                    {
                        convertedAmountTextBox.Text.OtoF();
                        // The argument order is reversed and fromTo is false, so this is the exact
                        // inverse of the forward conversion. Example: 50 × source ValueBuy 4 /
                        // target ValueSell 2 gives back 100.
                        AddAmount = CurrencyConvert(currencyTo.Code, currencyFrom.Code, convertedAmountTextBox.Text.OtoF(), false);
                    }
                    catch
                    {
                        AddAmount = 0;
                    }
                }
                else
                {
                    try
                    {
                        AddAmount = convertedAmountTextBox.Text.OtoF();
                    }
                    catch { }
                }
                changeAmount = true;
            }
            validate();
        }

        /// <summary>
        /// Same codes return the amount unchanged. Forward is amount × target ValueSell / source
        /// ValueBuy: for example 100 × 2 / 4 = 50. The reverse uses the opposite rate pair. A code
        /// missing from the dictionary throws KeyNotFoundException; the amount handlers catch it
        /// and fall back to 0.
        /// </summary>
        double CurrencyConvert(int currencyFrom, int currencyTo, double amount, bool fromTo)
        {
            if (currencyFrom == currencyTo) return amount;
            if (fromTo)
                return amount * exchangeRateList[currencyTo].ValueSell / exchangeRateList[currencyFrom].ValueBuy;
            else
                return amount * exchangeRateList[currencyTo].ValueBuy / exchangeRateList[currencyFrom].ValueSell;
        }

        public void SetCaptions()
        {
            // Puts the configured credit-limit caption, followed by a colon, on the
            // minimum-balance label.
            kryptonLabel4.Text = InterfaceSettings.GetText(Elvilix.PaymentProcessing.MonitoringClient.Caption.CreditLimit, true) + ":";
        }
        #endregion

        #region View Functions
        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">true если управляемый ресурс должен быть удален; иначе false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Right-aligns each KryptonLabel that sits directly in mainGroupBox, so its right edge
        /// ends offset pixels left of nameTextBox. Example: a textbox at X 150, offset 5 and width
        /// 80 give X 65.
        /// </summary>
        void AlignLabels(int offset)
        {
            foreach (var control in mainGroupBox.Controls)
            {
                if (control as KryptonLabel != null)
                {
                    KryptonLabel label = (KryptonLabel)control;
                    label.Location = new System.Drawing.Point(nameTextBox.Location.X - offset - label.Size.Width, label.Location.Y);
                }
            }
        }


        private void currencyFromComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The spendable amount is refreshed even when no target currency is selected yet.
            SetCanSpendAmount();
            if (currencyTo != null && currencyFrom != null)
            {
                exchangeRateLabel.Text = String.Format(Resources.SubdealerAmountControl_ExchangeRateLabel, currencyTo.IsoName, currencyFrom.IsoName);
                // Shows how much of the target currency one unit of the source buys. Example:
                // source ValueBuy 4 and target ValueSell 2 give 0.5.
                exchangeRateTextBox.Text = CurrencyConvert(currencyFrom.Code, currencyTo.Code, 1, true).CurrencyToS();
                // Calls the amount handler directly to recompute the converted amount with the new
                // rate.
                addMoneyTextBox_TextChanged(null, null);
                AlignLabels(InterfaceSettings.LabelOffset);
            }
        }

        /// <summary>
        /// Copies canSpend and overdraft from the first balance matching the selected source
        /// currency, or code 643 if none is selected. If nothing matches, both boxes keep their
        /// previous values.
        /// </summary>
        private void SetCanSpendAmount()
        {
            foreach (SubVirtualBalance val in VirtBalanceList)
            {
                if (val.currencyCode == (currencyFrom == null ? 643 : currencyFrom.Code))
                {
                    CanSpendAmount = val.canSpend;
                    PreprocessingMinimumBalance = val.overdraft;
                    break;
                }
            }
        }

        /// <summary>
        /// Same refresh as the source handler, except the spendable amount depends only on the
        /// source currency and is left alone.
        /// </summary>
        private void currencyToComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currencyTo != null && currencyFrom != null)
            {
                exchangeRateLabel.Text = String.Format(Resources.SubdealerAmountControl_ExchangeRateLabel, currencyTo.IsoName, currencyFrom.IsoName);
                exchangeRateTextBox.Text = CurrencyConvert(currencyFrom.Code, currencyTo.Code, 1, true).CurrencyToS();
                addMoneyTextBox_TextChanged(null, null);
                AlignLabels(InterfaceSettings.LabelOffset);
            }
        }
        #endregion
    }
}
