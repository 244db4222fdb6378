/*
 * Holds the client's connection, threshold, credential and proxy options and maps them to keys in
 * the appSettings section of the executable's own configuration file. Load reads each key in its
 * own try block. A missing key gives a null entry, and reading its Value throws. That, or an
 * unparseable number or boolean, replaces only that one field with its hardcoded default. Save
 * rewrites the whole section from the fields, encrypts it if not already protected, and writes the
 * file. Load and Save share one config object per instance.
 */
namespace Normeno.PriroNia.MonitoringClient
{
    using System;
    using System.Configuration;


    class Settings
    {
        public string ServerAddress;
        public int ServerPort;
        public int ChannelType;
        public int HeartBeatThreshold;
        public int PaymentThreshold;
        public int NoteCountThreshold;
        public int RefreshTime;
        public string LastUser = "";
        public string LastPassword = "";
        public bool SavePassword;

        public string proxyURI;
        public string proxyDomain;
        public string proxyUser;
        public string proxyPassword;
        public bool proxyUseDefaults;
        public bool proxyBaypass;

        /// <summary>
        /// ConfigurationUserLevel.None opens the config file beside the executable rather than a
        /// per-user file.
        /// </summary>
        readonly Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        /// <summary>
        /// Every field gets a value whatever the file contains. For example, serverPort="abc" makes
        /// Int32.Parse throw FormatException, so ServerPort becomes 1889. A file without
        /// serverAddress yields the default address.
        /// </summary>
        public void Load()
        {
            try
            {
                ServerAddress = config.AppSettings.Settings["serverAddress"].Value;
            }
            catch {ServerAddress = "monitoring.example";}

            try
            {
                ServerPort = Int32.Parse(config.AppSettings.Settings["serverPort"].Value);
            }
            catch { ServerPort = 1889; }

			try
			{
				ChannelType = Int32.Parse(config.AppSettings.Settings["channelType"].Value);
			}
			catch { ChannelType = 1; }
			
			try
            {
                HeartBeatThreshold = Int32.Parse(config.AppSettings.Settings["heartBeatThreshold"].Value);
            }
            catch { HeartBeatThreshold = 45; }

            try
            {
                PaymentThreshold = Int32.Parse(config.AppSettings.Settings["paymentThreshold"].Value);
            }
            catch { PaymentThreshold = 600; }

            try
            {
                NoteCountThreshold = Int32.Parse(config.AppSettings.Settings["noteCountThreshold"].Value);
            }
            catch { NoteCountThreshold = 900; }

            try
            {
                RefreshTime = Int32.Parse(config.AppSettings.Settings["refreshTime"].Value);
            }
            catch { RefreshTime = 5; }

            try
            {
                LastUser = config.AppSettings.Settings["lastUser"].Value;
            }
            catch { LastUser = ""; } 

            try
            {
                LastPassword = config.AppSettings.Settings["lastPassword"].Value;
            }
            catch { LastPassword = ""; } 
            
            try
            {
                // Boolean.Parse accepts "True" or "False" in any letter case, which matches what
                // Save writes via bool.ToString.
                SavePassword = Boolean.Parse(config.AppSettings.Settings["savePassword"].Value);
            }
            catch { SavePassword = true; } 

            try
            {
                proxyURI = config.AppSettings.Settings["proxyURI"].Value;
            }
            catch (Exception) { proxyURI = "192.168.0.1:8080"; }

            try
            {
                proxyDomain = config.AppSettings.Settings["proxyDomain"].Value;
            }
            catch { proxyDomain = ""; }

            try
            {
                proxyUser = config.AppSettings.Settings["proxyUser"].Value;
            }
            catch { proxyUser = ""; }

            try
            {
                proxyPassword = config.AppSettings.Settings["proxyPassword"].Value;
            }
            catch { proxyPassword = ""; }

            try
            {
                proxyUseDefaults = Boolean.Parse(config.AppSettings.Settings["proxyUseDefaults"].Value);
            }
            catch (Exception) { proxyUseDefaults = true; }

            try
            {
                proxyBaypass = Boolean.Parse(config.AppSettings.Settings["proxyBaypass"].Value);
            }
            catch (Exception) { proxyBaypass = false; }
        }

        /// <summary>
        /// Every string field must be non-null, since ToString is called on each. ServerAddress and
        /// the proxy strings start null until Load or the caller sets them.
        /// </summary>
        public void Save()
        {
            // Clearing first means each key below ends up with exactly the field's value, and any
            // other appSettings keys are removed.
            config.AppSettings.Settings.Clear();

            config.AppSettings.Settings.Add("serverAddress", ServerAddress.ToString());
            config.AppSettings.Settings.Add("serverPort", ServerPort.ToString());
            config.AppSettings.Settings.Add("channelType", ChannelType.ToString());
            config.AppSettings.Settings.Add("heartBeatThreshold", HeartBeatThreshold.ToString());
            config.AppSettings.Settings.Add("paymentThreshold", PaymentThreshold.ToString());
            config.AppSettings.Settings.Add("noteCountThreshold", NoteCountThreshold.ToString());

            config.AppSettings.Settings.Add("lastUser", LastUser.ToString());
            config.AppSettings.Settings.Add("lastPassword", LastPassword.ToString());
            config.AppSettings.Settings.Add("refreshTime", RefreshTime.ToString());
            config.AppSettings.Settings.Add("savePassword", SavePassword.ToString());
            
            config.AppSettings.Settings.Add("proxyURI", proxyURI.ToString());
            config.AppSettings.Settings.Add("proxyDomain", proxyDomain.ToString());
            config.AppSettings.Settings.Add("proxyUser", proxyUser.ToString());
            config.AppSettings.Settings.Add("proxyPassword", proxyPassword.ToString());
            config.AppSettings.Settings.Add("proxyUseDefaults", proxyUseDefaults.ToString());
            config.AppSettings.Settings.Add("proxyBaypass", proxyBaypass.ToString());

            // ProtectSection with the DataProtectionConfigurationProvider encrypts the section
            // using Windows DPAPI, so the saved file holds ciphertext. The configuration API
            // decrypts it transparently when Load reads it again.
            if (!config.AppSettings.SectionInformation.IsProtected)
            {
                config.AppSettings.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
            }

            // Modified mode writes only changed sections. RefreshSection then makes
            // ConfigurationManager re-read appSettings from disk instead of serving its cached
            // copy.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
