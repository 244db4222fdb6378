/*
 * A WinForms tab that edits connection, proxy and language preferences kept in
 * Program.AppSettings, and runs a chain of transactions against the remote service. A single
 * transactionType field picks the work: DoTransaction does the network and disk work for the
 * current step, and CompleteTransaction reacts to the result, often by setting the next step and
 * calling RunTransaction again. The constructor and apply both start with Connect; a successful
 * Connect leads to DownloadHTML, which leads to DownloadSettings, which loads the downloaded
 * interface settings and fills CurrencyMap. The update button runs a separate DownloadUpdate step
 * that fetches an update file and, if the user confirms, launches it and closes the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Threading;

using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

using System.Net;
using System.IO;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Every public entry point that starts work sets transactionType first, because both
    /// DoTransaction and CompleteTransaction switch on it to decide what the current run means.
    /// </summary>
    public class PreferencesTab : AsyncTransactionControl
    {
        /// <summary>
        /// Maps currency Code to its CurrencyInfo. It is filled only when empty, when a
        /// DownloadSettings step completes, so it is loaded once per instance; a repeated Code in
        /// the server table would make Dictionary.Add throw.
        /// </summary>
        public Dictionary<int, CurrencyInfo> CurrencyMap = new Dictionary<int, CurrencyInfo>();

        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup networkHeaderGroup;
        private System.Windows.Forms.TextBox portNetworkTextBox;
        private System.Windows.Forms.TextBox addressNetworkTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup thresholdsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer l1SplitContainer;
        private System.Windows.Forms.TextBox passwordNetworkTextBox;
        private System.Windows.Forms.TextBox loginNetworkTextBox;
        private System.Windows.Forms.CheckBox chkSavePassword;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup interfaceHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup bottomGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton restoreButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton applyButton;
        public System.Windows.Forms.WebBrowser infoWebBrowser;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup webHeaderGroup;
        public ComponentFactory.Krypton.Toolkit.KryptonButton infoUpdateButton;
        private System.Windows.Forms.TextBox proxyURITextBox;
        private System.Windows.Forms.CheckBox baypassProxyCheckBox;
        private System.Windows.Forms.CheckBox useDefaultProxyCheckBox;
        private System.Windows.Forms.TextBox proxyPasswordTextBox;
        private System.Windows.Forms.TextBox proxyUserTextBox;
        private System.Windows.Forms.Panel proxyControlPanel;
        private System.Windows.Forms.TextBox proxyDomainTextBox;
        public ComponentFactory.Krypton.Toolkit.KryptonButton softdownloadButton;
        private System.Windows.Forms.Label loginNetworkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.TextBox trustedDNSTextBox;

        /// <summary>
        /// InitializeComponent must run before restore, which writes into the controls. The tab
        /// then starts connecting as soon as it is created, so the whole Connect, DownloadHTML,
        /// DownloadSettings chain runs once at start-up with downloadFiles still false.
        /// </summary>
        public PreferencesTab()
        {
            InitializeComponent();
            RefreshColors();
            restore();

            chkSavePassword.Checked = Program.AppSettings.SavePassword;
            loginNetworkLabel.Text = Resources.PreferencesTab_LoginLabel;

            // Set before RunTransaction so the completion handler treats this run as a connection
            // check.
            transactionType = transType.Connect;
            RunTransaction();
        }

        /// <summary>
        /// Returns the text as typed, including edits that have not been applied or saved yet.
        /// </summary>
        public string Login { get { return loginNetworkTextBox.Text; } }
        public string Password { get { return passwordNetworkTextBox.Text; } }

        protected override Control GagParent { get { return infoWebBrowser; } }

        public void RefreshColors()
        {
            InterfaceSettings.PaintHeaderGroup(interfaceHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(networkHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(thresholdsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(webHeaderGroup);

            InterfaceSettings.PaintGroup(bottomGroup);
        }

        /// <summary>
        /// Copies every stored setting back into the controls, which discards any unapplied edits;
        /// the restore button and the constructor both use it.
        /// </summary>
        private void restore()
        {
            addressNetworkTextBox.Text = Program.AppSettings.ServerAddress;
            portNetworkTextBox.Text = Program.AppSettings.ServerPort.ToString();
            loginNetworkTextBox.Text = Program.AppSettings.LastUser;
            trustedDNSTextBox.Text = Program.AppSettings.TrustedDnsName;
            passwordNetworkTextBox.Text = Program.AppSettings.LastPassword;
            chkSavePassword.Checked = Program.AppSettings.SavePassword;
            proxyURITextBox.Text = Program.AppSettings.ProxyUri;
            proxyDomainTextBox.Text = Program.AppSettings.ProxyDomain;
            proxyUserTextBox.Text = Program.AppSettings.ProxyUser;
            proxyPasswordTextBox.Text = Program.AppSettings.ProxyPassword;
            useDefaultProxyCheckBox.Checked = Program.AppSettings.ProxyUseDefaults;
            baypassProxyCheckBox.Checked = Program.AppSettings.ProxyBaypass;
            // Setting Checked to the value it already has raises no CheckedChanged event, so the
            // proxy panel's enabled state is recomputed directly here.
            baypassProxyCheckBox_CheckedChanged(this, new EventArgs());
            // remove the event hook so that restoring the language does not save it again and show the notice
            this.languageComboBox.SelectedIndexChanged -= this.languageComboBox_SelectedIndexChanged;
            // ComboBox throws ArgumentOutOfRangeException for an index below -1 or at or above its
            // item count, and the designer adds two items, so a stored Language of 0 or 1 selects
            // an entry.
            this.languageComboBox.SelectedIndex = Program.AppSettings.Language;
            this.languageComboBox.SelectedIndexChanged += this.languageComboBox_SelectedIndexChanged;
        }

        private void restoreButton_Click(object sender, EventArgs e)
        {
            restore();
        }

        /// <summary>
        /// Static, so it is shared by every instance. DownloadUpdate sets it from publicinfo.xml,
        /// and the DownloadUpdate completion reads it again to find the file it will launch.
        /// </summary>
        private static string updateFileName;
        /// <summary>
        /// Static and shared. It is set true when DownloadUpdate or DownloadHTML actually receives
        /// data, and it picks which message the update prompt shows.
        /// </summary>
        private static bool downloaded;

        /// <summary>
        /// Starts false and is set by apply through the button or the Enter key; no shown code
        /// resets it. While false, DownloadSettings fetches nothing and DownloadHTML fetches only
        /// when no local logo.7z exists.
        /// </summary>
        private bool downloadFiles;
        private enum transType
        {
            Connect,
            DownloadUpdate,
            DownloadHTML,
            DownloadSettings
        }
        private transType transactionType;

        /// <summary>
        /// Exceptions not caught in a case propagate out of this method, so a failed request ends
        /// the step instead of the code continuing with partial data.
        /// </summary>
        protected override void DoTransaction()
        {
            string soapXml;
            switch (transactionType)
            {
                case transType.Connect:
                    {
                        RemoteServiceProvider.VerifyConnection(); break; }

                // Each GetServerFile request is a one-row table of FileName and LastWriteTime,
                // serialized with DataTableToString; the reply table carries the bytes in its Data
                // column. publicinfo.xml is always asked for with DateTime.MinValue, the same
                // value used later when no local copy exists.
                case transType.DownloadUpdate:
                    downloaded = false;
                    DataTable settingsTable = new DataTable();
                    settingsTable.Columns.Add("FileName", typeof(string));
                    settingsTable.Columns.Add("LastWriteTime", typeof(DateTime));
                    DataRow settingsRow = settingsTable.NewRow();
                    settingsRow["FileName"] = "publicinfo.xml";

                    settingsRow["LastWriteTime"] = DateTime.MinValue;
                    settingsTable.Rows.Add(settingsRow);
                    string response = RemoteServiceProvider.DirectBridge.GetServerFile(null,
                                                      settingsTable.DataTableToString());
                    settingsTable = response.DataTableFromString();
                    DataRow row = settingsTable.Rows[0];
                    var xmlDoc = new System.Xml.XmlDocument();
                    // With no resolver, the XmlDocument does not fetch external DTDs or entities
                    // while loading.
                    xmlDoc.XmlResolver = null;
                    var data = (Byte[])row["Data"];
                    // The bytes are decoded with Encoding.Default here, while the update payload
                    // below uses Tools.DefaultEncoding.
                    xmlDoc.InnerXml = (Encoding.Default.GetString(data));
                    System.Xml.XmlElement root = xmlDoc.DocumentElement;
                    // Reset first so a document without the element reaches the throw below. Only
                    // direct children of the root are checked, and if several UpdateFileName
                    // elements appear, the last one wins.
                    updateFileName = "";
                    if (root != null && root.HasChildNodes)
                    {
                        System.Xml.XmlNodeList nodeList = root.ChildNodes;
                        foreach (System.Xml.XmlNode xmlNode in nodeList)
                            if (xmlNode.Name == "UpdateFileName")
                            {
                                updateFileName = xmlNode.InnerText;
                            }
                    }

                    if (updateFileName != "")
                    {
                        // Throws ArgumentException when the name from the server resolves outside
                        // the local files folder, so nothing below runs for such a name.
                        string filename = GetFullUpdateFileName(updateFileName);

                        settingsTable = new DataTable();
                        settingsTable.Columns.Add("FileName", typeof(string));
                        settingsTable.Columns.Add("LastWriteTime", typeof(DateTime));
                        settingsRow = settingsTable.NewRow();
                        settingsRow["FileName"] = updateFileName;
                        // Sends the local copy's timestamp, or MinValue when there is none. An
                        // empty Data reply writes nothing and leaves downloaded false, which makes
                        // the completion prompt show the "already downloaded" text.
                        if (File.Exists(filename))
                        {
                            var fi = new FileInfo(filename);
                            settingsRow["LastWriteTime"] = fi.LastWriteTime;
                        }
                        else
                        {
                            settingsRow["LastWriteTime"] = DateTime.MinValue;
                        }
                        settingsTable.Rows.Add(settingsRow);
                        response = RemoteServiceProvider.DirectBridge.GetServerFile(null,
                                               settingsTable.DataTableToString());
                        settingsTable = response.DataTableFromString();
                        data = (Byte[])settingsTable.Rows[0]["Data"];
                        if (data.Length > 0)
                        {
                            // a short payload is the port of the server's public download folder
                            string str = Tools.DefaultEncoding.GetString(data);
                            bool isPort = false;
                            try
                            {
                                if (str.Length > 5)
                                {
                                    throw new Exception();
                                }
                                int port = int.Parse(str);
                                isPort = true;

                                WebClient fileClient = new WebClient();
                                string remoteUri =
                                string.Format("http://{0}:{1}/public/{2}",
                                    addressNetworkTextBox.Text, port, updateFileName);
                                fileClient.DownloadFile(remoteUri, filename);
                            }
                            catch (Exception)
                            {
                                // Once the payload has been read as a port, a failed HTTP download
                                // is rethrown instead of writing the short port text as the update
                                // file.
                                if (isPort)
                                {
                                    throw;
                                }
                                File.WriteAllBytes(filename, data);
                            }

                            // Reached after either the HTTP download or the raw write.
                            downloaded = true;
                        }
                    }
                    else
                    {
                        throw new Exception(Resources.PreferencesTab_NotSpecifiedUpdateFileName);
                    }
                    break;
                // The archive sits in the logo folder under LocalUserPath. It is requested with
                // the local timestamp, and a non-empty reply is written and then unpacked; the
                // Replace call strips the file name so the target is the folder that holds the
                // archive.
                case transType.DownloadHTML:
                    {
                        string filename = GetFullHTMLFileName("logo.7z");
                        if (downloadFiles || !File.Exists(filename))
                        {
                            try
                            {
                                DataTable settingsTable1 = new DataTable();
                                settingsTable1.Columns.Add("FileName", typeof (string));
                                settingsTable1.Columns.Add("LastWriteTime", typeof (DateTime));
                                DataRow settingsRow2 = settingsTable1.NewRow();
                                settingsRow2["FileName"] = "logo.7z";
                                if (File.Exists(filename))
                                {
                                    var fi = new FileInfo(filename);
                                    settingsRow2["LastWriteTime"] = fi.LastWriteTime;
                                }
                                else
                                {
                                    settingsRow2["LastWriteTime"] = DateTime.MinValue;
                                }
                                settingsTable1.Rows.Add(settingsRow2);
                                soapXml = RemoteServiceProvider.Bridge.GetServerFile(RemoteServiceProvider.ClientId,
                                                                        settingsTable1.DataTableToString());
                                settingsTable1 = soapXml.DataTableFromString();
                                var settingsBuffer1 = (Byte[]) settingsTable1.Rows[0]["Data"];
                                if (settingsBuffer1.Length > 0)
                                {
                                    downloaded = true;
                                    File.WriteAllBytes(filename, settingsBuffer1);

                                    SevenZip.Unzip(filename, filename.Replace("logo.7z", ""), null);
                                }
                            }
                            catch (FileNotFoundException) {}
                        }
                    
                    }

                    break;
                // Only runs its downloads after apply has set downloadFiles. During the
                // constructor's chain the completion step only reloads whatever settings.xml
                // already exists.
                case transType.DownloadSettings:
                    {
                        string filename = System.IO.Path.Combine(System.IO.Path.Combine(Program.LocalUserPath, "files"),
                                                                    "settings.xml");
                        if (downloadFiles)
                        {
                            try
                            {
                                // ensure existance of target directory
                                var xmlFilesDir = System.IO.Path.Combine(Program.LocalUserPath, "files");
                                if (!System.IO.Directory.Exists(xmlFilesDir))
                                {
                                    System.IO.Directory.CreateDirectory(xmlFilesDir);
                                }
                                // download the specific extra information template
                                var filename2 = "extra_info.xml";
                                var downloadText = RemoteServiceProvider.Bridge.GetExtraInfoTemplate(RemoteServiceProvider.ClientId, ExtraInfoType.Template);
                                if (downloadText != "")
                                {
                                    // write the template, but ignore if no template exists
                                    System.IO.File.WriteAllText(System.IO.Path.Combine(xmlFilesDir, filename2), downloadText, System.Text.Encoding.UTF8);
                                }

                                // download the settings
                                filename2 = "settings";
                                // Language 0 asks for settings.xml. Any other index adds the UI
                                // culture's two-letter code, for example settings_de.xml under a
                                // German UI culture, while the local file name used below stays
                                // settings.xml.
                                if (Program.AppSettings.Language != 0)
                                {
                                    filename2 += "_" + System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                                }
                                filename2 += ".xml";

                                var filesTable = new DataTable();
                                filesTable.Columns.Add("FileName", typeof (string));
                                filesTable.Columns.Add("LastWriteTime", typeof (DateTime));
                                DataRow settingsRow1 = filesTable.NewRow();
                                settingsRow1["FileName"] = filename2;
                                settingsRow1["LastWriteTime"] = DateTime.MinValue;
                                filesTable.Rows.Add(settingsRow1);
                                soapXml = RemoteServiceProvider.Bridge.GetServerFile(RemoteServiceProvider.ClientId, filesTable.DataTableToString());
                                filesTable = soapXml.DataTableFromString();
                                var settingsBuffer1 = (Byte[]) filesTable.Rows[0]["Data"];
                                File.WriteAllBytes(System.IO.Path.Combine(xmlFilesDir, filename), settingsBuffer1);
                            }
                            catch (FileNotFoundException)
                            {}
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// The base completion runs first, then the case for the step that just ended decides what
        /// comes next.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            switch (transactionType)
            {
                case transType.Connect:
                    if (successFlag)
                    {
                        Program.MainForm.SwitchToAnyTabsFlag = true;
                        // The next step is chosen and started before Authorized is called, so the
                        // HTML download begins while the main form switches to its authorized
                        // state.
                        transactionType = transType.DownloadHTML;
                        RunTransaction();
                        Program.MainForm.Authorized();
                    }
                    else
                    {
                        Program.MainForm.HandleVisibility();
                    }
                    break;

                case transType.DownloadUpdate:
                    if (successFlag)
                    {
                        // The success text holds literal backslash-r-backslash-n sequences, which
                        // are turned into real line breaks before it is shown.
                        if (MessageBox.Show(downloaded
                            ? Resources.PreferencesTab_UpdateDownloadedSuccessful.Replace("\\r\\n", "\r\n")
                            : Resources.PreferencesTab_UpdaterAlreadyDownloaded,
                            Resources.PreferencesTab_SoftwareUpdate, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            string filename = GetFullUpdateFileName(updateFileName);

                            // Launches the downloaded file with the application's startup folder
                            // as its /DIR argument. SilentExit is set before Close so the main
                            // form closes without its usual exit handling.
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                            {
                                FileName = filename,
                                Arguments = string.Format("/DIR=\"{0}\"", Application.StartupPath),
                                WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal
                            });
                            MainForm.SilentExit = true;
                            Program.MainForm.Close();
                        }
                    }
                    break;
                // The chain moves on to DownloadSettings whether or not the HTML step succeeded,
                // since successFlag is not checked in this case.
                case transType.DownloadHTML:
                    if (File.Exists(@"logo\index.htm"))
                    {
                        infoWebBrowser.Navigate(Path.GetFullPath(@"logo\index.htm"));
                    }
                    transactionType = transType.DownloadSettings;
                    RunTransaction();
                    break;
                case transType.DownloadSettings:
                    {
                        //Loading the settings into the dictionary
                        string filename = System.IO.Path.Combine(System.IO.Path.Combine(Program.LocalUserPath, "files"),
                                                                    "settings.xml");
                        // Settings are loaded and saved to the profile only when the file exists.
                        // The colour, caption and column refresh below runs in every case,
                        // including after a failed step.
                        if (File.Exists(filename))
                        {
                            InterfaceSettings.LoadSettings(filename);
                            // Saving from the dictionary to the current user profile
                            Program.AppSettings.Save();
                            ProfilesManagementTab.UpdateCaptions();
                        }
                        //and refresh
                        Program.MainForm.RefreshColors();
                        Program.MainForm.SetCaptions();
                        Program.MainForm.SetVisibleColumns();
                        // The currency table is fetched here, in the completion handler, and only
                        // the first time, while the map is still empty.
                        if (CurrencyMap.Count == 0)
                        {
                            foreach (DataRow row in RemoteServiceProvider.Bridge.GetCurrencyTable(RemoteServiceProvider.ClientId).DataTableFromString().Rows)
                            {
                                CurrencyMap.Add(
                                    (int)row["Code"],
                                    new CurrencyInfo(
                                        (int)row["Code"],
                                        row["ISOName"].ToString(),
                                        row["Name"].ToString(),
                                        row["ShortName"].ToString()));
                            }
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Writes every control value into AppSettings, saves them, copies the connection values
        /// into RemoteServiceProvider, and then reconnects, which reruns the whole download chain.
        /// </summary>
        private void apply()
        {
            Program.AppSettings.ServerAddress = addressNetworkTextBox.Text;
            try
            {
                // An empty, non-numeric or out-of-range port such as "abc" or "99999999999" falls
                // back to 10025.
                Program.AppSettings.ServerPort = int.Parse(portNetworkTextBox.Text);
            }
            catch (Exception)
            {
                Program.AppSettings.ServerPort = 10025;
            }
            Program.AppSettings.TrustedDnsName = trustedDNSTextBox.Text;
            Program.AppSettings.LastUser = loginNetworkTextBox.Text;
            Program.AppSettings.LastPassword = chkSavePassword.Checked ? passwordNetworkTextBox.Text : "";
            Program.AppSettings.SavePassword = chkSavePassword.Checked;

            Program.AppSettings.ProxyUri = proxyURITextBox.Text;
            Program.AppSettings.ProxyDomain = proxyDomainTextBox.Text;
            Program.AppSettings.ProxyUser = proxyUserTextBox.Text;
            Program.AppSettings.ProxyPassword = proxyPasswordTextBox.Text;
            Program.AppSettings.ProxyUseDefaults = useDefaultProxyCheckBox.Checked;
            Program.AppSettings.ProxyBaypass = baypassProxyCheckBox.Checked;
            // The language is stored here without the notice that the combo box's own handler
            // shows.
            Program.AppSettings.Language = languageComboBox.SelectedIndex;
            Program.MainForm.MainForm_SizeChanged();

            Program.AppSettings.Save();

            RemoteServiceProvider.ServerAddress = Program.AppSettings.ServerAddress;
            RemoteServiceProvider.ServerPort = Program.AppSettings.ServerPort;
            RemoteServiceProvider.User = Program.AppSettings.LastUser;
            RemoteServiceProvider.Password = passwordNetworkTextBox.Text;
            transactionType = transType.Connect;
            RunTransaction();
        }

        /// <summary>
        /// Setting downloadFiles before apply makes the reconnect chain download the HTML archive
        /// and the settings again.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            downloadFiles = true;
            apply();
        }

        /// <summary>
        /// Wired to KeyUp on the address, port, login and password boxes. Only the Return key
        /// applies and reconnects; all other keys are ignored.
        /// </summary>
        private void handleEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            downloadFiles = true;
            apply();
        }

        /// <summary>
        /// Starts at DownloadHTML, so this also runs DownloadSettings afterwards. Without a prior
        /// apply, the archive is fetched only if it is missing locally.
        /// </summary>
        private void infoUpdateButton_Click(object sender, EventArgs e)
        {
            Program.MainForm.UpdateNormenoInfo();
            transactionType = transType.DownloadHTML;
            RunTransaction();
        }

        /// <summary>
        /// Both proxy check boxes share the same enablement rule.
        /// </summary>
        private void useDefaultProxyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            baypassProxyCheckBox_CheckedChanged(sender, e);
        }

        private void baypassProxyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // For example, with bypass checked both the proxy fields and the default-proxy box are
            // disabled; with both unchecked, the proxy fields are enabled.
            proxyControlPanel.Enabled = !useDefaultProxyCheckBox.Checked && !baypassProxyCheckBox.Checked;
            useDefaultProxyCheckBox.Enabled = !baypassProxyCheckBox.Checked;
        }

        private void softdownloadButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.DownloadUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Creates the files folder if needed. The folder is normalized with one trailing
        /// separator, so that a sibling folder whose name merely starts with "files" does not pass
        /// the prefix test. A name such as "..\x.exe" resolves outside the folder and throws;
        /// otherwise the method returns the un-normalized combined path.
        /// </summary>
        public string GetFullUpdateFileName(string fileName)
        {
            string directory = Path.Combine(Program.LocalUserPath, "files");
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            string fullDirectory = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                                   + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(directory, fileName));
            if (!fullPath.StartsWith(fullDirectory, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(Resources.PreferencesTab_NotSpecifiedUpdateFileName, "fileName");
            }
            return Path.Combine(directory, fileName);
        }

        /// <summary>
        /// Creates the logo folder if needed. Unlike the update variant, it does not check where
        /// the combined path resolves.
        /// </summary>
        public string GetFullHTMLFileName(string fileName)
        {
            string directory = Path.Combine(Program.LocalUserPath, "logo");
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            return Path.Combine(directory, fileName);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            layoutBottomMostPanel();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            layoutBottomMostPanel();
        }

        /// <summary>
        /// The panel follows the tab's height but never gets narrower than its minimum width. For
        /// example, with a minimum width of 800 and a tab 600 wide, the panel stays 800 wide.
        /// </summary>
        private void layoutBottomMostPanel()
        {
            bottomMostPanel.Size = new Size(
                Math.Max(bottomMostPanel.MinimumSize.Width, Width),
                Height);
        }

        /// <summary>
        /// Saves the language at once and shows the notice. restore detaches this handler so that
        /// reloading the stored value does neither.
        /// </summary>
        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.AppSettings.Language = languageComboBox.SelectedIndex;
            Program.AppSettings.Save();
            MessageBox.Show(Resources.PreferencesTab_LanguageChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Both proxy check boxes start checked, so the proxy fields begin
        /// disabled until restore applies the stored values, and the language list gets two entries
        /// from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label portNetworkLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesTab));
            this.bottomGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.softdownloadButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.infoUpdateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.restoreButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.applyButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.l1SplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.interfaceHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.infoWebBrowser = new System.Windows.Forms.WebBrowser();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.networkHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.trustedDNSTextBox = new System.Windows.Forms.TextBox();
            this.chkSavePassword = new System.Windows.Forms.CheckBox();
            this.passwordNetworkTextBox = new System.Windows.Forms.TextBox();
            this.loginNetworkTextBox = new System.Windows.Forms.TextBox();
            this.addressNetworkTextBox = new System.Windows.Forms.TextBox();
            this.loginNetworkLabel = new System.Windows.Forms.Label();
            this.portNetworkTextBox = new System.Windows.Forms.TextBox();
            this.thresholdsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.baypassProxyCheckBox = new System.Windows.Forms.CheckBox();
            this.useDefaultProxyCheckBox = new System.Windows.Forms.CheckBox();
            this.proxyControlPanel = new System.Windows.Forms.Panel();
            this.proxyURITextBox = new System.Windows.Forms.TextBox();
            this.proxyDomainTextBox = new System.Windows.Forms.TextBox();
            this.proxyPasswordTextBox = new System.Windows.Forms.TextBox();
            this.proxyUserTextBox = new System.Windows.Forms.TextBox();
            this.webHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            portNetworkLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label passwordNetworkLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label addressNetworkLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label trustedDNSLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bottomGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomGroup.Panel)).BeginInit();
            this.bottomGroup.Panel.SuspendLayout();
            this.bottomGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer.Panel1)).BeginInit();
            this.l1SplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer.Panel2)).BeginInit();
            this.l1SplitContainer.Panel2.SuspendLayout();
            this.l1SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.interfaceHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interfaceHeaderGroup.Panel)).BeginInit();
            this.interfaceHeaderGroup.Panel.SuspendLayout();
            this.interfaceHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkHeaderGroup.Panel)).BeginInit();
            this.networkHeaderGroup.Panel.SuspendLayout();
            this.networkHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdsHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdsHeaderGroup.Panel)).BeginInit();
            this.thresholdsHeaderGroup.Panel.SuspendLayout();
            this.thresholdsHeaderGroup.SuspendLayout();
            this.proxyControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webHeaderGroup.Panel)).BeginInit();
            this.webHeaderGroup.Panel.SuspendLayout();
            this.webHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // portNetworkLabel
            // 
            resources.ApplyResources(portNetworkLabel, "portNetworkLabel");
            portNetworkLabel.BackColor = System.Drawing.Color.Transparent;
            portNetworkLabel.Name = "portNetworkLabel";
            // 
            // passwordNetworkLabel
            // 
            resources.ApplyResources(passwordNetworkLabel, "passwordNetworkLabel");
            passwordNetworkLabel.BackColor = System.Drawing.Color.Transparent;
            passwordNetworkLabel.Name = "passwordNetworkLabel";
            // 
            // addressNetworkLabel
            // 
            resources.ApplyResources(addressNetworkLabel, "addressNetworkLabel");
            addressNetworkLabel.BackColor = System.Drawing.Color.Transparent;
            addressNetworkLabel.Name = "addressNetworkLabel";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Name = "label3";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Name = "label15";
            // 
            // TrustedDNS
            // 
            resources.ApplyResources(trustedDNSLabel, "TrustedDNS");
            trustedDNSLabel.BackColor = System.Drawing.Color.Transparent;
            trustedDNSLabel.Name = "TrustedDNS";
            // 
            // bottomGroup
            // 
            resources.ApplyResources(this.bottomGroup, "bottomGroup");
            this.bottomGroup.Name = "bottomGroup";
            this.bottomGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // bottomGroup.Panel
            // 
            this.bottomGroup.Panel.Controls.Add(this.softdownloadButton);
            this.bottomGroup.Panel.Controls.Add(this.infoUpdateButton);
            this.bottomGroup.Panel.Controls.Add(this.restoreButton);
            this.bottomGroup.Panel.Controls.Add(this.applyButton);
            // 
            // softdownloadButton
            // 
            resources.ApplyResources(this.softdownloadButton, "softdownloadButton");
            this.softdownloadButton.Name = "softdownloadButton";
            this.softdownloadButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.softdownloadButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("softdownloadButton.Values.Image")));
            this.softdownloadButton.Values.Text = resources.GetString("softdownloadButton.Values.Text");
            this.softdownloadButton.Click += new System.EventHandler(this.softdownloadButton_Click);
            // 
            // infoUpdateButton
            // 
            resources.ApplyResources(this.infoUpdateButton, "infoUpdateButton");
            this.infoUpdateButton.Name = "infoUpdateButton";
            this.infoUpdateButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.infoUpdateButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("infoUpdateButton.Values.Image")));
            this.infoUpdateButton.Values.Text = resources.GetString("infoUpdateButton.Values.Text");
            this.infoUpdateButton.Click += new System.EventHandler(this.infoUpdateButton_Click);
            // 
            // restoreButton
            // 
            resources.ApplyResources(this.restoreButton, "restoreButton");
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.restoreButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("restoreButton.Values.Image")));
            this.restoreButton.Values.Text = resources.GetString("restoreButton.Values.Text");
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.applyButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.applyButton.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.OK;
            this.applyButton.Values.Text = resources.GetString("applyButton.Values.Text");
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // l1SplitContainer
            // 
            this.l1SplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.l1SplitContainer, "l1SplitContainer");
            this.l1SplitContainer.Name = "l1SplitContainer";
            this.l1SplitContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // l1SplitContainer.Panel1
            // 
            this.l1SplitContainer.Panel1.Controls.Add(this.interfaceHeaderGroup);
            this.l1SplitContainer.Panel1.Controls.Add(this.kryptonSplitContainer2);
            // 
            // l1SplitContainer.Panel2
            // 
            this.l1SplitContainer.Panel2.Controls.Add(this.webHeaderGroup);
            // 
            // interfaceHeaderGroup
            // 
            resources.ApplyResources(this.interfaceHeaderGroup, "interfaceHeaderGroup");
            this.interfaceHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ContextMenuInner;
            this.interfaceHeaderGroup.HeaderVisibleSecondary = false;
            this.interfaceHeaderGroup.Name = "interfaceHeaderGroup";
            this.interfaceHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // interfaceHeaderGroup.Panel
            // 
            this.interfaceHeaderGroup.Panel.Controls.Add(this.infoWebBrowser);
            this.interfaceHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.interfaceHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.interfaceHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.interfaceHeaderGroup.ValuesPrimary.Heading = resources.GetString("interfaceHeaderGroup.ValuesPrimary.Heading");
            this.interfaceHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("interfaceHeaderGroup.ValuesPrimary.Image")));
            // 
            // infoWebBrowser
            // 
            this.infoWebBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.infoWebBrowser, "infoWebBrowser");
            this.infoWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.infoWebBrowser.Name = "infoWebBrowser";
            this.infoWebBrowser.ScriptErrorsSuppressed = true;
            this.infoWebBrowser.TabStop = false;
            this.infoWebBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer2, "kryptonSplitContainer2");
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            this.kryptonSplitContainer2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // kryptonSplitContainer2.Panel1
            // 
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.networkHeaderGroup);
            // 
            // kryptonSplitContainer2.Panel2
            // 
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.thresholdsHeaderGroup);
            // 
            // networkHeaderGroup
            // 
            resources.ApplyResources(this.networkHeaderGroup, "networkHeaderGroup");
            this.networkHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ContextMenuInner;
            this.networkHeaderGroup.HeaderVisibleSecondary = false;
            this.networkHeaderGroup.Name = "networkHeaderGroup";
            this.networkHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // networkHeaderGroup.Panel
            // 
            this.networkHeaderGroup.Panel.Controls.Add(this.trustedDNSTextBox);
            this.networkHeaderGroup.Panel.Controls.Add(trustedDNSLabel);
            this.networkHeaderGroup.Panel.Controls.Add(this.chkSavePassword);
            this.networkHeaderGroup.Panel.Controls.Add(this.passwordNetworkTextBox);
            this.networkHeaderGroup.Panel.Controls.Add(portNetworkLabel);
            this.networkHeaderGroup.Panel.Controls.Add(passwordNetworkLabel);
            this.networkHeaderGroup.Panel.Controls.Add(addressNetworkLabel);
            this.networkHeaderGroup.Panel.Controls.Add(this.loginNetworkTextBox);
            this.networkHeaderGroup.Panel.Controls.Add(this.addressNetworkTextBox);
            this.networkHeaderGroup.Panel.Controls.Add(this.loginNetworkLabel);
            this.networkHeaderGroup.Panel.Controls.Add(this.portNetworkTextBox);
            this.networkHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.networkHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.networkHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.networkHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.networkHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.networkHeaderGroup.ValuesPrimary.Heading = resources.GetString("networkHeaderGroup.ValuesPrimary.Heading");
            this.networkHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("networkHeaderGroup.ValuesPrimary.Image")));
            // 
            // trustedDNSTextBox
            // 
            resources.ApplyResources(this.trustedDNSTextBox, "trustedDNSTextBox");
            this.trustedDNSTextBox.Name = "trustedDNSTextBox";
            // 
            // chkSavePassword
            // 
            resources.ApplyResources(this.chkSavePassword, "chkSavePassword");
            this.chkSavePassword.BackColor = System.Drawing.Color.Transparent;
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.UseVisualStyleBackColor = false;
            // 
            // passwordNetworkTextBox
            // 
            resources.ApplyResources(this.passwordNetworkTextBox, "passwordNetworkTextBox");
            this.passwordNetworkTextBox.Name = "passwordNetworkTextBox";
            this.passwordNetworkTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.handleEnter);
            // 
            // loginNetworkTextBox
            // 
            resources.ApplyResources(this.loginNetworkTextBox, "loginNetworkTextBox");
            this.loginNetworkTextBox.Name = "loginNetworkTextBox";
            this.loginNetworkTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.handleEnter);
            // 
            // addressNetworkTextBox
            // 
            resources.ApplyResources(this.addressNetworkTextBox, "addressNetworkTextBox");
            this.addressNetworkTextBox.Name = "addressNetworkTextBox";
            this.addressNetworkTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.handleEnter);
            // 
            // loginNetworkLabel
            // 
            resources.ApplyResources(this.loginNetworkLabel, "loginNetworkLabel");
            this.loginNetworkLabel.BackColor = System.Drawing.Color.Transparent;
            this.loginNetworkLabel.Name = "loginNetworkLabel";
            // 
            // portNetworkTextBox
            // 
            resources.ApplyResources(this.portNetworkTextBox, "portNetworkTextBox");
            this.portNetworkTextBox.Name = "portNetworkTextBox";
            this.portNetworkTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.handleEnter);
            // 
            // thresholdsHeaderGroup
            // 
            resources.ApplyResources(this.thresholdsHeaderGroup, "thresholdsHeaderGroup");
            this.thresholdsHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ContextMenuInner;
            this.thresholdsHeaderGroup.HeaderVisibleSecondary = false;
            this.thresholdsHeaderGroup.Name = "thresholdsHeaderGroup";
            this.thresholdsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // thresholdsHeaderGroup.Panel
            // 
            this.thresholdsHeaderGroup.Panel.Controls.Add(this.baypassProxyCheckBox);
            this.thresholdsHeaderGroup.Panel.Controls.Add(this.useDefaultProxyCheckBox);
            this.thresholdsHeaderGroup.Panel.Controls.Add(this.proxyControlPanel);
            this.thresholdsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.thresholdsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.thresholdsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.thresholdsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.thresholdsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.thresholdsHeaderGroup.ValuesPrimary.Heading = resources.GetString("thresholdsHeaderGroup.ValuesPrimary.Heading");
            this.thresholdsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("thresholdsHeaderGroup.ValuesPrimary.Image")));
            // 
            // baypassProxyCheckBox
            // 
            resources.ApplyResources(this.baypassProxyCheckBox, "baypassProxyCheckBox");
            this.baypassProxyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.baypassProxyCheckBox.Checked = true;
            this.baypassProxyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.baypassProxyCheckBox.Name = "baypassProxyCheckBox";
            this.baypassProxyCheckBox.UseVisualStyleBackColor = false;
            this.baypassProxyCheckBox.CheckedChanged += new System.EventHandler(this.baypassProxyCheckBox_CheckedChanged);
            // 
            // useDefaultProxyCheckBox
            // 
            resources.ApplyResources(this.useDefaultProxyCheckBox, "useDefaultProxyCheckBox");
            this.useDefaultProxyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.useDefaultProxyCheckBox.Checked = true;
            this.useDefaultProxyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useDefaultProxyCheckBox.Name = "useDefaultProxyCheckBox";
            this.useDefaultProxyCheckBox.UseVisualStyleBackColor = false;
            this.useDefaultProxyCheckBox.CheckedChanged += new System.EventHandler(this.useDefaultProxyCheckBox_CheckedChanged);
            // 
            // proxyControlPanel
            // 
            this.proxyControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.proxyControlPanel.Controls.Add(label2);
            this.proxyControlPanel.Controls.Add(this.proxyURITextBox);
            this.proxyControlPanel.Controls.Add(label5);
            this.proxyControlPanel.Controls.Add(this.proxyDomainTextBox);
            this.proxyControlPanel.Controls.Add(label4);
            this.proxyControlPanel.Controls.Add(this.proxyPasswordTextBox);
            this.proxyControlPanel.Controls.Add(this.proxyUserTextBox);
            this.proxyControlPanel.Controls.Add(label3);
            resources.ApplyResources(this.proxyControlPanel, "proxyControlPanel");
            this.proxyControlPanel.Name = "proxyControlPanel";
            // 
            // proxyURITextBox
            // 
            resources.ApplyResources(this.proxyURITextBox, "proxyURITextBox");
            this.proxyURITextBox.Name = "proxyURITextBox";
            // 
            // proxyDomainTextBox
            // 
            resources.ApplyResources(this.proxyDomainTextBox, "proxyDomainTextBox");
            this.proxyDomainTextBox.Name = "proxyDomainTextBox";
            // 
            // proxyPasswordTextBox
            // 
            resources.ApplyResources(this.proxyPasswordTextBox, "proxyPasswordTextBox");
            this.proxyPasswordTextBox.Name = "proxyPasswordTextBox";
            // 
            // proxyUserTextBox
            // 
            resources.ApplyResources(this.proxyUserTextBox, "proxyUserTextBox");
            this.proxyUserTextBox.Name = "proxyUserTextBox";
            // 
            // webHeaderGroup
            // 
            resources.ApplyResources(this.webHeaderGroup, "webHeaderGroup");
            this.webHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ContextMenuInner;
            this.webHeaderGroup.HeaderVisibleSecondary = false;
            this.webHeaderGroup.Name = "webHeaderGroup";
            this.webHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // webHeaderGroup.Panel
            // 
            this.webHeaderGroup.Panel.Controls.Add(this.languageComboBox);
            this.webHeaderGroup.Panel.Controls.Add(label15);
            this.webHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.webHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.webHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.webHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.webHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.webHeaderGroup.ValuesPrimary.Heading = resources.GetString("webHeaderGroup.ValuesPrimary.Heading");
            this.webHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("webHeaderGroup.ValuesPrimary.Image")));
            // 
            // languageComboBox
            // 
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Items.AddRange(new object[] {
            resources.GetString("languageComboBox.Items"),
            resources.GetString("languageComboBox.Items1")});
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this.languageComboBox_SelectedIndexChanged);
            // 
            // bottomMostPanel
            // 
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Controls.Add(this.l1SplitContainer);
            this.bottomMostPanel.Controls.Add(this.bottomGroup);
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // PreferencesTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "PreferencesTab";
            ((System.ComponentModel.ISupportInitialize)(this.bottomGroup.Panel)).EndInit();
            this.bottomGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomGroup)).EndInit();
            this.bottomGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer.Panel1)).EndInit();
            this.l1SplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer.Panel2)).EndInit();
            this.l1SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.l1SplitContainer)).EndInit();
            this.l1SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.interfaceHeaderGroup.Panel)).EndInit();
            this.interfaceHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.interfaceHeaderGroup)).EndInit();
            this.interfaceHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
            this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
            this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
            this.kryptonSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.networkHeaderGroup.Panel)).EndInit();
            this.networkHeaderGroup.Panel.ResumeLayout(false);
            this.networkHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkHeaderGroup)).EndInit();
            this.networkHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.thresholdsHeaderGroup.Panel)).EndInit();
            this.thresholdsHeaderGroup.Panel.ResumeLayout(false);
            this.thresholdsHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdsHeaderGroup)).EndInit();
            this.thresholdsHeaderGroup.ResumeLayout(false);
            this.proxyControlPanel.ResumeLayout(false);
            this.proxyControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webHeaderGroup.Panel)).EndInit();
            this.webHeaderGroup.Panel.ResumeLayout(false);
            this.webHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webHeaderGroup)).EndInit();
            this.webHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
