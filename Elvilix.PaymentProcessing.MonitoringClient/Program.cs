/*
 * Starts the monitoring client and handles its last-resort error reporting. Main hooks the
 * unhandled-exception handler, works out a per-user folder, prepares four local folders, loads
 * Settings, sets the thread culture and hands the server address and credentials to
 * RemoteServiceProvider. Only then does it build and run MainForm, so the form sees those values.
 * Failures that escape the form are appended to a daily log file under the per-user folder and
 * shown in a message box. The same happens in the unhandled-exception handler.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    internal static class Program
    {
        /// <summary>
        /// These fields are filled in by Main before the form is created and act as global state
        /// for the rest of the client.
        /// </summary>
        public static MainForm MainForm;
        public static CultureInfo CurrentCulture;
        public static CultureInfo CurrentUiCulture;
        public static Settings AppSettings;

        public static string LocalUserPath;

        /// <summary>
        /// Writes a line to the same daily log file that log uses and then shows the full exception
        /// text.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string excText = e.ExceptionObject.ToString();

            // Do the LOGGING.
            // записать в файл
            string sFilePath = Path.Combine(LocalUserPath, "logs");
            // A failure to create the folder is ignored; the append that follows then fails too
            // and is swallowed as well.
            try
            {
                if (!Directory.Exists(sFilePath))
                {
                    Directory.CreateDirectory(sFilePath);
                }
            }
            catch
            {}

            try
            {
                File.AppendAllText(Path.Combine(sFilePath, "monitoring." +
                                                           DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                    DateTime.Now.ToString("G") + ": Unhandled exception occured: " + excText + "\r\n",
                    System.Text.Encoding.UTF8);
            }
            catch
            {
            }

            MessageBox.Show(excText);
        }

        // Search timeout
        public static int SearchTimeout = 500;

        // Client revision
        public static string ClientRevision
        {
            get
            {
                try
                {
                    return Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.')[3];
                }
                catch
                {
                    return "";
                }
            }
        }

        public static string ClientVersion
        {
            get
            {
                try
                {
                    return Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                catch
                {
                    return "";
                }
            }
        }

        // Server revision
        public static string ServerRevision { get; set; }

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Добавляем событие в случае ошибки. Хотим залоггировать её.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
    
            Tools.Initialize(Application.StartupPath);

            // Определяем папку по умолчанию
            LocalUserPath = Application.UserAppDataPath;
            LocalUserPath = LocalUserPath.Substring(0, LocalUserPath.LastIndexOf(Path.DirectorySeparatorChar));
            // Each call receives the per-user folder first and the matching folder under the
            // startup path second.
            Tools.CopyFoldersToLocalFolder(Path.Combine(LocalUserPath, "files"), Path.Combine(Tools.StartupPath, "files"));
            Tools.CopyFoldersToLocalFolder(Path.Combine(LocalUserPath, "html"), Path.Combine(Tools.StartupPath, "html"));
            Tools.CopyFoldersToLocalFolder(Path.Combine(LocalUserPath, "html_en"), Path.Combine(Tools.StartupPath, "html_en"));
            Tools.CopyFoldersToLocalFolder(Path.Combine(LocalUserPath, "Resurrect"), Path.Combine(Tools.StartupPath, "Resurrect"));

            AppSettings = new Settings();
            // Settings must load before the culture switch and the connection setup, both of which
            // read from it.
            AppSettings.Load();

            // Выбираем язык по умолчанию
            switch ((Languages)AppSettings.Language)
            {
                // Any other language value leaves the thread cultures unchanged and the two
                // culture fields null.
                case Languages.Russian:
                    CurrentCulture = CultureInfo.CreateSpecificCulture("ru-RU");
                    CurrentUiCulture = new CultureInfo("ru-RU");
                    Thread.CurrentThread.CurrentCulture = CurrentCulture;
                    Thread.CurrentThread.CurrentUICulture = CurrentUiCulture;
                    break;
                case Languages.English:
                    CurrentCulture = CultureInfo.CreateSpecificCulture("en-us");
                    CurrentUiCulture = new CultureInfo("en-us");
                    Thread.CurrentThread.CurrentCulture = CurrentCulture;
                    Thread.CurrentThread.CurrentUICulture = CurrentUiCulture;
                    break;
            }

            // Регистрация данных для коннекта к хомячку
            RemoteServiceProvider.ServerAddress = AppSettings.ServerAddress;
            RemoteServiceProvider.ServerPort = AppSettings.ServerPort;
            RemoteServiceProvider.User = AppSettings.LastUser;
            RemoteServiceProvider.Password = AppSettings.LastPassword;

            // Запускаем
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            try
            {
                // The connection values above are set before this point, so the form can use them
                // while it is built or run. A CommunicationException escaping either step lands in
                // the first catch.
                MainForm = new MainForm();
                Application.Run(MainForm);
            }
            catch (CommunicationException)
            {
                // The connection failure is logged without a guard, unlike the generic branch
                // below.
                log("Communication problem : no connection to server!");
                MessageBox.Show("Communication problem : no connection to server!");
            }
            catch (Exception e)
            {
                // Если есть ошибка при старте приложения, то сообщаем об этом.
                string excText = e.ToString();

                // Пытаемся залоггировать
                try
                {
                    log(excText);
                }
                catch (Exception)
                { }

                MessageBox.Show(excText);
            }
        }

        /// <summary>
        /// Creates the logs folder if needed and appends a timestamped UTF-8 line to a file named
        /// from the current yyyy-MM-dd date. Every message carries the same "Unhandled exception"
        /// prefix.
        /// </summary>
        private static void log(String message)
        {
            // записать в файл
            string sFilePath = Path.Combine(LocalUserPath, "logs");
            try
            {
                if (!Directory.Exists(sFilePath))
                {
                    Directory.CreateDirectory(sFilePath);
                }
            }
            catch
            { }

            // The append is not guarded here, so an I/O error reaches the caller.
            File.AppendAllText(Path.Combine(sFilePath, "monitoring." +
                                                       DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                DateTime.Now.ToString("G") + ": Unhandled exception occured: " + message + "\r\n",
                Encoding.UTF8);
        }
    }
}
