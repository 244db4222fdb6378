/*
 * Drives a payment screen that either re-submits an existing terminal payment or creates a new
 * one. The recipient comes from an embedded local HTML menu or from operator field panels built
 * from an operator XML template. Each entry point sets transactionType and calls RunTransaction.
 * DoTransaction makes the remote calls and leaves its results in shared fields such as
 * operatorXml, profileData, comissionTable, PaymentTable and messageText; CompleteTransaction
 * reads those fields to update the UI or to start the next transaction. The total, commission and
 * amount boxes update each other through TextChanged handlers, and the pay button is enabled only
 * when the amount limits and the field checks pass. Overlay gags show errors and yes/no questions,
 * and the Blocked flag stops browser navigations from acting until it is cleared.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using Elvilix.PaymentProcessing.Features;
    using Elvilix.PaymentProcessing.MonitoringClientRemoting;
    using Elvilix.ToolsAndExtensions;
    using Properties;

    public partial class ResurrectPaymentControl : AsyncTransactionControl
    {
        /// <summary>
        /// Static, so every instance shares it. CheckAndDownloadImages replaces it with a new list
        /// before each scan, and buildImageList fills it with distinct image file names.
        /// </summary>
        private static List<string> imageList;

        /// <summary>
        /// Selects which branch of DoTransaction and CompleteTransaction runs. GetOperator loads
        /// one operator template with its commission data. GetOperators loads the whole menu for
        /// the HTML interface. The two Confirmation values look for existing preprocessing payments
        /// before chaining to ResurrectPayment or CreatePayment.
        /// </summary>
        private enum transType
        {
            GetOperator,
            GetOperators,
            ResurrectPayment,
            CreatePayment,
            ResurrectConfirmation,
            CreateConfirmation
        }

        /// <summary>
        /// Item of the commission profile combo box. ToString supplies the displayed name. The row
        /// must have a Name column and an int ProfileID column, or the cast in the constructor
        /// throws.
        /// </summary>
        private class ProfileNode
        {
            private readonly string name;

            public readonly int ProfileId;

            public ProfileNode(DataRow row)
            {
                name = row["Name"].ToString();
                ProfileId = (int) row["ProfileID"];
            }

            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// Tag object attached to each plain TextBox field by addFieldsToGroupBox.
        /// getNewPanelParams, checkFields and getParamsString all read it. A Skip of "1" lets a
        /// field stay shorter than MinLenth, and DefaultValue is then sent in its place.
        /// </summary>
        private class FieldData
        {
            public string DefaultValue = string.Empty;
            public int MinLenth;
            public string Skip = "0";

            /// <summary>
            /// Copy of the field's type attribute. checkFields and getParamsString honour Skip only
            /// when this is "text".
            /// </summary>
            public string type;

            public string Id;
        }

        /// <summary>
        /// Item of an enum field's combo box. The combo shows the name, and Value is what goes into
        /// the parameter string and the field dictionary.
        /// </summary>
        private class NameValuePair
        {
            private readonly string name;

            public readonly string Value;

            public NameValuePair(string n, string v)
            {
                name = n;
                Value = v;
            }

            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// Starts true, so webClientBrowser_Navigated ignores every navigation until
        /// confirmParamsChange clears it. It is set to true again while the change question is
        /// shown.
        /// </summary>
        public bool Blocked = true;
        /// <summary>
        /// Net amount parsed from amountTextBox. It is sent in the payment commands and printed on
        /// the receipt.
        /// </summary>
        private double amount;
        /// <summary>
        /// Total amount parsed from amountAllTextBox. It drives the commission lookup and is passed
        /// to the preprocessing-payment query.
        /// </summary>
        private double amountAll;
        /// <summary>
        /// Set by UpdateTable when the read-only original-payment panel must be built. It also
        /// makes GetOperator load the profile list. buildFields consumes it once and clears it.
        /// </summary>
        private bool buildOrigPanel;
        /// <summary>
        /// Derived in the OrigParams setter. When true, getNewPanelParams appends a cabinet_user
        /// parameter.
        /// </summary>
        private bool cabinetUserExists;
        /// <summary>
        /// Operator whose commission rows are requested; -1 means none. It is set from the browser
        /// URL, from either operator dialog, and reset by SetOriginalPayment.
        /// </summary>
        private int comisOperatorId;
        private int comisProfileId;
        /// <summary>
        /// Columns are Day, Time, Nominal and Comission; a negative Comission is a percentage of
        /// the total. It may be replaced by a server table in GetOperator or
        /// profileComboBox_SelectionChangeCommitted.
        /// </summary>
        private DataTable comissionTable;
        /// <summary>
        /// Filled through the out parameter of GetReceipt. processReceipt parses it as XML to get
        /// receipt header and dealer values.
        /// </summary>
        private string config;
        /// <summary>
        /// Suffix added to every amount shown in the boxes. parseDouble strips it again when the
        /// boxes are read back.
        /// </summary>
        private string currText;
        /// <summary>
        /// An empty value means a new payment is being created (see confirmParamsChange). The
        /// CreatePayment branch replaces it with the value returned by AddCommand.
        /// </summary>
        private string initialSessionNumber;
        /// <summary>
        /// Error overlay. Its OK button runs cancelButton_Click, so acknowledging any error also
        /// cancels the screen.
        /// </summary>
        private readonly MessageGag messageGag;
        /// <summary>
        /// Empty means the last DoTransaction succeeded. Each run clears it first, failing branches
        /// set it, and CompleteTransaction chooses its error or success path from it.
        /// </summary>
        private string messageText = "";
        private double maxAmount;
        private double minAmount;
        /// <summary>
        /// -1 means no new operator has been chosen. In that case setData shows a placeholder, the
        /// pay button stays disabled, and buildFields may use mtsTemplate.
        /// </summary>
        private int newOperatorId;
        /// <summary>
        /// Step held back while the host is asked about existing preprocessing payments.
        /// ProceedTransaction runs it.
        /// </summary>
        private transType nextTransaction;
        /// <summary>
        /// Commission of the original payment, computed in UpdateTable. It is shown whenever no
        /// commission rows apply.
        /// </summary>
        private double oldComission;
        private string operatorName = "";
        private DataRow operatorRow;
        /// <summary>
        /// XML of a single operator, taken from downloadOperator or mtsTemplate. buildFields,
        /// addFieldsToGroupBox, processReceipt and checkComisLimit each parse it again.
        /// </summary>
        private string operatorXml = "";
        /// <summary>
        /// Whole operators and menu document loaded from operators.xml. The browser handler
        /// searches it for the operator whose id appears in the URL.
        /// </summary>
        private XmlDocument operatorsXml;
        /// <summary>
        /// Parameter string of the original payment. StringList splits it on the two-character
        /// sequence backslash-n.
        /// </summary>
        private string origParams;
        /// <summary>
        /// Parameter string sent with the commands. It comes from UpdateTable, from the browser
        /// URL, or from getNewPanelParams.
        /// </summary>
        private string Params;
        /// <summary>
        /// Result of GetExistencePreprocessingPayments. When it has rows, CompleteTransaction asks
        /// the host before continuing.
        /// </summary>
        public DataTable PaymentTable;
        /// <summary>
        /// Picks the preprocessing command and params parser. It also decides whether
        /// confirmParamsChange opens the amount panel or resurrects at once.
        /// </summary>
        private bool preprocessingPayment;
        /// <summary>
        /// Yes/no overlay. Its No button cancels the screen. The Yes handler is attached per
        /// question (confirmParamsChange or doPayment) and detached when it runs or on cancel, so a
        /// later question cannot fire a stale handler.
        /// </summary>
        private readonly QuestionGag proceedParamsChangeGag;
        /// <summary>
        /// First table of GetProfileOperatorComission, or null when the terminal has no profile.
        /// setData takes payment limits from it before the XML limits.
        /// </summary>
        private DataTable profileData;
        /// <summary>
        /// Resurrection profile rows that confirmParamsChange puts into profileComboBox.
        /// </summary>
        private DataTable profilesCache;
        /// <summary>
        /// Receipt template text from GetReceipt. processReceipt replaces its placeholders and
        /// prints it.
        /// </summary>
        private string receipt;
        /// <summary>
        /// Set by SetOriginalPayment when an original payment is given. downloadOperator then falls
        /// back to OrigOperatorId and fetches that operator's table row.
        /// </summary>
        private bool resurrect;
        /// <summary>
        /// Fallback single-operator XML used by buildFields when no new operator is chosen and no
        /// payment is being resurrected. Resource strings fill its name, cheque name and the name,
        /// mask and comment of its one masked field, so addFieldsToGroupBox builds a single masked
        /// box from it.
        /// </summary>
        private readonly string mtsTemplate = string.Format("<?xml version='1.0' encoding='{0}'?>\r\n<operator id='0' cyber_id='10'>\r\n  <name>{1}</name>\r\n  <name_for_cheque>{2}</name_for_cheque>\r\n  <inn_for_cheque>7740000076</inn_for_cheque>\r\n  <phone display='1'>(800)333-08-90</phone>  \r\n  <limit min='1' max='15000' />\r\n  <fields>\r\n    <field id='100' type='masked'>\r\n      <name>{3}</name>\r\n      <mask>{4}</mask>\r\n      <comment>{5}</comment>\r\n    </field>\r\n  </fields>\r\n  <processor type='Normeno' id='4' keys_id='0' gate_id='1' payment_stuff='3' group_id='1' mode_allowed='-1'>\r\n    <check amount-value='10'>\r\n      <url>/cgi-bin/es/es_pay_check.cgi</url>\r\n      <request-property name='NUMBER' field-id='100' />\r\n    </check>\r\n    <payment with-check='0'>\r\n      <url>/cgi-bin/es/es_pay.cgi</url>\r\n      <request-property name='NUMBER' field-id='100' />\r\n    </payment>\r\n    <status>\r\n      <url>/cgi-bin/es/es_pay_status.cgi</url>\r\n    </status>\r\n                <flags mobile='1' />\r\n  </processor>\r\n        <menu group='101' image='mob_mts_espp.gif' rootmenuimage='main_mts.gif' />\r\n</operator>", Resources.ResurrectPaymentControl_Template_encoding, Resources.ResurrectPaymentControl_Template_name, Resources.ResurrectPaymentControl_Template_name_for_cheque, Resources.ResurrectPaymentControl_Template_field_name, Resources.ResurrectPaymentControl_Template_field_mask, Resources.ResurrectPaymentControl_Template_field_comment);
        /// <summary>
        /// Passed by ref to GenerateOperators, which may change it. The switch button toggles it.
        /// When true, setData adds no commission rows and confirmParamsChange preselects no
        /// profile.
        /// </summary>
        private bool subdealerMenu;
        private int terminalId;
        /// <summary>
        /// Branch the next RunTransaction runs. It is set by entry points, by confirmParamsChange
        /// and by the confirmation chaining.
        /// </summary>
        private transType transactionType;

        /// <summary>
        /// Both overlays are created here but only added to the control when needed.
        /// newComissionTable runs so comissionTable has its columns before any transaction replaces
        /// it.
        /// </summary>
        public ResurrectPaymentControl()
        {
            InitializeComponent();
            messageGag = new MessageGag
            {
                Dock = DockStyle.Fill
            };
            messageGag.OK += cancelButton_Click;
            proceedParamsChangeGag = new QuestionGag
            {
                Dock = DockStyle.Fill
            };
            proceedParamsChangeGag.NoButtonClick += cancelButton_Click;
            newComissionTable();
        }

        /// <summary>
        /// Overlays are added on top of this control itself.
        /// </summary>
        protected override Control GagParent
        {
            get { return this; }
        }

        /// <summary>
        /// Must be set before getNewPanelParams runs, because the setter is what records whether a
        /// CABINET_USER entry exists.
        /// </summary>
        public string OrigParams
        {
            get { return origParams; }
            set
            {
                origParams = value;
                var StringList = new StringList(origParams, "\\n");
                cabinetUserExists = StringList.ContainsKey("CABINET_USER");
            }
        }

        /// <summary>
        /// Used for the original operator's caption and, when resurrecting without a new operator,
        /// as the template id in downloadOperator.
        /// </summary>
        public int OrigOperatorId { get; set; }

        /// <summary>
        /// Maps fiscal combo index 1 to the ConfirmCheque bit. The getter returns only that bit,
        /// and the setter selects index 1 when the bit is present and index 0 otherwise. For
        /// example, a value with ConfirmCheque plus other bits selects index 1 but reads back as
        /// ConfirmCheque alone.
        /// </summary>
        public int Flags
        {
            get
            {
                PaymentFlags pflags = 0;
                if (fiscalComboBox.SelectedIndex == 1)
                {
                    pflags |= PaymentFlags.ConfirmCheque;
                }

                return (int) pflags;
            }
            set
            {
                if ((value & (int) MonitoringClientRemoting.PaymentFlags.ConfirmCheque) != 0)
                {
                    fiscalComboBox.SelectedIndex = 1;
                }
                else
                {
                    fiscalComboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Write-only. A value equal to some currency's IsoName with a non-empty ShortName gives a
        /// space plus the lower-cased short name. Any other value gives a space plus the value
        /// itself, and null gives the resource text. The loop does not stop early, so when several
        /// entries match, the last one wins.
        /// </summary>
        public string Currency
        {
            set
            {
                if (value != null)
                {
                    currText = " " + value;
                    foreach (CurrencyInfo currInfo in Program.MainForm.GetCurrencyMap().Values)
                    {
                        if (currInfo.IsoName == value && currInfo.ShortName != "")
                        {
                            currText = " " + currInfo.ShortName.ToLower();
                        }
                    }
                }
                else
                {
                    currText = Resources.ResurrectPaymentControl_CurrencyText;
                }
            }
        }

        /// <summary>
        /// Raised after a resurrect or create command completes with no error and a true success
        /// flag.
        /// </summary>
        public event EventHandler ResurrectPaymentOK;

        /// <summary>
        /// Raised from cancelButton_Click, which also runs for error acknowledgement and for No
        /// answers.
        /// </summary>
        public event EventHandler ResurrectPaymentCancel;

        /// <summary>
        /// Raised when existing preprocessing payments were found. The handler can call
        /// ProceedTransaction to carry on with the held-back step.
        /// </summary>
        public event EventHandler ResurrectPaymentConfirmation;

        /// <summary>
        /// Runs the step CompleteTransaction stored just before raising
        /// ResurrectPaymentConfirmation.
        /// </summary>
        public void ProceedTransaction()
        {
            transactionType = nextTransaction;
            RunTransaction();
        }

        /// <summary>
        /// infoString needs at least two entries: the operator name and a parameter description.
        /// Both operator ids are reset to -1 first, so the commission and new-operator choices
        /// start empty. With info, the original group box is shown and the new box is right-aligned
        /// with the amount box. Without info, the amount table and original box are hidden and the
        /// new box moves to a fixed x of 232.
        /// </summary>
        public void SetOriginalPayment(string[] infoString)
        {
            newGroupBox.Visible = true;
            comisOperatorId = newOperatorId = -1;
            if (infoString != null)
            {
                resurrect = true;
                paramsTextBox.Text = string.Format("{0}, {1}", infoString[0], infoString[1]);
                paramsTextBox.Visible = true;

                origOperatorTextBox.Text = string.Format("{0} ( ID={1} )", infoString[0], OrigOperatorId);

                newGroupBox.Location = new Point(amountGroupBox.Location.X + amountGroupBox.Width - newGroupBox.Width,
                                                 newGroupBox.Location.Y);
                newGroupBox.Visible = origGroupBox.Visible = true;
            }
            else
            {
                resurrect = false;
                tableLayoutPanel.Visible = false;
                paymentInfoTextBox.Visible = true;
                paramsTextBox.Visible = false;
                origGroupBox.Visible = false;

                newGroupBox.Location = new Point(232, newGroupBox.Location.Y);
            }
        }

        /// <summary>
        /// Loads the local HTML interface under Program.LocalUserPath. A param containing
        /// "recepient" opens the data-entry page with param as its query string, so the recipient
        /// is preselected. Any other param opens the main menu page.
        /// </summary>
        private void navigate(int terminalId, string initialSessionNumber, string param, bool prePayment)
        {
            this.terminalId = terminalId;
            this.initialSessionNumber = initialSessionNumber;
            preprocessingPayment = prePayment;
            if (param.Contains("recepient"))
            {
                webClientBrowser.Navigate("file:///" + Program.LocalUserPath +
                                          @"\Resurrect\interface\locale\ru\data-entry.html?" + param);
            }
            else
            {
                webClientBrowser.Navigate("file:///" + Program.LocalUserPath + @"\Resurrect\interface\main.html");
            }
        }

        /// <summary>
        /// Walks the menu XML depth-first and records each operator_id element's id as a key of
        /// menuOperators, recursing only into group elements. Duplicate ids collapse into one key,
        /// and an id that is missing or not an integer is skipped.
        /// </summary>
        private void fillMenus(XmlNode node, ref Dictionary<int, int> menuOperators)
        {
            if (node.HasChildNodes)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "operator_id")
                    {
                        try
                        {
                            menuOperators[int.Parse(child.Attributes["id"].Value)] = 0;
                        }
                        catch
                        {
                        }
                    }
                    else if (child.Name == "group")
                    {
                        fillMenus(child, ref menuOperators);
                    }
                }
            }
        }

        /// <summary>
        /// The template id is newOperatorId when one is chosen, otherwise OrigOperatorId when
        /// resurrecting. With neither, operatorXml keeps its previous value. When resurrecting, the
        /// original operator's row is also fetched for its FormatString, and Rows[0] throws if the
        /// table is empty.
        /// </summary>
        private void downloadOperator()
        {
            if (newOperatorId != -1 || resurrect)
            {
                operatorXml = RemoteServiceProvider.Bridge.GetOperatorTemplate(RemoteServiceProvider.ClientId,
                                                                               newOperatorId == -1 && resurrect
                                                                                   ? OrigOperatorId
                                                                                   : newOperatorId);
            }

            if (resurrect)
            {
                string operatorsStr = RemoteServiceProvider.Bridge.GetOperatorsTable(RemoteServiceProvider.ClientId, 0,
                                                                                     0, new [] {OrigOperatorId});
                operatorRow = Tools.DataTableFromString(operatorsStr).Rows[0];
            }
        }

        /// <summary>
        /// Rebuilds operators.xml and iface_config.js for the HTML interface. Download or
        /// empty-result errors land in messageText as a loading error, and later parse or write
        /// errors as a building error; CompleteTransaction then shows them. Menu images are fetched
        /// last.
        /// </summary>
        private void downloadOperatorsXml(int terminalId)
        {
            string configPath = System.IO.Path.Combine(Program.LocalUserPath, @"Resurrect\config\");

            if (!System.IO.Directory.Exists(configPath))
            {
                System.IO.Directory.CreateDirectory(configPath);
            }

            string configFileName = @"operators.xml";
            string interfaceConfigFilename = System.IO.Path.Combine(configPath, configFileName);

            try
            {
                // The old file is removed first, so a failed download cannot leave a previous menu
                // behind. A failure to delete is ignored.
                System.IO.File.Delete(interfaceConfigFilename);
            }
            catch
            {
            }

            try
            {
                string receive = RemoteServiceProvider.Bridge.GenerateOperators(RemoteServiceProvider.ClientId,
                                                                                terminalId, ref subdealerMenu);
                string result = Zipper.UnZip(receive);

                // An empty unzipped menu is an error. When the terminal's own menu was requested,
                // it gets a specific message; otherwise the exception carries the default message.
                if (result == "")
                {
                    if (subdealerMenu)
                    {
                        throw new Exception(Resources.ResurrectPaymentControl_ResurrectionMenuNotSelectedError);
                    }
                    throw new Exception();
                }

                System.IO.File.WriteAllText(interfaceConfigFilename, result, Tools.DefaultEncoding);

                try
                {
                    // A fresh document is assigned before Load. If Load fails, its DocumentElement
                    // is null and the image check below is skipped.
                    operatorsXml = new XmlDocument();
                    operatorsXml.Load(interfaceConfigFilename);

                    var encoding = System.Text.Encoding.UTF8;

                    string iFacePath = System.IO.Path.Combine(Program.LocalUserPath, @"Resurrect\interface\");
                    string top = System.IO.File.ReadAllText(iFacePath + @"iface_config.js.top", encoding);
                    string bottom = System.IO.File.ReadAllText(iFacePath + @"iface_config.js.bottom", encoding);

                    var converter = new XmlToJson();

                    // Elements and attributes with these names are left out of the JSON the HTML
                    // interface reads.
                    converter.IgnoreList.Add("cyber_id");
                    converter.IgnoreList.Add("keys_id");
                    converter.IgnoreList.Add("check");
                    converter.IgnoreList.Add("payment");
                    converter.IgnoreList.Add("status");
                    converter.IgnoreList.Add("menu");
                    converter.IgnoreList.Add("osmp_format_string");
                    converter.IgnoreList.Add("gate_id");
                    converter.IgnoreList.Add("group_id");
                    converter.IgnoreList.Add("round-amount");
                    converter.IgnoreList.Add("regex");
                    converter.IgnoreList.Add("cheque");

                    // The JSON for the operators element comes first, then the menu element,
                    // wrapped between the top and bottom script fragments.
                    string List = converter.MakeJson(operatorsXml.DocumentElement["operators"]);
                    List = List + converter.MakeJson(operatorsXml.DocumentElement["menu"]);

                    System.IO.File.WriteAllText(iFacePath + "iface_config.js", top + List + bottom, encoding);

                    // Checked after writing, so a missing output file is reported as a building
                    // error.
                    if (!System.IO.File.Exists(iFacePath + "iface_config.js"))
                    {
                        throw new Exception(Resources.ResurrectPaymentControl_ConfigFileNotFound);
                    }
                }
                catch (Exception exc)
                {
                    messageText = string.Format(
                        Resources.ResurrectPaymentControl_BuildingMenuError.Replace("\\r\\n", "\r\n"), exc.Message);
                }
            }
            catch (Exception exc)
            {
                messageText = string.Format(
                    Resources.ResurrectPaymentControl_LoadingMenuError.Replace("\\r\\n", "\r\n"), exc.Message);
            }

            if (operatorsXml != null && operatorsXml.DocumentElement != null)
            {
                CheckAndDownloadImages(operatorsXml.DocumentElement["menu"]);
            }
        }

        /// <summary>
        /// Does nothing unless the feature check passes. It collects distinct image names from the
        /// menu tree and makes sure both image folders exist. Each missing file is requested with
        /// GetServerFile and written only when the returned Data has bytes. A failure on one file
        /// is ignored and the loop moves on; any other failure ends the method silently.
        /// </summary>
        public static void CheckAndDownloadImages(XmlElement mainnode)
        {
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.ResurrectionToQIWI))
            {
                return;
            }

            try
            {
                imageList = new List<string>();
                buildImageList(mainnode);

                string pre1Path = System.IO.Path.Combine(Program.LocalUserPath, @"Resurrect\interface\skins\pre\i\");
                string pre2Path = pre1Path + @"op";

                if (!System.IO.Directory.Exists(pre1Path))
                {
                    System.IO.Directory.CreateDirectory(pre1Path);
                }

                if (!System.IO.Directory.Exists(pre2Path))
                {
                    System.IO.Directory.CreateDirectory(pre2Path);
                }

                foreach (string file in imageList)
                {
                    // Names starting with "main_" go straight into the i folder, and all others
                    // into its op subfolder. The same relative path is used both for the server
                    // request and for the local file.
                    string filename = file.StartsWith("main_") ? file : System.IO.Path.Combine("op", file);
                    if (!System.IO.File.Exists(System.IO.Path.Combine(pre1Path, filename)))
                    {
                        try
                        {
                            // One-row request table naming the wanted file. The reply is parsed
                            // back into a table whose first row holds a byte array in Data.
                            var dt = new DataTable();
                            dt.Columns.Add("FileName", typeof (string));
                            dt.Columns.Add("LastWriteTime", typeof (DateTime));
                            DataRow dr = dt.NewRow();
                            dr["FileName"] = System.IO.Path.Combine(@"logo\i\", filename);
                            dr["LastWriteTime"] = DateTime.MinValue;
                            dt.Rows.Add(dr);
                            dt =
                                Tools.DataTableFromString(
                                    RemoteServiceProvider.DirectBridge.GetServerFile(null, Tools.DataTableToString(dt)));
                            dr = dt.Rows[0];
                            var filearray = (byte[]) dr["Data"];
                            if (filearray.Length > 0)
                            {
                                System.IO.File.WriteAllBytes(System.IO.Path.Combine(pre1Path, filename),
                                                      filearray);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pre-order walk over element nodes only. Each non-empty image attribute value is added
        /// once, in the order first met.
        /// </summary>
        private static void buildImageList(XmlElement mainnode)
        {
            XmlAttribute image = mainnode.Attributes["image"];
            if (image != null)
            {
                if (image.Value != "" && !imageList.Contains(image.Value))
                {
                    imageList.Add(image.Value);
                }
            }
            foreach (XmlNode node in mainnode.ChildNodes)
            {
                var element = node as XmlElement;
                if (element != null)
                {
                    buildImageList(element);
                }
            }
        }

        /// <summary>
        /// Main entry point: it stores the payment context, shows the total, and resets the
        /// commission rows. For example, amtAll 100 and amt 95 give oldComission 5, and the
        /// commission box shows "?" until recalculated. The min and max boxes show the previous
        /// limits until setData runs. With the Resur feature and prePayment set, GetOperator builds
        /// field panels; otherwise GetOperators loads the HTML menu. Both operands of the
        /// non-short-circuit &amp; are evaluated.
        /// </summary>
        public void UpdateTable(int terminalId, string initialSessionNumber, string param, bool prePayment,
                                double amtAll, double amt)
        {
            this.terminalId = terminalId;
            this.initialSessionNumber = initialSessionNumber;
            preprocessingPayment = prePayment;
            Params = param;

            amountAllTextBox.Text = Tools.FtoS(amtAll);
            oldComission = amtAll - amt;
            comissionTextBox.Text = "?";

            fiscalComboBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.FiscalCheque);

            minAmountTextBox.Text = minAmount + currText;
            maxAmountTextBox.Text = maxAmount + currText;

            // Profile of the terminal; 0 means none. DoTransaction then skips the commission
            // request and clears profileData.
            comisProfileId = Program.MainForm.GetTerminalProfileId(this.terminalId);

            comissionTable.Rows.Clear();

            if (RemoteServiceProvider.FeatureIsAllowed(Feature.Resur) & prePayment)
            {
                buildOrigPanel = true;
                transactionType = transType.GetOperator;
                paymentInfoTextBox.Visible = false;
            }
            else
            {
                buildOrigPanel = false;
                transactionType = transType.GetOperators;
                paymentInfoTextBox.Visible = true;
            }


            RunTransaction();
        }

        protected override void DoTransaction()
        {
            // Cleared first, so CompleteTransaction sees only this run's errors.
            messageText = "";
            base.DoTransaction();

            switch (transactionType)
            {
                    #region case transType.GetOperator:

                case transType.GetOperator:
                    downloadOperator();

                    // A profile id of 0 skips the request, and setData then keeps the XML limits.
                    // The commission rows are replaced by the named table only when a commission
                    // operator is set.
                    if (comisProfileId != 0)
                    {
                        DataSet ds = Tools.DataSetFromString(
                            RemoteServiceProvider.Bridge.GetProfileOperatorComission(RemoteServiceProvider.ClientId,
                                                                                     comisProfileId, comisOperatorId));
                        profileData = ds.Tables[0];
                        if (comisOperatorId != -1)
                        {
                            comissionTable = ds.Tables["comissionTable"];
                        }
                    }
                    else
                    {
                        profileData = null;
                    }

                    // Only on the first pass that builds the original panel. Later GetOperator
                    // runs keep the cached profile list.
                    if (buildOrigPanel)
                    {
                        string profileCacheString =
                            RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                        ProfileType.Resurrection, false);
                        profilesCache = Tools.DataTableFromString(profileCacheString);
                    }

                    break;

                    #endregion

                    #region case transType.GetOperators:

                case transType.GetOperators:
                    // The profile list is refreshed every time the menu is rebuilt, before the
                    // menu download.
                    string profileCacheString2 = RemoteServiceProvider.Bridge.GetProfileList(
                        RemoteServiceProvider.ClientId,
                        ProfileType.Resurrection, false);
                    profilesCache = Tools.DataTableFromString(profileCacheString2);

                    downloadOperatorsXml(terminalId);

                    break;

                    #endregion

                    #region case transType.ResurrectPayment:

                case transType.ResurrectPayment:
                    // One-row command table. The Rows.Add values follow the column order exactly.
                    // Flags is read from the fiscal combo box at this moment.
                    var ResurrectPaymentRow = new DataTable();
                    ResurrectPaymentRow.Columns.Add("TerminalID", typeof (int));
                    ResurrectPaymentRow.Columns.Add("SessionNumber", typeof (string));
                    ResurrectPaymentRow.Columns.Add("Params", typeof (string));
                    ResurrectPaymentRow.Columns.Add("Amount", typeof (double));
                    ResurrectPaymentRow.Columns.Add("AmountAll", typeof (double));
                    ResurrectPaymentRow.Columns.Add("Comment", typeof (string));
                    ResurrectPaymentRow.Columns.Add("Flags", typeof(int));

                    ResurrectPaymentRow.Rows.Add(terminalId, initialSessionNumber, Params, amount, amountAll,
                                                 commentTextBox.Text, Flags);

                    try
                    {
                        // Preprocessing payments use their own command id; all others use the
                        // plain resurrect command.
                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                                         preprocessingPayment
                                                             ? CommandId.ResurrectPreprocessingPayment
                                                             : CommandId.ResurrectPayment,
                                                         ResurrectPaymentRow);
                    }
                    catch (Exception err)
                    {
                        messageText =
                            string.Format(Resources.ResurrectPaymentControl_PaymentResurrectionError.Replace("\\r\\n",
                                                                                                              "\r\n"),
                                          err.Message);
                    }
                    break;

                    #endregion

                    #region case transType.CreatePayment:

                case transType.CreatePayment:
                    var CreatePaymentRow = new DataTable();
                    CreatePaymentRow.Columns.Add("TerminalID", typeof (int));
                    CreatePaymentRow.Columns.Add("Params", typeof (string));
                    CreatePaymentRow.Columns.Add("Amount", typeof (double));
                    CreatePaymentRow.Columns.Add("AmountAll", typeof (double));
                    CreatePaymentRow.Columns.Add("Comment", typeof (string));
                    CreatePaymentRow.Columns.Add("Flags", typeof(int));

                    // Same shape as the resurrect command but without a session number, since a
                    // new one is created.
                    CreatePaymentRow.Rows.Add(terminalId, Params, amount, amountAll, commentTextBox.Text, Flags);

                    try
                    {
                        // The returned value becomes the session number, which the receipt prints
                        // under its session placeholder.
                        initialSessionNumber = RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                                                                CommandId.CreatePayment,
                                                                                CreatePaymentRow);

                        // The receipt template is fetched only when printing is enabled both by
                        // feature and by local setting. It is fetched for the new operator.
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.PrintCheques) &&
                            Program.AppSettings.PrintReceipts)
                        {
                            receipt = RemoteServiceProvider.Bridge.GetReceipt(RemoteServiceProvider.ClientId,
                                                                              terminalId,
                                                                              newOperatorId, out config);
                        }
                    }
                    catch (Exception err)
                    {
                        messageText =
                            string.Format(Resources.ResurrectPaymentControl_PaymentCreationError.Replace("\\r\\n", "\r\n"),
                                          err.Message);
                    }
                    break;

                    #endregion

                    #region case transType.CreateConfirmation:

                case transType.ResurrectConfirmation:
                case transType.CreateConfirmation:
                    // Both confirmation kinds send the same query, keyed by terminal, params,
                    // total and session number.
                    string preprPaymentsString = RemoteServiceProvider.Bridge.GetExistencePreprocessingPayments(
                        RemoteServiceProvider.ClientId, terminalId, Params, amountAll, initialSessionNumber);
                    PaymentTable = Tools.DataTableFromString(preprPaymentsString);
                    break;

                    #endregion
            }
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            switch (transactionType)
            {
                    #region case transType.GetOperator:

                // After the panels are built, confirmParamsChange unblocks the control and either
                // resurrects at once or opens the amount panel.
                case transType.GetOperator:
                    buildFields();
                    confirmParamsChange(this, new EventArgs());
                    break;

                    #endregion

                    #region case transType.GetOperators:

                case transType.GetOperators:
                    if (messageText == "")
                    {
                        // The caption follows subdealerMenu after GenerateOperators may have
                        // changed it through its ref argument.
                        switchOperatorsButton.Text = subdealerMenu
                                                         ? Resources.ResurrectPaymentControl_OperatorsOfTerminalSwitch
                                                         : Resources.ResurrectPaymentControl_AllOperatorsSwitch;
                        navigate(terminalId, initialSessionNumber, Params, preprocessingPayment);
                    }
                    else
                    {
                        messageGag.HeaderText = Resources.ResurrectPaymentControl_GeneratingMenuError;
                        messageGag.MessageText = messageText;
                        GagParent.Controls.Add(messageGag);
                        messageGag.BringToFront();
                    }
                    break;

                    #endregion

                    #region TransType.ResurrectPayment

                case transType.ResurrectPayment:
                    if (messageText == "")
                    {
                        if (successFlag)
                        {
                            if (ResurrectPaymentOK != null)
                            {
                                ResurrectPaymentOK(this, new EventArgs());
                            }
                        }
                    }
                    else
                    {
                        messageGag.HeaderText = Resources.ResurrectPaymentControl_ResurrectPaymentErrorTitle;
                        messageGag.MessageText = messageText;
                        GagParent.Controls.Add(messageGag);
                        messageGag.BringToFront();
                    }
                    break;

                    #endregion

                    #region case transType.CreatePayment:

                case transType.CreatePayment:
                    // Runs before messageText is checked. processReceipt returns early when no
                    // receipt was fetched.
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.PrintCheques) && Program.AppSettings.PrintReceipts)
                    {
                        processReceipt();
                    }

                    if (messageText == "")
                    {
                        if (successFlag)
                        {
                            if (ResurrectPaymentOK != null)
                            {
                                ResurrectPaymentOK(this, new EventArgs());
                            }
                        }
                    }
                    else
                    {
                        messageGag.HeaderText = Resources.ResurrectPaymentControl_CreatePaymentErrorTitle;
                        messageGag.MessageText = messageText;
                        GagParent.Controls.Add(messageGag);
                        messageGag.BringToFront();
                    }
                    break;

                    #endregion

                    #region case transType.ResurrectConfirmation:

                case transType.ResurrectConfirmation:
                    // Rows mean existing preprocessing payments. The resurrect step is held back
                    // and the host is asked; with no handler or a failed run, nothing further
                    // happens. No rows means the resurrect runs at once.
                    if (PaymentTable.Rows.Count > 0)
                    {
                        if (successFlag && ResurrectPaymentConfirmation != null)
                        {
                            nextTransaction = transType.ResurrectPayment;
                            ResurrectPaymentConfirmation(this, new EventArgs());
                        }
                    }
                    else
                    {
                        transactionType = transType.ResurrectPayment;
                        RunTransaction();
                    }

                    break;

                    #endregion

                    #region case transType.CreateConfirmation

                case transType.CreateConfirmation:

                    // Same pattern as the resurrect confirmation, holding back or running
                    // CreatePayment.
                    if (PaymentTable.Rows.Count > 0)
                    {
                        if (successFlag && ResurrectPaymentConfirmation != null)
                        {
                            nextTransaction = transType.CreatePayment;
                            ResurrectPaymentConfirmation(this, new EventArgs());
                        }
                    }
                    else
                    {
                        transactionType = transType.CreatePayment;
                        RunTransaction();
                    }
                    break;

                    #endregion
            }
        }

        /// <summary>
        /// Builds a map from placeholder to value and replaces each key in the receipt before
        /// printing. From config, cheque_head fills the header, each dealer_info child becomes
        /// %INT_NAME%, and each receipt_data child becomes %NAME%. For example, a dealer_info child
        /// named phone fills %INT_PHONE%. Config errors are ignored, so placeholders it should have
        /// filled stay in the text.
        /// </summary>
        private void processReceipt()
        {
            if (string.IsNullOrEmpty(receipt))
            {
                return;
            }

            var replace = new Dictionary<string, string>();

            try
            {
                var confXml = new XmlDocument();
                confXml.LoadXml(config);
                replace.Add("%CFGHEADER%", confXml.DocumentElement["cheque_head"].InnerText);
                foreach (XmlNode nod in confXml.DocumentElement["dealer_info"])
                {
                    replace.Add(string.Format("%INT_{0}%", nod.Name.ToUpper()), nod.InnerText);
                }
                foreach (XmlNode nod in confXml.DocumentElement["receipt_data"])
                {
                    replace.Add(string.Format("%{0}%", nod.Name.ToUpper()), nod.InnerText);
                }
            }
            catch
            {
            }

            replace.Add("%INT_CURRENCY%", Resources.ResurrectPaymentControl_ReceiptCurrency);
            replace.Add("%TERMNUMBER%", terminalId.ToString());
            replace.Add("%AMOUNTALL:7R%", Tools.CurrencyToS(amountAll));
            // Commission is recomputed as total minus amount. For example, 1000 and 980 print 20.
            replace.Add("%COMISSION:7R%", Tools.CurrencyToS(amountAll - amount));
            replace.Add("%AMOUNT:7R%", Tools.CurrencyToS(amount));

            // Recipient name, cheque name and tax number all come from the current operator XML,
            // which must contain those three elements.
            var oprownode = new XmlDocument();
            oprownode.LoadXml(operatorXml);

            replace.Add("%OPNAME%", oprownode.DocumentElement["name"].InnerText);
            replace.Add("%INT_RECIPIENT_NAME%", oprownode.DocumentElement["name_for_cheque"].InnerText);
            replace.Add("%INT_RECIPIENT_INN%", oprownode.DocumentElement["inn_for_cheque"].InnerText);

            string str = "";
            // Flattens the new panel into one block: each label's text and a space, then each
            // value and a line break. Masked boxes are switched to include literals, so the value
            // prints formatted. The block replaces the whole parameter-line placeholder.
            foreach (Control ctrl in newPanel.Controls)
            {
                if (ctrl is Label)
                {
                    str = str + ctrl.Text + " ";
                }
                else
                {
                    if (ctrl is MaskedTextBox)
                    {
                        ((MaskedTextBox) ctrl).TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
                    }
                    str = str + ctrl.Text + "\r\n";
                }
            }
            replace.Add("%%PARAM_NAME%: %PARAM_VALUE%%\r\n", str);

            replace.Add("%SESSNUM:20%", initialSessionNumber);

            // Replacements run in the dictionary's enumeration order, each over the whole receipt.
            foreach (string key in replace.Keys)
            {
                receipt = receipt.Replace(key, replace[key]);
            }
            var prn = new Printer();
            prn.Print(receipt);
        }

        /// <summary>
        /// Uses mtsTemplate only when no new operator is chosen and nothing is being resurrected.
        /// On the first pass, the original values are parsed from origParams with the operator's
        /// FormatString and shown read-only, and the same values prefill the new panel. On later
        /// passes, the new panel's current entries are collected first, so a rebuild keeps what was
        /// typed. Any failure is swallowed.
        /// </summary>
        private void buildFields()
        {
            try
            {
                var operatorsXml = new XmlDocument();
                if (newOperatorId == -1 && !resurrect)
                {
                    operatorXml = mtsTemplate;
                }
                operatorsXml.LoadXml(operatorXml);
                setData(operatorsXml.DocumentElement, false);

                var origFields = new Dictionary<string, string>();
                if (buildOrigPanel)
                {
                    buildOrigPanel = false;
                    operatorName = operatorsXml.DocumentElement["name"].InnerText;
                    if (operatorRow != null)
                    {
                        Tools.GetOperatorFieldsFromFormat(origParams, (string) operatorRow["FormatString"], origFields);
                    }
                    addFieldsToGroupBox(origOperatorTextBox, origPanel, origFields, true);
                }
                else
                {
                    getNewPanelParams(origFields);
                }
                addFieldsToGroupBox(newOperatorTextBox, newPanel, origFields, false);
                // Places the amount box 5 pixels below whichever group box ends lower.
                amountGroupBox.Location = new Point(amountGroupBox.Location.X,
                                                    Math.Max(origGroupBox.Location.Y + origGroupBox.Size.Height + 5,
                                                             newGroupBox.Location.Y + newGroupBox.Size.Height + 5));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the query string in control order, starting with the recipient id. For example:
        /// recepient=42&amp;field100=9001234567. A skippable field that is empty or too short sends
        /// its default value, but the fields dictionary always gets the raw text. The cabinet_user
        /// entry, when present, goes last.
        /// </summary>
        private string getNewPanelParams(Dictionary<string, string> fields)
        {
            var pParams = new List<string> {"recepient=" + newOperatorId};
            foreach (Control ctrl in newPanel.Controls)
            {
                if (ctrl is TextBox)
                {
                    var data = (FieldData) ctrl.Tag;
                    // For example, Skip "1", MinLenth 3 and text "ab" send the default value
                    // instead of "ab".
                    if (data.Skip == "1" && (string.IsNullOrEmpty(ctrl.Text) || ctrl.Text.Length < data.MinLenth))
                    {
                        pParams.Add(string.Format("field{0}={1}", data.Id, data.DefaultValue));
                    }
                    else
                    {
                        pParams.Add(string.Format("field{0}={1}", data.Id, (ctrl as TextBox).Text));
                    }
                    fields.Add(data.Id, (ctrl as TextBox).Text);
                }
                else if (ctrl is MaskedTextBox)
                {
                    (ctrl as MaskedTextBox).TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                    // Masked boxes carry a dictionary tag instead of FieldData. The format is set
                    // to exclude literals just before reading, so only the entered characters are
                    // sent.
                    var dictionary = (Dictionary<string, string>) ctrl.Tag;
                    if (dictionary["skip"] == "1" &&
                        (string.IsNullOrEmpty(ctrl.Text) || !(ctrl as MaskedTextBox).MaskFull))
                    {
                        pParams.Add(string.Format("field{0}={1}", dictionary["id"], dictionary["defaultValue"]));
                    }
                    else
                    {
                        pParams.Add(string.Format("field{0}={1}", dictionary["id"], (ctrl as MaskedTextBox).Text));
                    }
                    fields.Add(dictionary["id"], (ctrl as MaskedTextBox).Text);
                }
                else if (ctrl is ComboBox)
                {
                    // For enum combos, the Tag is the field id and the selected item's Value is
                    // sent.
                    pParams.Add(string.Format("field{0}={1}", ctrl.Tag, ((ctrl as ComboBox).SelectedItem as NameValuePair).Value));
                    fields.Add(ctrl.Tag.ToString(), ((ctrl as ComboBox).SelectedItem as NameValuePair).Value);
                }
                else if (ctrl is ChunkControl)
                {
                    string tmpstr = (ctrl as ChunkControl).Value;
                    pParams.Add(string.Format("field{0}={1}", ctrl.Tag, tmpstr));
                    fields.Add(ctrl.Tag.ToString(), tmpstr);
                }
            }
            if (!cabinetUserExists)
            {
                return string.Join("&", pParams.ToArray());
            }
            var StringList = new StringList(origParams, "\\n");
            pParams.Add(string.Format("cabinet_user={0}", StringList["CABINET_USER"]));
            return string.Join("&", pParams.ToArray());
        }

        /// <summary>
        /// Clears the panel and rebuilds one row per field of operatorXml. Rows are 25 pixels apart
        /// (0x19), and each label ends 10 pixels left of a shared field column. A field is skipped
        /// only when its id is "120" and its type is "enum" together. With ro set, controls are
        /// disabled or read-only. Values come from fields by id; a missing key leaves the control
        /// at its default.
        /// </summary>
        private void addFieldsToGroupBox(Control alignmentControl, Panel panel, Dictionary<string, string> fields,
                                         bool ro)
        {
            panel.Controls.Clear();

            var dt = new XmlDocument();
            dt.LoadXml(operatorXml);

            int fieldIndex = 0;
            // Computed once from the caller's control, so every row shares this column even though
            // alignmentControl is reassigned later.
            int x = alignmentControl.Location.X - panel.Location.X;
            const int fieldWidth = 199;
            int topOffset = 0;
            foreach (XmlNode node in dt.DocumentElement["fields"])
            {
                if ((node.Attributes["id"].Value != "120") || (node.Attributes["type"].Value != "enum"))
                {
                    var label = new Label();
                    panel.Controls.Add(label);
                    label.AutoSize = true;
                    label.TabStop = false;
                    label.Text = node["name"].InnerText + ":";
                    // For example, fieldIndex 2 with topOffset 0 puts the label at y 54 and its
                    // control at y 52. The label is added and given its text before placement, so
                    // its width is known.
                    label.Location = new Point((x - 10) - label.Size.Width, (topOffset + 4) + (fieldIndex*0x19));
                    string fieldType = node.Attributes["type"].Value;
                    switch (fieldType)
                    {
                        case "enum":
                            {
                                var comboBox = new ComboBox();
                                panel.Controls.Add(comboBox);
                                comboBox.Size = new Size(fieldWidth, 0x12);
                                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                                comboBox.BackColor = Color.White;
                                comboBox.Enabled = !ro;
                                comboBox.Location = new Point(x, topOffset + 2 + (fieldIndex*0x19));
                                comboBox.Tag = node.Attributes["id"].Value;
                                string selectedValue = "";
                                // A missing key leaves selectedValue empty, so no item matches and
                                // the first item is chosen below.
                                try
                                {
                                    selectedValue = fields[node.Attributes["id"].Value];
                                }
                                catch
                                {
                                }


                                foreach (XmlNode item in node["enum"])
                                {
                                    int index = comboBox.Items.Add(new NameValuePair(item.InnerText,
                                                                                     item.Attributes["value"].Value));
                                    if (selectedValue == item.Attributes["value"].Value)
                                    {
                                        comboBox.SelectedIndex = index;
                                    }
                                }
                                if (comboBox.SelectedIndex == -1)
                                {
                                    comboBox.SelectedIndex = 0;
                                }
                                alignmentControl = comboBox;
                                break;
                            }

                        case "masked":
                            {
                                var maskedTextBox = new MaskedTextBox();
                                panel.Controls.Add(maskedTextBox);
                                maskedTextBox.Size = new Size(fieldWidth, 20);
                                maskedTextBox.ReadOnly = ro;
                                maskedTextBox.ForeColor = Color.Black;
                                // Prefilled values are raw characters without literals, which
                                // matches this format.
                                maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

                                var mtbTag = new Dictionary<string, string>();
                                mtbTag.Add("id", node.Attributes["id"].Value);
                                if (node.Attributes["skip"] == null)
                                {
                                    mtbTag.Add("skip", "0");
                                }
                                else
                                {
                                    mtbTag.Add("skip", node.Attributes["skip"].Value);
                                }
                                if (node["defaultValue"] != null)
                                {
                                    mtbTag.Add("defaultValue", node["defaultValue"].InnerText);
                                }
                                else
                                {
                                    mtbTag.Add("defaultValue", string.Empty);
                                }

                                maskedTextBox.TextChanged += fieldTextChanged;
                                maskedTextBox.PromptChar = '*';

                                maskedTextBox.BackColor = Color.White;
                                maskedTextBox.Location = new Point(x, topOffset + 2 + (fieldIndex*0x19));
                                maskedTextBox.Tag = mtbTag;
                                string mask = node["mask"].InnerText;
                                // Every digit in the mask is escaped into a literal, '*' becomes
                                // '0' (a required digit), and '/' is escaped. For example,
                                // "8(***)" becomes "\8(000)".
                                for (int i = 0; i < 10; i++)
                                {
                                    mask = mask.Replace(i.ToString(), @"\" + i);
                                }
                                maskedTextBox.Mask = mask.Replace("*", "0").Replace("/", @"\/");
                                try
                                {
                                    maskedTextBox.Text = fields[node.Attributes["id"].Value];
                                }
                                catch
                                {
                                }

                                alignmentControl = maskedTextBox;
                                break;
                            }

                        default:
                            // A regexp element makes a ChunkControl instead of a text box. For
                            // example, at fieldIndex 1 topOffset grows by 6, which shifts every
                            // later row down. The control's own y ignores topOffset. Its text
                            // changes go straight to amountTextBox_TextChanged, so no digit
                            // filtering applies.
                            if (node["regexp"] != null)
                            {
                                topOffset += ((fieldIndex + 1)*4) - 2;
                                label.Location = new Point((x - 10) - label.Size.Width, ((fieldIndex + 1)*4) + (fieldIndex*0x19));
                                var chunkControl = new ChunkControl(node["regexp"].InnerText, panel.Font);
                                chunkControl.Tag = node.Attributes["id"].Value;
                                if (fields.ContainsKey(node.Attributes["id"].Value))
                                {
                                    chunkControl.Value = fields[node.Attributes["id"].Value];
                                }
                                if (node.Attributes["strip"] != null)
                                {
                                    chunkControl.strip = node.Attributes["strip"].Value != "0";
                                }
                                panel.Controls.Add(chunkControl);
                                chunkControl.Location = new Point(x, (fieldIndex*4) + (fieldIndex*0x19) - 2);
                                alignmentControl = chunkControl;
                                chunkControl.SetTextChangedEventHandler(amountTextBox_TextChanged);
                                chunkControl.PerfomAlignment();
                            }
                            else
                            {
                                var textBox = new TextBox();
                                panel.Controls.Add(textBox);
                                textBox.Size = new Size(fieldWidth, 20);
                                textBox.ReadOnly = ro;

                                textBox.BackColor = Color.White;
                                textBox.Location = new Point(x, topOffset + 2 + (fieldIndex*0x19));

                                var mtbTag = new FieldData {Id = node.Attributes["id"].Value};
                                // MinLenth comes from minlength when present, else 1 for "text"
                                // fields and 0 for any other type. Skip and DefaultValue are read
                                // only for "text" fields.
                                if (node.Attributes["minlength"] != null)
                                {
                                    mtbTag.MinLenth = int.Parse(node.Attributes["minlength"].Value);
                                }
                                else
                                {
                                    if (node.Attributes["type"].Value == "text")
                                    {
                                        mtbTag.MinLenth = 1;
                                    }
                                    else
                                    {
                                        mtbTag.MinLenth = 0;
                                    }
                                }
                                if (node.Attributes["type"].Value == "text")
                                {
                                    if (node.Attributes["skip"] != null)
                                    {
                                        mtbTag.Skip = node.Attributes["skip"].Value;
                                    }
                                    if (node["defaultValue"] != null)
                                    {
                                        mtbTag.DefaultValue = node["defaultValue"].InnerText;
                                    }
                                }

                                mtbTag.type = node.Attributes["type"].Value;

                                textBox.Tag = mtbTag;
                                try
                                {
                                    textBox.Text = fields[node.Attributes["id"].Value];
                                }
                                catch
                                {
                                }
                                // A missing or non-numeric maxlength leaves the box's default
                                // MaxLength.
                                try
                                {
                                    textBox.MaxLength = int.Parse(node.Attributes["maxlength"].Value);
                                }
                                catch
                                {
                                }
                                textBox.TextChanged += fieldTextChanged;
                                // For example, an integer field at index 3 is named "integer3".
                                // fieldTextChanged relies on that prefix to strip non-digits.
                                textBox.Name = node.Attributes["type"].Value + fieldIndex;
                                alignmentControl = textBox;
                            }
                            break;
                    }
                    fieldIndex++;
                    // The panel's height follows the last placed control plus 25. The group box
                    // gets that height plus 60 and the original box's width, so both group boxes
                    // line up.
                    panel.Size = new Size(panel.Size.Width, alignmentControl.Location.Y + 25);
                    panel.Parent.Size = new Size(origGroupBox.Size.Width, panel.Size.Height + 60);
                }
            }
        }

        /// <summary>
        /// For fields whose name starts with "integer", non-digits are removed in place, and the
        /// index advances only when a character is kept. For example, "12a3" becomes "123". Every
        /// field change then rechecks the pay button.
        /// </summary>
        private void fieldTextChanged(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                var textBox = sender as TextBox;
                bool isInteger = textBox.Name.StartsWith("integer");
                for (int x = 0; x < textBox.Text.Length;)
                {
                    if (!Char.IsDigit(textBox.Text[x]) && isInteger)
                        textBox.Text = textBox.Text.Remove(x, 1);
                    else
                        x++;
                }

            }

            amountTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// A masked field must be full unless its skip is "1". A text box passes when it is a
        /// skippable "text" field or reaches MinLenth. A ChunkControl must report Valid. Combo
        /// boxes and labels always pass. An empty panel passes.
        /// </summary>
        private bool checkFields()
        {
            foreach (Control ctrl in newPanel.Controls)
            {
                if (ctrl is MaskedTextBox)
                {
                    if (((Dictionary<string, string>) ctrl.Tag)["skip"] == "1" ||
                        (ctrl as MaskedTextBox).MaskFull)
                    {
                        continue;
                    }
                    return false;
                }
                else if (ctrl is TextBox)
                {
                    var field = ctrl as TextBox;
                    var Fld = (FieldData) ctrl.Tag;
                    if (((Fld.type == "text") && (Fld.Skip == "1")) ||
                        ((ctrl.Tag as FieldData).MinLenth <= field.Text.Length))
                    {
                        continue;
                    }
                    return false;
                }
                else if (ctrl is ChunkControl && !(ctrl as ChunkControl).Valid())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Acts only once the HTML interface reaches the checking or payment page. Everything after
        /// the page name and one more character is taken as Params. The operator id is parsed from
        /// recepient= up to the next '&amp;', and that operator's node supplies the payment
        /// summary, limits and commission. If the new summary differs from the old one and the
        /// feature is on, the user is asked first; otherwise confirmParamsChange runs at once. Any
        /// exception shows a parse error.
        /// </summary>
        private void webClientBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (Blocked)
            {
                return;
            }

            try
            {
                // 14 is the length of "checking.html" plus one for the separator; 13 below is the
                // same for "payment.html". An index of 0 also falls through to the payment page
                // check.
                int PrefixLength = 14;

                int params_idx = webClientBrowser.Url.OriginalString.IndexOf("checking.html",
                                                                             StringComparison.OrdinalIgnoreCase);
                if (params_idx <= 0)
                {
                    params_idx = webClientBrowser.Url.OriginalString.IndexOf("payment.html", StringComparison.OrdinalIgnoreCase);
                    PrefixLength = 13;
                }
                if (params_idx >= 0)
                {
                    // Only %20 escapes are turned back into spaces; other escapes stay as they
                    // are.
                    Params = webClientBrowser.Url.OriginalString.Substring(params_idx + PrefixLength).Replace("%20", " ");

                    string recepient_part =
                        Params.Substring(Params.IndexOf("recepient=", StringComparison.OrdinalIgnoreCase) + 10);
                    comisOperatorId =
                        int.Parse(recepient_part.Substring(0, recepient_part.IndexOf("&", StringComparison.OrdinalIgnoreCase)));
                    XmlNode opnode = null;
                    foreach (XmlNode nod in operatorsXml.DocumentElement["operators"].ChildNodes)
                    {
                        try
                        {
                            if (nod.Name != "operator")
                            {
                                continue;
                            }
                            if (int.Parse(nod.Attributes["id"].Value) == comisOperatorId)
                            {
                                opnode = nod;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }

                    paymentInfoTextBox.Text = "";
                    foreach (XmlNode nod in opnode["fields"].ChildNodes)
                    {
                        try
                        {
                            if (nod.Name != "field")
                            {
                                continue;
                            }

                            int id = int.Parse(nod.Attributes["id"].Value);
                            string pattern = "field" + id + "=";
                            // The value runs to the next '&'. When there is none, Substring
                            // throws, the catch keeps the rest of the string, and that last value
                            // is used whole.
                            string value = Params.Substring(Params.IndexOf(pattern) + pattern.Length);
                            try
                            {
                                value = value.Substring(0, value.IndexOf("&"));
                            }
                            catch
                            {
                            }

                            if (nod.Attributes["type"].Value == "masked")
                            {
                                try
                                {
                                    // Pours the value's characters into the mask's '*' slots in
                                    // order. For example, mask "(***) ***" with "123456" gives
                                    // "(123) 456". Characters beyond the last slot make IndexOf
                                    // return -1, the Substring throws, and the character is
                                    // dropped.
                                    recepient_part = nod["mask"].InnerText;
                                    foreach (char ch in value)
                                    {
                                        try
                                        {
                                            int mask_pos = recepient_part.IndexOf("*");
                                            recepient_part = recepient_part.Substring(0, mask_pos) + ch +
                                                             recepient_part.Substring(mask_pos + 1);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    value = recepient_part;
                                }
                                catch
                                {
                                }
                            }

                            if (paymentInfoTextBox.Text != "")
                            {
                                paymentInfoTextBox.Text += ", ";
                            }
                            paymentInfoTextBox.Text += nod["name"].InnerText + ": " + value;
                        }
                        catch
                        {
                        }
                    }

                    setData(opnode, true);

                    if (preprocessingPayment && opnode != null)
                    {
                        operatorName = opnode["name"].InnerText;
                    }

                    // The old and new summaries are compared as "operator name, parsed params"
                    // text. If parsing fails, the raw Params stands in for the new text.
                    string oldText = paramsTextBox.Text;
                    string newText;
                    try
                    {
                        if (preprocessingPayment)
                        {
                            recepient_part = Tools.ParsePreprocParams(Params);
                        }
                        else 
                        {
                            recepient_part = Tools.ParseMonitoringParams(Params);
                        }

                        if (opnode != null)
                        {
                            newText = String.Format("{0}, {1}", opnode["name"].InnerText, recepient_part);
                        }
                        else
                        {
                            newText = recepient_part;
                        }
                    }
                    catch (Exception)
                    {
                        newText = Params;
                    }

                    // The question appears only when there was earlier text, it differs, and the
                    // feature is on. Blocked is set so later navigations are ignored until the
                    // user answers: Yes runs confirmParamsChange, No cancels the screen.
                    if (oldText.Length > 0 && oldText != newText && RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorSwitchConfirmation))
                    {
                        Blocked = true;
                        proceedParamsChangeGag.YesButtonClick += confirmParamsChange;
                        proceedParamsChangeGag.QuestionText =
                            string.Format(
                                Resources.ResurrectPaymentControl_ChangingPhoneNumberConfirmation.Replace("\\r\\n",
                                                                                                          "\r\n"),
                                oldText, newText);
                        GagParent.Controls.Add(proceedParamsChangeGag);
                        proceedParamsChangeGag.BringToFront();
                    }
                    else
                    {
                        confirmParamsChange(this, new EventArgs());
                    }
                }
                // Runs after every navigation, including non-payment pages. Both group boxes are
                // hidden and the amount box moves up to the original box's position.
                origGroupBox.Visible = false;
                newGroupBox.Visible = false;
                amountGroupBox.Location = new Point(amountGroupBox.Location.X, origGroupBox.Location.Y);
            }
            catch (Exception exc)
            {
                messageGag.HeaderText = Resources.ResurrectPaymentControl_ParseOperatorsFileError;
                messageGag.MessageText =
                    string.Format(Resources.ResurrectPaymentControl_ParseOperatorsFileMessageGag.Replace("\\r\\n",
                                                                                                          "\r\n"), exc);
                GagParent.Controls.Add(messageGag);
                messageGag.BringToFront();
                return;
            }
        }

        /// <summary>
        /// Fills the operator caption, currency and payment limits. When setComissions is set, it
        /// also loads commission rows from the node. With no new operator it only shows a
        /// placeholder and returns. Limits from the limit element are overridden by the profile row
        /// for newOperatorId when one exists. In the terminal's own menu, the rows are cleared but
        /// not refilled.
        /// </summary>
        private void setData(XmlNode operatorNode, bool setComissions)
        {
            if (newOperatorId == -1)
            {
                newOperatorTextBox.Text = Resources.ResurrectPaymentControl_NewOperatorTextBox;
                return;
            }

            if (operatorNode["currency_name"] != null)
            {
                Currency = operatorNode["currency_name"].InnerText;
            }
            else
            {
                Currency = null;
            }

            newOperatorTextBox.Text = string.Format("{0} ( ID={1} )", operatorNode["name"].InnerText,
                                                    operatorNode.Attributes["id"].Value);
            minAmount = Tools.OtoF(operatorNode["limit"].Attributes["min"].Value);
            maxAmount = Tools.OtoF(operatorNode["limit"].Attributes["max"].Value);

            if (profileData != null)
            {
                foreach (DataRow row in profileData.Rows)
                {
                    if ((int) row["OperatorID"] != newOperatorId)
                    {
                        continue;
                    }

                    // The profile columns are cast to int, so a limit like 10.5 would need another
                    // type here.
                    minAmount = (int) row["MinPayment"];
                    maxAmount = (int) row["MaxPayment"];
                    break;
                }
            }

            minAmountTextBox.Text = minAmount + currText;
            maxAmountTextBox.Text = maxAmount + currText;

            if (!setComissions)
            {
                return;
            }

            comissionTable.Rows.Clear();
            if (subdealerMenu)
            {
                return;
            }
            try
            {
                XmlNode node = operatorNode["comission"];
                if (node == null)
                {
                    return;
                }
                try
                {
                    // A single amount attribute becomes one percent row that always applies. For
                    // example, amount 2.5 adds the row 0, 0, 0, -2.5. Without it, the attribute
                    // lookup throws and the catch reads the child rules instead.
                    double procent = Tools.OtoF(node.Attributes["amount"].Value);
                    comissionTable.Rows.Add(0, 0, 0, -procent);
                }
                catch
                {
                    foreach (XmlNode nod in node.ChildNodes)
                    {
                        string value;
                        string min;
                        string time;
                        string day;
                        try
                        {
                            value = nod.Attributes["value"].Value;
                        }
                        catch
                        {
                            value = "0";
                        }
                        // A value with '%' is stored negative to mark a percentage. For example,
                        // value "3%", min 500, time 600 and day 1 add the row 1, 600, 500, -3.
                        // Missing attributes count as 0, and rows keep document order.
                        if (value.Contains("%"))
                        {
                            value = "-" + value.Replace("%", "").Trim();
                        }
                        else
                        {
                            value = value.Trim();
                        }
                        try
                        {
                            min = nod.Attributes["min"].Value;
                        }
                        catch
                        {
                            min = "0";
                        }
                        try
                        {
                            time = nod.Attributes["time"].Value;
                        }
                        catch
                        {
                            time = "0";
                        }
                        try
                        {
                            day = nod.Attributes["day"].Value;
                        }
                        catch
                        {
                            day = "0";
                        }
                        comissionTable.Rows.Add(int.Parse(day), int.Parse(time), int.Parse(min),
                                                Tools.OtoF(value));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called both as the Yes handler and directly after GetOperator. It unblocks navigation
        /// and detaches and removes the question. Without preprocessing it resurrects at once.
        /// Otherwise it fills the profile combo, preselecting the terminal's profile unless the
        /// terminal's own menu is in use. It then prepares either a new payment (editable total,
        /// CreateConfirmation) or a re-run (fixed total, ResurrectConfirmation). The confirmation
        /// is only set here; it runs when the pay button is pressed.
        /// </summary>
        private void confirmParamsChange(object sender, EventArgs e)
        {
            Blocked = false;
            proceedParamsChangeGag.YesButtonClick -= confirmParamsChange;
            GagParent.Controls.Remove(proceedParamsChangeGag);
            try
            {
                if (!preprocessingPayment)
                {
                    transactionType = transType.ResurrectPayment;
                    RunTransaction();
                }
                else
                {
                    profileComboBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.ComissionProfiles) && RemoteServiceProvider.AllowResurComissionProfile;
                    profileComboBox.Items.Clear();
                    operatorTextBox.Enabled = operatorsButton.Enabled = false;

                    try
                    {
                        foreach (DataRow row in profilesCache.Rows)
                        {
                            var pn = new ProfileNode(row);
                            profileComboBox.Items.Add(pn);
                            // The commission operator picker is enabled only when the terminal's
                            // own profile is found and preselected.
                            if (!subdealerMenu && comisProfileId == pn.ProfileId)
                            {
                                profileComboBox.SelectedIndex = profileComboBox.Items.Count - 1;
                                operatorTextBox.Enabled =
                                    operatorsButton.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.ComissionProfiles) && RemoteServiceProvider.AllowResurComissionOperator;
                            }
                        }
                    }
                    catch
                    {
                    }


                    setOperatorComissionText();

                    if (initialSessionNumber == "")
                    {
                        amountAllTextBox.Focus();
                        amountAllTextBox.Enabled = true;
                        amountTextBox.Enabled = RemoteServiceProvider.AllowResurComissionAmount;
                        comissionTextBox.Enabled = RemoteServiceProvider.AllowResurComissionAmount;
                        commentTextBox.Text = "Создание платежа";
                        transactionType = transType.CreateConfirmation;
                    }
                    else
                    {
                        amountAllTextBox.Enabled = false;
                        amountTextBox.Enabled = RemoteServiceProvider.AllowResurComissionAmount;
                        comissionTextBox.Enabled = RemoteServiceProvider.AllowResurComissionAmount;
                        commentTextBox.Text = "Перепроведение платежа";
                        transactionType = transType.ResurrectConfirmation;
                    }

                    // Recalculates the commission and amount for the current total before the
                    // table is shown.
                    amountAllTextBox_TextChanged(this, new EventArgs());
                    tableLayoutPanel.Visible = true;
                    commentTextBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentsComments);
                }
            }
            catch (Exception exc)
            {
                messageGag.HeaderText = Resources.ResurrectPaymentControl_ParseOperatorsFileError;
                messageGag.MessageText =
                    string.Format(Resources.ResurrectPaymentControl_ParseOperatorsFileMessageGag.Replace("\\r\\n",
                                                                                                          "\r\n"), exc);
                GagParent.Controls.Add(messageGag);
                messageGag.BringToFront();
                tableLayoutPanel.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Removes both overlays and detaches both possible Yes handlers, so a later question
        /// cannot trigger a leftover one; detaching an absent handler does nothing. Then it tells
        /// the host the screen was cancelled.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            GagParent.Controls.Remove(messageGag);
            GagParent.Controls.Remove(proceedParamsChangeGag);
            proceedParamsChangeGag.YesButtonClick -= confirmParamsChange;
            proceedParamsChangeGag.YesButtonClick -= doPayment;
            if (ResurrectPaymentCancel != null)
            {
                ResurrectPaymentCancel(this, new EventArgs());
            }
        }

        private void switchOperatorsButton_Click(object sender, EventArgs e)
        {
            // Toggled before reloading, although GenerateOperators may still override it through
            // its ref argument.
            subdealerMenu = !subdealerMenu;
            transactionType = transType.GetOperators;
            RunTransaction();
        }

        private void cancelPaymentButton_Click(object sender, EventArgs e)
        {
            tableLayoutPanel.Visible = false;
            cancelButton_Click(sender, e);
        }

        /// <summary>
        /// Visible is false whenever any parent is hidden. So in the browser flow, where the group
        /// boxes are hidden, Params keeps the value from the URL; otherwise it is rebuilt from the
        /// new panel. When the original panel is showing and the feature is on, differing readable
        /// texts of the two panels trigger a question. doPayment then runs the confirmation
        /// transaction that confirmParamsChange prepared.
        /// </summary>
        private void doPaymentButton_Click(object sender, EventArgs e)
        {
            if (newPanel.Visible)
            {
                Params = getNewPanelParams(new Dictionary<string, string>());
            }

            if (origPanel.Visible && RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorSwitchConfirmation))
            {
                string oldParams = getParamsString(origPanel);
                string newParams =getParamsString(newPanel);
                if (oldParams != newParams)
                {
                    proceedParamsChangeGag.QuestionText =
                        string.Format(
                            Resources.ResurrectPaymentControl_ChangingPaymentParamsConfirmation.Replace("\\r\\n", "\r\n"),
                            oldParams, newParams);
                    GagParent.Controls.Add(proceedParamsChangeGag);
                    proceedParamsChangeGag.YesButtonClick += doPayment;
                    proceedParamsChangeGag.BringToFront();
                }
                else
                {
                    doPayment(sender, e);
                }
            }
            else
            {
                doPayment(sender, e);
            }
        }

        private void doPayment(object sender, EventArgs e)
        {
            proceedParamsChangeGag.YesButtonClick -= doPayment;
            RunTransaction();
        }

        /// <summary>
        /// Readable text of a panel for the change question: each label is preceded by a tab and
        /// followed by a space, and each value ends with a line break, so differences show per
        /// field. Masked boxes are read with literals and then switched back, so later parameter
        /// reads still get raw characters. Skipped fields show their default value, as in
        /// getNewPanelParams. Combos show their item name. Trailing line breaks are trimmed.
        /// </summary>
        private string getParamsString(Panel panel)
        {
            string newOperatorFields = "";
            foreach (Control ctrl in panel.Controls)
            {
                if (ctrl is Label)
                {
                    newOperatorFields = newOperatorFields + "\t" + ctrl.Text + " ";
                }
                else if (ctrl is MaskedTextBox)
                {
                    (ctrl as MaskedTextBox).TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
                    var dictionary = (Dictionary<string, string>) ctrl.Tag;
                    if (dictionary["skip"] == "1" &&
                        (string.IsNullOrEmpty(ctrl.Text) || !(ctrl as MaskedTextBox).MaskFull))
                    {
                        newOperatorFields = newOperatorFields + dictionary["defaultValue"] + "\r\n";
                    }
                    else
                    {
                        newOperatorFields = newOperatorFields + ctrl.Text + "\r\n";
                    }
                    (ctrl as MaskedTextBox).TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                }
                else if (ctrl is ChunkControl)
                {
                    newOperatorFields = newOperatorFields + (ctrl as ChunkControl).Value + "\r\n";
                }
                else if (ctrl is TextBox)
                {
                    var field = (FieldData) ctrl.Tag;
                    if (((field.type == "text") && (field.Skip == "1") &&
                         (string.IsNullOrEmpty(ctrl.Text) || (ctrl.Text.Length < field.MinLenth))))
                    {
                        newOperatorFields = newOperatorFields + field.DefaultValue + "\r\n";
                    }
                    else
                    {
                        newOperatorFields = newOperatorFields + ctrl.Text + "\r\n";
                    }
                }
                else
                {
                    newOperatorFields = newOperatorFields + ctrl.Text + "\r\n";
                }
            }
            return newOperatorFields.TrimEnd('\r', '\n');
        }

        /// <summary>
        /// Keeps only the leading run of digits, '.' and ',' after trimming and stops at the first
        /// other character. This strips the currency suffix the amount boxes carry; for example,
        /// "125.50 rub" gives "125.50". Text with no leading digit passes an empty string to
        /// Tools.OtoF.
        /// </summary>
        private static double parseDouble(string text)
        {
            var chars = new Dictionary<char, int>
                            {
                                {'.', 0},
                                {',', 0}
                            };
            for (char i = '0'; i <= '9'; ++i)
            {
                chars[i] = 0;
            }

            text = text.Trim();
            string newText = "";
            for (int i = 0; i < text.Length; ++i)
            {
                if (!chars.ContainsKey(text[i]))
                {
                    break;
                }
                newText += text[i];
            }

            return Tools.OtoF(newText);
        }

        /// <summary>
        /// Picks a commission for the current total from comissionTable. The time is minutes since
        /// midnight, so 14:30 is 870, and the day is the day of the month. Rows are scanned from
        /// last to first, and the first row whose Day, Time and Nominal are all met wins. If no row
        /// matches, the text is left as it was. With no rows, the original commission is shown. The
        /// amount box is always recomputed at the end.
        /// </summary>
        private void amountAllTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                amountAll = parseDouble(amountAllTextBox.Text);

                DateTime now = DateTime.Now;
                int currentTime = now.Hour*60 + now.Minute;
                int currentDay = now.Day;

                if (comissionTable.Rows.Count == 0)
                {
                    comissionTextBox.Text = Tools.FtoS(oldComission) + currText;
                }
                else
                {
                    for (int i = comissionTable.Rows.Count - 1; i >= 0; --i)
                    {
                        DataRow row = comissionTable.Rows[i];
                        if (currentDay >= (int) row["Day"] && currentTime >= (int) row["Time"] &&
                            amountAll >= (int) row["Nominal"])
                        {
                            double comisOut = (double) row["Comission"];
                            string comisPercentOut;
                            comisOut = checkComisLimit(comisOut, amountAll, out comisPercentOut);
                            comissionTextBox.Text =
                                string.Format(Resources.ResurrectPaymentControl_ComissionTextBox,
                                              comisOut, comisPercentOut);
                            break;
                        }
                    }
                }
            }
            catch
            {
                // On a parse failure, the original commission replaces only the "?" placeholder,
                // and only outside the terminal's own menu.
                if (!subdealerMenu && comissionTextBox.Text == "?")
                {
                    comissionTextBox.Text = Tools.FtoS(oldComission) + currText;
                }
            }
            comissionTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// A negative rate is a percentage of summ; for example, -2 on 1000 gives 20 with the label
        /// "(2%)". The result is then clamped by the operator's comislimit min and max, each either
        /// absolute or a percent of summ. For example, a min of "30" raises 20 to 30 and clears the
        /// label. Without comislimit the lookup throws and the value stays unclamped. A zero sum
        /// drops the label.
        /// </summary>
        private double checkComisLimit(double comission, double summ, out string comisPercentOut)
        {
            if (comission < 0)
            {
                comisPercentOut = "(" + -comission + "%)";
                comission = summ*-comission/100;
            }
            else
            {
                comisPercentOut = "";
            }

            try
            {
                var opdoc = new XmlDocument();
                opdoc.LoadXml(operatorXml);
                string minLimit = opdoc.DocumentElement["comislimit"].Attributes["min"].Value;
                string maxLimit = opdoc.DocumentElement["comislimit"].Attributes["max"].Value;

                if (minLimit[minLimit.Length - 1] == '%')
                {
                    double minLimd = (Tools.OtoF(minLimit.Substring(0, minLimit.Length - 1))*summ)/100;
                    if (comission < minLimd)
                    {
                        comission = minLimd;
                        comisPercentOut = "(" + minLimit + ")";
                    }
                }
                else if (comission < Tools.OtoF(minLimit))
                {
                    comission = Tools.OtoF(minLimit);
                    comisPercentOut = "";
                }

                if (maxLimit[maxLimit.Length - 1] == '%')
                {
                    double maxLimd = (Tools.OtoF(maxLimit.Substring(0, maxLimit.Length - 1))*summ)/100;
                    if (comission > maxLimd)
                    {
                        comission = maxLimd;
                        comisPercentOut = "(" + maxLimit + ")";
                    }
                }
                else if (comission > Tools.OtoF(maxLimit))
                {
                    comission = Tools.OtoF(maxLimit);
                    comisPercentOut = "";
                }
            }
            catch
            {
            }

            if (Math.Abs(summ) < 0.001)
            {
                comisPercentOut = "";
            }

            return comission;
        }

        private void comissionTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Amount is total minus commission. For example, "1000 rub" and "20 rub" give 980,
                // formatted by Tools.FtoS with the currency suffix. Then the pay button is
                // rechecked.
                amountTextBox.Text =
                    Tools.FtoS(parseDouble(amountAllTextBox.Text) - parseDouble(comissionTextBox.Text)) +
                    currText;
                amountTextBox_TextChanged(sender, e);
            }
            catch
            {
                amountTextBox.Text = "?";
            }
        }

        /// <summary>
        /// The pay button is enabled only when the amount is between the operator limits, not above
        /// the total, above zero, a new operator is chosen, and every field check passes. For
        /// example, limits 10 to 15000 with amount 980 and total 1000 pass. Any parse failure
        /// disables it.
        /// </summary>
        private void amountTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                amountAll = parseDouble(amountAllTextBox.Text);
                amount = parseDouble(amountTextBox.Text);
                bool amountCheck = amount >= minAmount && amount <= maxAmount && amount <= amountAll &&
                                   amount > 0 && newOperatorId != -1;

                doPaymentButton.Enabled = amountCheck && checkFields();
            }
            catch
            {
                doPaymentButton.Enabled = false;
            }
        }

        /// <summary>
        /// Picks the operator whose commission applies within the current profile, preselecting the
        /// current one. On OK with exactly one choice, GetOperator runs again, which refetches the
        /// commission rows for this profile and operator and rebuilds the panels.
        /// </summary>
        private void operatorsButton_Click(object sender, EventArgs e)
        {
            using (var form = new OperatorSelectionForm(null))
            {
                form.ProfileId = comisProfileId;
                form.SubdealerId = RemoteServiceProvider.SubdealerId;
                form.SelectOnlyOne = true;
                if (comisOperatorId != -1)
                {
                    form.Selection = new[] {comisOperatorId};
                }
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.Selection.Length == 1)
                    {
                        comisOperatorId = form.Selection[0];
                        operatorName = form.SelectionNames[0];
                        transactionType = transType.GetOperator;
                        RunTransaction();
                    }
                }
            }
        }

        /// <summary>
        /// An empty commission table is replaced with a fresh one, so its columns are the ones
        /// amountAllTextBox_TextChanged reads. The box then prompts for a choice when the picker is
        /// enabled and shows a no-commission text when it is not. Otherwise it shows the operator
        /// name and id. Either way the commission is recalculated.
        /// </summary>
        private void setOperatorComissionText()
        {
            if (comissionTable.Rows.Count == 0)
            {
                newComissionTable();
                operatorTextBox.Text = operatorTextBox.Enabled
                                           ? Resources.ResurrectPaymentControl_OperatorTextBoxSelect
                                           : Resources.ResurrectPaymentControl_OperatorTextBoxNoComission;
            }
            else
            {
                operatorTextBox.Text = string.Format("{0} (ID={1})", operatorName, comisOperatorId);
            }

            amountAllTextBox_TextChanged(this, new EventArgs());
        }

        private void profileComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            operatorTextBox.Enabled = operatorsButton.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.ComissionProfiles) && RemoteServiceProvider.AllowResurComissionOperator;
            // The chosen profile replaces comisProfileId, and the second table of the reply
            // becomes the commission rows for the current commission operator.
            comisProfileId = ((ProfileNode) profileComboBox.SelectedItem).ProfileId;
            DataSet ds = Tools.DataSetFromString(
                RemoteServiceProvider.Bridge.GetProfileOperatorComission(RemoteServiceProvider.ClientId,
                                                                         comisProfileId, comisOperatorId));
            comissionTable = ds.Tables[1];
            setOperatorComissionText();
        }

        /// <summary>
        /// Day is the day of the month, Time is minutes since midnight, and Nominal is the minimum
        /// total from which a row applies. A negative Comission is a percentage.
        /// </summary>
        private void newComissionTable()
        {
            comissionTable = new DataTable();
            comissionTable.Columns.Add("Day", typeof (int));
            comissionTable.Columns.Add("Time", typeof (int));
            comissionTable.Columns.Add("Nominal", typeof (int));
            comissionTable.Columns.Add("Comission", typeof (double));
        }

        /// <summary>
        /// Uses the terminal's own profile and can show all operators. The choice becomes both the
        /// new operator and the commission operator, then GetOperator loads its template and
        /// rebuilds the panels.
        /// </summary>
        private void newOperatorsButton_Click(object sender, EventArgs e)
        {
            using (var form = new OperatorSelectionForm(null))
            {
                form.ProfileId = Program.MainForm.GetTerminalProfileId(terminalId);
                form.SubdealerId = RemoteServiceProvider.SubdealerId;
                form.SelectOnlyOne = true;
                form.ShowAllOperatorsButton();

                form.Selection = new[] {newOperatorId};
                if (form.ShowDialog() == DialogResult.OK)
                {
                    comisOperatorId = newOperatorId = form.Selection[0];
                    operatorName = form.SelectionNames[0];
                    transactionType = transType.GetOperator;
                    RunTransaction();
                }
            }
        }

        /// <summary>
        /// Returns to the HTML menu: it hides the amount table, shows the summary box, and reloads
        /// the operators menu.
        /// </summary>
        private void operatorsMenuButton_Click(object sender, EventArgs e)
        {
            tableLayoutPanel.Visible = false;
            paymentInfoTextBox.Visible = true;
            transactionType = transType.GetOperators;
            RunTransaction();
        }
    }
}
