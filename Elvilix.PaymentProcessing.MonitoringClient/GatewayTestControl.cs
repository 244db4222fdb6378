/*
 * Shows a list of gateway tests loaded from an XML document and lets the user choose and edit
 * them. It then sends the chosen tests to the remote service and shows the returned HTML in a
 * browser. XmlData must be set first: it parses the document and builds one GatewayTest for each
 * child of the root's "tests" element. The next button calls RunTransaction. DoTransaction builds
 * the request and stores the reply in testResult, which CompleteTransaction writes to a file and
 * displays. The second return button swaps the browser back for the test list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Elvilix.PaymentProcessing.MonitoringClient {
    public partial class GatewayTestControl : AsyncTransactionControl {
        /// <summary>
        /// One browser instance is reused for every result display.
        /// </summary>
        private WebBrowser webBrowserControl = new WebBrowser();
        private XmlDocument xmlDocument;
        private FlowLayoutPanel flowLayoutPanel;
        /// <summary>
        /// This ID and the profile ID below are sent with each test request.
        /// </summary>
        private int gatewayID;
        private int gateProfileID;
        /// <summary>
        /// Reply text from the last request, read by CompleteTransaction.
        /// </summary>
        private string testResult;

        public GatewayTestControl(int theGatewayID, int theGateProfileID) {
            gatewayID = theGatewayID;
            gateProfileID = theGateProfileID;
            InitializeComponent();
        }

        public Button ReturnButton {
            get { return returnButton; }
        }

        public string XmlData {
            // The returned XML includes parameter edits, because each GatewayTest writes into the
            // nodes of this document.
            get { return xmlDocument.OuterXml; }
            set {
                xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(value);

                flowLayoutPanel = new FlowLayoutPanel();
                panel1.Controls.Add(flowLayoutPanel);
                flowLayoutPanel.Parent = panel1;
                flowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                flowLayoutPanel.Height = panel1.Height;
                // The width is capped at 800 pixels and centred in panel1. For a panel1 width of
                // 1000, the width is 800 and Left is 100.
                flowLayoutPanel.Width = Math.Min(800, panel1.Width);
                flowLayoutPanel.Top = 20;
                flowLayoutPanel.Left = (panel1.Width - flowLayoutPanel.Width) / 2;
                flowLayoutPanel.Show();
                flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
                flowLayoutPanel.AutoScroll = true;
                flowLayoutPanel.WrapContents = false;

                flowLayoutPanel.SizeChanged += new EventHandler(flowPanel_SizeChanged);

                // The root must have a "tests" element. Otherwise the indexer returns null, and
                // reading ChildNodes throws a NullReferenceException.
                foreach (XmlNode node in xmlDocument.DocumentElement["tests"].ChildNodes) {
                    GatewayTest test = new GatewayTest(node);
                    flowLayoutPanel.Width = flowLayoutPanel.Width; // sonst funktioniert das AutoScroll nicht
                    flowLayoutPanel.Controls.Add(test);
                    test.Parent = flowLayoutPanel;
                    // Entries are 30 pixels narrower than the panel; flowPanel_SizeChanged keeps
                    // this gap when the panel is resized.
                    test.Width = flowLayoutPanel.Width - 30;
                }
            }
        }

        /// <summary>
        /// Re-applies the 30-pixel gap to every GatewayTest after the flow panel changes size;
        /// other controls are skipped.
        /// </summary>
        void flowPanel_SizeChanged(object sender, EventArgs e) {
            foreach (Control ctrl in flowLayoutPanel.Controls) {
                GatewayTest test =  ctrl as GatewayTest;
                if (test != null) {
                    test.Width = flowLayoutPanel.Width - 30;
                }
            }
        }
        
        protected override Control GagParent {
            get { return this; }
        }

        /// <summary>
        /// Sends a copy of the document whose "tests" element holds only the checked tests. If
        /// "tests" is missing or empty, nothing is sent and testResult keeps its earlier value.
        /// </summary>
        protected override void DoTransaction() {
            if ((xmlDocument.DocumentElement["tests"] != null) && (xmlDocument.DocumentElement["tests"].ChildNodes.Count > 0)) {
                XmlDocument document = new XmlDocument();
                // XmlDocument.Clone makes a deep copy, so removing "tests" below leaves
                // xmlDocument and the on-screen nodes untouched.
                document = xmlDocument.Clone() as XmlDocument;
                
                document.DocumentElement.RemoveChild(document.DocumentElement["tests"]);
                // A shallow import copies the "tests" element and its attributes but none of its
                // children, so only the tests appended below are sent.
                XmlNode ownTestsNode = document.ImportNode(xmlDocument.DocumentElement["tests"], false);
                document.DocumentElement.AppendChild(ownTestsNode);

                foreach (Control ctrl in flowLayoutPanel.Controls) {
                    GatewayTest test = ctrl as GatewayTest;
                    if ((test != null) && (test.Enabled)) {
                        // Each enabled test's node, including its edited parameters, is
                        // deep-copied into the request, in on-screen order.
                        ownTestsNode.AppendChild(document.ImportNode(test.TestNode, true));
                    }
                }

                testResult = RemoteServiceProvider.Bridge.PerformGateTest(RemoteServiceProvider.ClientId, gatewayID, gateProfileID, document.OuterXml);
            }
        }

        /// <summary>
        /// On failure the test list stays on screen. On success the browser replaces the list and
        /// the two return buttons swap. The reply is then written as UTF-8 to
        /// files\html\GatewayTestResult.html under the application folder, creating the folder if
        /// needed. Each run overwrites that file.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag) {
            if (!successFlag) {
                return;
            }
            panel1.Controls.Remove(flowLayoutPanel);
            panel1.Controls.Add(webBrowserControl);
            webBrowserControl.Parent = panel1;
            webBrowserControl.Dock = DockStyle.Fill;
            webBrowserControl.Show();
            returnButton.Visible = false;
            returnButton2.Visible = true;

            string resultPath = System.IO.Path.Combine(Application.StartupPath, "files\\html");
            if (!System.IO.Directory.Exists(resultPath)) {
                System.IO.Directory.CreateDirectory(resultPath);
            }

            resultPath = System.IO.Path.Combine(resultPath, "GatewayTestResult.html");
            System.IO.File.WriteAllText(resultPath, testResult, Encoding.UTF8);
            webBrowserControl.Navigate(resultPath);
        }

        private void nextButton_Click(object sender, EventArgs e) {
            RunTransaction();
        }

        /// <summary>
        /// Puts the same flow panel back, so checked states and parameter edits remain.
        /// </summary>
        private void returnButton2_Click(object sender, EventArgs e) {
            panel1.Controls.Remove(webBrowserControl);
            panel1.Controls.Add(flowLayoutPanel);
            flowLayoutPanel.Parent = panel1;
            returnButton.Visible = true;
            returnButton2.Visible = false;
        }
    }
}
