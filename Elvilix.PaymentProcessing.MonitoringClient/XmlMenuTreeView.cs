/*
 * Edits a payment machine menu held as an XmlDocument. The menu is shown as a TreeView and, when
 * the ScintillaNET editor can be created, as raw XML on a second tab. RefreshProfile or Refresh
 * loads the document together with a dictionary of operators. cleanupMenu copies each operator's
 * Enabled flag into its visible attribute and finds operators missing from the menu, and
 * rebuildLayout rebuilds the tree and hangs those missing operators under their group as nodes
 * owned by a separate tempXmlDocument. A tree node whose XmlNode has a different owner document
 * than its parent's is not yet in the menu; addOperatorToMenu imports it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using ScintillaNET;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// Each tree node's Tag holds the XmlNode it stands for, and nearly every handler casts Tag
	/// back to XmlNode and branches on the element name, group or operator_id.
	/// </summary>
	public class XmlMenuTreeView : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Represents Operator Information
		/// </summary>
		public class OperatorInfo
		{
			/// <summary>
			/// Operator ID
			/// </summary>
			public int OperatorId;
			/// <summary>
			/// Region Name
			/// </summary>
			public string Region;
		  /// <summary>
		  /// Menu group ID
		  /// </summary>
		  public int MenuGroupId;

			/// <summary>
			/// Operator Image
			/// </summary>
			public string Image;
			/// <summary>
			/// Operator Root Menu Image
			/// </summary>
			public string RootImage;
			/// <summary>
			/// Operator Name
			/// </summary>
			public string Name;
			/// <summary>
			/// Indicates that this operator is enabled
			/// </summary>
			public bool Enabled;
			/// <summary>
			/// Indicates that this operator is not in the profile
			/// </summary>
			public bool NewOperator;

			/// <summary>
			/// Constructs Operator Information
			/// </summary>
			public OperatorInfo(int theOperatorId, int theMenuGroupId, string theImage, string theName, bool theEnabled, string regionName)
			{
				// NewOperator always starts false and RootImage is left null; refreshMenuProfile
				// sets NewOperator later for operators absent from the menu.
				OperatorId = theOperatorId;
				MenuGroupId = theMenuGroupId;
				Image = theImage;
				Name = theName;
				Enabled = theEnabled;
				NewOperator = false;
				this.Region = regionName;
			}

			/// <summary>
			/// Clones OperatorInfo instance
			/// </summary>
			public OperatorInfo Clone()
			{
				// The copy gets the same id, group, image, name, enabled flag and region, but
				// through the constructor, so NewOperator is false and RootImage null in the
				// clone.
				return new OperatorInfo(OperatorId, MenuGroupId, Image, Name, Enabled, this.Region);
			}

			/// <summary>
			/// Returns string representation of this instance
			/// </summary>
			public override string ToString()
			{
				// For example Name "Alpha" with OperatorId 12 gives "Alpha:12".
				return string.Format("{0}:{1}", Name, OperatorId);
			}
		}

		/// <summary>
		/// Icon states of TreeView nodes
		/// </summary>
		private enum nodeIconState : int 
		{
			/// <summary>
			/// The values double as indexes into imageList1: 0 to 2 are the plain icons and 3 to 5
			/// their selected variants, so each Check value equals its plain value plus 3.
			/// </summary>
			Ok, 
			DisabledInProfile, 
			NotFoundInMenu, 
			CheckOk, 
			CheckDisabledInProfile, 
			CheckNotFoundInMenu 
		};

		/// <summary>
		/// Minimal width (px) of line numbers margin
		/// </summary>
		public const int MinLineNumberWidth = 30;

		/// <summary>
		/// Every this amount of lines one digit is added to line numbers margin
		/// </summary>
		public const int LineNumberWidthDelta = 10;
        /// <summary>
        /// The width of the Editor
        /// </summary>
        private const int Scroll_Width = 20;
		/// <summary>
		/// Should I keep track of widthIncreased to shrink the width of the rightPanel
		/// </summary> 
		private bool widthIncreased = false;

		/// <summary>
		/// Information about available operators (from C.B. local database)
		/// </summary>
		Dictionary<int, OperatorInfo> operatorsDictionary = null; 
		
		/// <summary>
		/// Remembers last dictionary of available operators: saved from the C.B. local database
		/// </summary>
		Dictionary<int, OperatorInfo> saveOperatorsDictionary = null; 
		
		/// <summary>
		/// A list of menu items which must be expanded
		/// </summary>
		ArrayList expandedNodes = new ArrayList();

		/// <summary>
		/// Current operators profile id
		/// </summary>
		int operatorsProfileId = -1;


		/// <summary>
		/// Xml document containing information about payment machine menu.
		/// </summary>
		System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();

		/// <summary>
		/// Temporary XmlDocument
		/// </summary>
		XmlDocument tempXmlDocument = null;

		/// <summary>
		/// Folder prefixes tried in order by getImage; the constructor puts the skin directory in
		/// front of each when the config file can be read, otherwise they stay as written.
		/// </summary>
		readonly string[] imageSearchPath = new string[] { @"\i\op\", @"\i\" };
		/// <summary>
		/// Can stay null when constructing the editor throws in the constructor, in which case the
		/// XML tab is removed.
		/// </summary>
		readonly Scintilla scintillaEditor;

		/// <summary>
		/// Controls created by InitializeComponent; panel1 holds the details of the selected group
		/// or operator and is hidden for other nodes.
		/// </summary>
		private TreeView treeView1;
		private PictureBox pictureBox1;
		private GroupBox groupBox1;
		private Label label1;
		private Label label3;
		private Label label2;
		private TextBox logoEdit;
		private TextBox idEdit;
		private TextBox nameEdit;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Panel panel1;
		private ImageList imageList1;
		private TextBox notFoundLabel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem moveToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cancelToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem deleteToolStrip2MenuItem;
        private ToolStripMenuItem cancelToolStrip2MenuItem;
		/// <summary>
		/// Checked by default in the designer; while checked, refreshMenuProfile flags no missing
		/// operators and updateIconState never shows the disabled icon.
		/// </summary>
		private KryptonCheckButton showMenuOnlyButton ;
		private KryptonButton addOperatorButton;
        private ToolStripMenuItem addToolStripMenuItem;
		/// <summary>
		/// Shown by afterSelect only for an operator other than 999 inside group 100; clicking it
		/// rewrites that operator's id to 999.
		/// </summary>
		private KryptonButton set999Button;
		private Panel operatorInfoPanel;
		private Panel rightPanel;
		private TextBox regionEdit;
		private Label label4;

		/// <summary>
		/// Constructs an instance
		/// </summary>
		public XmlMenuTreeView()
		{
            // Must run first: the editor is parented to tabPage2 and the later code uses
            // tabControl1 and pictureBox1, all created here.
            InitializeComponent();

	        // Any failure while creating or styling the editor removes the XML tab instead of
	        // failing the whole control.
	        try
	        {
		        //
		        // Scintilla Editor setups
		        //
		        scintillaEditor = new Scintilla {Parent = tabPage2, Dock = DockStyle.Fill};

		        // reset default style
		        scintillaEditor.StyleResetDefault();
		        scintillaEditor.Styles[Style.Default].Font = @"Consolas";
		        scintillaEditor.Styles[Style.Default].Size = 12;
		        // StyleClearAll copies the Default style into every style, so the font and size
		        // set just above reach all lexer styles.
		        scintillaEditor.StyleClearAll();

		        // set up XML lexer
		        scintillaEditor.Lexer = Lexer.Xml;

		        // prepare scintillaEditor for folding
		        scintillaEditor.Margins[0].Width = Scroll_Width;

		        // set content folding
		        scintillaEditor.SetProperty("fold", "1");
		        // These lexer properties turn on folding for the XML lexer, including compact
		        // folding and folding of markup tags.
		        scintillaEditor.SetProperty("fold.compact", "1");
		        scintillaEditor.SetProperty("fold.html", "1");

		        // Instruct the scintillaEditor to show folding marks in the third margin
		        scintillaEditor.Margins[2].Type = MarginType.Symbol;
		        // MaskFolders limits margin 2 to the folding markers, and Sensitive lets clicks
		        // reach the margin so AutomaticFold.Click can toggle folds.
		        scintillaEditor.Margins[2].Mask = Marker.MaskFolders;
		        scintillaEditor.Margins[2].Sensitive = true;
		        scintillaEditor.Margins[2].Width = Scroll_Width;

		        // Set colors for all folding markers
		        for (int i = 25; i <= 31; i++)
		        {
			        // Marker numbers 25 to 31 are Scintilla's folder markers, so this colours
			        // every fold symbol configured below.
			        scintillaEditor.Markers[i].SetForeColor(SystemColors.ControlLightLight);
			        scintillaEditor.Markers[i].SetBackColor(SystemColors.ControlDark);
		        }

		        // Configure folding markers with respective symbols
		        scintillaEditor.Markers[Marker.Folder].Symbol = MarkerSymbol.BoxPlus;
		        scintillaEditor.Markers[Marker.Folder].SetBackColor(SystemColors.ControlText);
		        scintillaEditor.Markers[Marker.FolderOpen].Symbol = MarkerSymbol.BoxMinus;
		        scintillaEditor.Markers[Marker.FolderEnd].Symbol = MarkerSymbol.BoxPlusConnected;
		        scintillaEditor.Markers[Marker.FolderEnd].SetBackColor(SystemColors.ControlText);
		        scintillaEditor.Markers[Marker.FolderMidTail].Symbol = MarkerSymbol.TCorner;
		        scintillaEditor.Markers[Marker.FolderOpenMid].Symbol = MarkerSymbol.BoxMinusConnected;
		        scintillaEditor.Markers[Marker.FolderSub].Symbol = MarkerSymbol.VLine;
		        scintillaEditor.Markers[Marker.FolderTail].Symbol = MarkerSymbol.LCorner;

		        // Enable automatic folding
		        scintillaEditor.AutomaticFold = (AutomaticFold.Show | AutomaticFold.Click | AutomaticFold.Change);


		        //
		        // Scintilla Editor colours
		        //
		        // reset default style
		        scintillaEditor.StyleResetDefault();
		        // Styles are reset a second time, so font and size are set again before the XML
		        // colours; lexer, margins and markers are not styles and keep the setup above.
		        scintillaEditor.Styles[Style.Default].Font = @"Consolas";
		        scintillaEditor.Styles[Style.Default].Size = 12;
		        scintillaEditor.StyleClearAll();
		        scintillaEditor.Styles[Style.Xml.Attribute].ForeColor = Color.Red;
		        scintillaEditor.Styles[Style.Xml.Entity].ForeColor = Color.Red;
		        scintillaEditor.Styles[Style.Xml.Comment].ForeColor = Color.Green;
		        scintillaEditor.Styles[Style.Xml.Tag].ForeColor = Color.Blue;
		        scintillaEditor.Styles[Style.Xml.TagEnd].ForeColor = Color.Blue;
		        scintillaEditor.Styles[Style.Xml.DoubleString].ForeColor = Color.DeepPink;
		        scintillaEditor.Styles[Style.Xml.SingleString].ForeColor = Color.DeepPink;

		        // Set Caret Colour
		        scintillaEditor.CaretLineBackColor = Color.Yellow;
		        scintillaEditor.CaretLineVisible = true;

		        // TextChanged keeps the line-number margin wide enough for the line count; the
		        // MouseClick handler does nothing.
		        scintillaEditor.MouseClick += ScintillaEditor_MouseClick;
		        scintillaEditor.TextChanged += ScintillaEditor_TextChanged;
	        }
	        catch
	        {
		        // scintilla ones available in newer .NET versions...
		        tabControl1.TabPages.Remove(tabPage2);
	        }

			// try to get skin dir...
			try
			{
				var document = new System.Xml.XmlDocument();
				// Any missing file, element or attribute on this path throws, and the empty catch
				// then leaves imageSearchPath unchanged.
				document.Load(Path.Combine(Program.LocalUserPath, @"Resurrect\config\config.xml"));
				string skin_name = document["root"]["dirs"]["interface"].Attributes["skin_name"].Value;
				skin_name = Path.Combine(Program.LocalUserPath, @"Resurrect\interface\skins\" + skin_name);
				// Each entry gets the skin folder in front, for example skin folder S turns the
				// first entry into S followed by \i\op\.
				for (int i = 0; i < imageSearchPath.Length; i++)
					imageSearchPath[i] = skin_name + imageSearchPath[i];
			}
			catch {}

			// getImage falls back to the current ErrorImage, so if no_image.gif is not found the
			// designer's error image stays.
			pictureBox1.ErrorImage = getImage("no_image.gif");
		}

		/// <summary>
		/// Width needed to show the widest tree node together with the right panel
		/// </summary>
		public int PreferredWidth
		{
			get
			{
				// calculateMaxTreeViewNodeWidth only ever raises MaxTreeViewNodeWidth, so this
				// returns the widest node seen since construction, not just the current tree.
				calculateMaxTreeViewNodeWidth(treeView1.Nodes);
				return MaxTreeViewNodeWidth + rightPanel.Width;
			}
		}

		/// <summary>
		/// Width of the right panel
		/// </summary>
		public int RightPanelWidth
		{
			get { return rightPanel.Width; }
		}

		public bool ShortMode { get; set; }

		/// <summary>
		/// Returns the menu XML; when the editor tab is active its text is parsed and validated first
		/// </summary>
		public string XmlText
		{
			get
			{
				// On the tree tab xmlDocument already holds the edits; on the XML tab the editor
				// text is authoritative and must be parsed into xmlDocument first.
				if (tabControl1.SelectedTab != tabPage2)
					return getXmlDocumentText();

				try
				{
					// LoadXml replaces xmlDocument's content; the plain Exception from validateXml
					// is not caught here and reaches the caller without moving the caret.
					xmlDocument.LoadXml(scintillaEditor.Text);
					validateXml(xmlDocument);
				}
				catch (XmlException ex)
				{
					scintillaEditor.Focus();
					// get lines
					string[] lines = scintillaEditor.Text.Split('\n');
					int pos = 0;
					for (int i = 0; i < ex.LineNumber - 1; i++)
						pos += lines[i].Length + 1;
					scintillaEditor.GotoPosition(ex.LineNumber);
					scintillaEditor.GotoPosition(pos + ex.LinePosition);
					// Rethrows after placing the caret so the caller still sees the parse error.
					throw;
				}
				return getXmlDocumentText();
			}
		}

		private void ScintillaEditor_TextChanged(object sender, EventArgs e)
		{
			//
			// Set Line Number Width
			//
			bool loopBreak = false;
			// n starts at 100 and grows tenfold; ret counts how many of those thresholds the line
			// count reaches, since Count % n differs from Count only when Count is at least n.
			int n = 100;
			int ret = 0;
			while (!loopBreak)
			{
				if (scintillaEditor.Lines.Count % n != scintillaEditor.Lines.Count)
				{
					ret++;
					n *= 10;
				}
				else
					loopBreak = true;
			}
			// Gives 30 px below 100 lines, 40 px for 100 to 999, 50 px for 1000 to 9999 and so on.
			scintillaEditor.Margins[0].Width = MinLineNumberWidth + ret * LineNumberWidthDelta;
		}

		private void addGroupToMenu(TreeNode treeNode)
		{
			// Walks a whole subtree, importing into the parent's document each operator that still
			// belongs to tempXmlDocument; treeNode must have a parent.
			var xmlNode = treeNode.Tag as XmlNode;
			if (xmlNode.Name == "operator_id")
			{
				var parentNode = treeNode.Parent.Tag as XmlNode;
				if (xmlNode.OwnerDocument != parentNode.OwnerDocument)
					addOperatorToMenu(treeNode);
			}
			// Children are visited even after an import, so every missing operator under the
			// selected group is added.
			foreach (TreeNode childTreeNode in treeNode.Nodes)
				addGroupToMenu(childTreeNode);
		}

		/// <summary>
		/// Adds a new operator into the tree.
		/// </summary>
		/// <param name="treeNode">Parent tree node</param>
		/// <param name="oper">
		/// The OperatorInfo instance belonging to a new operator to be
		/// added to the menu
		/// </param>
		private void addNewOperator(TreeNode treeNode, OperatorInfo oper)
		{
			var xmlNode = treeNode.Tag as XmlNode;
			// Called with the selected node: a group gets the new operator appended at the end, an
			// operator gets it inserted before itself, and any other node passes the request to
			// its first child.
			if ((xmlNode.Name == "group") || (xmlNode.Name == "operator_id"))
			{
				// create a node
				XmlNode childXmlNode = xmlDocument.CreateElement("operator_id");
				XmlNode attrNode;
				attrNode = xmlDocument.CreateNode(XmlNodeType.Attribute, "id", "");
				childXmlNode.Attributes.SetNamedItem(attrNode);
				attrNode = xmlDocument.CreateNode(XmlNodeType.Attribute, "name", "");
				childXmlNode.Attributes.SetNamedItem(attrNode);
				attrNode = xmlDocument.CreateNode(XmlNodeType.Attribute, "image", "");
				childXmlNode.Attributes.SetNamedItem(attrNode);
				attrNode = xmlDocument.CreateNode(XmlNodeType.Attribute, "rootmenuimage", "");
				childXmlNode.Attributes.SetNamedItem(attrNode);
				attrNode = xmlDocument.CreateNode(XmlNodeType.Attribute, "visible", "");
				childXmlNode.Attributes.SetNamedItem(attrNode);
				attrNode = xmlDocument.CreateNode(XmlNodeType.Attribute, "region", "");
				childXmlNode.Attributes.SetNamedItem(attrNode);
				childXmlNode.Attributes["id"].Value = oper.OperatorId.ToString();
				childXmlNode.Attributes["image"].Value = oper.Image;
				// The operator starts hidden with visible 0, which matches the unchecked tree
				// node; name and rootmenuimage stay empty strings.
				childXmlNode.Attributes["visible"].Value = (0).ToString();
				childXmlNode.Attributes["region"].Value = oper.Region;

				var childTreeNode = new TreeNode
				{
					Text = oper.Name,
					Tag = childXmlNode,
					ImageIndex = (int)nodeIconState.Ok,
					SelectedImageIndex = (int)nodeIconState.CheckOk
				};

				// Tree and XML are changed in the same way in both branches so that their order
				// stays identical.
				if (xmlNode.Name == "group")
				{
					treeNode.Nodes.Add(childTreeNode);
					xmlNode.AppendChild(childXmlNode);
				}
				else
				{
					// Inserting at the selected node's index puts the new tree node before it,
					// matching InsertBefore on the XML side.
					treeNode.Parent.Nodes.Insert(treeNode.Index, childTreeNode);
					xmlNode.ParentNode.InsertBefore(childXmlNode, xmlNode);
				}
				// Selecting the new node means that, when several operators are added in a row,
				// each later one is inserted before the one added just before it.
				treeView1.SelectedNode = childTreeNode;
			}
			else if (treeNode.Nodes.Count > 0)
				addNewOperator(treeNode.Nodes[0], oper);
		}

		/// <summary>
		/// Adds a new operator into the menu.
		/// </summary>
		/// <param name="treeNode">Parent tree node</param>
		/// <param name="oper">
		/// The OperatorInfo instance belonging to a new operator to be added to the menu
		/// </param>
		/// <param name="added">
		/// Is the operator added to the menu
		/// </param>
		private void addNewOperator( TreeNode treeNode, OperatorInfo oper, ref bool added )
		{
			var xmlNode = treeNode.Tag as XmlNode;

			// allow only to add operator with group_id same as current group id
			if( xmlNode.Name == "group" )
			{
				// Descends until it finds a group whose id equals the operator's MenuGroupId;
				// int.Parse throws when a group has no numeric id. The search does not stop once
				// added is true, so each matching group gets its own node.
				if( int.Parse( xmlNode.Attributes["id"].Value ) != oper.MenuGroupId )
				{
					// search all subgroups of this group
					foreach( TreeNode childTreeNode in treeNode.Nodes )
						addNewOperator( childTreeNode, oper, ref added );
				}
				else
				{
					// Created in tempXmlDocument and never attached to an XML parent: only the
					// tree holds it, and the differing owner document is what marks it as not yet
					// in the menu.
					XmlNode childXmlNode = tempXmlDocument.CreateElement("operator_id");
					XmlNode attrNode;
					attrNode = tempXmlDocument.CreateNode(XmlNodeType.Attribute, "id", "");
					childXmlNode.Attributes.SetNamedItem(attrNode);
					attrNode = tempXmlDocument.CreateNode(XmlNodeType.Attribute, "name", "");
					childXmlNode.Attributes.SetNamedItem(attrNode);
					attrNode = tempXmlDocument.CreateNode(XmlNodeType.Attribute, "image", "");
					childXmlNode.Attributes.SetNamedItem(attrNode);
					attrNode = tempXmlDocument.CreateNode(XmlNodeType.Attribute, "rootmenuimage", "");
					childXmlNode.Attributes.SetNamedItem(attrNode);
					attrNode = tempXmlDocument.CreateNode(XmlNodeType.Attribute, "visible", "");
					childXmlNode.Attributes.SetNamedItem(attrNode);
					attrNode = tempXmlDocument.CreateNode(XmlNodeType.Attribute, "region", "");
					childXmlNode.Attributes.SetNamedItem(attrNode);
					childXmlNode.Attributes["id"].Value = oper.OperatorId.ToString();
					childXmlNode.Attributes["image"].Value = oper.Image;
					childXmlNode.Attributes["visible"].Value = (0).ToString();
					childXmlNode.Attributes["region"].Value = oper.Region;

					// No icon and no check are set here; rebuildLayout calls updateIconState
					// afterwards, which gives the node the not-found icon.
					var childTreeNode = new TreeNode { Text = oper.Name, Tag = childXmlNode };
					treeNode.Nodes.Add( childTreeNode );

					// Tells rebuildLayout that a matching group was found, so it does not fall
					// back to group 106.
					added = true;
				}
			}
			else
			{
				foreach( TreeNode childTreeNode in treeNode.Nodes )
					addNewOperator( childTreeNode, oper, ref added );
			}
		}


		/// <summary>
		/// Handles "add operator" button click. Asks the user which operator
		/// To add and then tries to add it to the menu.
		/// </summary>
		void addOperatorButton_Click(object sender, EventArgs e)
		{
			// Needs a selected node; the button is made visible only by afterSelect for nodes
			// shown with the not-found icon.
			var xmlNode = treeView1.SelectedNode.Tag as XmlNode;
			if (xmlNode.Name == "operator_id")
				addOperatorToMenu(treeView1.SelectedNode);
			else if (xmlNode.Name == "group")
				addGroupToMenu(treeView1.SelectedNode);
				
			notFoundLabel.Visible = false;
			addOperatorButton.Visible = false;
			updateIconState( treeView1.Nodes[0] );
		}
		
		private void addOperatorToMenu(TreeNode treeNode)
		{
			// The tree node must have a parent whose Tag is an XmlNode in the target document.
			var xmlNode = treeNode.Tag as XmlNode;
			var parentNode = treeNode.Parent.Tag as XmlNode;

			if (parentNode.OwnerDocument != xmlNode.OwnerDocument)
			{
				// ImportNode copies the node deeply into the parent's document; the original in
				// tempXmlDocument is left as it was.
				var ownerDocumentNode = parentNode.OwnerDocument.ImportNode(xmlNode, true);
				XmlNode prevXmlNode = null;
				// Finds the nearest earlier sibling that already belongs to the menu so the XML
				// order follows the tree order; siblings still in tempXmlDocument are skipped.
				for (var tmpTreeNode = treeNode.PrevNode; tmpTreeNode != null; tmpTreeNode = tmpTreeNode.PrevNode)
				{
                    if ((tmpTreeNode.Tag as XmlNode).OwnerDocument == parentNode.OwnerDocument)
					{
						prevXmlNode = tmpTreeNode.Tag as XmlNode;
						break;
					}
				}
	              
	            // With no such sibling the node becomes the first child, or the only child of an
	            // empty parent.
	            if (prevXmlNode != null)
				{
					parentNode.InsertAfter(ownerDocumentNode, prevXmlNode);
				}
				else
				{
                    if (parentNode.ChildNodes.Count != 0)
                        parentNode.InsertBefore(ownerDocumentNode, parentNode.ChildNodes[0]);
                    else
                        parentNode.AppendChild(ownerDocumentNode); // parentNode is empty
				}
			    
				var operatorId = Int32.Parse(ownerDocumentNode.Attributes["id"].Value);

				// The tree node now points at the imported copy, so later owner-document checks
				// treat it as part of the menu.
				treeNode.Tag = ownerDocumentNode;
				// Clearing the flag is what lets updateIconState show the node as Ok from now on.
				operatorsDictionary[operatorId].NewOperator = false;
			}
		}
		private void addToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using (var selectForm = new OperatorSelectionForm(treeView1))
			{
				// -1 means no profile has been loaded through RefreshProfile, so the form keeps
				// its own ProfileId.
				if (operatorsProfileId != -1)
				{
					selectForm.ProfileId = operatorsProfileId;
				}

				if (selectForm.ShowDialog() == DialogResult.OK)
				{
					IEnumerator Selection = selectForm.Selection.GetEnumerator();
					while (Selection.MoveNext())
					{
						int operatorId = (int)Selection.Current;
						// Only ids that the form reports as checked are added.
						if (selectForm.OperatorChecked((int)Selection.Current))
						{
							// Looks operators up in saveOperatorsDictionary, the caller's own
							// instances, not the clones in operatorsDictionary.
							if (saveOperatorsDictionary.ContainsKey(operatorId) )
							{
								addNewOperator(treeView1.SelectedNode, saveOperatorsDictionary[operatorId]);
							}
						}
					}

				}
			}
		}

		private void afterSelect(TreeNode treeNode)
		{
			var xmlNode = treeNode.Tag as XmlNode;

			// Hidden by default and shown again only in the operator branch below when its
			// conditions hold.
			set999Button.Visible = false;

			if (xmlNode != null && ((xmlNode.Name == "group") || (xmlNode.Name == "operator_id")))
			{
					panel1.Show();

					if (xmlNode.Attributes != null && xmlNode.Attributes["image"] != null)
					{
						logoEdit.Text = xmlNode.Attributes["image"].Value;
						// getImage searches the skin folders and falls back to the error image
						// when no file exists.
						pictureBox1.Image = getImage(logoEdit.Text);
					}
					else
					{
						logoEdit.Text = "no image";
						pictureBox1.Image = pictureBox1.ErrorImage;
					}

					nameEdit.Text = treeNode.Text;
					// Every group and operator element needs an id attribute, otherwise this line
					// throws.
					idEdit.Text = xmlNode.Attributes["id"].Value;

					notFoundLabel.Visible = false;
					addOperatorButton.Visible = false;
					if (xmlNode.Name == "operator_id")
					{
                        // The operator's id must be a key of operatorsDictionary; the region comes
                        // from there, not from the XML.
                        regionEdit.Text = operatorsDictionary[int.Parse(xmlNode.Attributes["id"].Value)].Region;
                        // The icon chosen by updateIconState decides which message and button
                        // appear, so icon state and panel stay in step.
                        if (treeNode.ImageIndex == (int)nodeIconState.NotFoundInMenu)
						{
							notFoundLabel.Text = Resources.XMLMenuTreeView_ThisOperatorAbsents;
							addOperatorButton.Text = Resources.XMLMenuTreeView_AddOperator;
							notFoundLabel.Visible = true;
							addOperatorButton.Visible = true;
						}
                        else if (treeNode.ImageIndex == (int)nodeIconState.DisabledInProfile)
						{
							notFoundLabel.Text = Resources.XMLMenuTreeView_ThisOperatorDisabled;
							notFoundLabel.Visible = true;
						}

						try
						{
							int operatorId = Int32.Parse( xmlNode.Attributes["id"].Value );
							int menuGroupId = Int32.Parse( xmlNode.ParentNode.Attributes["id"].Value );
                            // For example operator 12 under group 100 shows the button, while
                            // operator 999 or any operator under group 101 does not; a parse
                            // failure leaves it hidden.
                            set999Button.Visible = ( operatorId != 999 ) && ( menuGroupId == 100 );
						}
						catch
						{
						}
					}
                    else if (xmlNode.Name == "group")
					{
                        if (treeNode.ImageIndex == (int)nodeIconState.NotFoundInMenu)
						{
							notFoundLabel.Text = Resources.XMLMenuTreeView_OperatorsAbsent;
							addOperatorButton.Text = Resources.XMLMenuTreeView_AddOperators;
							notFoundLabel.Visible = true;
							addOperatorButton.Visible = true;
						}
					}
			}
			else
			{
				panel1.Hide();
			}
		}

		private void buildLayout(XmlNode xmlNode, TreeNode treeNode)
		{
			var newTreeNode = new TreeNode();
			// Group text is its non-empty title; otherwise group 100 gets the main operators
			// resource text and any other id is formatted into the group resource text.
			if (xmlNode.Name == "group")
			{
			    int grpId = Int32.Parse(xmlNode.Attributes["id"].Value);
			    if (xmlNode.Attributes["title"] != null && xmlNode.Attributes["title"].Value.Length != 0)
			        newTreeNode.Text = xmlNode.Attributes["title"].Value;
			    else
			        newTreeNode.Text = grpId == 100
			                               ? Resources.XMLMenuTreeView_MainOperators
			                               : String.Format(Resources.XMLMenuTreeView_Group, grpId);
			}
			else if (xmlNode.Name == "operator_id")
			{
				int operatorId = Int32.Parse(xmlNode.Attributes["id"].Value);
				// An operator absent from operatorsDictionary gets no tree node at all, and
				// neither do its children, but its XML element stays in the document.
				if (operatorsDictionary.ContainsKey(operatorId))
				{
					newTreeNode.Text = operatorsDictionary[operatorId].Name;
					if (operatorsDictionary[operatorId].NewOperator)
						newTreeNode.BackColor = Color.Red;
				}
				else
					return; // operator is not exists
			}
			else
			{
				// Any other element, such as menu, is labelled with its element name and expanded.
				newTreeNode.Text = xmlNode.Name;
				newTreeNode.Expand();
			}
			newTreeNode.Tag = xmlNode;
			newTreeNode.ImageIndex = (int)nodeIconState.Ok;

			// Checked unless visible is present and parses to 0: visible="0" gives unchecked, a
			// missing attribute or "1" gives checked. It is set before the node joins the tree, so
			// BeforeCheck does not cancel it.
			if (xmlNode.Attributes["visible"] == null ||
			    Int32.Parse(xmlNode.Attributes["visible"].Value) != 0)
				newTreeNode.Checked = true;

			// Only the first call, from rebuildLayout, passes null.
			if (treeNode == null) // this is root node
				treeView1.Nodes.Add(newTreeNode);
			else
				treeNode.Nodes.Add(newTreeNode);

			// A new operator's red background spreads to each ancestor above level 0, so the path
			// to it stands out while the top node stays uncoloured.
			if (newTreeNode.BackColor != Color.Empty)
			{
				var t = newTreeNode.Parent;
				while (t.Level > 0)
				{
					t.BackColor = newTreeNode.BackColor;
					t = t.Parent;
				}
			}

			// Comment nodes are skipped, so they get no tree node.
			foreach (XmlNode childXmlNode in xmlNode.ChildNodes)
			{
				if (childXmlNode.NodeType != XmlNodeType.Comment)
					buildLayout(childXmlNode, newTreeNode);
			}
		}

		/// <summary>
		/// Largest measured node width in pixels, including indentation; only raised by
		/// calculateMaxTreeViewNodeWidth.
		/// </summary>
		public int MaxTreeViewNodeWidth { get; private set; }

		/// <summary>
		/// calcs maximum width of treeView in the node
		/// </summary>
		private void calculateMaxTreeViewNodeWidth(TreeNodeCollection nodes)
		{
			// A null collection means the whole tree.
			if (nodes == null)
				nodes = treeView1.Nodes;
			foreach (TreeNode node in nodes)
			{
				// A Graphics object is created and disposed for each node to measure its text in
				// the tree's font.
				using (var g = node.TreeView.CreateGraphics())
				{
					var fontSize = g.MeasureString(node.Text, node.TreeView.Font);
					// The width is the rounded-up text width plus Level times (Indent + 50); for
					// example text 80.3 px wide at level 2 with an Indent of 19 gives 81 + 138 =
					// 219.
					MaxTreeViewNodeWidth = Math.Max(MaxTreeViewNodeWidth,
						(int)Math.Ceiling(fontSize.Width) + node.Level * (treeView1.Indent + 50));
				}

				if (node.Nodes.Count > 0)
					calculateMaxTreeViewNodeWidth(node.Nodes);
			}
		}

		/// <summary>
		/// Read layout of the menu
		/// </summary>
		private void cleanupMenu(XmlNode xmlNode, Dictionary<int, OperatorInfo> tempOperators, ArrayList nodesToRemove)
		{
			// Walks the menu down to operator elements without descending into them, removing each
			// known operator from tempOperators so that afterwards it holds only operators missing
			// from the menu. Unknown operators are collected in nodesToRemove.
			if (xmlNode.Name == "operator_id")
			{
				var operatorId = Int32.Parse(xmlNode.Attributes["id"].Value);
				if (operatorsDictionary.ContainsKey(operatorId))
				{
                    // Operator 999 is never removed here; refreshMenuProfile drops it separately.
                    if (operatorId != 999)
    					tempOperators.Remove(operatorId);

					if (xmlNode.Attributes["visible"] == null)
					{
						var attrNode = xmlNode.OwnerDocument.CreateNode(XmlNodeType.Attribute, "visible", "");
						xmlNode.Attributes.SetNamedItem(attrNode);
					}
					// The profile wins: visible becomes 1 when the operator is enabled and 0 when
					// it is not.
					xmlNode.Attributes["visible"].Value = (operatorsDictionary[operatorId].Enabled ? 1 : 0).ToString();
				}
				else
				{
					// operator does not exists in C.B.
					// delete this item
					nodesToRemove.Add( xmlNode );
				}
			}
			else
			{
				foreach (XmlNode childXmlNode in xmlNode.ChildNodes)
				    cleanupMenu(childXmlNode, tempOperators, nodesToRemove);
			}
		}

		/// <summary>
		/// Complete this transaction
		/// </summary>
		public void CompleteTransaction()
		{
			// Removing first and re-adding appends the XML tab at the end only when setting the
			// menu XML is allowed.
			tabControl1.Controls.Remove(tabPage2);

			if (RemoteServiceProvider.AllowSetMenuXML)
				tabControl1.Controls.Add(tabPage2);
			else
				tabControl1.Controls.Remove(tabPage2);
		}


        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The DragEventArgs stored in Tag by treeView1_DragDropContextMenu carries the dragged
            // node and the drop point.
            var droparg = contextMenuStrip1.Tag as DragEventArgs;
            if (e.ClickedItem != this.cancelToolStripMenuItem)
            {
                var copy = (e.ClickedItem == this.copyToolStripMenuItem);
                var draggedNode =
                    (TreeNode)droparg.Data.GetData(typeof(TreeNode));

                Point targetPoint =
                    treeView1.PointToClient(new Point(droparg.X, droparg.Y));

                TreeNode targetNode = treeView1.GetNodeAt(targetPoint);
                // Drops on empty space, on the node itself or on the top node are ignored, since
                // the node is inserted into the target's parent.
                if (targetNode == null || targetNode == draggedNode || targetNode.Parent == null)
                    return;
                // A move into the dragged node's own subtree is refused, while a copy may land
                // there.
                for (var ancestor = targetNode.Parent; !copy && ancestor != null; ancestor = ancestor.Parent)
                    if (ancestor == draggedNode)
                        return;

                var XrefNode = draggedNode.Tag as XmlNode;
                var InsertBeforeNode = targetNode.Tag as XmlNode;

                if (copy)
                {
                    var newDraggedNode = draggedNode.Clone() as TreeNode;
                    // The XML is cloned and inserted only when both nodes share a document, so
                    // copying a node that is not yet in the menu changes only the tree.
                    if (XrefNode.OwnerDocument == InsertBeforeNode.OwnerDocument)
                    {
                        var parentNode = targetNode.Parent.Tag as XmlNode;
                        // XmlNode.Clone copies deeply, so the copied group or operator brings its
                        // children along.
                        var newXrefNode = XrefNode.Clone();
                        newDraggedNode.Tag = newXrefNode;
                        parentNode.InsertBefore(newXrefNode, InsertBeforeNode);
                    }
                    // The copy is inserted before the target node, matching InsertBefore on the
                    // XML side.
                    targetNode.Parent.Nodes.Insert(targetNode.Index, newDraggedNode);
                    treeView1.SelectedNode = newDraggedNode;
                }
                else
                {
                    // InsertBefore takes the XML node out of its old parent, so this moves it.
                    if (XrefNode.OwnerDocument == InsertBeforeNode.OwnerDocument)
                        (targetNode.Parent.Tag as XmlNode).InsertBefore(XrefNode, InsertBeforeNode);
                    // Detaches the dragged node from its current parent before it is inserted
                    // before the target.
                    treeView1.Nodes.Remove(draggedNode);
                    targetNode.Parent.Nodes.Insert(targetNode.Index, draggedNode);
                    treeView1.SelectedNode = draggedNode;
                }
                // Only the moved or original dragged subtree gets its icons refreshed.
                updateIconState(draggedNode);
            }
        }

        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without a selection the delete and add items have nothing to act on, so the menu
            // does not open.
            if (treeView1.SelectedNode == null)
                e.Cancel = true;
        }

        private void deleteToolStrip2MenuItem_Click(object sender, System.EventArgs e)
        {
            var xmlNode = treeView1.SelectedNode.Tag as XmlNode;

            if (xmlNode != null)
            {
                // Nodes still owned by tempXmlDocument have no XML parent, so only the tree node
                // is removed.
                if (xmlNode.ParentNode != null)
                    xmlNode.ParentNode.RemoveChild(xmlNode);
            }

            // Removes the tree node with its whole subtree.
            treeView1.SelectedNode.Remove();
        }

        public void ExpandGroup(string groupId)
        {
            // Starts at the top node; an empty tree is ignored.
            if (treeView1.Nodes.Count > 0)
                expandGroup(treeView1.Nodes[0], groupId);
        }

        private static void expandGroup(TreeNode parentNode, string groupId)
        {
            var xmlNode = parentNode.Tag as XmlNode;
            // Ids are compared as strings, so "7" does not match "07"; the search stops descending
            // at the matching group.
            if (xmlNode?.Attributes != null && xmlNode.Name == "group" && xmlNode.Attributes["id"].Value == groupId)
                parentNode.Expand();
            else
            {
                foreach (TreeNode treeNode in parentNode.Nodes)
                    expandGroup(treeNode, groupId);
            }
        }

		private void expandNodes(TreeNode node)
		{
			var xmlNode = node.Tag as XmlNode;
			
			if (xmlNode != null && xmlNode.Name == "group" && xmlNode.Attributes != null)
			{
				int childId = Int32.Parse(xmlNode.Attributes["id"].Value);
				// BinarySearch needs expandedNodes sorted, which tabControl1_Selecting does after
				// filling it.
				if (expandedNodes.BinarySearch(childId) >= 0)
					node.Expand();
			}

			// menu elements are always expanded, whatever was saved.
			if (xmlNode != null && xmlNode.Name == "menu")
                node.Expand();

			foreach (TreeNode childNode in node.Nodes)
				expandNodes(childNode);
		}

		private Image getImage(string fileName)
		{
			// Returns the first existing file in search order, for example a logo in the operator
			// folder wins over one of the same name in the general folder.
			foreach (string path in imageSearchPath)
			{
				string fullName = path + fileName;
				if (File.Exists(fullName))
					return Image.FromFile(fullName);
			}
			return pictureBox1.ErrorImage;
		}

		/// <summary>
		/// Returns the generated XML string
		/// </summary>
		private string getXmlDocumentText()
		{
			// One space per indent level.
			var xmlSettings = new XmlWriterSettings
			{
                Indent = true,
                IndentChars = @" ",
				Encoding = Encoding.UTF8
			};

			using (var sw = new StringWriter())
				using (var xw = XmlWriter.Create(sw, xmlSettings))
				{
					xmlDocument.WriteTo(xw);
					xw.Flush();
				    // Returns after Flush, so the StringWriter already holds the complete
				    // document.
				    return sw.GetStringBuilder().ToString();
				}
		}

		// create a new menu from the masterdefined menu
		public void NewMenu(Dictionary<int, OperatorInfo> theOperatorsDictionary)
		{
			// create new root
			xmlDocument = new XmlDocument();
			// The new document has only a declaration and an empty root element; the tree is not
			// rebuilt here.
			xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", ""));
			xmlDocument.AppendChild(xmlDocument.CreateElement("root"));
			// the operators the tree of the new menu shows, as Refresh keeps them
			saveOperatorsDictionary = theOperatorsDictionary;
			// Each operator is cloned, so flags set later do not touch the caller's objects.
			operatorsDictionary = theOperatorsDictionary.ToDictionary(pair => pair.Key, pair => pair.Value.Clone());
			
			// Selects the XML tab, where the menu element can be typed.
			tabControl1.SelectedTab = tabPage2;
		}

		private void operatorInfoPanel_SizeChanged(object sender, System.EventArgs e)
		{
			// Widens the right panel by 20 px while the info panel is taller than it.
			if (operatorInfoPanel.Height > rightPanel.Height)
			{
				widthIncreased = true;
				rightPanel.Width += Scroll_Width;
			}
			else if (widthIncreased == true)
			{
				// widthIncreased ensures the panel only narrows after it has been widened.
				widthIncreased = false;
				rightPanel.Width -= Scroll_Width;
			}
		}

		private void propagateCheck(TreeNode node, bool Checked)
		{
			var xmlNode = node.Tag as XmlNode;
			// Writes visible as 1 or 0 on the node and then on every descendant, creating the
			// attribute where it is missing.
			if (xmlNode?.Attributes != null)
			{
				if (xmlNode.Attributes["visible"] == null)
				{
					var attrNode = xmlDocument.CreateNode(XmlNodeType.Attribute, "visible", "");
					xmlNode.Attributes.SetNamedItem(attrNode);
				}
				xmlNode.Attributes["visible"].Value = (Checked ? 1 : 0).ToString();
			}
			foreach (TreeNode childNode in node.Nodes)
			{
				// Each child's check box follows the parent's before recursing.
				childNode.Checked = Checked;
				propagateCheck(childNode, Checked);
			}
		}

        ///<summary>
        /// Raises TreeViewUpdated
        /// </summary>
        private void raiseTreeViewUpdated()
        {
            // Subscribers are notified after each rebuild of the tree.
            TreeViewUpdated?.Invoke(this, new EventArgs());
        }

		/// <summary>
		/// Rebuild XML layout from the modified xmlDocument
		/// </summary>
		private void rebuildLayout()
		{
			// The whole tree is rebuilt from xmlDocument, so selection and expansion are lost.
			treeView1.Nodes.Clear();
			
            // Starts from the root's first child; an empty document gives an empty tree.
            if (xmlDocument.DocumentElement != null)
		        buildLayout(xmlDocument.DocumentElement.FirstChild, null);

			if (treeView1.Nodes.Count > 0)
			{	// add operators into menu
				// Operators are placed in ascending id order, for example ids 30, 5 and 12 go in
				// as 5, 12, 30.
				ArrayList list = new ArrayList(operatorsDictionary);
				list.Sort(new KeyValuePairComparer());
				foreach( KeyValuePair<int, OperatorInfo> pair in list ) 
				{
					OperatorInfo oper = pair.Value;
					if (oper.NewOperator)
					{
						bool added = false;
						// Only operators that refreshMenuProfile flagged as missing are added.
						addNewOperator(treeView1.Nodes[0], oper, ref added);
                        // if not added
                        if (!added)
                        {
                            // Operators whose group is not in the menu go to group 106; if that
                            // group is missing too the operator gets no node. The change is made
                            // on the clone.
                            oper.MenuGroupId = 106; // set group to Unknown Operators
                            addNewOperator(treeView1.Nodes[0], oper, ref added);
                        }
					}
				}
				// Must follow the insertions so that new operators and their ancestors get the
				// not-found icon.
				updateIconState(treeView1.Nodes[0]);
			}
            raiseTreeViewUpdated();
		}
		
		// refresh around current menu 
		public void Refresh(Dictionary<int, OperatorInfo> theOperatorsDictionary)
		{
			// Each operator is cloned, so NewOperator and MenuGroupId changes stay inside this
			// control.
			operatorsDictionary = new Dictionary<int, OperatorInfo>();

			//  copy operators already exist in menu
			foreach(int operId in theOperatorsDictionary.Keys)
				operatorsDictionary.Add( operId, theOperatorsDictionary[operId].Clone() );

			// A fresh tempXmlDocument drops the missing-operator nodes of the previous refresh.
			tempXmlDocument = new XmlDocument();

			// Must run before rebuildLayout, which reads the NewOperator flags this sets.
			refreshMenuProfile( xmlDocument );

			// rebuild tree view
			rebuildLayout();
			
			// The editor is regenerated from the cleaned document, including the rewritten visible
			// attributes.
			scintillaEditor.Text = getXmlDocumentText();

			if (treeView1.Nodes.Count > 0)
				treeView1.Nodes[0].Expand();
		}

        /// <summary>
        /// Refreshes the menu structure according to current operators profile 
        /// </summary>
        private void refreshMenuProfile(XmlDocument menuXml)
        {
            // Works on a copy so cleanupMenu can remove operators found in the menu; LastChild is
            // the root element after the XML declaration.
            var tempOperators = new Dictionary<int, OperatorInfo>(operatorsDictionary);
            var nodesToRemove = new ArrayList();
            cleanupMenu(menuXml.LastChild, tempOperators, nodesToRemove);

            // Only with showMenuOnlyButton unchecked are the leftover operators flagged as new and
            // shown in the tree.
            if (!this.showMenuOnlyButton.Checked)
            {
                // Operator 999 is never flagged as missing.
                tempOperators.Remove(999);
                foreach (var oPair in tempOperators)
                {
                    var oper = oPair.Value;
                    operatorsDictionary[oper.OperatorId].NewOperator = true;
                }
            }
        }

		// refresh around current operators profile
		public void RefreshProfile(XmlDocument menuXml, Dictionary<int, OperatorInfo> theOperatorsDictionary, int profileId)
		{
			// The profile id is later passed to the operator selection form.
			operatorsProfileId = profileId;
			// save dictionary for further refresh after changing of attitudes
			this.saveOperatorsDictionary = theOperatorsDictionary;
			
			// The caller's XmlDocument instance is edited in place from now on.
			this.xmlDocument = menuXml;

			Refresh(theOperatorsDictionary);

			// The details panel stays empty until a node is selected.
			this.panel1.Hide();
		}

		private void ScintillaEditor_MouseClick(object sender, MouseEventArgs e)
		{
		}

        private void set999Button_Click(object sender, System.EventArgs e)
		{
			if (treeView1.SelectedNode.Tag != null)
			{
			    // The id attribute is rewritten to 999 in place; the tree text keeps the old
			    // operator's name.
			    var xmlNode = treeView1.SelectedNode.Tag as XmlNode;
			    if (xmlNode?.Attributes != null)
			        xmlNode.Attributes["id"].Value = "999";

			    // afterSelect re-reads the new id, so the id box and region change and the button
			    // hides because the id is now 999.
			    afterSelect(treeView1.SelectedNode);
			}
		}

		private void showMenuOnlyButton_Click(object sender, System.EventArgs e)
		{
			// Refresh with the saved dictionary so refreshMenuProfile picks up the new Checked
			// state.
			Refresh(saveOperatorsDictionary);
		}

		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
		}

		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Going back to the tree parses the editor text into xmlDocument, validates it and
			// rebuilds the tree.
			if (e.TabPage == tabPage1)
			{
				try
				{
					// LoadXml replaces xmlDocument's content with the edited text.
					xmlDocument.LoadXml(scintillaEditor.Text);
					validateXml(xmlDocument);
					rebuildLayout();
					if( treeView1.Nodes.Count != 0 )
						expandNodes(treeView1.Nodes[0]);
				}
				catch (XmlException ex)
				{
					// A parse error keeps the editor tab selected and puts the caret at the
					// reported line and column, computed as in XmlText.
					MessageBox.Show(ex.Message);
					e.Cancel = true;
					scintillaEditor.Focus();
					// get lines
					string[] lines = scintillaEditor.Text.Split('\n');
					int pos = 0;
					for (int i = 0; i < ex.LineNumber - 1; i++)
						pos += lines[i].Length + 1;
					scintillaEditor.GotoPosition(ex.LineNumber); 
					scintillaEditor.GotoPosition(pos + ex.LinePosition);
				}
				catch (Exception ex)
				{
					// Errors from validateXml or the rebuild also keep the editor open, but with
					// no caret move.
					MessageBox.Show(ex.Message);
					e.Cancel = true;
				}
			}
			else if (e.TabPage == tabPage2)
			{
				// Without permission to set the menu XML the switch to the editor is refused.
				if (RemoteServiceProvider.AllowSetMenuXML == false)
				{
					e.Cancel = true;
					return;
				}

				// The text is regenerated from xmlDocument, discarding earlier edits in the
				// editor.
				scintillaEditor.Text = getXmlDocumentText();

				var selectedNode = treeView1.SelectedNode;
				if (selectedNode?.Tag != null)
				{
				    // Uses the first 50 characters of the selected node's XML, or all of it when
				    // shorter, to find its line.
				    var selectedNodeOuter = (selectedNode.Tag as XmlNode)?.OuterXml;
				    if (selectedNodeOuter != null)
				    {
				        var target = selectedNodeOuter.Substring(0, Math.Min(50, selectedNodeOuter.Length));
				        foreach (Line line in scintillaEditor.Lines)
				        {
				            if (line.Text.Contains(target))
				            {
				                scintillaEditor.Parent.Visible = true;
				                scintillaEditor.Focus();
				                // The loop does not break, so the caret ends on the last matching
				                // line.
				                scintillaEditor.GotoPosition(line.Position);
				            }
				        }
				    }
				}

				// Records the ids of expanded nodes so expandNodes can restore them when the user
				// returns to the tree.
				expandedNodes.Clear();
				foreach (TreeNode treeNode in treeView1.Nodes)
				    writeExpandedNodes(treeNode);
				// Sorting is required by the BinarySearch in expandNodes.
				expandedNodes.Sort();
			}
		}

		private void tabPage1_SizeChanged(object sender, System.EventArgs e)
		{
			// The tree fills the space left of the right panel minus 20 px, and the info panel
			// takes the tree's height.
			treeView1.Width = rightPanel.Left - treeView1.Left - Scroll_Width;
			treeView1.Height = rightPanel.Height;
			operatorInfoPanel.Height = treeView1.Height;
		}

		private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
		{
			var node = e.Node;
			// Pushes the new state into the visible attributes of the node and its subtree.
			propagateCheck(node, node.Checked);
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			afterSelect(e.Node);
		}

		private void treeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
		{
			// Cancels every check change that raises BeforeCheck, so check boxes cannot be toggled
			// this way.
			e.Cancel = true;
		}

		private void treeView1_DragDrop(object sender, DragEventArgs e)
		{
			// Unsubscribes itself first so only this drop is handled; treeView1_ItemDrag
			// subscribes it for a left-button drag.
			treeView1.DragDrop -= treeView1_DragDrop;

            var draggedNode =
                (TreeNode)e.Data.GetData(typeof(TreeNode));

            if (draggedNode != null)
			{
				Point targetPoint = treeView1.PointToClient(new Point(e.X, e.Y));
				TreeNode targetNode = treeView1.GetNodeAt(targetPoint);

			    // The same checks as a context-menu move: no empty space, no self, no top node and
			    // no drop into the node's own subtree.
			    if (targetNode == null || targetNode == draggedNode || targetNode.Parent == null)
					return;
			    for (var ancestor = targetNode.Parent; ancestor != null; ancestor = ancestor.Parent)
			        if (ancestor == draggedNode)
			            return;

			    var xrefNode = draggedNode.Tag as XmlNode;
			    var insertBeforeNode = targetNode.Tag as XmlNode;

			    // The XML moves only when both nodes share a document; nodes not yet in the menu
			    // move only in the tree.
			    if (insertBeforeNode != null && xrefNode != null)
			        if (xrefNode.OwnerDocument == insertBeforeNode.OwnerDocument)
			        {
			            var parentNode = targetNode.Parent.Tag as XmlNode;
			            parentNode?.InsertBefore(xrefNode, insertBeforeNode);
			        }

			    // Detaches the dragged node from its current parent, then inserts it before the
			    // target.
			    treeView1.Nodes.Remove(draggedNode);
				targetNode.Parent.Nodes.Insert(targetNode.Index, draggedNode);
				treeView1.SelectedNode = draggedNode;
				updateIconState(draggedNode);
			}
		}

        private void treeView1_DragDropContextMenu(object sender, DragEventArgs e)
        {
			// Subscribed by treeView1_ItemDrag for a right-button drag and unsubscribed at once.
			treeView1.DragDrop -= treeView1_DragDropContextMenu;

            var draggedNode =
                (TreeNode)e.Data.GetData(typeof(TreeNode));

            if (draggedNode != null)
            {
                // X and Y are screen coordinates, as ContextMenuStrip.Show expects; the args are
                // kept in Tag for contextMenuStrip1_ItemClicked.
                contextMenuStrip1.Show(e.X, e.Y);
                contextMenuStrip1.Tag = e;
            }
        }

		private void treeView1_DragOver(object sender, DragEventArgs e)
		{
			// Scrolls during a drag: deltaLowerHeight is the pointer's distance from the bottom
			// edge.
			if (sender is TreeView nodeDraggTreeView)
			{
				Point NodeDraggPoint = nodeDraggTreeView.PointToClient(new Point(e.X, e.Y));
				// With height 400, Y 350 gives 50, below half, so the next node is revealed; Y 100
				// gives 300, so the previous node is revealed.
				int deltaLowerHeight = nodeDraggTreeView.Height - NodeDraggPoint.Y;
				if (deltaLowerHeight < nodeDraggTreeView.Height / 2 && deltaLowerHeight > 0)
					nodeDraggTreeView.GetNodeAt(NodeDraggPoint.X, NodeDraggPoint.Y)?.NextVisibleNode?.EnsureVisible();
					
				if (deltaLowerHeight > nodeDraggTreeView.Height / 2 && deltaLowerHeight < nodeDraggTreeView.Height)
					nodeDraggTreeView.GetNodeAt(NodeDraggPoint.X, NodeDraggPoint.Y)?.PrevVisibleNode?.EnsureVisible();
			}

			Point targetPoint = treeView1.PointToClient(new Point(e.X, e.Y));
			TreeNode targetNode = treeView1.GetNodeAt(targetPoint);
			if (targetNode != null)
			{
				// The window is exclusive: deltaX of -25 to -29 px expands the node, for example
				// text at X 100 and pointer at 73 gives -27.
				const int minDeltaX = -24;
				const int maxDeltaX = -30;
				
				int deltaX = targetPoint.X - targetNode.Bounds.X;
				if (deltaX < minDeltaX && deltaX > maxDeltaX)
					targetNode.Expand();
					
				treeView1.SelectedNode = targetNode;
				
				// Selecting the hovered node shows the drop target; Link matches the only effect
				// treeView1_ItemDrag allows.
				e.Effect = DragDropEffects.Link;
			}
			else
				e.Effect = DragDropEffects.Move;
		}

        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item is TreeNode draggedNode)
            {
                // The left button drops straight away, the right button opens the move or copy
                // menu, and other buttons subscribe no drop handler.
                if (e.Button == MouseButtons.Left)
                      treeView1.DragDrop += treeView1_DragDrop;
                else
                    if (e.Button == MouseButtons.Right)
                     treeView1.DragDrop += treeView1_DragDropContextMenu;

                // DoDragDrop returns only when the drag ends, so both handlers can be removed
                // afterwards.
                treeView1.DoDragDrop(draggedNode, DragDropEffects.Link);
                // Removing both handlers ensures none stays attached after a cancelled drag.
                treeView1.DragDrop -= treeView1_DragDrop;
                treeView1.DragDrop -= treeView1_DragDropContextMenu;
            }
        }

		private void treeView1_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
			    // Makes the node under the pointer the selection that the delete and add menu
			    // items act on.
			    TreeNode node = treeView1.GetNodeAt(e.Location);
			    if (node != null)
			        treeView1.SelectedNode = node;
			}
		}

        ///<summary>
        /// Occurs when the treeview node was altered by dragging
        /// </summary>
        public event System.EventHandler TreeViewUpdated;

		private void updateIconState(TreeNode treeNode)
		{
			// Recurses over the whole subtree; nodes without an XmlNode tag only pass the walk on
			// to their children.
			var xmlNode = treeNode.Tag as XmlNode;
			if (xmlNode?.Name == "operator_id" && xmlNode.Attributes != null)
			{
				int operatorId = Int32.Parse(xmlNode.Attributes["id"].Value);
				// The operator id must be a key of operatorsDictionary or this lookup throws.
				if (operatorsDictionary[operatorId].NewOperator)
				{
					// A missing operator marks itself and every ancestor above level 0, so groups
					// on its path also show the not-found icon.
					treeNode.ImageIndex = (int)nodeIconState.NotFoundInMenu;
					treeNode.SelectedImageIndex = (int)nodeIconState.CheckNotFoundInMenu;
					TreeNode parentTreeNode = treeNode.Parent;
					while (parentTreeNode.Level > 0)
					{
						parentTreeNode.ImageIndex = (int)nodeIconState.NotFoundInMenu;
						parentTreeNode.SelectedImageIndex = (int)nodeIconState.CheckNotFoundInMenu;
						parentTreeNode = parentTreeNode.Parent;
					}
				}
				else if (!operatorsDictionary[operatorId].Enabled && !showMenuOnlyButton.Checked )
				{
					// The disabled icon is used only while showMenuOnlyButton is unchecked.
					treeNode.ImageIndex = (int)nodeIconState.DisabledInProfile;
					treeNode.SelectedImageIndex = (int)nodeIconState.CheckDisabledInProfile;
				}
				else
				{
					treeNode.ImageIndex = (int)nodeIconState.Ok;
					treeNode.SelectedImageIndex = (int)nodeIconState.CheckOk;
				}
			}
			// Groups are reset to Ok before their children are visited, so a group ends up
			// not-found only when a new operator below it marks it again.
			if (xmlNode?.Name == "group")
			{
				treeNode.ImageIndex = (int)nodeIconState.Ok;
				treeNode.SelectedImageIndex = (int)nodeIconState.CheckOk;
			}
			// Children are handled after their parent, which the reset order above depends on.
			foreach (TreeNode childTreeNode in treeNode.Nodes)
				updateIconState(childTreeNode);
		}

		private static void validateXml(XmlDocument document)
		{
		    // Requires a root element with a menu child; a plain Exception is thrown otherwise.
		    if (document["root"] == null)
				throw new Exception("Root element not found");

			if (document["root"]["menu"] == null)
				throw new Exception("Menu element not found");
		}

		/// <summary>
		/// Creates expandedNodes list
		/// </summary>
		private void writeExpandedNodes(TreeNode node)
		{
			if( node.IsExpanded )
			{
				// Only expanded nodes with an id attribute are recorded, groups and operators
				// alike.
				var xmlNode = node.Tag as XmlNode;
				if( xmlNode?.Attributes?[ "id" ] != null )
					expandedNodes.Add( Int32.Parse( xmlNode.Attributes[ "id" ].Value ) );
			}

			foreach (TreeNode childNode in node.Nodes)
				writeExpandedNodes(childNode);
		}
	    #region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer-created components before the base class cleans up the
			// control.
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlMenuTreeView));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStrip2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStrip2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.regionEdit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.logoEdit = new System.Windows.Forms.TextBox();
            this.idEdit = new System.Windows.Forms.TextBox();
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.operatorInfoPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.set999Button = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addOperatorButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.notFoundLabel = new System.Windows.Forms.TextBox();
            this.showMenuOnlyButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
            this.rightPanel.SuspendLayout();
			this.operatorInfoPanel.SuspendLayout();
			this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuStrip2;
			this.treeView1.HotTracking = true;
			resources.ApplyResources(this.treeView1, "treeView1");
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Name = "treeView1";
			this.treeView1.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCheck);
			this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
			this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
			// 
            // contextMenuStrip2
			// 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStrip2MenuItem,
            this.cancelToolStrip2MenuItem,
            this.addToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
			// 
            // deleteToolStrip2MenuItem
			// 
            this.deleteToolStrip2MenuItem.Name = "deleteToolStrip2MenuItem";
            resources.ApplyResources(this.deleteToolStrip2MenuItem, "deleteToolStrip2MenuItem");
            this.deleteToolStrip2MenuItem.Click += new System.EventHandler(this.deleteToolStrip2MenuItem_Click);
			// 
            // cancelToolStrip2MenuItem
			// 
            this.cancelToolStrip2MenuItem.Name = "cancelToolStrip2MenuItem";
            resources.ApplyResources(this.cancelToolStrip2MenuItem, "cancelToolStrip2MenuItem");
            // 
            // addToolStripMenuItem
			// 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "green_ico.png");
			this.imageList1.Images.SetKeyName(1, "blue_ico.png");
			this.imageList1.Images.SetKeyName(2, "red_ico.png");
			this.imageList1.Images.SetKeyName(3, "green_ico_check.png");
			this.imageList1.Images.SetKeyName(4, "blue_ico_check.png");
			this.imageList1.Images.SetKeyName(5, "red_ico_check.png");
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.regionEdit);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.logoEdit);
			this.groupBox1.Controls.Add(this.idEdit);
			this.groupBox1.Controls.Add(this.nameEdit);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
            // regionEdit
			// 
			resources.ApplyResources(this.regionEdit, "regionEdit");
            this.regionEdit.Name = "regionEdit";
            this.regionEdit.ReadOnly = true;
			// 
            // label4
			// 
			resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
			// 
			// logoEdit
			// 
			resources.ApplyResources(this.logoEdit, "logoEdit");
			this.logoEdit.Name = "logoEdit";
			this.logoEdit.ReadOnly = true;
			// 
			// idEdit
			// 
			resources.ApplyResources(this.idEdit, "idEdit");
			this.idEdit.Name = "idEdit";
			this.idEdit.ReadOnly = true;
			// 
			// nameEdit
			// 
			resources.ApplyResources(this.nameEdit, "nameEdit");
			this.nameEdit.Name = "nameEdit";
			this.nameEdit.ReadOnly = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
			this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
			// 
			// tabPage1
			// 
            this.tabPage1.Controls.Add(this.rightPanel);
			this.tabPage1.Controls.Add(this.treeView1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage1.SizeChanged += new System.EventHandler(this.tabPage1_SizeChanged);
			// 
            // rightPanel
			// 
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.Controls.Add(this.operatorInfoPanel);
            this.rightPanel.Name = "rightPanel";
			// 
            // operatorInfoPanel
			// 
			this.operatorInfoPanel.Controls.Add(this.panel1);
			this.operatorInfoPanel.Controls.Add(this.showMenuOnlyButton);
			resources.ApplyResources(this.operatorInfoPanel, "operatorInfoPanel");
			this.operatorInfoPanel.Name = "operatorInfoPanel";
			this.operatorInfoPanel.SizeChanged += new System.EventHandler(this.operatorInfoPanel_SizeChanged);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.set999Button);
			this.panel1.Controls.Add(this.addOperatorButton);
			this.panel1.Controls.Add(this.notFoundLabel);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Name = "panel1";
			// 
			// set999Button
			// 
            resources.ApplyResources(this.set999Button, "set999Button");
            this.set999Button.Name = "set999Button";
			this.set999Button.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.set999Button.Values.Text = resources.GetString("set999Button.Values.Text");
			this.set999Button.Click += new System.EventHandler(this.set999Button_Click);
			// 
			// addOperatorButton
			// 
			resources.ApplyResources(this.addOperatorButton, "addOperatorButton");
			this.addOperatorButton.Name = "addOperatorButton";
			this.addOperatorButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.addOperatorButton.Values.Text = resources.GetString("addOperatorButton.Values.Text");
			this.addOperatorButton.Click += new System.EventHandler(this.addOperatorButton_Click);
			// 
			// notFoundLabel
			// 
			resources.ApplyResources(this.notFoundLabel, "notFoundLabel");
			this.notFoundLabel.Name = "notFoundLabel";
			this.notFoundLabel.ReadOnly = true;
			// 
			// showMenuOnlyButton
			// 
			resources.ApplyResources(this.showMenuOnlyButton, "showMenuOnlyButton");
			this.showMenuOnlyButton.Checked = true;
			this.showMenuOnlyButton.Name = "showMenuOnlyButton";
			this.showMenuOnlyButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.showMenuOnlyButton.Values.Text = resources.GetString("showMenuOnlyButton.Values.Text");
			this.showMenuOnlyButton.Click += new System.EventHandler(this.showMenuOnlyButton_Click);
			// 
			// tabPage2
			// 
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
            // contextMenuStrip1
			// 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.cancelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			// 
            // moveToolStripMenuItem
			// 
            this.moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            resources.ApplyResources(this.moveToolStripMenuItem, "moveToolStripMenuItem");
			// 
            // copyToolStripMenuItem
			// 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            // 
            // cancelToolStripMenuItem
			// 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            resources.ApplyResources(this.cancelToolStripMenuItem, "cancelToolStripMenuItem");
			// 
            // XmlMenuTreeView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "XmlMenuTreeView";
            this.contextMenuStrip2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
			this.operatorInfoPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion

		#region

		/// <summary>
		/// Orders the boxed KeyValuePair entries of rebuildLayout's ArrayList by operator id; any
		/// other element type makes the cast throw.
		/// </summary>
		private class KeyValuePairComparer : IComparer
		{
			int IComparer.Compare(object x, object y)
			{
			    // Ascending order by key, for example keys 12 and 5 return a positive value so 5
			    // comes first.
			    int a = ((KeyValuePair<int, OperatorInfo>)x).Key;
				int b = ((KeyValuePair<int, OperatorInfo>)y).Key;
				return a.CompareTo(b);
			}
		}
		#endregion
	}
}
