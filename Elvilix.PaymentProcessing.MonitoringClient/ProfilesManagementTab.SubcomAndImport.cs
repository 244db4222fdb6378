/****** Обработка конфигурационных профилей и таблиц *****/
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Row = XPTable.Models.Row;
using ToolTip = System.Windows.Forms.ToolTip;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Maps the current view mode to the profile type used for that view. The pairs are not all
        /// by name: Tickets maps to Printer, TaxesForOperator to Income, Roles to UserRole and
        /// OperRestricts to OperatorRestriction. Any mode not listed, including one added to
        /// ViewMode later, throws NotImplementedException, so each new view mode needs a case here.
        /// </summary>
        private ProfileType getProfileType()
        {
            switch (selectedMode)
            {
                case ViewMode.Profiles: return ProfileType.Profile;
                case ViewMode.Configs: return ProfileType.Config;
                case ViewMode.Tickets: return ProfileType.Printer;
                case ViewMode.Menus: return ProfileType.Menu;
                case ViewMode.ExtraMenus: return ProfileType.ExtraMenu;
                case ViewMode.Comissions: return ProfileType.CommissionProfile;
                case ViewMode.Subcoms: return ProfileType.Subcom;
                case ViewMode.Gates: return ProfileType.Gate;
                case ViewMode.Coordinator: return ProfileType.Coordinator;
                case ViewMode.OperRestricts: return ProfileType.OperatorRestriction;
                case ViewMode.Roles: return ProfileType.UserRole;
                case ViewMode.ComisRestricts: return ProfileType.CommissionRestriction;
                case ViewMode.Adverts: return ProfileType.Advert;
                case ViewMode.AdvertsTop: return ProfileType.AdvertTop;
                case ViewMode.PaymentLimits: return ProfileType.PaymentLimit;
                case ViewMode.Taxes: return ProfileType.Tax;
                case ViewMode.TaxProfile: return ProfileType.TaxProfile;
                case ViewMode.TaxesForOperator: return ProfileType.Income;
                case ViewMode.Interface: return ProfileType.Interface;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Builds one DataTable row per subcom grid row, with the operator id, the fixed amount,
        /// the percent as a fraction and a commission id whose sign can be flipped. Each row is
        /// also reported to changesProcessing. A row that fails here is skipped entirely: it is
        /// left out of the table and no change is recorded for it.
        /// </summary>
        private DataTable getSubcomDataTable()
        {
            var dataTable = new DataTable();
            dataTable.Columns.Add("NormenoOperatorID", typeof (int));
            dataTable.Columns.Add("Amount", typeof (double));
            dataTable.Columns.Add("Percent", typeof (double));
            dataTable.Columns.Add("CommissionID", typeof (int));
            foreach (Row row in subcomTable.TableModel.AllRows)
            {
                try
                {
                    int commissionId;
                    // Column 7 holds the percent text. Text from the first '%' onward is cut, so
                    // "2.5%" becomes "2.5". A '%' at index 0 is not cut, because the check is for
                    // an index greater than 0.
                    var value = row.Cells[7].Text;
                    var spaceLocation = value.IndexOf('%');
                    if (spaceLocation > 0)
                    {
                        value = value.Substring(0, spaceLocation);
                    }
                    try
                    {
                        var cell = row.Cells[8];
                        // The commission id comes from the DataRow kept in the grid row's Tag. If
                        // the Tag is not a DataRow, or the column is missing or not an int, the
                        // catch below sets the id to 0.
                        commissionId = (int) ((DataRow) row.Tag)["ComissionID"];
                        // The id is negated when the percent text starts with '-', or when column
                        // 8's Tag holds a negative int. With both true, it is negated only once,
                        // because these are else-if branches.
                        if (value.StartsWith("-"))
                        {
                            commissionId = -commissionId;
                            // ReSharper disable once PossibleInvalidCastException
                        }
                        else if (cell.Tag != null && (int) cell.Tag < 0)
                        {
                            commissionId = -commissionId;
                        }
                    }
                    catch
                    {
                        commissionId = 0;
                    }
                    try
                    {
                        // The percent is divided by 100, so a cell read by OtoF as 2.5 is stored
                        // as 0.025. If either amount or percent fails to parse, the catch below
                        // runs instead.
                        dataTable.Rows.Add(int.Parse(row.Cells[0].Data.ToString()), Tools.OtoF(row.Cells[6].Text), Tools.OtoF(value)/100, commissionId);
                    }
                    catch
                    {
                        // A row whose amounts fail to parse is kept only if it has a nonzero
                        // commission id, and it is then written with amount and percent 0. With id
                        // 0, the throw sends control to the outer catch, which skips the row.
                        if (commissionId == 0)
                            throw new Exception();
                        dataTable.Rows.Add(int.Parse(row.Cells[0].Data.ToString()), 0, 0, commissionId);
                    }
                    var comissionsSet = new List<string>();
                    if (row.Cells[6].Text != "") comissionsSet.Add(row.Cells[6].Text);
                    if (row.Cells[7].Text != "") comissionsSet.Add(row.Cells[7].Text);
                    // The change is recorded as "name(id)" plus the non-empty amount and percent
                    // texts joined by ", ". For example, a row named A with id 15, amount 10 and
                    // percent 2% gives "A(15)" and "10, 2%".
                    changesProcessing.ConstructChanges(row.Cells[2].Text + "(" + row.Cells[0].Text + ")", string.Join(", ", comissionsSet.ToArray()));
                }
                catch
                {
                }
            }
            return dataTable;
        }
        
        /// <summary>
        /// Builds the table for a bulk subcom update, with an extra Enabled column taken from
        /// column 9's checkbox. Rows whose checkbox is indeterminate are left out.
        /// </summary>
        private DataTable getSubcomMassDataTable()
        {
            var dataTable = new DataTable();
            dataTable.Columns.Add("NormenoOperatorID", typeof (int));
            dataTable.Columns.Add("Amount", typeof (double));
            dataTable.Columns.Add("Percent", typeof (double));
            dataTable.Columns.Add("CommissionID", typeof (int));
            dataTable.Columns.Add("Enabled", typeof (int));
            foreach (Row row in subcomTable.TableModel.AllRows)
            {
                if (row.Cells[9].CheckState == CheckState.Indeterminate)
                    continue;
                // This parse is not guarded. A non-integer operator id in column 0 throws out of
                // the whole method rather than skipping the row.
                var operatorId = int.Parse(row.Cells[0].Data.ToString());
                int commissionId;
                double amount, percent;
                var amountText = row.Cells[6].Text;
                var percentText = row.Cells[7].Text;
                var percentSpaceLocation = percentText.IndexOf('%');
                if (percentSpaceLocation > 0)
                {
                    percentText = percentText.Substring(0, percentSpaceLocation);
                }
                try
                {
                    var cell = row.Cells[8];
                    commissionId = (int) ((DataRow) row.Tag)["ComissionID"];
                    // When coinComissionId is -3, the sign rules are skipped and the commission id
                    // is used exactly as stored in the DataRow.
                    if (coinComissionId != -3)
                    {
                        if (percentText.StartsWith("-"))
                        {
                            commissionId = -commissionId;
                            // ReSharper disable once PossibleInvalidCastException
                        }
                        else if (cell.Tag != null && (int) cell.Tag < 0)
                        {
                            commissionId = -commissionId;
                        }
                    }
                }
                catch
                {
                    commissionId = 0;
                }
                // A cell whose text equals likeMostString is stored as 9999 instead of a parsed
                // number. The same rule applies to the percent below, and there the 9999 is not
                // divided by 100.
                if (amountText == likeMostString)
                {
                    amount = 9999;
                }
                else
                {
                    try
                    {
                        // If OtoF throws, the amount falls back to 0. Unlike getSubcomDataTable,
                        // the row is still added in that case.
                        amount = Tools.OtoF(row.Cells[6].Text);
                    }
                    catch
                    {
                        amount = 0;
                    }
                }

                if (percentText == likeMostString)
                {
                    percent = 9999;
                }
                else
                {
                    try
                    {
                        // A percent that cannot be parsed becomes 0. One that can is stored as a
                        // fraction, so "5" becomes 0.05.
                        percent = Tools.OtoF(percentText)/100;
                    }
                    catch
                    {
                        percent = 0;
                    }
                }
                dataTable.Rows.Add(operatorId, amount, percent, commissionId, row.Cells[9].Checked);
            }
            return dataTable;
        }

        /// <summary>
        /// Scans list in order and returns the SubdealerId of the first entry whose Id matches. It
        /// returns -1 when nothing matches, and callers must treat -1 as "not found".
        /// </summary>
        private int getSubdealerId(int id)
        {
            foreach (NameIdFour nameIdFour in list)
            {
                if (nameIdFour.Id == id) return nameIdFour.SubdealerId;
            }
            return -1;
        }

        /// <summary>
        /// Column 0 never has a name, so it returns null. With FullProfilesAccess every other
        /// column is named through ColumnsNameMap. Without that feature, columns 9, 10, 15, 16, 20
        /// and 21 also return null, which keeps them out of the result for restricted users.
        /// </summary>
        public string GetVisibleColumnName(int col)
        {
            if (col == 0)
            {
                return null;
            }
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.FullProfilesAccess))
            {
                return operatorsTable.ColumnsNameMap[col];
            }
            switch (col)
            {
                case 10:
                case 9:
                case 20:
                case 21:
                case 16:
                case 15:
                    return null;
                default:
                    return operatorsTable.ColumnsNameMap[col];
            }
        }

        public string GetVisibleColumnText(int col)
        {
            // Hidden columns give null, so callers can tell an invisible column apart from one
            // whose text is empty.
            if (operatorsTable.ColumnModel.Columns[col].Visible)
            {
                return GetColumnText(col);
            }
            return null;
        }

        /// <summary>
        /// Decides whether a row fails the current search text. No row is hidden when neither
        /// ProfilesSearch nor ViewUserRoles is allowed, or when the search box is empty. A row is
        /// hidden only when none of the listed columns matches. An exception during matching keeps
        /// the value reached so far, which is usually false, so the row stays visible.
        /// </summary>
        private bool hideRow(Row row)
        {
            var hide = false;
            if ((!RemoteServiceProvider.FeatureIsAllowed(Feature.ProfilesSearch)) && (!RemoteServiceProvider.FeatureIsAllowed(Feature.ViewUserRoles)))
                return false;
            if (string.IsNullOrEmpty(searchStringTextBox.Text))
                return false;
            switch (selectedMode)
            {
                case ViewMode.Profiles:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.ProfilesSearch) || RemoteServiceProvider.FeatureIsAllowed(Feature.ViewUserRoles))
                    {
                        try
                        {
                            // A search text that contains ';' is handled as a list for
                            // isOperatorIdFound instead of a substring search over the columns.
                            if (searchStringTextBox.Text.Contains(";"))
                            {
                                hide = !isOperatorIdFound(row);
                            }
                            else if (!isCellContainsSearchString(operatorsTable, row, 1, false, false) && !isCellContainsSearchString(operatorsTable, row, 2, false, true)
                                     && !isCellContainsSearchString(operatorsTable, row, 4, false, true) && !isCellContainsSearchString(operatorsTable, row, 5, false, true)
                                     && !isCellContainsSearchString(operatorsTable, row, 7, false, true) &&
                                     !isCellContainsSearchString(operatorsTable, row, 9, true, true) && !isCellContainsSearchString(operatorsTable, row, 10, true, true)
                                     && !isCellContainsSearchString(operatorsTable, row, 3, true, true))
                            {
                                hide = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    break;
                case ViewMode.Configs:
                    // In Configs, Subcoms and Roles the search needs ProfilesSearch. Allowing only
                    // ViewUserRoles is enough in Profiles mode, but in these modes nothing is
                    // hidden with it alone.
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.ProfilesSearch))
                    {
                        try
                        {
                            if (!isCellContainsSearchString(configTable, row, 0, true, true) && !isCellContainsSearchString(configTable, row, 1, false, true) && !isCellContainsSearchString(configTable, row, 2, false, true) &&
                                !isCellContainsSearchString(configTable, row, 3, false, true))
                            {
                                hide = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    break;
                case ViewMode.Subcoms:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.ProfilesSearch))
                    {
                        try
                        {
                            // Subcom search checks columns 0 to 4 and 6 to 8, so column 5 is never
                            // searched.
                            if (!isCellContainsSearchString(subcomTable, row, 0, false, true) && !isCellContainsSearchString(subcomTable, row, 1, false, true) && !isCellContainsSearchString(subcomTable, row, 2, true, true) &&
                                !isCellContainsSearchString(subcomTable, row, 3, false, true) && !isCellContainsSearchString(subcomTable, row, 4, false, true) && !isCellContainsSearchString(subcomTable, row, 6, true, true) &&
                                !isCellContainsSearchString(subcomTable, row, 7, true, true) && !isCellContainsSearchString(subcomTable, row, 8, true, true))
                            {
                                hide = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    break;
                case ViewMode.Roles:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.ProfilesSearch))
                    {
                        try
                        {
                            // Here null is passed in place of a table, unlike the other modes.
                            if (!isCellContainsSearchString(null, row, 1, false, true))
                                hide = true;
                        }
                        catch
                        {
                        }
                    }
                    // Modes without a case, such as Menus or Tickets, never hide rows.
                    break;
            }
            return hide;
        }

        /// <summary>
        /// Hides the controls from index n to the end of panel.Controls and sets each one's Tag to
        /// 0. Controls before n are left as they are. An empty panel, or an n at or past the count,
        /// changes nothing. Since indexing starts at n, n must not be negative.
        /// </summary>
        private static void hideControls(Control panel, int n)
        {
            if ((panel.Controls.Count <= 0) || (n >= panel.Controls.Count))
                return;
            for (var i = n; i < panel.Controls.Count; i++)
            {
                panel.Controls[i].Visible = false;
                panel.Controls[i].Tag = 0;
            }
        }

        /// <summary>
        /// Applies hideRow to every row of the model, then hides all the matching rows in a single
        /// HideRows call. Because the matches are gathered into a list first, the loop over AllRows
        /// finishes before any row is hidden. Nothing happens when the model is null or neither
        /// search feature is allowed.
        /// </summary>
        private void hideRows(XPDataTable.XPTableModel tableModel)
        {
            if ((!RemoteServiceProvider.FeatureIsAllowed(Feature.ProfilesSearch)) && (!RemoteServiceProvider.FeatureIsAllowed(Feature.ViewUserRoles)) || (tableModel == null))
                return;
            var rowsToHide = new List<Row>();
            foreach (Row row in tableModel.AllRows)
            {
                if (hideRow(row))
                    rowsToHide.Add(row);
            }
            tableModel.HideRows(rowsToHide);
        }

        /// <summary>
        /// Fills column 1 of the config grid with values read from an imported XML document. Only
        /// rows whose DataRow has a string Mask are touched. Any exception in a row, such as a bad
        /// mask, a missing path or a list value that is not allowed, leaves that row's cell
        /// unchanged and moves on.
        /// </summary>
        private void importConfig(string xmlText)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlText);

            foreach (Row row in configTable.TableModel.AllRows)
            {
                var dataTableRow = (DataRow)row.Tag;
                try
                {
                    var path = dataTableRow["Path"] as string;
                    var mask = dataTableRow["Mask"] as string;
                    if (mask != null)
                    {
                        // Mask parsing, worked through: "{list(a,b)//x}" loses its braces,
                        // maskType becomes "list", the text before "//" is "list(a,b)", and the
                        // text between the first "(" and the last ")" is "a,b". A mask without
                        // "//" makes Substring receive -1, which throws, so that row is skipped.
                        var imask = mask.Trim('{', '}');
                        var maskType = imask.Substring(0, imask.IndexOf("(", StringComparison.Ordinal));
                        imask = imask.Substring(0, imask.IndexOf("//", StringComparison.Ordinal));
                        imask = imask.Substring(imask.IndexOf("(", StringComparison.Ordinal) + 1);
                        imask = imask.Substring(0, imask.LastIndexOf(")", StringComparison.Ordinal));
                        var maskParams = imask.Split(',');
                        var value = importConfigParam(doc.DocumentElement, path, maskType);
                        // For a list mask, the imported value must equal one of the options,
                        // ignoring case, or the row is skipped. The options are not trimmed, so
                        // with "a, b" the second option is " b" and a plain "b" does not match.
                        if (maskType == "list")
                        {
                            var toocomplex = true;
                            foreach (var option in maskParams)
                            {
                                if (string.Equals(value, option, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    toocomplex = false;
                                }
                            }
                            if (toocomplex)
                                throw new Exception();
                        }
                        row.Cells[1].Text = value;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Walks a backslash-separated path from the end toward the root, taking one element per
        /// loop turn, until the path is empty. A trailing ':' marks an attribute read. "#text"
        /// reads the current node itself. Config rows name the leaf first: "#text\\port\\server" is
        /// read as the element names server and port, in that order. Any missing element leaves
        /// node null, and the result is then "".
        /// </summary>
        private static string importConfigParam(XmlNode node, string path, string type)
        {
            while (true)
            {
                // Trailing backslashes are removed on every turn, so a separator left at the end
                // by the previous cut does not produce an empty step.
                path = path.TrimEnd('\\');
                if (path.Length == 0)
                {
                    var value = "";
                    // For sarray, the texts of the direct "string" children are joined with
                    // newlines. The leading newline added before the first item is then cut off,
                    // and no such children give "".
                    if (type == "sarray")
                    {
                        if (node != null)
                        {
                            foreach (XmlNode xchild in node.ChildNodes)
                            {
                                if (xchild.Name == "string")
                                {
                                    value += "\n" + xchild.InnerText;
                                }
                            }
                        }
                        return value == "" ? value : value.Substring(1);
                    }
                    if (node != null)
                    {
                        // A node with no Value, such as an element, returns its InnerText instead.
                        value = node.Value ?? node.InnerText;
                    }
                    return value;
                }

                string attrName;
                // After the path has been cut down to "name:", the remaining name is read as an
                // attribute of the current node. If that attribute is missing, the access throws,
                // and importConfig's catch leaves the row unchanged.
                if (path.EndsWith(":"))
                {
                    attrName = path.Substring(0, path.Length - 1);
                    if (node?.Attributes != null)
                    {
                        return node.Attributes[attrName].Value;
                    }
                }
                var i = path.LastIndexOfAny(new[] { '\\', ':' });
                attrName = i < 0 ? path : path.Substring(i + 1);
                if (attrName == "#text")
                {
                    path = "";
                }
                else
                {
                    // A ':' found as the separator is kept at the end of the shortened path, so
                    // the next turn reads the part before it as an attribute. For "port:server",
                    // node becomes server and then its port attribute is read.
                    path = i < 0 ? "" : path.Substring(0, i) + (path[i] == ':' ? ":" : "");
                    node = node?[attrName];
                }
            }
        }

        private void importConfigButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var ofd = new OpenFileDialog())
                {
                    ofd.Filter = "Config profile|*.xml";
                    // The dialog starts in the cfgs folder under the local user path and suggests
                    // config_profile.xml.
                    ofd.InitialDirectory = Path.Combine(Program.LocalUserPath, @"cfgs\");
                    ofd.FileName = "config_profile.xml";
                    ofd.Multiselect = false;
                    if (ofd.ShowDialog() != DialogResult.OK)
                        return;
                    if (File.Exists(ofd.FileName))
                    {
                        // Nothing is passed to RunTransaction directly. The XML text and the
                        // transaction type are stored in fields first, and RunTransaction is
                        // called after they are set.
                        savingProfileXml = File.ReadAllText(ofd.FileName, Encoding.UTF8);
                        transactionType = transType.UploadConfigProfile;
                        RunTransaction();
                    }
                    else
                        MessageBox.Show(Resources.FileNotFound, Resources.ErrorTitle);
                }
            }
            catch (Exception ex)
            {
                // The resource text holds literal \r\n sequences, which are turned into real line
                // breaks. The exception itself fills the format placeholder, so its full string
                // form is shown.
                MessageBox.Show(
                    string.Format(
                        Resources.ProfilesManagementTab_UnableToSendConfigFile.Replace("\\r\\n", Environment.NewLine),
                        ex),
                    Resources.ErrorTitle);
            }
        }

        /// <summary>
        /// Moves the per-operator image settings from the "operators" section into the menu tree
        /// and returns the result as UTF-8 XML with a declaration. In the first pass, image and
        /// rootmenuimage texts are gathered by operator id. A later operator with the same id
        /// overwrites the earlier one, and an operator with a missing or non-integer id is skipped.
        /// The second pass hands each child of every "menu" element, together with both maps, to
        /// subImportMenu.
        /// </summary>
        private string importMenu(string xmlText)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlText);

            var documentElement = doc.DocumentElement;
            var menuImagesOpers = new Dictionary<int, string>();
            var rootMenuOpers = new Dictionary<int, string>();

            if ((documentElement != null) && documentElement.HasChildNodes)
            {
                foreach (XmlNode xchild in documentElement.ChildNodes)
                {
                    if (xchild.Name != "operators")
                        continue;
                    if (xchild.HasChildNodes)
                    {
                        foreach (XmlNode xoperator in xchild.ChildNodes)
                        {
                            try
                            {
                                if (xoperator.Name != "operator")
                                    continue;
                                if (xoperator.Attributes == null)
                                    continue;
                                var operatorId = int.Parse(xoperator.Attributes["id"].Value);
                                try
                                {
                                    var imageNode = xoperator["image"];
                                    if (imageNode != null)
                                        menuImagesOpers[operatorId] = imageNode.InnerText;
                                }
                                catch
                                {
                                }
                                try
                                {
                                    var rootMenuImageNode = xoperator["rootmenuimage"];
                                    if (rootMenuImageNode != null)
                                        rootMenuOpers[operatorId] = rootMenuImageNode.InnerText;
                                }
                                catch
                                {
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Only the first "operators" element that has children is used. It is
                        // removed from the document so it does not appear in the returned XML, and
                        // the loop stops at once because ChildNodes has just been changed. An
                        // "operators" element with no children is neither used nor removed.
                        documentElement.RemoveChild(xchild);
                        break;
                    }
                }

                foreach (XmlNode xchild in documentElement.ChildNodes)
                {
                    if (xchild.Name != "menu")
                        continue;
                    if (xchild.HasChildNodes)
                    {
                        foreach (XmlNode xoperator in xchild.ChildNodes)
                        {
                            subImportMenu(xoperator, menuImagesOpers, rootMenuOpers);
                        }
                    }
                }
            }
            // A document with no root children comes back unchanged, apart from being serialized
            // again with the declaration.
            return Tools.GetXmlWithDeclaration(doc, Encoding.UTF8, false);
        }

        private void importTemplatesButton1_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "Xml files|*.xml";
                ofd.Multiselect = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Several files may be chosen here, and all the selected paths are passed
                    // together to the templates control.
                    operatorsTemplateControl1.ImportOperatorsTemplates(ofd.FileNames);
                }
            }
        }

        private void importXmlButton_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "XML tables(*.xml)|*.xml";
                if (ofd.ShowDialog() != DialogResult.OK) return;
                var dataSet = new DataSet();
                try
                {
                    // The file is read with Tools.DefaultEncoding rather than UTF-8. The schema is
                    // taken from the file, and only its first table is kept in tableCache. A file
                    // with no tables throws at Tables[0], and that error is shown the same way as
                    // a read error.
                    var sr = new StringReader(File.ReadAllText(ofd.FileName, Tools.DefaultEncoding));
                    dataSet.ReadXml(sr, XmlReadMode.ReadSchema);
                    tableCache = dataSet.Tables[0];
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resources.ErrorTitle);
                    return;
                }
                // After a successful load, CompleteTransaction(true) is called so the cached table
                // is handled along the same completion path as a finished transaction. On any
                // error the method returns earlier, and tableCache keeps its previous value.
                CompleteTransaction(true);
            }
        }

        private void increaseOrderButton_Click(object sender, EventArgs e)
        {
            // true selects the increasing direction in changeAdvertOrder.
            changeAdvertOrder(true);
        }

        private void increasePriority_Click(object sender, EventArgs e)
        {
            // true selects the increasing direction in changePriority.
            changePriority(true);
        }
    }
}
