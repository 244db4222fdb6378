/*
 * Keeps the monitoring client's user settings in public fields and persists them as an XML file in
 * the user's local folder. Load first has settingsLoad fill the name-to-text dictionary from the
 * file, then copies each key into its field. Each key is parsed where needed, and a hard-coded
 * default is used when the key is absent or will not parse. Save runs the other way: it rebuilds
 * the dictionary from the fields and the static InterfaceSettings colors and font, then
 * settingsSave writes a fresh file. Both passwords pass through Crypto in each direction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	internal class Settings
	{
		public bool CloseConfirm;
		public bool Compression;
		public int HeartBeatThreshold;
		public int IncassTicketDelay;
		public int Language;
		public int LastIncasThreshold;
		public int NewsCount;
		public int NoteCountThreshold;
		public int PaymentThreshold;
		public int PrintIncassTicketId;
		public bool PrintReceipts;
		public bool ProxyBaypass;
		public string ProxyDomain;
		public string ProxyPassword = "";
		public string ProxyUri;
		public bool ProxyUseDefaults;
		public string ProxyUser;
		public string RadminColorDepth;
		public string RadminPath;
		public string RadminPort;
		public int RadminUpdateNumber;
		public int RefreshTime;
		public bool SavePassword;
		public string ServerAddress;
		public int ServerPort;
		public string TrustedDnsName;
		public bool StandardTitle=false;
		public int TrafficThreshold;

		public string LastPassword = "";
		public string LastUser = "";

		/// <summary>
		/// Staging area between the fields and the XML file: settingsLoad fills it for Load to
		/// read, and Save clears and refills it before settingsSave writes it out.
		/// </summary>
		private readonly Dictionary<string, string> settings = new Dictionary<string, string>();

		public void Load()
		{
			settingsLoad();


			try
			{
				// Every block in Load follows this pattern, and the bare catch takes any
				// exception. A missing key raises KeyNotFoundException and a bad number raises
				// FormatException, and either one selects the default. For example, an absent or
				// "abc" serverPort gives 10025.
				ServerAddress = settings["serverAddress"];
			}
			catch
			{
				ServerAddress = "localhost";
			}

			try
			{
				TrustedDnsName = settings["trustedDnsName"];
			}
			catch
			{
				TrustedDnsName = "DPS";
			}

			try
			{
				ServerPort = int.Parse(settings["serverPort"]);
			}
			catch
			{
				ServerPort = 10025;
			}

			try
			{
				HeartBeatThreshold = int.Parse(settings["heartBeatThreshold"]);
			}
			catch
			{
				HeartBeatThreshold = 15;
			}

			try
			{
				PaymentThreshold = int.Parse(settings["paymentThreshold"]);
			}
			catch
			{
				PaymentThreshold = 300;
			}

			try
			{
				LastIncasThreshold = int.Parse(settings["lastIncasThreshold"]);
			}
			catch
			{
				LastIncasThreshold = 10;
			}

			try
			{
				NoteCountThreshold = int.Parse(settings["noteCountThreshold"]);
			}
			catch
			{
				NoteCountThreshold = 600;
			}

			try
			{
				TrafficThreshold = int.Parse(settings["trafficThreshold"]);
			}
			catch
			{
				TrafficThreshold = 5;
			}

			try
			{
				RefreshTime = int.Parse(settings["refreshTime"]);
			}
			catch
			{
				// Zero is the fallback refresh time when the key is absent or unparsable.
				RefreshTime = 0;
			}

			try
			{
				LastUser = settings["lastUser"];
			}
			catch
			{
				LastUser = "admin";
			}

			try
			{
				string s = settings["lastPassword"];
				// A value that begins with the control word is treated as encrypted and decrypted.
				// Any other value is taken as plain text, so a password typed into the file by
				// hand still loads. If decryption throws, the catch falls back to "admin".
				LastPassword = s.StartsWith(Crypto.SymmCrypt.ControlWord) ? Crypto.Decrypt(s) : s;
			}
			catch
			{
				LastPassword = "admin";
			}


			try
			{
				SavePassword = bool.Parse(settings["savePassword"]);
			}
			catch
			{
				// bool.Parse accepts "True"/"False" in any letter case, which matches what
				// bool.ToString writes in Save.
				SavePassword = true;
			}


			try
			{
				ProxyUri = settings["proxyURI"];
			}
			catch
			{
				ProxyUri = "192.168.0.1:8080";
			}

			try
			{
				ProxyDomain = settings["proxyDomain"];
			}
			catch
			{
				ProxyDomain = "";
			}

			try
			{
				ProxyUser = settings["proxyUser"];
			}
			catch
			{
				ProxyUser = "";
			}

			try
			{
				string s = settings["proxyPassword"];
				// Same prefix test as for the user password, but a missing or failing value leaves
				// the proxy password empty.
				ProxyPassword = s.StartsWith(Crypto.SymmCrypt.ControlWord) ? Crypto.Decrypt(s) : s;
			}
			catch
			{
				ProxyPassword = "";
			}

			try
			{
				ProxyUseDefaults = bool.Parse(settings["proxyUseDefaults"]);
			}
			catch
			{
				ProxyUseDefaults = true;
			}

			try
			{
				ProxyBaypass = bool.Parse(settings["proxyBaypass"]);
			}
			catch
			{
				ProxyBaypass = false;
			}

			try
			{
				// Colors are stored as hex ARGB text and read back with AllowHexSpecifier, so they
				// round-trip with Save's ToString("X"). For example, opaque black is written as
				// "FF000000", which parses back to -16777216 and becomes the same color again.
				InterfaceSettings.ColorCaption0 = Color.FromArgb(int.Parse(settings["InterfaceCaptionColor0"], NumberStyles.AllowHexSpecifier));
			}
			catch
			{
				InterfaceSettings.ColorCaption0 = Color.FromArgb(0, 0, 0);
			}

			try
			{
				InterfaceSettings.ColorCaption1 = Color.FromArgb(int.Parse(settings["InterfaceCaptionColor1"], NumberStyles.AllowHexSpecifier));
			}
			catch
			{
				InterfaceSettings.ColorCaption1 = Color.FromArgb(0, 0, 0);
			}

			try
			{
				InterfaceSettings.ColorGradient0 = Color.FromArgb(int.Parse(settings["InterfaceGradientColor0"], NumberStyles.AllowHexSpecifier));
			}
			catch
			{
				InterfaceSettings.ColorGradient0 = Color.FromArgb(230, 230, 230);
			}

			try
			{
				InterfaceSettings.ColorGradient1 = Color.FromArgb(int.Parse(settings["InterfaceGradientColor1"], NumberStyles.AllowHexSpecifier));
			}
			catch
			{
				InterfaceSettings.ColorGradient1 = Color.FromArgb(230, 230, 230);
			}

			try
			{
				InterfaceSettings.ColorStatus = Color.FromArgb(int.Parse(settings["InterfaceStatusColor"], NumberStyles.AllowHexSpecifier));
			}
			catch
			{
				InterfaceSettings.ColorStatus = Color.FromArgb(46, 46, 46);
			}

			try
			{
				// The font is stored as "Name|Size". A value without the separator makes fp[1]
				// throw IndexOutOfRangeException, so it falls back to Arial 14.25.
				var fp = settings["InterfaceCaptionFont"].Split('|');
				InterfaceSettings.HeaderFont = new Font(fp[0], (float) Tools.OtoF(fp[1]));
			}
			catch
			{
				InterfaceSettings.HeaderFont = new Font("Arial", 14.25f);
			}

			try
			{
				StandardTitle = bool.Parse(settings["StandardTitle"]);
			}
			catch
			{
				StandardTitle = false;
			}

			try
			{
				PrintReceipts=bool.Parse(settings["PrintReceipts"]);
			}
			catch
			{
				PrintReceipts=false;
			}

			try
			{
				Compression=bool.Parse(settings["Compression"]);
			}
			catch
			{
				Compression=true;
			}

			try
			{
				CloseConfirm=bool.Parse(settings["CloseConfirm"]);
			}
			catch
			{
				CloseConfirm=false;
			}

			try
			{
				RadminPath=settings["RadminPath"];
			}
			catch
			{
				RadminPath=@"c:\Program Files\Radmin Viewer 3.0\Radmin.exe";
			}

			try
			{
				RadminPort=settings["RadminPort"];
			}
			catch
			{
				RadminPort="1090";
			}

			try
			{
				RadminColorDepth=settings["RadminColorDepth"];
			}
			catch
			{
				RadminColorDepth="1";
			}

			try
			{
				RadminUpdateNumber=int.Parse(settings["RadminUpdateNumber"]);
			}
			catch
			{
				RadminUpdateNumber=10;
			}

			try
			{
				NewsCount=int.Parse(settings["NewsCount"]);
			}
			catch
			{
				NewsCount=5;
			}

			try
			{
				PrintIncassTicketId=int.Parse(settings["PrintIncassTicketID"]);
			}
			catch
			{
				PrintIncassTicketId=0;
			}

			try
			{
				IncassTicketDelay=int.Parse(settings["IncassTicketDelay"]);
			}
			catch
			{
				IncassTicketDelay=5;
			}


			try
			{
				Language=int.Parse(settings["Language"]);
			}
			catch
			{
				Language=0;
			}

		}

		public void Save()
		{
			// Dictionary.Add throws on a duplicate key, so clearing first lets Save run again, or
			// after Load, without collisions.
			settings.Clear();
			settings.Add("serverAddress", ServerAddress);
			settings.Add("serverPort", ServerPort.ToString());
			settings.Add("trustedDnsName", TrustedDnsName);

			settings.Add("heartBeatThreshold", HeartBeatThreshold.ToString());
			settings.Add("paymentThreshold", PaymentThreshold.ToString());
			settings.Add("lastIncasThreshold", LastIncasThreshold.ToString());
			settings.Add("noteCountThreshold", NoteCountThreshold.ToString());
			settings.Add("trafficThreshold", TrafficThreshold.ToString());

			settings.Add("lastUser", LastUser);
			// The passwords are written through Crypto.Encrypt. On the next Load, values that
			// start with the control word are decrypted.
			settings.Add("lastPassword", Crypto.Encrypt(LastPassword));

			settings.Add("refreshTime", RefreshTime.ToString());

			settings.Add("savePassword", SavePassword.ToString());

			settings.Add("proxyURI", ProxyUri);
			settings.Add("proxyDomain", ProxyDomain);
			settings.Add("proxyUser", ProxyUser);
			settings.Add("proxyPassword", Crypto.Encrypt(ProxyPassword));

			settings.Add("proxyUseDefaults", ProxyUseDefaults.ToString());
			settings.Add("proxyBaypass", ProxyBaypass.ToString());

			settings.Add("StandardTitle", StandardTitle.ToString());

			settings.Add("PrintReceipts", PrintReceipts.ToString());

			settings.Add("Compression", Compression.ToString());

			settings.Add("CloseConfirm", CloseConfirm.ToString());

			settings.Add("RadminPath", RadminPath);
			settings.Add("RadminPort", RadminPort);
			settings.Add("RadminColorDepth", RadminColorDepth);
			settings.Add("RadminUpdateNumber", RadminUpdateNumber.ToString());


			settings.Add("NewsCount", NewsCount.ToString());


			settings.Add("PrintIncassTicketID", PrintIncassTicketId.ToString());

			settings.Add("IncassTicketDelay", IncassTicketDelay.ToString());

			settings.Add("Language", Language.ToString());

			// Interface colors
			settings.Add("InterfaceCaptionColor0", InterfaceSettings.ColorCaption0.ToArgb().ToString("X"));
			// Every color is written as the hex form of its 32-bit ARGB value, the inverse of the
			// parsing in Load.
			settings.Add("InterfaceCaptionColor1", InterfaceSettings.ColorCaption1.ToArgb().ToString("X"));
			settings.Add("InterfaceGradientColor0", InterfaceSettings.ColorGradient0.ToArgb().ToString("X"));
			settings.Add("InterfaceGradientColor1", InterfaceSettings.ColorGradient1.ToArgb().ToString("X"));
			settings.Add("InterfaceStatusColor", InterfaceSettings.ColorStatus.ToArgb().ToString("X"));

			// Name and size are joined with "|", which Load splits to rebuild the header font.
			settings.Add("InterfaceCaptionFont", InterfaceSettings.HeaderFont.Name + "|" + Tools.FtoS(InterfaceSettings.HeaderFont.Size));

			settingsSave();
		}

		private void settingsLoad()
		{
			// A missing file leaves the dictionary empty, so Load falls back to every default.
			string path = Path.Combine(Program.LocalUserPath, Application.ProductName + ".conf");

			if (!File.Exists(path))
				return;

			XmlDocument xDoc = new XmlDocument();
			// With no resolver, external DTDs and entities referenced by the file are not fetched.
			xDoc.XmlResolver = null;

			try
			{
				xDoc.Load(path);
			}
			catch (XmlException)
			{
				// Malformed XML is ignored and defaults are used. Other exceptions, such as I/O
				// errors, are not caught here and propagate out of Load.
				return;
			}

			if (xDoc.DocumentElement == null)
				return;

			foreach (XmlNode node in xDoc.DocumentElement)
			{
				// Only direct children of the root are read; each element name becomes a key and
				// its inner text the value. A repeated element name makes Add throw
				// ArgumentException, which is not caught here.
				settings.Add(node.Name, node.InnerText);
			}
		}

		private void settingsSave()
		{
			string path = Path.Combine(Program.LocalUserPath, Application.ProductName + ".conf");

			XmlDocument xDoc = new XmlDocument();

			xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "UTF-8", ""));
			// The root element must exist before the loop, because every setting is appended
			// beneath it as an element named after its key.
			xDoc.AppendChild(xDoc.CreateElement("root"));

			foreach (KeyValuePair<string, string> pair in settings)
			{
				if (xDoc.DocumentElement != null)
					xDoc.DocumentElement.AppendChild(xDoc.CreateElement(pair.Key)).InnerText = pair.Value;
			}
			
			// The file is rebuilt from scratch and overwritten, so keys not present in the
			// dictionary are dropped from it.
			xDoc.Save(path);
		}
	}
}
