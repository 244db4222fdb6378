/*
 * User control for editing the day, week and month limits of a private cabinet, saved through the
 * remote bridge. It follows the AsyncTransactionControl cycle: a button sets transactionType and
 * calls RunTransaction, and the overridden DoTransaction and CompleteTransaction branch on that
 * field. Only the Save branch does work. It sends PhoneNumbers and the three limits with the
 * client id, then raises OK when the save succeeded. Cancel is raised straight from its button,
 * with no call to the server.
 */
using System;
using System.Windows.Forms;
using XPTable.Models;
using System.Collections.Generic;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PrivateCabinetEditControl : AsyncTransactionControl
    {

        public bool AdditionMode = false;
        /// <summary>
        /// Both DoTransaction and CompleteTransaction read this field. It must be set before
        /// RunTransaction and kept until completion, or the two steps could take different
        /// branches.
        /// </summary>
        private TransactionType transactionType = TransactionType.TableUpdate;

        public event EventHandler OK;
        public event EventHandler Cancel;

        /// <summary>
        /// Passed as is into the saved parameters; this control never fills it.
        /// </summary>
        public List<string> PhoneNumbers;
        /// <summary>
        /// The getter parses the text with Tools.OtoF and returns 0 if that throws. The setter
        /// shows 0 as an empty box and formats other values with Tools.FtoS.
        /// </summary>
        public double DayLimit
        {
            get
            {
                try
                {
                    return Tools.OtoF(dayLimitTextBox.Text);
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                dayLimitTextBox.Text = value == 0 ? "" : Tools.FtoS(value);
            }
        }

        /// <summary>
        /// Same parse and format rules as DayLimit, applied to the week box.
        /// </summary>
        public double WeekLimit
        {
            get
            {
                try
                {
                    return Tools.OtoF(weekLimitTextBox.Text);
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                weekLimitTextBox.Text = value == 0 ? "" : Tools.FtoS(value);
            }
        }

        /// <summary>
        /// Same parse and format rules as DayLimit, applied to the month box.
        /// </summary>
        public double MonthLimit
        {
            get
            {
                try
                {
                    return Tools.OtoF(monthLimitTextBox.Text);
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                monthLimitTextBox.Text = value == 0 ? "" : Tools.FtoS(value);
            }
        }


        /// <summary>
        /// Runs the transaction cycle in TableUpdate mode, whose branches do nothing beyond the
        /// base class steps.
        /// </summary>
        public void UpdateTable()
        {
            transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }

        public PrivateCabinetEditControl()
        {
            InitializeComponent();
        }


        protected override Control GagParent
        {
            get
            {
                return this;
            }
        }

        protected override void DoTransaction()
        {
            base.DoTransaction();
            switch (transactionType)
            {
                case TransactionType.TableUpdate:
                    break;
                case TransactionType.Save:
                    // The limits are read from the text boxes at this point, so text that fails to
                    // parse is sent as 0.
                    var param = new PrivateCabinetParams {
                        PhoneNumbers = this.PhoneNumbers,
                        DayLimit = this.DayLimit,
                        WeekLimit = this.WeekLimit,
                        MonthLimit = this.MonthLimit
                    };

                    RemoteServiceProvider.Bridge.UpdatePrivateCabinetData(RemoteServiceProvider.ClientId, param);
                    break;
            }
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            switch (transactionType)
            {
                case TransactionType.TableUpdate:
                    break;
                case TransactionType.Save:
                    // OK is raised only after a successful save and only if it has a subscriber;
                    // after a failure no event is raised.
                    if (successFlag == true && OK != null)
                    {
                        OK(this, new EventArgs());
                    }
                    break;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Save must be set before RunTransaction so that DoTransaction sends the data.
            transactionType = TransactionType.Save;
            RunTransaction();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel bypasses the transaction and the server entirely.
            if (Cancel != null)
            {
                Cancel(this, new EventArgs());
            }
        }

        private enum TransactionType
        {
            TableUpdate,
            Save
        }

        public void SetCaptions()
        {
        }
    }
}
