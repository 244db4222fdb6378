/*
 * Value structs pairing a last access time with a key, or with subdealer, permission and terminal
 * data.
 */
using System;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public struct WebLoginData
	{
		public DateTime LastAccessTime;
		public string Key;
	}

	public struct WebUserData
	{
		public DateTime LastAccessTime;
		public int SubdealerID;
		public long Permissions;
		public int[] accountTerminals;
	}
}
