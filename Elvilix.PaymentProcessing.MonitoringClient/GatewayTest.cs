/*
 * Builds one checkable entry for a single test XML node. It shows the node's hint and result
 * attributes and adds one row per child node, made of a name label and an editable text box.
 * Editing a box writes the text straight back into that child's InnerText, so the node returned by
 * TestNode carries the user's edits. Enabled exposes the checkbox, so a caller can pick which
 * tests to run.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Elvilix.PaymentProcessing.MonitoringClient {
    public partial class GatewayTest : UserControl {
        FlowLayoutPanel parametersPanel;
        /// <summary>
        /// The test node passed in; parameter edits change this node in place.
        /// </summary>
        XmlNode xmlNode;

        public GatewayTest(XmlNode testNode) {
            InitializeComponent();

            xmlNode = testNode;

            // New entries start checked, so a test is selected until the user clears it.
            checkBox.Enabled = true;
            checkBox.Checked = true;

            if (testNode.Attributes["hint"] != null) {
                hintTextBox.Text = testNode.Attributes["hint"].Value;
            }
            if (testNode.Attributes["result"] != null) {
                resultTextBox.Text = testNode.Attributes["result"].Value;
            }

            // A node with no children gets no parameter rows and keeps its designed height.
            if (testNode.ChildNodes.Count == 0) return;
            
            // Each child adds 24 pixels, the same as the row height and the offsetY step below;
            // three children grow the control by 72 pixels. ChildNodes counts every node kind, so
            // a text or comment child also gets a row.
            this.Height += testNode.ChildNodes.Count * 24;
            // Rows stack downward, starting just below the hint box.
            int offsetY = hintTextBox.Location.Y + hintTextBox.Height;
            foreach (XmlNode pn in testNode.ChildNodes) {
                Panel panel = new Panel();
                groupBox1.Controls.Add(panel);
                panel.Parent = groupBox1;
                panel.SetBounds(48, offsetY, hintTextBox.Width, 24);

                Label label = new Label();
                if (pn.Attributes["name"] != null) {
                    label.Text = pn.Attributes["name"].Value + ":";
                }
                panel.Controls.Add(label);
                label.Parent = panel;
                label.SetBounds(16, 7, 49, 13);
                label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                TextBox textBox = new TextBox();
                textBox.Text = pn.InnerText;
                panel.Controls.Add(textBox);
                textBox.Parent = panel;
                textBox.SetBounds(88, 4, 244, 20);
                textBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                textBox.Text = pn.InnerText;
                // The tag keeps the child node, so the TextChanged handler knows which node to
                // update.
                textBox.Tag = pn;
                textBox.TextChanged += new EventHandler(paramTextBox_TextChanged);

                offsetY += 24;
            }
        }

        /// <summary>
        /// Declaring this member hides the inherited Control.Enabled. Here it reads and sets the
        /// checkbox, not whether the control accepts input.
        /// </summary>
        public bool Enabled {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }
        
        public XmlNode TestNode {
            get { return xmlNode; }
        }

        /// <summary>
        /// Copies the edited text into the XmlNode held in the sender's Tag; a sender whose Tag is
        /// not a node is ignored.
        /// </summary>
        void paramTextBox_TextChanged(object sender, EventArgs e) {
            TextBox textBox = sender as TextBox;
            if (textBox.Tag is XmlNode) {
                ((XmlNode)textBox.Tag).InnerText = textBox.Text;
            }
        }
    }
}
