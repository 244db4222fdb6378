/*
 * Lets the user create or edit one account through form fields that the public properties read and
 * write. Callers fill the combos with SetRoles and SetSubdealers, set captions, then call
 * UpdateTable. That runs a TableUpdate transaction, which loads the extra-info template once, lays
 * out the panel, and snapshots the current field values keyed by label caption. The OK button runs
 * a Save transaction that compares the fields with that snapshot to build a change list, then
 * calls AddAccount or UpdateAccount and raises OK on success. The shared transactionType field
 * tells both transaction overrides which job RunTransaction started.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using System.Linq;
using Elvilix.PaymentProcessing.Features;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class AccountEditControl : AsyncTransactionControl
    {
        public event EventHandler OK;
        public event EventHandler Cancel;
        /// <summary>
        /// Must be assigned before each RunTransaction call, because DoTransaction and
        /// CompleteTransaction branch on it and throw NotImplementedException for any other value.
        /// </summary>
        TransactionType transactionType;
        readonly ExtraInfoProcessing extraInfoProcessing;
        readonly ChangesProcessing changesProcessing;
        public bool LockPermissions;
        public bool EditAdmin;
        /// <summary>
        /// When true, Save calls AddAccount instead of UpdateAccount, login changes are not
        /// recorded, and every active subdealer is offered rather than only the current one.
        /// </summary>
        public bool AdditionMode;

        enum TransactionType
        {
            TableUpdate,
            Save
        };

        /// <summary>
        /// Write-only pass-through; the text is held by extraInfoProcessing, and Save reads it back
        /// from there after okButton_Click has saved the panel.
        /// </summary>
        public string ExtraInfoData { set { extraInfoProcessing.ExtraInfoData = value; } }

        /// <summary>
        /// Calls textChanged with null arguments so that fields left empty are colored and the OK
        /// button state is correct before the user types.
        /// </summary>
        public void UpdateTable()
        {
            creditTextBox.Enabled = RemoteServiceProvider.AllowModifyAccountCredit;
            textChanged(null, null);
            transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Set only through the AccountLogin setter, so UpdateAccount receives both the login the
        /// form was loaded with and the possibly edited one.
        /// </summary>
        string oldLogin = string.Empty;

        public AccountEditControl()
        {
            InitializeComponent();
            // Edits to the extra-info name fields rebuild nameTextBox through FIO_Changed.
            extraInfoProcessing = new ExtraInfoProcessing(extraInfoGroupBox)
            {
                TextChanged = FIO_Changed
            };
            changesProcessing = new ChangesProcessing();
        }

        public string AccountName
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }
        
        public double MaxCredit
        {
            // The text is parsed with Tools.OtoF; textChanged treats an exception from that call
            // as invalid input and disables OK, so Save only reads this after the text has parsed.
            get { return Tools.OtoF(creditTextBox.Text); }
            set { creditTextBox.Text = Tools.FtoS(value); }
        }

        public int RoleId
        {
            // Requires a selected role; textChanged keeps OK disabled while SelectedIndex is -1.
            get { return ((RoleNode)comboRoles.SelectedItem).RoleId; }

            // Linear search by id; if no item matches, the current selection is left unchanged.
            set
            {
                foreach (RoleNode item in comboRoles.Items)
                {
                    if (item.RoleId == value)
                    {
                        comboRoles.SelectedItem = item;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Each row must have an int RoleId and a string Name column; the nodes are sorted by
        /// ordinal name comparison through RoleNode.CompareTo.
        /// </summary>
        public void SetRoles(DataTable roles)
        {
            List<RoleNode> tmpRoles = new List<RoleNode>();

            foreach (DataRow row in roles.Rows)
            {
                tmpRoles.Add(new RoleNode(row));
            }

            tmpRoles.Sort();

            comboRoles.Items.Clear();

            comboRoles.Items.AddRange(tmpRoles.ToArray());

            comboRoles.SelectedItem = 0;
        }

        public string AccountLogin
        {
            get { return loginTextBox.Text; }
            set 
            {
                oldLogin = value;
                loginTextBox.Text = value; 
            }
        }
        public string AccountPassword
        {
            get { return passwordTextBox.Text; }
            set { passwordTextBox.Text = value; }
        }

        public bool AccountBlocked
        {
            get { return blockAccountCheckBox.Checked; }
            set { blockAccountCheckBox.Checked = value; }
        }

        public int SubdealerId
        {
            get; 
            set;
        }

        /// <summary>
        /// Depth-first walk of the subdealer tree. In addition mode every active node is added in
        /// pre-order and the one matching subdealerId is selected. In edit mode only the matching
        /// node is added, if it is active, and the walk stops below it. For example, editing with
        /// id 7 lists just node 7 and leaves the combo disabled.
        /// </summary>
        void subSetSubdealers(SubdealerNode node, int subdealerId)
        {
            bool subdealerEq = (subdealerId == node.subdealerID);
            if ((AdditionMode || subdealerEq) && (int)node.row["Active"] != 0)
            {
                comboSubdealers.Items.Add(node);
            }
            if (subdealerEq)
            {
                comboSubdealers.SelectedItem = node;
                if (!AdditionMode)
                    return;
            }

            foreach (SubdealerNode child in node.children)
            {
                subSetSubdealers(child, subdealerId);
            }
        }

        /// <summary>
        /// SubdealerId must be set beforehand because it picks the selection; selecting an item
        /// then writes the id back through comboSubdealers_SelectedIndexChanged.
        /// </summary>
        public void SetSubdealers(SubdealerNode node)
        {
            comboSubdealers.Items.Clear();
            subSetSubdealers(node, SubdealerId);

            // Only one choice means nothing to change, so the combo is disabled.
            comboSubdealers.Enabled = comboSubdealers.Items.Count > 1;

            if (comboSubdealers.SelectedItem == null)
                comboSubdealers.SelectedItem = comboSubdealers.Items[0];

        }

        protected override Control GagParent { get { return this; } }

        protected override void DoTransaction()
        {
            base.DoTransaction();
            switch (transactionType)
            {
                case TransactionType.TableUpdate:
                    // The template is fetched only while it is still empty, so repeated
                    // UpdateTable calls do not fetch it again.
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.DealerInformationAsStringProperty) && extraInfoProcessing.ExtraInfoTemplate == string.Empty)
                    {
                        extraInfoProcessing.ExtraInfoTemplate = RemoteServiceProvider.Bridge.GetExtraInfoTemplate(RemoteServiceProvider.ClientId, ExtraInfoType.Account);
                    }
                    break;
                case TransactionType.Save:
                    // A fresh list on each save. The keys passed to ConstructChanges are the label
                    // captions, which must match the PreviousValues keys recorded after
                    // TableUpdate.
                    changesProcessing.Changes = new List<Changes>();
                    changesProcessing.ConstructChanges(subdealerLabel.Text, comboSubdealers.Text);
                    if (!RemoteServiceProvider.FeatureIsAllowed(Feature.DealerInformationAsStringProperty))
                        changesProcessing.ConstructChanges(nameLabel.Text, AccountName);
                    if (!AdditionMode)
                        changesProcessing.ConstructChanges(loginLabel.Text, AccountLogin);
                    // Password is the only field passed with the extra true flag.
                    changesProcessing.ConstructChanges(passwordLabel.Text, AccountPassword, true);
                    changesProcessing.ConstructChanges(roleLabel.Text, comboRoles.Text);
                    changesProcessing.ConstructChanges(creditLabel.Text, creditTextBox.Text);
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.DealerInformationAsStringProperty))
                    {
                        changesProcessing.Changes.AddRange(extraInfoProcessing.GetChanges());
                    }
                    if (AdditionMode)
                    {
                        RemoteServiceProvider.Bridge.AddAccount(RemoteServiceProvider.ClientId, nameTextBox.Text, loginTextBox.Text, AccountPassword, RoleId, SubdealerId,
                                                                extraInfoProcessing.ExtraInfoData, changesProcessing.Changes, MaxCredit);
                    }
                    else
                    {
                        // The blocked flag is inverted for the call: checked sends 0, unchecked
                        // sends 1.
                        RemoteServiceProvider.Bridge.UpdateAccount(RemoteServiceProvider.ClientId, SubdealerId, AccountName, oldLogin, AccountLogin, AccountPassword, RoleId, 
                                                                   extraInfoProcessing.ExtraInfoData, (AccountBlocked ? 0 : 1), changesProcessing.Changes, MaxCredit);
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);            
            switch (transactionType)
            {
                case TransactionType.TableUpdate:
                    if (extraInfoProcessing.ExtraInfoTemplate != string.Empty)
                    {
                        // Passes the vertical step between the subdealer and name rows, and the X
                        // of the input column, so extra fields line up with the main ones.
                        extraInfoProcessing.LoadExtraInfoPanel(nameTextBox.Location.Y - comboSubdealers.Location.Y, nameTextBox.Location.X);
                    }
                    else
                    {
                        // With no template the extra-info area stays empty, and the row height
                        // becomes the main group box height plus 100.
                        tableLayoutPanel.RowStyles[1].Height = mainGroupBox.Size.Height + 100;
                    }
                    // Both buttons go 10 px below the extra-info box, e.g. box at Y 200 with
                    // height 150 gives Y 360; the next line moves Cancel 110 px to the right of
                    // OK.
                    okButton.Location = cancelButton.Location = new Point(okButton.Location.X, extraInfoGroupBox.Location.Y + extraInfoGroupBox.Size.Height + 10);
                    cancelButton.Location = new Point(okButton.Location.X + 110, okButton.Location.Y);
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.DealerInformationAsStringProperty))
                    {
                        nameTextBox.Enabled = false;
                    }
                    // Snapshot that later saves diff against. Dictionary.Add throws on a duplicate
                    // key, so the label captions must be distinct. Captions changed after this
                    // point, such as by SetCaptions, no longer match the keys.
                    changesProcessing.PreviousValues = new Dictionary<string, string>
                    {
                        { subdealerLabel.Text, comboSubdealers.Text }
                    };
                    if (!RemoteServiceProvider.FeatureIsAllowed(Feature.DealerInformationAsStringProperty))
                        changesProcessing.PreviousValues.Add(nameLabel.Text, AccountName);
                    changesProcessing.PreviousValues.Add(loginLabel.Text, AccountLogin);
                    changesProcessing.PreviousValues.Add(passwordLabel.Text, AccountPassword);
                    changesProcessing.PreviousValues.Add(roleLabel.Text, comboRoles.Text);
                    changesProcessing.PreviousValues.Add(creditLabel.Text, creditTextBox.Text);
                    break;
                case TransactionType.Save:
                    // Failed saves raise nothing, so the host keeps the control open.
                    if (successFlag)
                        OK?.Invoke(this, new EventArgs());
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        void okButton_Click(object sender, EventArgs e)
        {
            // Saved first so ExtraInfoData and the extra-info changes reflect the user's edits
            // when DoTransaction reads them.
            extraInfoProcessing.SaveExtraInfoPanel();
            transactionType = TransactionType.Save;
            RunTransaction();
        }

        /// <summary>
        /// Overall form validation despite the local's name: credit must parse, a role must be
        /// chosen, login and password must be non-empty, and with the string-property feature the
        /// name and last-name fields must be filled. Each invalid field turns light pink, and OK is
        /// enabled only if all checks pass.
        /// </summary>
        void textChanged(object sender, EventArgs e)
        {
            bool numberCorrect = true;

            try
            {
                Tools.OtoF(creditTextBox.Text);
                creditTextBox.BackColor = Color.White;
            }
            catch
            {
                creditTextBox.BackColor = Color.LightPink;
                numberCorrect = false;
            }

            if (comboRoles.SelectedIndex == -1)
            {
                comboRoles.BackColor = Color.LightPink;
                numberCorrect = false;
            }
            else
            {
                comboRoles.BackColor = Color.White;
            }

            if (loginTextBox.Text == string.Empty)
            {
                loginTextBox.BackColor = Color.LightPink;
                numberCorrect = false;
            }
            else
            {
                loginTextBox.BackColor = Color.White;
            }

            if (passwordTextBox.Text == string.Empty)
            {
                passwordTextBox.BackColor = Color.LightPink;
                numberCorrect = false;
            }
            else
            {
                passwordTextBox.BackColor = Color.White;
            }

            if (RemoteServiceProvider.FeatureIsAllowed(Feature.DealerInformationAsStringProperty))
            {
                // Father's name is optional here; fields without a text box are skipped.
                string[] mandatoryOutlets = { "name", "lastname" };
                foreach (var field in mandatoryOutlets)
                {
                    TextBox fioTextBox = extraInfoProcessing.GetTextBox(field);
                    if (fioTextBox != null)
                    {
                        if (fioTextBox.Text == string.Empty)
                        {
                            fioTextBox.BackColor = Color.LightPink;
                            numberCorrect = false;
                        }
                        else
                        {
                            fioTextBox.BackColor = Color.White;
                        }
                    }
                }
            }

            okButton.Enabled = numberCorrect;
        }

        /// <summary>
        /// Builds a short display name from the extra-info fields. For example, lastname "smith",
        /// name "john", fathername "paul" gives "Smith J. P.". The father's-name initial appears
        /// only when a first name is present.
        /// </summary>
        void FIO_Changed(object sender, EventArgs e)
        {
            var lastName = extraInfoProcessing.GetFieldData("lastname");
            var name = extraInfoProcessing.GetFieldData("name");
            var fathername = extraInfoProcessing.GetFieldData("fathername");
            nameTextBox.Text = (lastName != string.Empty ? lastName.Substring(0, 1).ToUpper() + lastName.Substring(1) + " " : "") + 
                               (name != string.Empty ? name.Substring(0, 1).ToUpper() + ". " : "") +
                               (fathername != string.Empty && name != string.Empty ? fathername.Substring(0, 1).ToUpper() + "." : "");
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            Cancel?.Invoke(this, new EventArgs());
        }

        void comboSubdealers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection maps to id 0.
            SubdealerId = ((SubdealerNode)comboSubdealers.SelectedItem)?.subdealerID ?? 0;
        }

        /// <summary>
        /// Only the subdealer caption comes from interface settings; after it changes width, all
        /// labels are realigned.
        /// </summary>
        public void SetCaptions()
        {
            subdealerLabel.Text = InterfaceSettings.GetText(Caption.Subdealer, true) + ":";
            alignLabels(InterfaceSettings.LabelOffset);
        }

        /// <summary>
        /// Right-aligns every Krypton label so it ends offset px left of the input column. For
        /// example, nameTextBox X 150, offset 5 and label width 60 give X 85.
        /// </summary>
        void alignLabels(int offset)
        {
            foreach (var control in mainGroupBox.Controls)
            {
                if (control is KryptonLabel label)
                {
                    label.Location = new Point(nameTextBox.Location.X - offset - label.Size.Width, label.Location.Y);
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            centerTableLayoutPanel();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            centerTableLayoutPanel();
        }

        /// <summary>
        /// Centers the table when it fits the width, e.g. Width 800 and table width 600 give X 100.
        /// If it is taller than the control it is pinned to the top so the first rows stay visible.
        /// When it is wider but not taller, its location is left alone.
        /// </summary>
        void centerTableLayoutPanel()
        {
            if (tableLayoutPanel.Width <= Width)
            {
                tableLayoutPanel.Location = new Point((Width - tableLayoutPanel.Width) / 2, (Height - tableLayoutPanel.Height) / 2);
            }
            if (tableLayoutPanel.Height > Height)
            {
                tableLayoutPanel.Location = new Point((Width - tableLayoutPanel.Width) / 2, 0);
            }
        }

        /// <summary>
        /// Combo item whose display text is the role name; CompareTo assumes the other object is
        /// also a RoleNode.
        /// </summary>
        public class RoleNode : IComparable
        {
            public int RoleId;
            public string RoleName;

            public RoleNode(DataRow row)
            {
                RoleId = (int)row["RoleId"];
                RoleName = (string)row["Name"];
            }

            public override string ToString()
            {
                return RoleName;
            }

            public int CompareTo(object another)
            {
                return string.CompareOrdinal(ToString(), ((RoleNode)another).ToString());
            }
        }
    }
}
