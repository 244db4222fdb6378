/*
 * Builds a form of labelled text boxes and combo boxes inside a group box from an XML template
 * merged with the current XML data, then turns the edited values back into XML and records what
 * changed. LoadExtraInfoPanel merges template and data, adds one label and one input per template
 * child, and binds combo data only after every row exists. SaveExtraInfoPanel walks the group
 * box's controls in the order they were added and pairs each input with the label just before it.
 * Address (KLADR) combos store their selected ids in CurrentKladrData. UpdatePaydeskId sends those
 * ids, together with the phone and building fields, to request a paydesk id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Keeps the panel state between loading and saving: the group box it fills, references to the
    /// controls for three named fields, and the KLADR tables and ids.
    /// </summary>
    class ExtraInfoProcessing : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the values captured while the panel is built and the change list built on save,
        /// which GetChanges returns.
        /// </summary>
        private readonly ChangesProcessing _changesProcessing;
        /// <summary>
        /// XML whose root children are matched to template fields by element name.
        /// SaveExtraInfoPanel replaces it with rebuilt XML, or with null when the panel is hidden.
        /// </summary>
        public string ExtraInfoData;
        /// <summary>
        /// An empty template gives an empty panel. LoadExtraInfoPanel also resets it to empty on
        /// any failure, which makes SaveExtraInfoPanel return without touching ExtraInfoData.
        /// </summary>
        public string ExtraInfoTemplate = "";
        private readonly GroupBox extraInfoGroupBox;
        /// <summary>
        /// Rows hidden from non-admin users. A row matches when a list entry contains its element
        /// name, ignoring case. A field named "login" would therefore be hidden as well, because
        /// "osmp_login" contains it.
        /// </summary>
        static readonly List<string> OsmpExtraFieldsToHide = new List<string>
        {
            "osmp_login",
            "osmp_psw",
            "osmp_point_id",
            "drive_sn",
            "sim_prv_id",
            "euro_id"
        };
        /// <summary>
        /// Decides which template elements are address-level combos. Their items come from
        /// KladrTables instead of a datasource file, and on save they also get an "id" attribute.
        /// </summary>
        public static Dictionary<string, KladrLevels> KladrLevelParamNameMap = new Dictionary<string, KladrLevels>
        {
            {"kladrRegion", KladrLevels.Region},
            {"kladrSubRegion", KladrLevels.SubRegion},
            {"kladrDistrict", KladrLevels.District},
            {"kladrCity", KladrLevels.City},
            {"kladrStreet", KladrLevels.Street}
        };
        /// <summary>
        /// One table per address level, read through its "Title" and "Id" columns, with Id cast to
        /// int. They start empty, so a level combo has no items unless its table is filled before
        /// LoadExtraInfoPanel runs.
        /// </summary>
        public Dictionary<KladrLevels, DataTable> KladrTables = new Dictionary<KladrLevels, DataTable>
        {
            {KladrLevels.Region, new DataTable()},
            {KladrLevels.SubRegion, new DataTable()},
            {KladrLevels.District, new DataTable()},
            {KladrLevels.City, new DataTable()},
            {KladrLevels.Street, new DataTable()}
        };

        /// <summary>
        /// Backing field for PaydeskIdAssigned. CheckPaydeskId writes it directly when no paydesk
        /// field exists, so no notification is raised in that case.
        /// </summary>
        private bool paydeskIdAssigned;
        /// <summary>
        /// Attached to address combos only after their data is bound and selected, so the initial
        /// binding does not raise it. clearComboBox and updateComboBox detach it while they rebind.
        /// </summary>
        public EventHandler SelectedIndexChanged;
        /// <summary>
        /// Attached to every input row. The current delegate value is captured at attach time, so
        /// it must be assigned before LoadExtraInfoPanel.
        /// </summary>
        public EventHandler SomeControlTextChanged;
        /// <summary>
        /// Attached to every text box during loading, and captured the same way as the other
        /// handlers.
        /// </summary>
        public EventHandler TextChanged;

        /// <summary>
        /// The group box is owned by this object: loading clears all its children and resizes it.
        /// </summary>
        public ExtraInfoProcessing(GroupBox extraInfoGroupBox)
        {
            this.extraInfoGroupBox = extraInfoGroupBox;
            _changesProcessing = new ChangesProcessing();
            CurrentKladrData = new KladrData();
            PaydeskIdAssigned = false;
        }

        /// <summary>
        /// Set only when the template has a "building" field, and null until then. UpdatePaydeskId
        /// reads its Text.
        /// </summary>
        public Control Building { get; private set; }

        /// <summary>
        /// Set only when the template has a "contactPhone" field, and null until then.
        /// UpdatePaydeskId reads its Text.
        /// </summary>
        public Control ContactPhone { get; private set; }

        /// <summary>
        /// Filled by the deferred combo actions in LoadExtraInfoPanel, one id per address level
        /// that has a matching selection.
        /// </summary>
        public KladrData CurrentKladrData { get; set; }

        /// <summary>
        /// The read-only text box for the "paydeskid" field. It is null when the template has no
        /// such field.
        /// </summary>
        public Control PaydeskId { get; private set; }

        /// <summary>
        /// The setter raises a change notification only when the value actually flips, and it
        /// raises it under the name of the inverse property PaydeskIdUnassigned.
        /// </summary>
        public bool PaydeskIdAssigned
        {
            get { return paydeskIdAssigned; }
            set
            {
                if (paydeskIdAssigned == value) return;
                paydeskIdAssigned = value;
                OnPropertyChanged("PaydeskIdUnassigned");
            }
        }

        /// <summary>
        /// Inverse of PaydeskIdAssigned, meant for binding. Assigning to it has no effect.
        /// </summary>
        public bool PaydeskIdUnassigned
        {
            get { return !PaydeskIdAssigned; }
            set { }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Recomputes the flag from the paydesk field's text: empty or missing text means
        /// unassigned.
        /// </summary>
        public void CheckPaydeskId()
        {
            if (PaydeskId == null)
            {
                paydeskIdAssigned = false;
                return;
            }

            PaydeskIdAssigned = !string.IsNullOrEmpty(PaydeskId.Text);
        }

        /// <summary>
        /// Detaches the shared handler while the items are removed, so clearing raises no
        /// SelectedIndexChanged to it, then attaches it again.
        /// </summary>
        private void clearComboBox(ComboBox combo)
        {
            combo.SelectedIndexChanged -= SelectedIndexChanged;
            combo.DataSource = null;
            combo.Items.Clear();
            combo.SelectedIndexChanged += SelectedIndexChanged;
        }

        /// <summary>
        /// The button's Tag holds the password-mask text box it was created for. The new text is no
        /// longer "*****", so saving writes it instead of the stored Tag value.
        /// </summary>
        private void generateButtonClick(object sender, EventArgs e)
        {
            ((sender as KryptonButton).Tag as TextBox).Text = Tools.GeneratePassword(1, 6);
        }

        public List<Changes> GetChanges()
        {
            return _changesProcessing.Changes;
        }

        /// <summary>
        /// Throws ArgumentException when the control is not a T. Inside LoadExtraInfoPanel this
        /// lands in its catch block.
        /// </summary>
        private T GetControl<T>(Control control) where T : Control
        {
            if (!(control is T))
            {
                throw new ArgumentException(string.Format("Неверно инициализирован тип контрола. Ожидается тип {0}",
                    typeof(T)));
            }
            return (T)control;
        }

        /// <summary>
        /// Searches only the direct children of the group box and returns the text of the first
        /// text box or combo with that name. It returns an empty string when none matches.
        /// </summary>
        public string GetFieldData(string name)
        {
            foreach (Control control in extraInfoGroupBox.Controls)
            {
                var it = control as TextBox;
                if (it != null)
                {
                    if (it.Name != name) continue;
                    return it.Text;
                }
                var cb = control as ComboBox;
                if (cb == null || cb.Name != name) continue;
                return cb.Text;
            }
            return "";
        }

        /// <summary>
        /// Returns the first direct child text box with that name, or null.
        /// </summary>
        public TextBox GetTextBox(string name)
        {
            foreach (var control in extraInfoGroupBox.Controls)
            {
                var textBox = control as TextBox;
                if (textBox != null && textBox.Name == name)
                {
                    return textBox;
                }
            }
            return null;
        }

        /// <summary>
        /// delta is the row height step, and offset is the x position of the inputs (0 means 260).
        /// With a group box 600 wide, each input is 600/2 - 40 = 260 wide, and a label 120 wide
        /// starts at 260 - 10 - 120 = 130.
        /// </summary>
        public void LoadExtraInfoPanel(int delta, int offset)
        {
            // Top margin; row i (without multiline rows) sits at y = i * delta + 20.
            int x = 20;

            if (offset == 0) offset = 260;
            int controlXSize = extraInfoGroupBox.Size.Width/2 - 40;
            // Removes the previous rows, so each load rebuilds the whole panel.
            extraInfoGroupBox.Controls.Clear();
            var el = new XmlDocument();
            try
            {
                // An empty or malformed template makes LoadXml throw here, which falls into the
                // catch block below.
                el = MergeExtraInfoDataWithTemplate();
                // Keyed by label text: two rows with the same label make Add throw, and the load
                // ends in the catch block.
                _changesProcessing.PreviousValues = new Dictionary<string, string>();
                if (el.DocumentElement.ChildNodes.Count > 0)
                {
                    int y = 0;
                    // Combo binding, selection and the capture of combo values are collected here
                    // and run after every row exists, as the existing note at the end of the loop
                    // insists.
                    List<Action> toDoAtEnd = new List<Action>();

                    for (int i = 0; i < el.DocumentElement.ChildNodes.Count; i++)
                    {
                        var n = el.DocumentElement.ChildNodes.Item(i);

                        var lb = new KryptonLabel();
                        extraInfoGroupBox.Controls.Add(lb);

                        Control tb;
                        // Only controltype="combo" gives a combo box; any other value, or no
                        // attribute, gives a text box.
                        if (n.Attributes["controltype"] != null && n.Attributes["controltype"].Value == "combo")
                        {
                            tb = new ComboBox();
                        }
                        else
                        {
                            tb = new TextBox();
                        }

                        extraInfoGroupBox.Controls.Add(tb);

                        // The paydesk field must be a text box; a combo here fails the cast and
                        // ends the load in the catch block.
                        if (n.Name == "paydeskid")
                        {
                            ((TextBox)tb).ReadOnly = true;

                            PaydeskId = tb;
                        }
                        else if (n.Name == "contactPhone")
                        {
                            ContactPhone = tb;
                        }
                        else if (n.Name == "building")
                        {
                            Building = tb;
                        }

                        lb.AutoSize = true;
                        lb.TabStop = false;
                        lb.Size = new Size(120, 15);
                        // The label text with its trailing colon is also the key later used for
                        // previous values and for changes.
                        lb.Text = n["name"].InnerText + ":";
                        lb.PaletteMode = PaletteMode.Global;
                        lb.LabelStyle = LabelStyle.NormalControl;
                        lb.Location = new Point(offset - 10 - lb.Size.Width, y + x);

                        // Password-mask fields are read-only. Their real value is shown only to
                        // users allowed to view terminal passwords; others see "*****" with the
                        // value kept in Tag. The generate button is enabled only for the same
                        // users.
                        if (n.Name == "short_service_menu_password_mask" || n.Name == "service_menu_password_mask")
                        {
                            var textBox = GetControl<TextBox>(tb);
                            textBox.ReadOnly = true;
                            textBox.Size = new Size(controlXSize - 100, 20);

                            string rawMask = "";
                            // A field without a "value" child gets an empty mask.
                            try
                            {
                                rawMask = n["value"].InnerText;
                            }
                            catch
                            {
                            }

                            if (RemoteServiceProvider.AllowViewTerminalPasswords)
                            {
                                textBox.Text = rawMask;
                            }
                            else
                            {
                                textBox.Text = "*****";
                                textBox.Tag = rawMask;
                            }

                            var button = new KryptonButton();
                            extraInfoGroupBox.Controls.Add(button);
                            button.Size = new Size(controlXSize - 100, 22);
                            button.Location = new Point(offset + 100, y + x - 2);
                            button.Text = Resources.ExtraInfoProcessing_ButtonText;
                            button.Tag = textBox;
                            button.Click += generateButtonClick;
                            button.Enabled = RemoteServiceProvider.AllowViewTerminalPasswords;
                        }
                        else if (n.Attributes["secure"] != null && n.Attributes["secure"].Value.Equals("true", StringComparison.OrdinalIgnoreCase))
                        {
                            string rawValue = "";
                            try
                            {
                                rawValue = n["value"].InnerText;
                            }
                            catch
                            {
                            }

                            var textBox = GetControl<TextBox>(tb);
                            textBox.Size = new Size(controlXSize, 20);
                            textBox.PasswordChar = '*';
                            textBox.UseSystemPasswordChar = true;
                            textBox.Tag = rawValue;
                            textBox.Text = "*****";
                            textBox.Enter += (object s, EventArgs e) => { textBox.Text = (string)textBox.Tag; };
                            textBox.Leave += (object s, EventArgs e) =>
                            {
                                textBox.Tag = textBox.Text;
                                textBox.Text = "*****";
                            };
                        }
                        else
                        {
                            // Plain field: a text box gets the "value" child text, or stays empty
                            // when there is none.
                            tb.Size = new Size(controlXSize, 20);
                            if (tb is TextBox)
                            {
                                var textBox = GetControl<TextBox>(tb);
                                try
                                {
                                    textBox.Text = n["value"].InnerText;
                                }
                                catch
                                {
                                }
                            }
                            else if (tb is ComboBox)
                            {
                                var comboBox = GetControl<ComboBox>(tb);
                                // This combo only allows picking from its list. Each selection
                                // copies its value into a control named "okato" found anywhere
                                // under the group box; nothing is copied unless exactly one such
                                // control exists.
                                if (n.Name == "subjectKliko")
                                {
                                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                                    comboBox.SelectedIndexChanged += (s, e) =>
                                    {
                                        var okatoControl = extraInfoGroupBox.Controls.Find("okato", true);
                                        if (okatoControl == null || okatoControl.Length != 1) return;
                                        GetControl<TextBox>(okatoControl[0]).Text = comboBox.SelectedValue as string;
                                    };
                                }

                                // The datasource attribute is a location passed to
                                // XmlDocument.Load. Without it the document stays empty.
                                var xmlDataSource = new XmlDocument();
                                if (n.Attributes["datasource"] != null)
                                    xmlDataSource.Load(n.Attributes["datasource"].Value);
                                // membername and valuename name the child elements of each
                                // datasource row that supply the shown text and the stored value.
                                string memberName = string.Empty;
                                if (n.Attributes["membername"] != null)
                                    memberName = n.Attributes["membername"].Value;
                                string valueName = string.Empty;
                                if (n.Attributes["valuename"] != null)
                                    valueName = n.Attributes["valuename"].Value;

                                // These member names match the anonymous items built for
                                // non-address combos below.
                                comboBox.ValueMember = "value";
                                comboBox.DisplayMember = "name";
                                // Address-level combos take their items from the in-memory table
                                // for their level and ignore the datasource attributes.
                                if (KladrLevelParamNameMap.ContainsKey(n.Name))
                                {
                                    var dt = KladrTables[KladrLevelParamNameMap[n.Name]];
                                    if (dt != null)
                                    {
                                        // A snapshot of the table sorted by title, taken now.
                                        // Later changes to the table reach the combo only through
                                        // UpdateComboBoxes.
                                        var comboBoxSource =
                                            dt.Select()
                                                .Select(
                                                    row =>
                                                        new NameIdPair
                                                        {
                                                            Name = row["Title"].ToString(),
                                                            Id = (int)row["Id"]
                                                        })
                                                .OrderBy(pair => pair.Name)
                                                .ToArray();
                                        // Binds the items, then selects the item whose title
                                        // equals the merged value text and stores its Id for that
                                        // level in CurrentKladrData. When nothing matches, the
                                        // stored id is left unchanged. The shared handler is
                                        // attached last, so this initial selection does not raise
                                        // it.
                                        toDoAtEnd.Add(() =>
                                        {
                                            comboBox.DataSource = comboBoxSource;
                                            var currentKladrLevel = KladrLevelParamNameMap[n.Name];
                                            if (n["value"] != null)
                                                comboBox.SelectedItem =
                                                    comboBoxSource.FirstOrDefault(n1 => n1.Name == n["value"].InnerText);
                                            if (comboBox.SelectedItem != null)
                                            {
                                                var id = ((NameIdPair)comboBox.SelectedItem).Id;
                                                switch (currentKladrLevel)
                                                {
                                                    case KladrLevels.Region:
                                                        CurrentKladrData.RegionId = id;
                                                        break;
                                                    case KladrLevels.SubRegion:
                                                        CurrentKladrData.SubRegionId = id;
                                                        break;
                                                    case KladrLevels.District:
                                                        CurrentKladrData.DistrictId = id;
                                                        break;
                                                    case KladrLevels.City:
                                                        CurrentKladrData.CityId = id;
                                                        break;
                                                    case KladrLevels.Street:
                                                        CurrentKladrData.StreetId = id;
                                                        break;
                                                }
                                            }
                                            comboBox.SelectedIndexChanged += SelectedIndexChanged;
                                        });
                                    }
                                }
                                else
                                {
                                    // Items come from the children of the datasource's "Table"
                                    // element. Without a datasource that element is null and the
                                    // load ends in the catch block. A row missing the member or
                                    // value child fails the same way.
                                    var comboBoxSource = xmlDataSource["Table"].ChildNodes.Cast<XmlNode>()
                                        .Select(
                                            n1 =>
                                                new
                                                {
                                                    name = n1[memberName].InnerText,
                                                    value = n1[valueName].InnerText,
                                                    isdefault =
                                                        n1.Attributes["default"] != null &&
                                                        n1.Attributes["default"].Value.Equals("true",
                                                            StringComparison.OrdinalIgnoreCase)
                                                })
                                        .OrderBy(item => item.name)
                                        .ToArray();

                                    // Selects the item whose display name equals the stored value.
                                    // When the field has no value, it selects the first row marked
                                    // default="true", or nothing.
                                    toDoAtEnd.Add(() =>
                                    {
                                        comboBox.DataSource = comboBoxSource;
                                        if (n["value"] != null)
                                            comboBox.SelectedItem =
                                                comboBoxSource.FirstOrDefault(n1 => n1.name == n["value"].InnerText);
                                        else
                                            comboBox.SelectedItem =
                                                comboBoxSource.FirstOrDefault(n1 => n1.isdefault);
                                    });
                                }
                            }
                        }
                        // The element name becomes the control name, which SaveExtraInfoPanel uses
                        // as the output element name and GetFieldData and GetTextBox search by.
                        tb.Location = new Point(offset, y + x);
                        tb.Name = n.Name;

                        // Only the input is hidden, not its label. SaveExtraInfoPanel reads hidden
                        // controls too, so the rent value is still written back.
                        if (tb.Name == "rent" && !RemoteServiceProvider.AllowModifyTerminalRent)
                            tb.Visible = false;

                        // Marks the paydesk id as assigned when the loaded field already has text.
                        if (tb.Name == "paydeskid" && !string.IsNullOrEmpty(tb.Text))
                        {
                            PaydeskIdAssigned = true;
                        }

                        if (tb is TextBox)
                        {
                            var textBox = GetControl<TextBox>(tb);
                            textBox.TextChanged += TextChanged;

                            // A multiline row grows by two extra steps. With delta 25 the box is
                            // 20 + 50 = 70 high, and the next row starts 75 lower instead of 25.
                            if (n.Attributes["type"] != null)
                                if (n.Attributes["type"].Value == "multiline")
                                {
                                    textBox.Multiline = true;
                                    textBox.ScrollBars = ScrollBars.Vertical;
                                    for (int j = 0; j < 2; j++)
                                    {
                                        textBox.Height += delta;
                                        y += delta;
                                    }
                                }
                            // A masked box stores its real value from Tag, so an untouched masked
                            // field compares equal on save.
                            _changesProcessing.PreviousValues.Add(lb.Text,
                                textBox.Text == "*****" && textBox.Tag != null ? (string)textBox.Tag : textBox.Text);
                        }
                        else if (tb is ComboBox)
                        {
                            var comboBox = GetControl<ComboBox>(tb);

                            // Deferred so that the captured value is the text after binding and
                            // selection, not the empty text of an unbound combo.
                            toDoAtEnd.Add(() => _changesProcessing.PreviousValues.Add(lb.Text, comboBox.Text));
                        }

                        // Advances to the next row; multiline rows have already added their extra
                        // height.
                        y += delta;

                        // Hides both the label and the input for non-admin users. Like the rent
                        // field, hidden rows are still read and saved.
                        if (!RemoteServiceProvider.IsAdminGroup &&
                            OsmpExtraFieldsToHide.Any(s => s.Contains(n.Name, StringComparison.OrdinalIgnoreCase)))
                        {
                            lb.Visible = false;
                            tb.Visible = false;
                        }
                        // Attached to every input, after the row-specific handlers above.
                        tb.TextChanged += SomeControlTextChanged;
                    }

                    // Fits the box to its rows. For example, with offset 260, inputs 260 wide,
                    // four single rows and delta 25, y is 100 and the box becomes 530 × 125.
                    extraInfoGroupBox.Size = new Size(offset + controlXSize + 10, y + x + 5);
                    extraInfoGroupBox.Visible = true;

                    // Important to do this as the last step of all
                    foreach (var action in toDoAtEnd)
                        action();
                }
                else
                {
                    // A template root without children hides the panel. The throw sends control to
                    // the catch block, which clears the template and changes.
                    extraInfoGroupBox.Visible = false;
                    throw new Exception();
                }
            }
            catch
            {
                // Any failure while building leaves the controls created so far in place and
                // shrinks the box to 0×10. Examples are a bad template, a missing "name" child, a
                // missing datasource file, or a type mismatch from GetControl. Saving then keeps
                // the given data, as without a template.
                extraInfoGroupBox.Size = new Size(0, 10);
                // An empty template makes SaveExtraInfoPanel leave ExtraInfoData as it was given.
                ExtraInfoTemplate = "";
                _changesProcessing.Changes = new List<Changes>();
            }
        }

        /// <summary>
        /// Returns the template with each field's "value" child set from the data element of the
        /// same name, plus the "id" attribute for address fields. Data elements with no template
        /// field are dropped. A bad template throws to the caller. Bad or null data is ignored, and
        /// the template comes back merged only up to that point.
        /// </summary>
        public XmlDocument MergeExtraInfoDataWithTemplate()
        {
            var result = new XmlDocument();
            result.LoadXml(ExtraInfoTemplate);

            try
            {
                var dataSourcesExtraInfoData = new XmlDocument();
                dataSourcesExtraInfoData.LoadXml(ExtraInfoData);                
                foreach (XmlNode node in result.DocumentElement.ChildNodes)
                {
                    // Looks up the first data child element with the template field's name. Fields
                    // absent from the data keep their template value, if any.
                    var dataSourceInfoNode = dataSourcesExtraInfoData.DocumentElement[node.Name];
                    if (dataSourceInfoNode == null) continue;
                    var rawValue = dataSourceInfoNode.InnerText;
                    if (node["value"] != null)
                    {
                        node["value"].InnerText = rawValue;
                    }
                    else
                    {
                        // Fields without a "value" child get one, so loading can read the value in
                        // the same way for every field.
                        var valueNode = result.CreateElement("value");
                        node.AppendChild(valueNode).InnerText = rawValue;
                    }
                    // For address fields the data's id attribute is copied as well, overwriting
                    // any id in the template.
                    if (KladrLevelParamNameMap.ContainsKey(node.Name))
                    {
                        var idAttribute = dataSourceInfoNode.Attributes["id"];
                        if (idAttribute != null)
                        {
                            var idValue = idAttribute.Value;
                            if (node.Attributes["id"] != null)
                                node.Attributes["id"].Value = idValue;
                            else
                            {
                                var attr = result.CreateAttribute("id");
                                attr.Value = idValue;
                                node.Attributes.Append(attr);
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Reads the event into a local once, so the null check and the call use the same delegate.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Rebuilds ExtraInfoData from the visible controls. A hidden panel means there is nothing
        /// to save, and the data becomes null. Without a template no panel was built, and the data
        /// stays as it was given.
        /// </summary>
        public void SaveExtraInfoPanel()
        {
            // No template means LoadExtraInfoPanel built nothing, so the controls carry no data.
            if (ExtraInfoTemplate == "")
                return;
            if (extraInfoGroupBox.Visible)
            {
                // Changes are rebuilt from scratch on each save.
                _changesProcessing.Changes = new List<Changes>();
                string labelText = "";
                var doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", ""));
                doc.AppendChild(doc.CreateElement("root"));
                // Controls are visited in the order they were added: label, then input, then an
                // optional button. labelText therefore holds the label of the row the current
                // input belongs to, and buttons match none of the branches.
                foreach (Control control in extraInfoGroupBox.Controls)
                {
                    var textBox = control as TextBox;
                    if (textBox != null)
                    {
                        XmlNode node = doc.CreateElement(textBox.Name);
                        // Возвращаем на место изначальное значение пароля
                        var tb = textBox;
                        // A masked box that still shows "*****" holds its real value in Tag; any
                        // other text was typed or generated and is written as shown.
                        if (tb.Text == "*****" && tb.Tag != null)
                            node.InnerText = (string)tb.Tag;
                        else
                            node.InnerText = textBox.Text;
                        doc.DocumentElement.AppendChild(node);

                        if (labelText != "")
                        {
                            // The last argument is true for boxes that carry a Tag. Those are
                            // secure fields, and password-mask fields for users not allowed to
                            // view them.
                            _changesProcessing.ConstructChanges(labelText, node.InnerText, tb.Tag != null);
                        }
                    }
                    else if (control is ComboBox)
                    {
                        var comboBox = (ComboBox)control;
                        XmlNode node = doc.CreateElement(comboBox.Name);
                        node.InnerText = comboBox.Text;
                        doc.DocumentElement.AppendChild(node);

                        if (labelText != "")
                        {
                            _changesProcessing.ConstructChanges(labelText, node.InnerText);
                        }
                        // Address fields also store the Id of the selected item, or an empty id
                        // when nothing is selected.
                        if (KladrLevelParamNameMap.ContainsKey(comboBox.Name))
                        {
                            var currentElement = comboBox.SelectedItem as NameIdPair;
                            string kladrId = currentElement != null ? currentElement.Id.ToString() : string.Empty;
                            node.Attributes.Append(doc.CreateAttribute("id")).Value = kladrId;
                        }
                    }
                    else if (control is KryptonLabel)
                    {
                        labelText = ((KryptonLabel)control).Text;
                    }
                }

                // Drops empty fields that had no value in the template, so saving an untouched
                // empty field adds nothing to the data.
                var templateDoc = new XmlDocument();
                templateDoc.LoadXml(ExtraInfoTemplate);
                foreach (XmlNode templateFieldNode in templateDoc.DocumentElement.ChildNodes)
                {
                    var dataNode = doc.DocumentElement[templateFieldNode.Name];
                    if (templateFieldNode["value"] == null && dataNode.InnerText == "")
                    {
                        doc.DocumentElement.RemoveChild(dataNode);
                    }
                }

                // InnerXml includes the XML declaration added above.
                ExtraInfoData = doc.InnerXml;
            }
            else
            {
                ExtraInfoData = null;
            }
        }

        /// <summary>
        /// Rebinds the combo to the table's rows sorted by title and leaves nothing selected. The
        /// shared handler is detached meanwhile, so it is not raised by the rebinding.
        /// </summary>
        private void updateComboBox(ComboBox combo, DataTable dt)
        {
            var comboBoxSource =
                dt.Select().Select(
                    row => new NameIdPair { Name = row["Title"].ToString(), Id = (int)row["Id"] }
                    ).OrderBy(n => n.Name).ToArray();
            combo.SelectedIndexChanged -= SelectedIndexChanged;
            combo.DataSource = comboBoxSource;
            combo.SelectedItem = null;
            combo.SelectedIndexChanged += SelectedIndexChanged;
        }

        /// <summary>
        /// For each address combo, levels listed in updatedTables are rebound to the matching table
        /// and levels in cleanTables are emptied; updatedTables wins when a level is in both.
        /// Combos for other levels, and any non-address controls, are left unchanged.
        /// </summary>
        public void UpdateComboBoxes(
            List<KladrLevels> updatedTables,
            List<KladrLevels> cleanTables,
            DataTable subRegionTable,
            DataTable districtTable,
            DataTable cityTable,
            DataTable streetTable)
        {
            foreach (var control in extraInfoGroupBox.Controls)
            {
                var comboBox = (control as ComboBox);
                if (comboBox != null && KladrLevelParamNameMap.ContainsKey(comboBox.Name))
                {
                    var level = KladrLevelParamNameMap[comboBox.Name];
                    DataTable levelSource = null;
                    switch (level)
                    {
                        case KladrLevels.SubRegion:
                            levelSource = subRegionTable;
                            break;
                        case KladrLevels.District:
                            levelSource = districtTable;
                            break;
                        case KladrLevels.City:
                            levelSource = cityTable;
                            break;
                        case KladrLevels.Street:
                            levelSource = streetTable;
                            break;
                    }

                    if (updatedTables.Contains(level))
                    {
                        updateComboBox(comboBox, levelSource);
                    }
                    else if (cleanTables.Contains(level))
                    {
                        clearComboBox(comboBox);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the client, subdealer, gateway, the five stored address ids, the phone and
        /// building texts and the terminal details to GetKladrCode, and splits the reply on
        /// "&amp;". A "paydeskId" entry is written into the paydesk field and marks it assigned;
        /// without one the flag is cleared. The paydesk, phone and building fields must exist, or
        /// their use here throws NullReferenceException.
        /// </summary>
        public StringList UpdatePaydeskId(int subdealerId, int gatewayId, string terminalId, string terminalName)
        {
            StringList newPaydeskInfo = new StringList(RemoteServiceProvider.Bridge.GetKladrCode(
                RemoteServiceProvider.ClientId,
                subdealerId,
                gatewayId,
                CurrentKladrData.RegionId,
                CurrentKladrData.SubRegionId,
                CurrentKladrData.DistrictId,
                CurrentKladrData.CityId,
                CurrentKladrData.StreetId,
                ContactPhone.Text,
                Building.Text,
                terminalId,
                terminalName),
                "&");

            if (newPaydeskInfo.ContainsKey("paydeskId"))
            {
                PaydeskId.Text = newPaydeskInfo["paydeskId"];
                PaydeskIdAssigned = true;
            }
            else
            {
                PaydeskIdAssigned = false;
            }

            return newPaydeskInfo;
        }
    }
}
