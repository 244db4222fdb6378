/*
 * Tests of the monitoring client's start-up path. Each window test writes a .conf into the user
 * folder, loads Settings and copies its address, port, user and password into the static
 * RemoteServiceProvider session. It then opens a MainForm and pumps the message loop until the tab
 * transactions finish before checking the shown tab and the visible buttons. Some tests pick a
 * PreferencesTab transaction by name and run DoTransaction directly, so the work happens
 * synchronously on the test thread. Program.AppSettings, the RemoteServiceProvider statics,
 * Program.MainForm and the files under Program.LocalUserPath are shared by all tests, so every
 * test that opens a window disposes it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Xunit;
using static Elvilix.Tests.Hidden;

namespace Elvilix.Tests
{
    /// <summary>
    /// The start of the program, sign-in, preferences, navigation, background refresh and about:
    /// the main window as Program.Main opens it, against the in-process stand-in.
    /// </summary>
    public class JobsStartTests : IClassFixture<ProgramFixture>
    {
        /// <summary>
        /// One fixture instance is shared by every test of this class; its Server port is what
        /// start writes into the .conf when no port is given.
        /// </summary>
        private readonly ProgramFixture program;

        public JobsStartTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>
        /// Sets the sign-in screen's next transaction (Connect, DownloadUpdate, ...).
        /// </summary>
        private static void next(PreferencesTab tab, string transaction)
        {
            // GetField returns null if the private field is renamed, and SetValue then throws.
            // Enum.Parse uses the field's own enum type, so the name must match one of its members
            // exactly or ArgumentException is thrown.
            var type = typeof(PreferencesTab).GetField("transactionType", BindingFlags.Instance | BindingFlags.NonPublic);
            type.SetValue(tab, Enum.Parse(type.FieldType, transaction));
        }

        /// <summary>
        /// Pumps until no tab of the window has a transaction running (chained ones included).
        /// </summary>
        private static void settle(MainForm form)
        {
            ProgramFixture.Pump(() => !ProgramFixture.Busy(form));
        }

        private static Control shown(MainForm form)
        {
            // The displayed tab is whatever MainForm keeps in oldTab. The tests compare it with
            // Assert.Same, so the exact tab instance matters, not just its type.
            return Get<Control>(form, "oldTab");
        }

        /// <summary>
        /// Program.Main from the settings on: the .conf of the user folder is loaded, the session
        /// takes its address and account from it, and the main window opens.
        /// </summary>
        private MainForm start(string password = "admin", int? port = null)
        {
            // The file is written before Settings.Load so every loaded value comes from it. The
            // password goes in as plain text, and a refreshTime of 0 keeps the timer from
            // reloading tabs on its own.
            File.WriteAllText(Path.Combine(Program.LocalUserPath, Application.ProductName + ".conf"),
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><root><serverAddress>127.0.0.1</serverAddress><serverPort>" +
                (port ?? program.Server.Port) + "</serverPort><lastUser>admin</lastUser><lastPassword>" + password +
                "</lastPassword><refreshTime>0</refreshTime></root>");
            Program.AppSettings = new Settings();
            Program.AppSettings.Load();
            // The session statics are filled before the MainForm is built, because the window's
            // sign-in connects with these values.
            RemoteServiceProvider.ServerAddress = Program.AppSettings.ServerAddress;
            RemoteServiceProvider.ServerPort = Program.AppSettings.ServerPort;
            RemoteServiceProvider.User = Program.AppSettings.LastUser;
            RemoteServiceProvider.Password = Program.AppSettings.LastPassword;
            var form = new MainForm();
            // Showing the form starts the sign-in; the first test sees the sign-in screen already
            // shown at this point, before any pumping.
            form.Show();
            return form;
        }

        private static void close(MainForm form)
        {
            form.Dispose();
            // Clears the program-wide reference so no later test reaches the disposed window
            // through it.
            Program.MainForm = null;
        }

        /// <summary>
        /// Waits for the sign-in and the first view the refresh timer chooses after it.
        /// </summary>
        private static void signedIn(MainForm form)
        {
            ProgramFixture.Pump(() => !form.SwitchToAnyTabsFlag);
            // Fails the test if the pump ended without the flag clearing.
            Assert.False(form.SwitchToAnyTabsFlag);
            settle(form);
        }

        [Fact]
        public void TheProgramStartsOnTheSignInScreenThenShowsTheMenuOfTheRightsAndTheFirstPermittedTab()
        {
            var form = start();
            try
            {
                // Checked before any pumping: the window opens on the sign-in screen, and the
                // login is filled from the .conf.
                Assert.Same(form.PreferencesTab, shown(form));
                Assert.Equal("admin", form.PreferencesTab.Login);

                signedIn(form);
                Assert.Same(Get<Control>(form, "terminalsMonitoringTab"), shown(form));
                // The title combines the client version with the revision the fixture's server
                // reports, here 1.
                Assert.Equal("Terminal Monitoring Client ver. " + Program.ClientVersion + " (Server rev. 1)", form.Text);
                Assert.True(Get<Control>(form, "manageAccountsButton").Visible);
                Assert.True(Get<Control>(form, "viewSchedulerTasksButton").Visible);
                // feature-gated buttons stay hidden: the server licenses no feature
                Assert.False(Get<Control>(form, "viewNewsButton").Visible);
                Assert.False(Get<Control>(form, "viewPrivateCabinetButton").Visible);
                Assert.False(Get<Control>(form, "viewDeviceErrorsButton").Visible);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void AWrongPasswordGetsTheAuthorizationFailedOverlayAndOnlyPreferencesAndExit()
        {
            var form = start("wrong");
            try
            {
                settle(form);
                // The overlay is a child control of infoWebBrowser; Single demands exactly one of
                // them.
                Assert.Single(form.PreferencesTab.infoWebBrowser.Controls.OfType<AuthorizationFailedGag>());
                Assert.Same(form.PreferencesTab, shown(form));
                Assert.False(Get<Control>(form, "terminalMonitoringButton").Visible);
                Assert.True(Get<Control>(form, "preferencesButton").Visible && Get<Control>(form, "exitButton").Visible);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void ACommandAfterAPasswordChangeSignsInAgainAndAWrongPasswordIsRefused()
        {
            try
            {
                // Changes only the static password, so the next command signs in again with it.
                RemoteServiceProvider.Password = "wrong";
                Assert.Throws<AuthorizationFailedExcpetion>(() =>
                    RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new[] { 1 }, CommandId.RebootTerminal, ""));
                // The refused sign-in leaves the session disconnected.
                Assert.False(RemoteServiceProvider.Connected);
            }
            finally
            {
                // Restores the password and reconnects, so later tests that share the static
                // session start signed in.
                RemoteServiceProvider.Password = "admin";
                RemoteServiceProvider.VerifyConnection();
            }
        }

        [Fact]
        public void AServerThatIsNotRunningGetsTheConnectionErrorOverlay()
        {
            // Binding to port 0 lets the system choose a free port; stopping the listener leaves
            // nothing answering there.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var form = start(port: port);
            try
            {
                settle(form);
                Assert.Single(form.PreferencesTab.infoWebBrowser.Controls.OfType<ConnectionErrorGag>());
                // The failed connect leaves the shared session disconnected.
                Assert.False(RemoteServiceProvider.Connected);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void TheSettingsFileIsReadBackAndANewPortMakesTheProgramSignInAtTheNewServer()
        {
            var form = start();
            try
            {
                settle(form);
                // This second file has no password and adds interface values, so the reload can be
                // checked field by field.
                File.WriteAllText(Path.Combine(Program.LocalUserPath, Application.ProductName + ".conf"),
                    "<root><serverAddress>server.example</serverAddress><serverPort>10025</serverPort><lastUser>cashier</lastUser>" +
                    "<heartBeatThreshold>30</heartBeatThreshold><InterfaceStatusColor>FF102030</InterfaceStatusColor><Language>1</Language></root>");
                Program.AppSettings = new Settings();
                Program.AppSettings.Load();
                Assert.Equal(30, Program.AppSettings.HeartBeatThreshold);
                // 0xFF102030 is larger than int.MaxValue, so the unchecked cast gives the negative
                // ARGB int that ToArgb returns. Loading Settings also set the program-wide
                // InterfaceSettings.ColorStatus.
                Assert.Equal(unchecked((int)0xFF102030), InterfaceSettings.ColorStatus.ToArgb());
                // Restore refills the sign-in screen's controls from the just loaded
                // Program.AppSettings, as the checks below show.
                Call(form.PreferencesTab, "restoreButton_Click", null, EventArgs.Empty);
                Assert.Equal("server.example", Get<TextBox>(form.PreferencesTab, "addressNetworkTextBox").Text);
                Assert.Equal("10025", Get<TextBox>(form.PreferencesTab, "portNetworkTextBox").Text);
                Assert.Equal("cashier", form.PreferencesTab.Login);
                // The Language value 1 from the file selects index 1 of the combo box.
                Assert.Equal(1, Get<ComboBox>(form.PreferencesTab, "languageComboBox").SelectedIndex);

                // the end of Apply: the session takes the new port and the sign-in screen's Connect
                // transaction signs in again (run alone: its completion rebuilds every tab)
                using (var other = new ServerFixture())
                {
                    // After the port change the session is no longer connected, as the next assert
                    // checks.
                    RemoteServiceProvider.ServerPort = other.Port;
                    Assert.False(RemoteServiceProvider.Connected);
                    next(form.PreferencesTab, "Connect");
                    Call(form.PreferencesTab, "DoTransaction");
                    Assert.True(RemoteServiceProvider.Connected);
                    // RemoteServiceProvider.User is still admin from start; only the settings were
                    // reloaded. The other server records the sign-in time in that account's
                    // LastDateTime.
                    Assert.IsType<DateTime>(other.Service.Db.Tables["Accounts"].Select("Login = 'admin'")[0]["LastDateTime"]);
                }
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void TheSavedSettingsGiveThePasswordBackAndKeepItEncrypted()
        {
            Program.AppSettings = new Settings();
            Program.AppSettings.Load();
            Program.AppSettings.LastPassword = "secret 22";
            // Save writes back to the same .conf in the user folder.
            Program.AppSettings.Save();

            string conf = File.ReadAllText(Path.Combine(Program.LocalUserPath, Application.ProductName + ".conf"));
            Assert.DoesNotContain("secret 22", conf);
            // The stored value starts with SymmCrypt.ControlWord right after the opening tag, and
            // a fresh Load decrypts it back to the original text.
            Assert.Contains("<lastPassword>" + Crypto.SymmCrypt.ControlWord, conf);
            Program.AppSettings = new Settings();
            Program.AppSettings.Load();
            Assert.Equal("secret 22", Program.AppSettings.LastPassword);
        }

        [Fact]
        public void SideButtonsSwitchTabsF5ReloadsAndTheTimerReloadsEveryRefreshTimeMinutes()
        {
            var form = start();
            try
            {
                signedIn(form);
                Get<Button>(form, "manageSubdealersButton").PerformClick();
                settle(form);
                Assert.Same(Get<Control>(form, "subdealersManagementTab"), shown(form));

                // Adds a subdealer straight through the bridge, not through the window, so the
                // window only sees it after a reload.
                Func<string, int> addSubdealer = name => RemoteServiceProvider.Bridge.AddSubdealer(RemoteServiceProvider.ClientId,
                    new SubdealerParams { SubdealerId = RemoteServiceProvider.SubdealerId, SubdealerName = name, Changes = new List<Changes>() });
                int north = addSubdealer("North");
                form.ProcessKeyDown(form, new KeyEventArgs(Keys.F5));
                settle(form);
                // GetSubdealer finds the new one only if the F5 reload fetched the list again.
                Assert.NotNull(form.GetSubdealer(north));

                // RefreshTime 0 keeps the tabs as they are; 1 reloads them a minute after the last refresh
                int south = addSubdealer("South");
                // Moves the last refresh two minutes back. With RefreshTime 1 a reload is then
                // already overdue, because 2 minutes is more than 1. With RefreshTime 0 nothing
                // reloads.
                typeof(MainForm).GetField("refreshTabsTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, DateTime.Now.AddMinutes(-2));
                DateTime wait = DateTime.Now.AddSeconds(1.5);
                // Pumps for 1.5 seconds so the refresh timer gets to tick while RefreshTime is
                // still 0.
                ProgramFixture.Pump(() => DateTime.Now > wait);
                Assert.Null(form.GetSubdealer(south));
                Program.AppSettings.RefreshTime = 1;
                // refreshTabsTime needs no new change here; raising RefreshTime alone makes the
                // next tick reload.
                ProgramFixture.Pump(() => form.GetSubdealer(south) != null);
                Assert.NotNull(form.GetSubdealer(south));
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void TheAboutTabShowsTheProgramVersionAndTheServerRevision()
        {
            var form = start();
            try
            {
                signedIn(form);
                Get<Button>(form, "aboutButton").PerformClick();
                var about = shown(form);
                Assert.IsType<AboutTab>(about);
                // The version and the server revision are joined with CR LF in the label.
                Assert.Equal("Version " + Program.ClientVersion + "\r\nServer revision 1", Get<Label>(about, "versionLabel").Text);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void AfterApplyTheSignInScreenDownloadsTheServersSettingsAndExtraInfoTemplate()
        {
            var form = start();
            try
            {
                settle(form);
                // the transaction itself: its completion loads the downloaded interface settings into
                // the program-wide InterfaceSettings, which the other tests share
                typeof(PreferencesTab).GetField("downloadFiles", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form.PreferencesTab, true);
                next(form.PreferencesTab, "DownloadSettings");
                Call(form.PreferencesTab, "DoTransaction");
                string files = Path.Combine(Program.LocalUserPath, "files");
                // Byte-for-byte comparison with the copy in the server's FilesFolder.
                Assert.Equal(File.ReadAllBytes(Path.Combine(program.Server.Service.FilesFolder, "settings.xml")),
                    File.ReadAllBytes(Path.Combine(files, "settings.xml")));
                Assert.Contains("<euro_id", File.ReadAllText(Path.Combine(files, "extra_info.xml")));
                // Removes the downloaded settings.xml from the shared user folder once it has been
                // checked.
                File.Delete(Path.Combine(files, "settings.xml"));
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void UpdateInformationFetchesTheInfoPageAndDownloadUpdateTheInstallerOfTheServersPublicFiles()
        {
            var form = start();
            try
            {
                settle(form);
                // Deleting the folder means the later existence check can only pass if the update
                // button fetched index.htm again. Directory.Delete throws if the folder does not
                // exist, so it must already be there after the start.
                Directory.Delete(Path.Combine(Program.LocalUserPath, "logo"), true);
                Call(form.PreferencesTab, "infoUpdateButton_Click", null, EventArgs.Empty);
                settle(form);
                Assert.True(File.Exists(Path.Combine(Program.LocalUserPath, "logo", "index.htm")));

                byte[] installer = Encoding.UTF8.GetBytes("installer of the next version");
                // publicinfo.xml names the installer file; DownloadUpdate reads that name and then
                // saves the named file under files in the user folder.
                RemoteServiceProvider.Bridge.WritePublicFile(RemoteServiceProvider.ClientId, "publicinfo.xml",
                    Encoding.UTF8.GetBytes("<PublicInfo><UpdateFileName>Setup.exe</UpdateFileName></PublicInfo>"), DateTime.Now);
                RemoteServiceProvider.Bridge.WritePublicFile(RemoteServiceProvider.ClientId, "Setup.exe", installer, DateTime.Now);
                // the transaction itself: its completion asks with a message box whether to install
                next(form.PreferencesTab, "DownloadUpdate");
                Call(form.PreferencesTab, "DoTransaction");
                Assert.Equal(installer, File.ReadAllBytes(Path.Combine(Program.LocalUserPath, "files", "Setup.exe")));
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void AnInstallerWhosePortDoesNotAnswerFailsTheDownloadAndIsNotSavedAsThePort()
        {
            var form = start();
            try
            {
                settle(form);
                RemoteServiceProvider.Bridge.WritePublicFile(RemoteServiceProvider.ClientId, "publicinfo.xml",
                    Encoding.UTF8.GetBytes("<PublicInfo><UpdateFileName>Port.exe</UpdateFileName></PublicInfo>"), DateTime.Now);
                // a short payload names the port of the server's download folder; nothing listens on port 1
                RemoteServiceProvider.Bridge.WritePublicFile(RemoteServiceProvider.ClientId, "Port.exe", Encoding.UTF8.GetBytes("1"), DateTime.Now);
                next(form.PreferencesTab, "DownloadUpdate");

                // ThrowsAny accepts an exception of any type from the transaction.
                Assert.ThrowsAny<Exception>(() => Call(form.PreferencesTab, "DoTransaction"));
                string saved = Path.Combine(Program.LocalUserPath, "files", "Port.exe");
                // Passes when no file was saved, or when the saved file's text is not the
                // one-character payload.
                Assert.False(File.Exists(saved) && File.ReadAllText(saved) == "1");
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void TheProxyPasswordIsKeptEncryptedAndATruncatedSettingsFileGivesTheDefaults()
        {
            string path = Path.Combine(Program.LocalUserPath, Application.ProductName + ".conf");
            // A plain-text proxy password in the file is given back as written by Load.
            File.WriteAllText(path, "<root><proxyPassword>proxy 7</proxyPassword></root>");
            Program.AppSettings = new Settings();
            Program.AppSettings.Load();
            Assert.Equal("proxy 7", Program.AppSettings.ProxyPassword);
            Program.AppSettings.Save();
            // Save stores the proxy password encrypted, so its text no longer appears in the file,
            // yet a fresh Load still returns it.
            Assert.DoesNotContain("proxy 7", File.ReadAllText(path));
            Program.AppSettings = new Settings();
            Program.AppSettings.Load();
            Assert.Equal("proxy 7", Program.AppSettings.ProxyPassword);

            // The XML is cut off partway through a tag.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><root><serverAddress>server.example</serverAddress><serverPo");
            Program.AppSettings = new Settings();
            Program.AppSettings.Load();
            // Nothing from the broken file is kept: even the address that comes before the cut
            // falls back to the default, localhost, and the port to 10025.
            Assert.Equal("localhost", Program.AppSettings.ServerAddress);
            Assert.Equal(10025, Program.AppSettings.ServerPort);
        }
    }
}
