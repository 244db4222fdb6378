using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Xunit;

// The program keeps its session in static classes, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elvilix.Tests
{
    /// <summary>
    /// The program as Program.Main joins it, signed in as the administrator of the data file to a
    /// stand-in server of its own, with its user folder in a temporary folder.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public readonly ServerFixture Server = new ServerFixture();

        public ProgramFixture()
        {
            Program.LocalUserPath = Path.Combine(Path.GetTempPath(), "Elvilix.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Program.LocalUserPath);
            Program.AppSettings = new Settings();
            RemoteServiceProvider.ServerAddress = "127.0.0.1";
            RemoteServiceProvider.ServerPort = Server.Port;
            RemoteServiceProvider.User = "admin";
            RemoteServiceProvider.Password = "admin";
            // The sign-in sends the entry assembly's version, and the runner's test domain has no
            // entry assembly: the stand-in's exe, run without arguments (it only prints its usage),
            // becomes it.
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(MonitoringServer.Program).Assembly.Location);
            RemoteServiceProvider.VerifyConnection();
            // the grids' row icons, which the main window loads at its start
            if (MainForm.Imagelist == null)
                typeof(MainForm).GetMethod("initializeImageList", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>
        /// Runs a tab's transaction as the program does and waits, pumping messages, until its
        /// completion has run on this thread.
        /// </summary>
        public static void Run(AsyncTransactionControl tab)
        {
            UseWindowsContext();
            tab.RunTransaction();
            Wait(tab);
        }

        /// <summary>
        /// The runner gives each test a context of its own that completes the tabs' transactions
        /// on a pool thread; the program completes them on its window's thread, as this does.
        /// </summary>
        public static void UseWindowsContext()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Runs a test's steps on the window's thread, with the program's context.
        /// </summary>
        public void Ui(Action test)
        {
            UseWindowsContext();
            test();
        }

        public static DataRow Row(DataSet db, string table, params object[] values)
        {
            var row = db.Tables[table].NewRow();
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            return row;
        }

        /// <summary>
        /// Pumps messages until the condition holds, a minute at the most.
        /// </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// True while a tab of the window runs a transaction.
        /// </summary>
        public static bool Busy(MainForm form)
        {
            return typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(f => typeof(AsyncTransactionControl).IsAssignableFrom(f.FieldType))
                .Select(f => (AsyncTransactionControl)f.GetValue(form))
                .Any(t => t != null && (t.InProgress || Hidden.Get<BackgroundWorker>(t, "TransactionWorker").IsBusy));
        }

        /// <summary>
        /// Runs a handler that opens the program's modal windows, and answers each in turn with the
        /// button of that text (a file dialog gets the path first).
        /// </summary>
        public static void Answer(Action handler, string path, params string[] buttons)
        {
            var answers = new Queue<string>(buttons);
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && Controls(f).OfType<Button>().Any(b => b.Visible && b.Text.Replace("&", "") == answers.Peek()));
                if (dialog == null)
                    return;
                var name = Controls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name != null)
                    name.Text = path;
                var button = answers.Dequeue();
                if (answers.Count == 0)
                    timer.Stop();
                Controls(dialog).OfType<Button>().First(b => b.Visible && b.Text.Replace("&", "") == button).PerformClick();
            };
            timer.Start();
            handler();
            timer.Dispose();
        }

        /// <summary>
        /// The controls in a control, at every depth.
        /// </summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        public static void Wait(AsyncTransactionControl tab)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (tab.InProgress && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(tab.InProgress, tab.GetType().Name + " did not complete its transaction");
            // what the transaction queued for the window beside its completion (an overlay it brought)
            Application.DoEvents();
        }

        public void Dispose()
        {
            Server.Dispose();
            try
            {
                Directory.Delete(Program.LocalUserPath, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// The program's main window, signed in, for the fixtures that put their rows in the stand-in
    /// first and then show it.
    /// </summary>
    public class WindowFixture : ProgramFixture, IDisposable
    {
        public MainForm Form { get; private set; }

        /// <summary>
        /// Windows and the completions of the tabs' transactions keep to the thread that made the
        /// first window, the tests' thread: the window is made on it too.
        /// </summary>
        protected void ShowWindow()
        {
            Form = new MainForm();
            Form.Show();
            Pump(() => !Form.SwitchToAnyTabsFlag);
        }

        public new void Dispose()
        {
            Form.Dispose();
            Program.MainForm = null;
            base.Dispose();
        }
    }
}
