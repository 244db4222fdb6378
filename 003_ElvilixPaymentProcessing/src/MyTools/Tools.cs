using System;
using System.Text;

namespace Elvilix.PaymentProcessing.MyTools
{
	public static class Tools
	{
		/// <summary> folder of the running program; helper executables are looked up there </summary>
		public static string RootFolder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary> hex string ("0A1B..") to bytes </summary>
		public static byte[] StringToByteArray(string hex)
		{
			byte[] result = new byte[hex.Length / 2];
			for (int i = 0; i < result.Length; i++)
				result[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			return result;
		}

		/// <summary> bytes to hex string, the reverse of StringToByteArray </summary>
		public static string ByteArrayToString(byte[] data)
		{
			StringBuilder sb = new StringBuilder(data.Length * 2);
			foreach (byte b in data)
				sb.Append(b.ToString("X2"));
			return sb.ToString();
		}
	}
}
