/*
 * Edits one gateway key: a table of name/value rows built from an XML string, plus priority,
 * threshold and flag inputs and an enabled checkbox that collapses or expands the control with a
 * timer-driven height animation. The XmlData setter parses the XML, fills the table, keeps the
 * parsed document and records starting values in a ChangesProcessing instance. The XmlData getter
 * rebuilds XML from the rows and records the current values there, so the setter must run before
 * any read. The Flags setter and the Priority setter suppress the events their checkboxes and text
 * box would otherwise raise, and IComparer orders controls by Priority.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

using ComponentFactory.Krypton.Toolkit;

using XPDataTable;

using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class GatewayKeyControl : UserControl, System.Collections.IComparer
    {
        /// <summary>
        /// Indexed by the int passed to ThresholdColors: 0 Normal, 1 CreditWarning, 2 Credit, 3
        /// Zero.
        /// </summary>
        private enum balanceStatus
        {
            Normal,
            CreditWarning,
            Credit,
            Zero
        }

        /// <summary>
        /// Cell indexes in each row, matching the column model's order of name, value and browse
        /// columns.
        /// </summary>
        private enum columnType
        {
            Name,
            Value,
            Button
        }

        /// <summary>
        /// Height in pixels of the collapsed control, also returned by getTargetHeight when the
        /// gateway is disabled.
        /// </summary>
        private const int minimizeHeight = 45;
        /// <summary>
        /// Pixels per second; at the timer's 50 ms interval each tick moves the height by 250
        /// pixels.
        /// </summary>
        private const double animationSpeed = 5000;

        private readonly bool animationEnabled = true;
        private readonly Color selectionColor = Color.FromArgb(205, 210, 210);
        private readonly ChangesProcessing changesProcessing;

        /// <summary>
        /// Height the animation moves toward; stays -1 until minimizeControl or maximizeControl
        /// first sets it.
        /// </summary>
        private int targetHeight = -1;
        /// <summary>
        /// Kept from the XmlData setter so the getter can copy its "tests" element back into the
        /// rebuilt XML.
        /// </summary>
        private XmlDocument originalDocument;
        private bool priorityTextchanged;
        private bool processFlags;
        /// <summary>
        /// Set when the loaded XML has a "tests" element; maximizeControl uses it to show the test
        /// button again.
        /// </summary>
        private bool tests;

        /// <summary>
        /// Column model and rows come from the designer and later XmlData; the table model must
        /// exist before XmlData is set, since the setter clears its rows.
        /// </summary>
        public GatewayKeyControl()
        {
            this.InitializeComponent();

            InterfaceSettings.PaintXpTable(this.dataTable);
            this.dataTable.HeaderRenderer = new GradientHeaderRenderer();
            this.dataTable.TableModel = new XPTableModel();

            this.changesProcessing = new ChangesProcessing();
            this.virtualAccountCheckBox.Enabled = RemoteServiceProvider.AllowSetGateProfilesVirtual;

            this.priorityLabel.Visible = this.priorityTextBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference);
            this.threshold1Label.Visible = threshold0Label.Visible =
            this.threshold1TextBox.Visible = threshold0TextBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference);
            this.allPaymentsCheckBox.Visible = this.forceCreditCheckBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.AllPaymentsMainKeys);
        }

        /// <summary>
        /// Filled by each XmlData read and replaced with an empty list by each XmlData write.
        /// </summary>
        public List<Changes> NewChanges
        {
            get { return this.changesProcessing.Changes; }
        }

        public Button TestButton { get { return this.testButton; } }
        public Button UpdateDictionaryButton { get { return this.updateDictionary; } }

        /// <summary>
        /// Detaches the CheckedChanged handler around the assignment, so no animation runs,
        /// OnEnabled is not raised and the table's enabled state is left unchanged.
        /// </summary>
        public bool GetewayEnabledWithoutAnimation
        {
            set
            {
                this.enabledCheckBox.CheckedChanged -= enabledCheckBox_CheckedChanged;
                this.enabledCheckBox.Checked = value;
                this.enabledCheckBox.CheckedChanged += enabledCheckBox_CheckedChanged;
            }
        }

        public bool GetewayEnabled
        {
            get { return this.enabledCheckBox.Checked; }
            set { this.enabledCheckBox.Checked = value; }
        }

        public string GatewayName
        {
            get { return this.groupBox1.Text; }
            set { this.groupBox1.Text = value; }
        }

        public int GatewayId { get; set; }

        /// <summary>
        /// Text that is not an integer yields 0.
        /// </summary>
        public int KeyId
        {
            get
            {
                int result = 0;
                try
                {
                    result = int.Parse(this.keyIDTextBox.Text);
                }
                catch
                {
                }

                return result;
            }

            set
            {
                this.keyIDTextBox.Text = value.ToString();
            }
        }

        /// <summary>
        /// Packs "major.minor" as major*1000 + minor; the fraction is parsed as an integer, so
        /// "2.5" and "2.05" both give 2005, and "3" gives 3000. Unparsable text keeps the default
        /// 99000.
        /// </summary>
        public int Priority
        {
            get
            {
                int priority = 99 * 1000;
                try
                {
                    int dividerIndex = this.priorityTextBox.Text.IndexOf('.');
                    if (dividerIndex != -1)
                    {
                        priority = 1000 * int.Parse(this.priorityTextBox.Text.Substring(0, dividerIndex)) + int.Parse(this.priorityTextBox.Text.Substring(dividerIndex + 1));
                    }
                    else
                    {
                        priority = 1000 * int.Parse(this.priorityTextBox.Text);
                    }
                }
                catch
                {
                }

                return priority;
            }

            set
            {
                // Values under 1000 are written as the plain number; otherwise 2005 becomes "2.5"
                // and 3000 becomes "3".
                if (value < 1000)
                {
                    this.priorityTextBox.Text = value.ToString();
                }
                else
                {
                    this.priorityTextBox.Text = (value / 1000) + ((value % 1000 == 0) ? "" : "." + (value % 1000));
                }

                // Writing Text raised TextChanged and set the flag; clearing it here keeps
                // programmatic changes from raising OnPriorityChanged on Leave.
                this.priorityTextchanged = false;
            }
        }

        /// <summary>
        /// Text that Tools.OtoF cannot convert yields 0.
        /// </summary>
        public double Threshold1
        {
            get
            {
                double result = 0;

                try
                {
                    result = Tools.OtoF(this.threshold1TextBox.Text);
                }
                catch
                {
                }

                return result;
            }

            set
            {
                // The cast truncates, so 12.9 is shown as "12".
                this.threshold1TextBox.Text = ((int)value).ToString();
            }
        }

        public double Threshold0
        {
            get
            {
                double result = 0;

                try
                {
                    result = Tools.OtoF(this.threshold0TextBox.Text);
                }
                catch
                {
                }

                return result;
            }

            set
            {
                this.threshold0TextBox.Text = ((int)value).ToString();
            }
        }

        public bool AllPaymentsToOneGate
        {
            get { return this.allPaymentsCheckBox.Checked; }
            set { this.allPaymentsCheckBox.Checked = value; }
        }

        /// <summary>
        /// Bit 4 is set when the virtual account box is unchecked, 8 when all payments is checked,
        /// 16 when force credit is checked; other bits are never produced.
        /// </summary>
        public int Flags
        {
            get
            {
                int flags = 0;
                if (!this.virtualAccountCheckBox.Checked)
                {
                    flags |= 4;
                }

                if (this.allPaymentsCheckBox.Checked)
                {
                    flags |= 8;
                }

                if (this.forceCreditCheckBox.Checked)
                {
                    flags |= 16;
                }

                return flags;
            }

            set
            {
                // Keeps allPaymentsCheckBox_CheckedChanged from raising OnAllPaymentsToOneGate
                // while boxes are set from data; the field starts false, so that event cannot fire
                // until Flags has been set once.
                this.processFlags = false;
                // Example: value 12 unchecks the virtual account box, checks all payments and
                // leaves force credit unchecked.
                this.virtualAccountCheckBox.Checked = (value & 1 << 2) == 0;
                this.allPaymentsCheckBox.Checked = (value & 1 << 3) != 0;
                this.forceCreditCheckBox.Checked = (value & 1 << 4) != 0;
                this.processFlags = true;
            }
        }

        public bool HighPriority
        {
            get { return this.highPriorityLabel.Visible; }
            set { this.highPriorityLabel.Visible = this.highPriorityPictureBox.Visible = value; }
        }

        /// <summary>
        /// Values outside 0 to 3 match no case and leave both colors unchanged.
        /// </summary>
        public int ThresholdColors
        {
            set
            {
                switch ((balanceStatus)value)
                {
                    case balanceStatus.Normal:
                        this.threshold0TextBox.BackColor = Color.White;
                        this.threshold1TextBox.BackColor = Color.White;
                        break;

                    case balanceStatus.CreditWarning:
                        this.threshold0TextBox.BackColor = Color.White;
                        this.threshold1TextBox.BackColor = Color.Pink;
                        break;

                    case balanceStatus.Credit:
                        this.threshold0TextBox.BackColor = Color.Pink;
                        this.threshold1TextBox.BackColor = Color.Pink;
                        break;

                    case balanceStatus.Zero:
                        this.threshold0TextBox.BackColor = Color.Red;
                        this.threshold1TextBox.BackColor = Color.Red;
                        break;
                }
            }
        }

        /// <summary>
        /// Reading has a side effect: each read adds every row's value and the enabled state to the
        /// change list.
        /// </summary>
        public string XmlData
        {
            get
            {
                var result = new XmlDocument();
                // Rows become children of a fresh root element in document order.
                result.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?><root></root>");

                foreach (Row rowLoop in this.dataTable.TableModel.Rows)
                {
                    // The element is named after the row's name cell, which is not editable and
                    // came from the loaded node name.
                    XmlNode newNode = result.CreateElement(rowLoop.Cells[0].Text);
                    newNode.InnerText = rowLoop.Cells[1].Text;

                    // Each row's Tag holds its source XmlNode, so attributes such as key, file or
                    // hint survive the round trip.
                    foreach (XmlAttribute attrib in ((XmlNode)rowLoop.Tag).Attributes)
                    {
                        newNode.Attributes.Append(result.CreateAttribute(attrib.Name)).Value = attrib.Value;
                    }

                    result.DocumentElement.AppendChild(newNode);

                    this.changesProcessing.ConstructChanges(this.GatewayName + ": " + rowLoop.Cells[0].Text, rowLoop.Cells[1].Text);
                }

                // The "tests" element was not turned into a row, so it is copied whole from the
                // stored document.
                if (this.originalDocument.DocumentElement["tests"] != null)
                {
                    result.DocumentElement.AppendChild(result.ImportNode(this.originalDocument.DocumentElement["tests"], true));
                }

                this.changesProcessing.ConstructChanges(this.GatewayName, this.GetewayEnabled ? Strings.SetText : Strings.ResetTest);

                return result.GetXmlWithDeclaration(Encoding.UTF8, false);
            }

            set
            {
                // Starting values are keyed by gateway name and by "gateway name: element name";
                // Dictionary.Add throws if two child elements share a name.
                this.changesProcessing.PreviousValues = new Dictionary<string, string>();
                this.changesProcessing.Changes = new List<Changes>();
                this.changesProcessing.PreviousValues.Add(this.GatewayName, this.GetewayEnabled ? Strings.SetText : Strings.ResetTest);

                this.originalDocument = new XmlDocument();
                this.originalDocument.LoadXml(value);

                this.dataTable.TableModel.Rows.Clear();
                this.testButton.Visible = false;
                foreach (XmlNode nodeLoop in this.originalDocument.DocumentElement.ChildNodes)
                {
                    // The "tests" element shows the test button but is not listed as a row.
                    if (nodeLoop.Name == "tests")
                    {
                        this.tests = true;
                        this.testButton.Visible = true;
                    }
                    else
                    {
                        // A key or file attribute makes the row file-backed: its value cell is
                        // disabled and the browse cell shows "..." and is enabled, so the value
                        // can only be loaded from a file.
                        bool isKeyFile = nodeLoop.Attributes["key"] != null || nodeLoop.Attributes["file"] != null;
                        string[] cellValues =
                        {
                            nodeLoop.Name,
                            nodeLoop.InnerText,
                            isKeyFile ? "..." : string.Empty
                        };

                        var row = new Row(cellValues);
                        row.Cells[2].Enabled = isKeyFile;
                        row.Cells[1].Enabled = !isKeyFile;

                        if (nodeLoop.Attributes["hint"] != null)
                        {
                            row.Cells[(int)columnType.Name].ToolTipText = nodeLoop.Attributes["hint"].Value;
                            row.Cells[(int)columnType.Value].ToolTipText = nodeLoop.Attributes["hint"].Value;
                        }

                        row.Tag = nodeLoop;

                        this.dataTable.TableModel.Rows.Add(row);

                        this.changesProcessing.PreviousValues.Add(this.GatewayName + ": " + row.Cells[0].Text, row.Cells[1].Text);
                    }
                }

                // Depends on GatewayId, so the id should be assigned before XmlData.
                this.updateDictionary.Visible = this.GatewayId == 70;

                // Shows or hides the table by the enabled state and sets the height at once,
                // without animation.
                this.fitTable();
            }
        }

        public bool Selected
        {
            // Selection is read back from the group box color, so any other color counts as not
            // selected.
            get { return this.groupBox1.BackColor == this.selectionColor; }
            set { this.groupBox1.BackColor = value ? this.selectionColor : Color.White; }
        }

        public event EventHandler OnEditComplete;

        public event EventHandler OnSelection;

        public event EventHandler OnEnabled;

        public event EventHandler OnPriorityChanged;

        public event EventHandler OnAllPaymentsToOneGate;

        /// <summary>
        /// Ascending by Priority; 2005 sorts before 3000.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            return ((GatewayKeyControl)x).Priority - ((GatewayKeyControl)y).Priority;
        }

        public override string ToString()
        {
            return string.Format("{0} (ID={1})", this.GatewayName, this.KeyId);
        }
        
        /// <summary>
        /// Repeats the constructor's visibility and enabled rules so they can be re-read from
        /// RemoteServiceProvider later.
        /// </summary>
        public void CorrectThresholds()
        {
            this.virtualAccountCheckBox.Enabled = RemoteServiceProvider.AllowSetGateProfilesVirtual;

            this.priorityLabel.Visible = this.priorityTextBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference);
            this.threshold1Label.Visible = this.threshold0Label.Visible =
            this.threshold1TextBox.Visible = this.threshold0TextBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference);
            this.allPaymentsCheckBox.Visible = this.forceCreditCheckBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.AllPaymentsMainKeys);
        }

        /// <summary>
        /// Acts only on enabled browse cells, which exist only in file-backed rows.
        /// </summary>
        private void dataTable_CellClick(object sender, CellMouseEventArgs e)
        {
            if (e.Column == (int)columnType.Button && e.Cell.Enabled)
            {
                try
                {
                    using (var fileDialog = new OpenFileDialog())
                    {
                        fileDialog.Filter = "Key file (*.*)|*.*";
                        fileDialog.Multiselect = false;
                        // Cancelling leaves the current value unchanged.
                        if (fileDialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        // The whole file is read as UTF-8 text into the row's value cell.
                        e.Cell.Row.Cells[(int)columnType.Value].Text = File.ReadAllText(fileDialog.FileName, Encoding.UTF8);
                    }
                }
                catch
                {
                    // Any failure, from the dialog or from reading the file, ends in this message
                    // and leaves the value unchanged.
                    MessageBox.Show(Resources.GatewayKeyControl_LoadingKeyError);
                }
           }
        }

        private void dataTable_EditingStopped(object sender, CellEditEventArgs e)
        {
            if (this.OnEditComplete != null)
            {
                this.OnEditComplete(this, new EventArgs());
            }
        }

        /// <summary>
        /// OnEnabled is raised only when the box becomes checked; unchecking raises nothing.
        /// </summary>
        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.enabledCheckBox.Checked)
            {
                this.maximizeControl();
                this.dataTable.Enabled = true;
                if (this.OnEnabled != null)
                {
                    this.OnEnabled(this, new EventArgs());
                }
            }
            else
            {
                this.minimizeControl();
                this.dataTable.Enabled = false;
            }
        }

        /// <summary>
        /// animationEnabled is readonly true, so the timer path runs; the other branch sets the
        /// height at once.
        /// </summary>
        private void minimizeControl()
        {
            this.targetHeight = minimizeHeight;
            if (this.animationEnabled)
            {
                this.animationTimer.Enabled = true;
            }
            else
            {
                this.dataTable.Visible = false;
                this.Height = this.targetHeight;
            }

            // These controls disappear immediately while the height is still shrinking.
            this.testButton.Visible = false;
            this.updateDictionary.Visible = false;
            this.threshold0Label.Visible = false;
            this.threshold0TextBox.Visible = false;
            this.threshold1Label.Visible = false;
            this.threshold1TextBox.Visible = false;
        }

        /// <summary>
        /// Expanded height is header height plus one row height per row plus 58; with a 30 pixel
        /// header, 3 rows and a 20 pixel row height that is 30 + 60 + 58 = 148.
        /// </summary>
        private int getTargetHeight()
        {
            return this.enabledCheckBox.Checked ? this.dataTable.ColumnModel.HeaderHeight + (this.dataTable.TableModel.Rows.Count * this.dataTable.ColumnModel.Table.RowHeight) + 58 : minimizeHeight;
        }

        private void fitTable()
        {
            if (this.enabledCheckBox.Checked)
            {
                this.dataTable.Visible = true;
                this.dataTable.Enabled = true;
            }
            else
            {
                this.dataTable.Visible = false;
                this.dataTable.Enabled = false;
            }

            this.Height = this.getTargetHeight();
        }

        private void maximizeControl()
        {
            this.targetHeight = this.getTargetHeight();

            // Shown before the animation starts so the table is revealed as the control grows.
            this.dataTable.Visible = true;
            if (this.animationEnabled)
            {
                this.animationTimer.Enabled = true;
            }
            else
            {
                this.dataTable.Visible = true;
                this.Height = this.targetHeight;
            }

            this.testButton.Visible = this.tests;
            this.updateDictionary.Visible = this.GatewayId == 70;
            this.threshold0TextBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference);
            this.threshold1TextBox.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference);
            this.threshold0Label.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference);
            this.threshold1Label.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference);
        }

        /// <summary>
        /// Moves the height one step toward targetHeight per tick and stops the timer on arrival.
        /// </summary>
        private void animationTimer_Tick(object sender, EventArgs e)
        {
            int currentHeight = this.Height;
            // When the height already equals the target, the step is downward, then clamped back
            // to the target in the same tick.
            int up = this.targetHeight - currentHeight > 0 ? 1 : -1;
            double partOfSecond = this.animationTimer.Interval / 1000.0;

            double d = animationSpeed * partOfSecond * up;

            // Example: growing from 45 toward 148, 45 + 250 = 295 is clamped to 148 and the
            // animation ends in one tick.
            currentHeight += (int)Math.Ceiling(d);
            if (up > 0)
            {
                currentHeight = Math.Min(this.targetHeight, currentHeight);
            }
            else
            {
                currentHeight = Math.Max(this.targetHeight, currentHeight);
                if (currentHeight == this.targetHeight)
                {
                    // The table is hidden only once the collapse finishes, so it stays drawn while
                    // the control shrinks.
                    this.dataTable.Visible = false;
                }
            }

            if (currentHeight == this.targetHeight)
            {
                this.animationTimer.Enabled = false;
                // If the box was checked again mid-collapse, this restores the table that the
                // shrink branch may have hidden.
                if (this.enabledCheckBox.Checked)
                {
                    this.dataTable.Visible = true;
                    this.dataTable.Enabled = true;
                }
            }

            this.Height = currentHeight;
        }

        /// <summary>
        /// Each mouse capture change toggles between the selection color and white, then notifies
        /// listeners.
        /// </summary>
        private void groupBox1_MouseCaptureChanged(object sender, EventArgs e)
        {
            this.groupBox1.BackColor = this.groupBox1.BackColor != this.selectionColor ? this.selectionColor : Color.White;
            if (this.OnSelection != null)
            {
                this.OnSelection(this, new EventArgs());
            }
        }

        private void GatewayKeyControl_Load(object sender, EventArgs e)
        {
            // Needs a parent at load time; the control is made 25 pixels narrower than it.
            this.Width = this.Parent.Width - 25;
        }

        private void priorityTextBox_Leave(object sender, EventArgs e)
        {
            // The flag is cleared only by the Priority setter, so after a user edit every later
            // Leave raises the event until Priority is assigned again.
            if (this.priorityTextchanged && this.OnPriorityChanged != null)
            {
                this.OnPriorityChanged(this, new EventArgs());
            }
        }

        private void priorityTextBox_TextChanged(object sender, EventArgs e)
        {
            this.priorityTextchanged = true;
        }

        private void allPaymentsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Raised only when the box becomes checked after Flags has been set at least once.
            if (this.processFlags && this.allPaymentsCheckBox.Checked && this.OnAllPaymentsToOneGate != null)
            {
                this.OnAllPaymentsToOneGate(this, new EventArgs());
            }
        }
    }
}
