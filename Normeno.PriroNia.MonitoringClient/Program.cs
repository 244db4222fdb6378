/*
 * Starts the monitoring client. It loads settings from the executable's configuration file and
 * copies the server and credential values into RemoteServiceProvider's static properties. It then
 * runs MainForm and shows any exception that escapes in a message box.
 */
namespace Normeno.PriroNia.MonitoringClient
{
    using System;
    using System.Windows.Forms;
    using Normeno.MyTools;

    static class Program
    {
        public static MainForm mainForm;

        public static Settings AppSettings;
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Tools.initialize();
            AppSettings = new Settings();
            AppSettings.Load();

            // These assignments run after Load, so the provider starts with the stored values.
            RemoteServiceProvider.ServerAddress = AppSettings.ServerAddress;
            RemoteServiceProvider.ServerPort = AppSettings.ServerPort;
            RemoteServiceProvider.ChannelType = AppSettings.ChannelType;
            RemoteServiceProvider.User = AppSettings.LastUser;
            RemoteServiceProvider.Password = AppSettings.LastPassword;
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // If an exception is thrown while building MainForm or escapes the message loop, its
            // text is shown and Main returns, ending the app.
            try
            {
                mainForm = new MainForm();
                Application.Run(mainForm);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


        }
    }
}
