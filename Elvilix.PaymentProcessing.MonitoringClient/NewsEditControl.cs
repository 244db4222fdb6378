/*
 * Edits one news item's header, body and tag set, and sends it through the remote bridge as either
 * a new item or a change to an existing one. NewsID must be set before NewsTags, because NewsTags
 * filters its rows by it. Typing in either text box or toggling a tag re-runs
 * HandleControlBlocking. Pressing OK asks for confirmation, then starts a save transaction through
 * the base class: DoTransaction sends the data, and CompleteTransaction raises OK only if the save
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class NewsEditControl : AsyncTransactionControl
    {
        public NewsEditControl()
        {
            InitializeComponent();
            selectionControl.IDFieldName = "TagID";
            // Tag check changes share the text handler, so the OK button also reacts to the tag
            // selection.
            selectionControl.CheckedChanged += textBox_TextChanged;
        }

        public string Header
        {
            get
            {
                return headerTextBox.Text;
            }
            set
            {
                headerTextBox.Text = value;
            }
        }

        public string Body
        {
            get
            {
                return bodyTextBox.Text;
            }
            set
            {
                bodyTextBox.Text = value;
            }
        }

        protected override Control GagParent
        {
            get
            {
                return this;
            }
        }

        public DataTable TagNames
        {
            set
            {
                // For non-admin users, the row with TagID 1 is removed from the caller's table
                // before it is shown, so that tag cannot be picked.
                if (!RemoteServiceProvider.IsAdminGroup)
                {
                    foreach (DataRow row in value.Rows)
                    {
                        if ((int) row["TagID"] == 1)
                        {
                            value.Rows.Remove(row);
                            // The loop stops straight after the removal. Continuing a foreach over
                            // a collection that has just changed would throw on the next step.
                            break;
                        }
                    }
                }
                selectionControl.LoadTable(value);
            }
        }

        public DataTable NewsTags
        {
            set
            {
                // Only rows for the current NewsID are selected. For example, with NewsID 5 and
                // rows (5,2), (7,3), (5,4), the selection becomes [2,4].
                List<int> selection = new List<int>();
                foreach (DataRow row in value.Rows)
                {
                    if ((int)row["NewsID"] == NewsID)
                    {
                        selection.Add((int) row["TagID"]);
                    }
                }
                selectionControl.Selection = selection;
            }
        }

        public bool AdditionMode;

        public int NewsID;

        public Image Image
        {
            set
            {
                pictureBox.Image = value;
            }
        }

        public event EventHandler OK;
        
        public event EventHandler Cancel;

        #region TransactionPattern

        enum TransactionType
        {
            TableUpdate,
            Save
        }

        TransactionType transactionType;

        protected override void DoTransaction()
        {
            base.DoTransaction();
            switch (transactionType)
            {
                case TransactionType.TableUpdate:
                    break;
                // AdditionMode takes priority over NewsID. If neither applies (not adding and
                // NewsID is 0 or less), nothing is sent.
                case TransactionType.Save:
                    if (AdditionMode)
                    {
                        RemoteServiceProvider.Bridge.AddNews(
                            RemoteServiceProvider.ClientId,
                            Header,
                            Body,
                            selectionControl.Selection);
                    }
                    else if (NewsID > 0)
                    {
                        RemoteServiceProvider.Bridge.ModifyNews(
                            RemoteServiceProvider.ClientId,
                            NewsID,
                            Header,
                            Body,
                            selectionControl.Selection);
                    }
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
                    // OK is raised only after a successful save. A TableUpdate or a failed save
                    // raises nothing here.
                    if(successFlag && OK != null)
                    {
                        OK(this, new EventArgs());
                    }
                    break;
            }
        }
        #endregion

        private void okButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                Properties.Resources.NewsEditControl_PublicateNewsRequest,
                Properties.Resources.NewsEditControl_PublicateNewsRequestTitle,
                MessageBoxButtons.YesNo
                ) == DialogResult.Yes)
            {
                // The type must be set before RunTransaction, because DoTransaction and
                // CompleteTransaction both switch on it.
                transactionType = TransactionType.Save;
                RunTransaction();
            }
        }

        public void HandleControlBlocking()
        {
            // OK is enabled only when the header and body are non-empty and at least one tag is
            // checked. Whitespace-only text still counts as filled.
            okButton.Enabled = headerTextBox.Text != "" && bodyTextBox.Text != "" && selectionControl.Selection.Count != 0;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            HandleControlBlocking();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The null check skips raising Cancel when no handler is attached.
            if (Cancel != null)
            {
                Cancel(this, new EventArgs());
            }
        }
    }
}
