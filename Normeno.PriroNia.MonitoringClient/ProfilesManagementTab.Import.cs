/*
 * Imports three kinds of user-picked files into this tab: a menu XML, a settings XML and a ticket
 * file, each decoded as code page 1251. Menu import reads per-id image values from an "operators"
 * section, removes that section, then copies the values as attributes onto every matching
 * "operator_id" node under each "menu" element and shows the reserialized XML. Settings import
 * resolves each table row's Path against the loaded document and writes the result into that row,
 * checking "list" values against the row's Mask. Errors in a single entry or row are swallowed so
 * the rest still import, while errors in the whole action are shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Normeno.PriroNia.MonitoringClient
{
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        private void menuImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                // The label reads "Operators.xml", but the pattern accepts any .xml file.
                fileDialog.Filter = "Operators.xml|*.xml";
                fileDialog.Multiselect = false;
                if (fileDialog.ShowDialog() != DialogResult.OK) return;
                if (File.Exists(fileDialog.FileName))
                {
                    string menuXML = File.ReadAllText(fileDialog.FileName, Encoding.GetEncoding(1251));
                    menuTextBox.Text = importMenu(menuXML);
                }
                else
                    MessageBox.Show("Файл не найден", "Ошибка");
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type and stack trace, not just the message.
                MessageBox.Show("Произошла ошибка при попытке импортировать меню.\n" + ex.ToString(), "Ошибка");
            }
        }

        private string importMenu(string xmlText)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities referenced by
            // the file.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xmlText);
            XmlElement xRoot = xDoc.DocumentElement;
            Dictionary<int, string> images = new Dictionary<int, string>();
            Dictionary<int, string> rootImages = new Dictionary<int, string>();
            if (xRoot.HasChildNodes)
            {
                foreach (XmlNode child in xRoot.ChildNodes)
                {
                    if (child.Name == "operators" && child.HasChildNodes)
                    {
                        foreach (XmlNode item in child.ChildNodes)
                        {
                            try
                            {
                                if (item.Name == "operator")
                                {
                                    // A missing or non-numeric id throws here, and the outer catch
                                    // skips only this operator; for a duplicate id, the later
                                    // operator's values win.
                                    int id = int.Parse(item.Attributes["id"].Value);
                                    try
                                    {
                                        // If there is no "image" child, the indexer returns null
                                        // and InnerText throws, so only this dictionary entry is
                                        // skipped.
                                        images[id] = item["image"].InnerText;
                                    }
                                    catch { }
                                    try
                                    {
                                        rootImages[id] = item["rootmenuimage"].InnerText;
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                        }
                        // The section is removed so it is not written back out, and the loop must
                        // break at once because the ChildNodes collection being enumerated has
                        // just changed.
                        xRoot.RemoveChild(child);
                        break;
                    }
                }
                foreach (XmlNode child in xRoot.ChildNodes)
                {
                    if (child.Name == "menu" && child.HasChildNodes)
                    {
                        foreach (XmlNode item in child.ChildNodes)
                        {
                            // Only children of "menu" are passed in, and subImportMenu recurses
                            // through all their descendants.
                            subImportMenu(item, images, rootImages);
                        }
                    }
                }
            }
            var sw = new StringWriter();
            // Saving through a StringWriter makes any XML declaration report the writer's UTF-16
            // encoding rather than the file's.
            xDoc.Save(sw);
            return sw.ToString();
        }

        private void subImportMenu(XmlNode node, Dictionary<int, string> images, Dictionary<int, string> rootImages)
        {
            try
            {
                // Text and other non-element nodes never match this name, so their null Attributes
                // are not touched.
                if (node.Name == "operator_id")
                {
                    int id = int.Parse(node.Attributes["id"].Value);
                    try
                    {
                        // An id with no collected image throws KeyNotFoundException, which leaves
                        // any existing attribute unchanged. For example, id="5" mapped to "a.png"
                        // gives image="a.png".
                        string image = images[id];
                        if (node.Attributes["image"] != null) node.Attributes.RemoveNamedItem("image");
                        node.Attributes.Append(node.OwnerDocument.CreateAttribute("image")).Value = image;
                    }
                    catch { }
                    try
                    {
                        string image = rootImages[id];
                        if (node.Attributes["rootmenuimage"] != null) node.Attributes.RemoveNamedItem("rootmenuimage");
                        node.Attributes.Append(node.OwnerDocument.CreateAttribute("rootmenuimage")).Value = image;
                    }
                    catch { }
                }
            }
            catch { }
            // Recursion continues whether or not this node matched, so nested operator_id nodes
            // are also updated.
            if (node.HasChildNodes)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    subImportMenu(child, images, rootImages);
                }
            }
        }

        private void profileImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "Config.xml|*.xml";
                fileDialog.Multiselect = false;
                if (fileDialog.ShowDialog() != DialogResult.OK) return;
                if (File.Exists(fileDialog.FileName))
                {
                    string cfgXML = File.ReadAllText(fileDialog.FileName, Encoding.GetEncoding(1251));
                    importConfig(cfgXML);
                }
                else
                    MessageBox.Show("Файл не найден", "Ошибка");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Произошла ошибка при попытке импортировать настройки.\n" + ex.ToString(), "Ошибка");
            }
        }

        private string importConfigParam(XmlElement node, string path, string type)
        {
            // Path segments are split by '\' or ':'. They are consumed from the right: the last
            // segment names a child element of the current node, and the rest is resolved beneath
            // it. A trailing ':' names an attribute, and "#text" names the text content.
            path = path.TrimEnd('\\');
            if (path.Length == 0)
            {
                string value = "";
                // Each "string" child is prefixed with a newline, and the first newline is then
                // dropped; for example, children "a" and "b" give "a\nb".
                if (type == "sarray")
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        if (item.Name == "string")
                            value += "\n" + item.InnerText;
                    }
                    if (value != "")
                        return value.Substring(1);
                    else return value;
                }
                // An XmlElement's Value is null, so for elements this yields InnerText.
                value = node.Value == null ? node.InnerText : node.Value;
                return value;
            }
            string name;
            if (path.EndsWith(":"))
            {
                name = path.Substring(0, path.Length - 1);
                return node.Attributes[name].Value;
            }
            else
            {
                // Trace for "Port:\Printer": name is "Printer" and the remaining path is "Port:".
                // The next call ends with ':' and returns the Port attribute of the Printer child
                // element.
                int num = path.LastIndexOfAny(new char[] { '\\', ':' });
                name = num < 0 ? path : path.Substring(num + 1);
                if (name == "#text")
                {
                    return importConfigParam(node, "", type);
                }
                path = num < 0 ? "" : path.Substring(0, num) + (path[num] == ':' ? ":" : "");
                // If the child is missing, node[name] is null and the next call throws, which
                // importConfig catches to leave the row unchanged.
                return importConfigParam(node[name], path, type);
            }
        }

        private void importConfig(string xmlText)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xmlText);
            foreach (XPTable.Models.Row row in configTable.TableModel.Rows)
            {
                DataRow dr = (DataRow)row.Tag;
                try
                {
                    string path = dr["Path"] as string;
                    // Trace for "{list(a,b)//text}": the type becomes "list", the text is cut
                    // before "//", then between "(" and the last ")", giving the values "a" and
                    // "b". A mask without "(" or "//" makes Substring throw, so that row is
                    // skipped.
                    string mask = (dr["Mask"] as string).Trim(new char[] { '{', '}' });
                    string type = mask.Substring(0, mask.IndexOf("("));
                    mask = mask.Substring(0, mask.IndexOf("//"));
                    mask = mask.Substring(mask.IndexOf("(") + 1);
                    mask = mask.Substring(0, mask.LastIndexOf(")"));
                    string[] values = mask.Split(',');
                    string value = importConfigParam(xDoc.DocumentElement, path, type);
                    if (type == "list")
                    {
                        bool isInvalid = true;
                        foreach (string v in values)
                        {
                            // Matching ignores case but not the spaces around each comma-separated
                            // value.
                            if (value.ToLower() == v.ToLower()) isInvalid = false;
                        }
                        // Throwing here leaves the row's current text in place instead of writing
                        // an unlisted value.
                        if (isInvalid) throw new Exception();
                    }
                    // The second cell holds the displayed value that the import replaces.
                    row.Cells[1].Text = value;
                }
                catch { }
            }
        }

        private void ticketImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "*.chq|*.chq";
                fileDialog.Multiselect = false;
                if (fileDialog.ShowDialog() != DialogResult.OK) return;
                if (File.Exists(fileDialog.FileName))
                {
                    // The ticket file is shown as raw text and is not parsed.
                    ticketTextBox.Text = File.ReadAllText(fileDialog.FileName, Encoding.GetEncoding(1251));
                }
                else
                    MessageBox.Show("Файл не найден", "Ошибка");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Произошла ошибка при попытке загрузить чек.\n" + ex.ToString(), "Ошибка");
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is disposed only on an explicit
            // Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
