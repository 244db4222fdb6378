/*
 * Keeps named groups of ids as tab pages of a TabControl and mirrors them to an XML settings file
 * in the user's local folder. Each page's Tag holds a Group pairing an ObjectId with the ids as
 * strings. Adding, editing or removing a group changes the tabs and then rewrites the whole file
 * through saveGroups. LoadGroups reads the file back into new tabs for each ObjectId given to the
 * constructor. The Current members read whichever tab is selected.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    class GroupProcessing
    {
        private TabControl tabControl;
        /// <summary>
        /// ObjectIds whose XML elements are read and rewritten; their order sets the order in which
        /// loaded tabs are added.
        /// </summary>
        private ObjectId[] objects;

        public GroupProcessing(TabControl tab, ObjectId[] objectIDs)
        {
            tabControl = tab;
            objects = objectIDs;
        }

        public void AddGroup(string name, int[] ids, ObjectId table)
        {
            // Ints are turned into strings here, so every Group holds string ids whatever overload
            // was called.
            AddGroup(name, Tools.IntToStr(ids), table);
        }

        public void AddGroup(string name, string[] ids, ObjectId table)
        {
            TabPage p = new TabPage(name);
            p.Tag = new Group(table, ids);
            tabControl.TabPages.Add(p);
            // Selecting the new page makes the Current members refer to it straight away.
            tabControl.SelectedTab = p;
            saveGroups();
        }

        public void EditGroup(string name, int[] ids, ObjectId table)
        {
            EditGroup(name, Tools.IntToStr(ids), table);
        }
        
        public void EditGroup(string name, string[] ids, ObjectId table)
        {
            if (tabControl.SelectedTab != null)
            {
                tabControl.SelectedTab.Tag = new Group(table, ids);
                tabControl.SelectedTab.Text = name;
                saveGroups();
            }
        }

        public void RemoveCurrent()
        {
            if (tabControl.SelectedTab != null)
            {
                tabControl.TabPages.Remove(tabControl.SelectedTab);
                saveGroups();
            }
        }

        public string[] CurrentStrIDs
        {
            // Needs a selected tab whose Tag is a Group; unlike CurrentIDs there is no empty
            // fallback.
            get { return ((Group)tabControl.SelectedTab.Tag).ids; }
        }

        public int[] CurrentIDs
        {
            get
            {
                // With no tab selected an empty array is returned instead of throwing.
                int[] ret = new int[0];
                if (tabControl.SelectedTab != null)
                {
                    ret = Tools.StrToInt(((Group)tabControl.SelectedTab.Tag).ids);
                }
                return ret;
            }
        }

        public ObjectId CurrentObject
        {
            get { return ((Group)tabControl.SelectedTab.Tag).obj; }
        }

        public string CurrentName
        {
            get
            {
                string ret = "";
                if (tabControl.SelectedTab != null)
                {
                    ret = tabControl.SelectedTab.Text;
                }
                return ret;
            }
        }

        public void LoadGroups()
        {
            try
            {
                // The file is <LocalUserPath>/files/local_settings.xml; when it doesn't exist no
                // groups are loaded and no message is shown.
                string path = Path.Combine(Program.LocalUserPath, "files");
                path = Path.Combine(path, "local_settings.xml");
                XmlDocument file = new XmlDocument();
                if (!File.Exists(path))
                {
                    return;
                }
                file.Load(path);

                foreach (ObjectId id in objects)
                {
                    // Element names are the lower-cased ObjectId text, the same form saveGroups
                    // writes.
                    string id2 = id.ToString().ToLower();

                    // If the root has no groups element this access throws, and the catch below
                    // reports it.
                    XmlNode cur = file.DocumentElement["groups"][id2];
                    if (cur != null)
                    {
                        foreach (XmlNode g1 in cur.ChildNodes)
                        {
                            TabPage t = new TabPage(g1["name"].InnerText);
                            // Ids are stored comma-joined, so "3,7" gives {"3","7"}; an empty text
                            // gives an empty array.
                            string[] thing = g1["ids"].InnerText.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            t.Tag = new Group(id, thing);
                            tabControl.TabPages.Add(t);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Tabs added before a failure stay in the control.
                MessageBox.Show(string.Format(Resources.GroupProcessing_UnableToLoadError, ex.Message));
            }
        }

        private void saveGroups()
        {
            try
            {
                string path = Path.Combine(Program.LocalUserPath, "files");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                path = Path.Combine(path, "local_settings.xml");
                XmlDocument file = new XmlDocument();
                XmlNode groups;
                // An existing file is loaded so that elements outside groups are kept when it is
                // saved again.
                if (File.Exists(path))
                { //aendern
                    file.Load(path);
                    groups = file.DocumentElement["groups"];
                    if (groups == null) //falls keine group Knoten exisitert
                    {
                        groups = file.DocumentElement.AppendChild(file.CreateElement("groups"));
                    }

                }
                else //neu erstellen
                {
                    file.AppendChild(file.CreateXmlDeclaration("1.0", "UTF-8", ""));
                    groups = file.AppendChild(file.CreateElement("root")).AppendChild(file.CreateElement("groups"));
                }

                //Nodes fuer neue Tabellen erstellen (falls noetig)
                foreach (ObjectId id in objects)
                {
                    string id2 = id.ToString().ToLower();

                    // Each known object's element is emptied or created first, so the tab loop
                    // below writes a full fresh list and removed tabs disappear from the file.
                    if (groups[id2] != null)
                    {
                        groups[id2].RemoveAll();
                    }
                    else
                    {
                        groups.AppendChild(file.CreateElement(id2));
                    }

                }

                // Starting at 1 leaves the first tab out of the file, and its Tag is never cast to
                // Group.
                for (int i = 1; i < tabControl.TabPages.Count; i++)
                {
                    Group g = (Group)tabControl.TabPages[i].Tag;
                    // The element named by the group's object must exist among those prepared
                    // above.
                    XmlNode req = groups[g.obj.ToString().ToLower()].AppendChild(file.CreateElement("group"));
                    req.AppendChild(file.CreateElement("name")).InnerText = tabControl.TabPages[i].Text;
                    // Joined with commas, e.g. {"3","7"} becomes "3,7", which LoadGroups splits
                    // again.
                    req.AppendChild(file.CreateElement("ids")).InnerText = String.Join(",", g.ids);
                }

                file.Save(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Resources.GroupProcessing_UnbaleToSaveError, ex.Message));
            }
        }
    }

    /// <summary>
    /// The value kept in each group tab's Tag: the object the group belongs to and its ids as
    /// strings.
    /// </summary>
    class Group
    {
        public ObjectId obj;
        public string[] ids;

        public Group(ObjectId _obj, string[] _ids)
        {
            obj = _obj;
            ids = _ids;
        }
    }
}
