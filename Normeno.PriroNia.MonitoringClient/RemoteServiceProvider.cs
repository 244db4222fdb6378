/*
 * Keeps one process-wide connection to a remoting host and the login made over it, shared by every
 * caller through static state guarded by a single lock. VerifyConnection builds the proxy when it
 * is missing, picking HTTP or TCP and an optional web proxy, then logs in once and keeps the
 * returned client id and permission bits. Changing the server, port or channel type drops both the
 * proxy and the login, while changing the user or password drops only the login, so the next
 * VerifyConnection rebuilds only what is stale. Each read of ClientId advances the login counter
 * and signs the id before it is sent to the server.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Normeno.PriroNia.MonitoringClient
{
	class AuthorizationFailedException : Exception
	{
		public AuthorizationFailedException() : base() {}
	}

	static class RemoteServiceProvider
	{
		/// <summary>
		/// Serialises proxy creation, login and counter updates across threads.
		/// </summary>
		static object databaseLock = new Object();

		static IChannel channel = null;
		/// <summary>
		/// Raised by one each time a channel is built, so successive channels get 100, 101 and so
		/// on.
		/// </summary>
		static int channelPriority = 100;
		/// <summary>
		/// A counter of -1 means not logged in, and every setter below writes -1 to force a new
		/// login.
		/// </summary>
		static RemoteClientId loggedClientId = RemoteClientId.NotConnected();
		/// <summary>
		/// Bit set returned by the login call and read by the Allow properties.
		/// </summary>
		static int permissions;

		static string serverAddress;
		static int serverPort;
		static int channelType;

		static string user;
		static string password;

		static IRemoteServiceProvider remoteServiceIface = null;

		/// <summary>
		/// Each read runs VerifyConnection, so it can connect, log in or throw
		/// AuthorizationFailedException before returning the proxy.
		/// </summary>
		public static IRemoteServiceProvider Bridge
		{
			get
			{
				VerifyConnection();
				return remoteServiceIface;
			}
		}

		public static bool Connected()
		{
			return !(loggedClientId.counter == -1);
		}

		public static bool AllowViewAllTerminals
		{ get { bool t = (permissions & (int)AccountPermissions.ViewAllTerminals) == 0; return !t; } }

		public static bool AllowManageAccounts
		{ get { bool t = (permissions & (int)AccountPermissions.ManageAccounts) == 0; return !t; } }

		public static bool AllowViewIncassations
		{ get { bool t = (permissions & (int)AccountPermissions.ViewIncassations) == 0; return !t; } }

		public static bool AllowViewPayments
		{ get { bool t = (permissions & (int)AccountPermissions.ViewPayments) == 0; return !t; } }

		public static bool AllowAddTerminals
		{ get { bool t = (permissions & (int)AccountPermissions.AddTerminals) == 0; return !t; } }

		public static bool AllowDeleteTerminals
		{ get { bool t = (permissions & (int)AccountPermissions.DeleteTerminals) == 0; return !t; } }

		public static bool AllowCancelPayments
		{ get { bool t = (permissions & (int)AccountPermissions.CancelPayments) == 0; return !t; } }

		public static bool AllowPerformTasks
		{ get { bool t = (permissions & (int)AccountPermissions.PerformTasks) == 0; return !t; } }

		public static bool AllowViewPreprocessing
		{ get { bool t = (permissions & (int)AccountPermissions.ViewPreprocessing) == 0; return !t; } }

		public static bool AllowManageSubdealers
		{ get { bool t = (permissions & (int)AccountPermissions.ManageSubdealers) == 0; return !t; } }

		public static bool AllowViewTerminals
		{ get { bool t = (permissions & (int)AccountPermissions.ViewTerminals) == 0; return !t; } }

		public static void VerifyConnection()
		{
			lock (databaseLock)
			{
				// The proxy is rebuilt only after a setter has cleared it, or on first use.
				if (remoteServiceIface == null)
				{
					if (channel != null)
					{
						// The old channel is unregistered first, so only one channel from this
						// class stays registered.
						ChannelServices.UnregisterChannel(channel);
						channel = null;
					}

					string remoteURL;
					// Only 1 selects HTTP, and any other value, such as 0 or 2, falls through to
					// TCP.
					if (channelType == 1)
					{
						remoteURL = String.Format("http://{0}:{1}/NormenoRemotingHost",
							ServerAddress, ServerPort);
						channel = new HttpClientChannel();
					}
					else
					{
						remoteURL = String.Format("tcp://{0}:{1}/NormenoRemotingHost",
							ServerAddress, ServerPort);
						channel = new TcpClientChannel();
					}

					try
					{
						if (channelType == 1)
						{
							// A custom proxy is set when the defaults are turned off or when
							// bypass is on. With bypass on, listed addresses skip the proxy and no
							// credentials are given.
							if (!Program.AppSettings.proxyUseDefaults ||
								Program.AppSettings.proxyBaypass)
							{
								System.Net.WebProxy proxy = new System.Net.WebProxy(
									Program.AppSettings.proxyURI);
								if (Program.AppSettings.proxyBaypass)
								{
									// Локальные адреса вроде xx.xx.xx.xx/
									proxy.BypassList = new string[]{".*\\..*\\..*\\..*$"};
								}
								else
								{
									proxy.Credentials = new System.Net.NetworkCredential(
										Program.AppSettings.proxyUser, Program.AppSettings.proxyPassword, Program.AppSettings.proxyDomain);
								}
								FieldInfo myFieldInfo1 = typeof(HttpClientChannel).GetField("_proxyObject",
									 BindingFlags.NonPublic | BindingFlags.Instance);
								myFieldInfo1.SetValue(channel, proxy);
							}
						}
					
						// Фиксируем приоритет канала
						FieldInfo fieldInfo = typeof(IChannel).GetField("_channelPriority",
							BindingFlags.NonPublic | BindingFlags.Instance);
						fieldInfo.SetValue(channel, channelPriority++);
					}
					catch
					{}

					// The channel is still registered if anything in the try block failed, because
					// the empty catch swallows the failure.
					ChannelServices.RegisterChannel(channel, false);

					// Activator.GetObject only makes a proxy, and the server is first reached by
					// AuthorizeSubdealer below.
					IRemoteServiceProvider remoteTask =
						(IRemoteServiceProvider)Activator.GetObject(
							typeof(IRemoteServiceProvider),
							remoteURL);

					remoteServiceIface = remoteTask;
					
				}
				
				// Получаем IP клиента
				string hostIP = "unknown_ip";
				try
				{
					string hostName = System.Net.Dns.GetHostName();
					System.Net.IPHostEntry hostDetails = System.Net.Dns.GetHostEntry(hostName);
					System.Net.IPAddress[] ipAddresses = hostDetails.AddressList;
					// Falls back to the placeholder when name lookup fails or returns no
					// addresses.
					if (ipAddresses.Length > 0)
						hostIP = ipAddresses[0].ToString();
				}
				catch
				{}

				// Проверяем авторизацию
				if (loggedClientId.counter == -1)
				{
					// The server's string is parsed into the client id, and the permission bits
					// come back through the out argument.
					loggedClientId = RemoteClientId.FromString(
						remoteServiceIface.AuthorizeSubdealer(hostIP, User, Password, out permissions));


					// Only replies whose sign carries this marker are checked against the user's
					// public key, and a failed check aborts the login by throwing.
					if (loggedClientId.sign.Contains("keyowner10000"))
					{
						try
						{
							// Пробуем проверить ответ сервера ключом
							org.NormeNo.IPrivKey key = org.NormeNo.IPriv.openPublicKey(
								Path.Combine(Application.StartupPath, "Keys\\Accounts\\" + User + "\\pubkeys.key"),
								10000u);
							loggedClientId.sign = key.verifyText(loggedClientId.sign);
							key.closeKey();
						}
						catch
						{
							// не удалось проверить
							throw new AuthorizationFailedExcpetion("Ошибка проверки подписи сервера мониторинга.");
						}
					}
				}
				// A login that still leaves the counter at -1 counts as refused.
				if (loggedClientId.counter == -1)
				{
					throw new AuthorizationFailedExcpetion();
				}
			}
		}

		public static string ServerAddress
		{
			get
			{
				return serverAddress;
			}
			set
			{
				serverAddress = value;
				remoteServiceIface = null;
				loggedClientId.counter = -1;
			}
		}

		public static int ServerPort
		{
			get
			{
				return serverPort;
			}
			set
			{
				serverPort = value;
				remoteServiceIface = null;
				loggedClientId.counter = -1;
			}
		}

		public static int ChannelType
		{
			get 
			{
				return channelType;
			}
			set
			{
				channelType = value;
				remoteServiceIface = null;
				loggedClientId.counter = -1;
			}
		}

		public static string User
		{
			get
			{
				return user;
			}
			set
			{
				// Assigning the same user again keeps the current login.
				if (user != value) loggedClientId.counter = -1;
				user = value;
			}
		}

		public static string Password
		{
			get
			{
				return password;
			}
			set
			{
				if (password != value) loggedClientId.counter = -1;
				password = value;
			}
		}

		public static string ClientId
		{
			get
			{
				lock (databaseLock)
				{
					// Здесь генерируем подпись для отправки на сервер.
					// Здесь же увеличиваем счётчик.
					loggedClientId.GenerateSign();
					// Each read raises the counter, e.g. 5 becomes 6, so two reads give two
					// different ids. A signed-out id keeps its -1.
					if (loggedClientId.counter != -1)
						loggedClientId.counter++;

					try
					{
						// Подписываем его
						org.NormeNo.IPrivKey key = org.NormeNo.IPriv.openSecretKey(
							Path.Combine(Application.StartupPath, "Keys\\Accounts\\" + User + "\\secret.key"),
							Password);
						loggedClientId.sign = key.signText(loggedClientId.sign);
						key.closeKey();
					}
					catch { }

					return loggedClientId.sign;
				}
			}
		}

	}
}
