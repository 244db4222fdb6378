using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

namespace Elvilix.PaymentProcessing.MyTools
{
	public static class Tools
	{
		/// <summary> folder of the running program; helper executables are looked up there </summary>
		public static string RootFolder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary> number format of the current culture, for report cells </summary>
		public static IFormatProvider CurrentNumberFormat
		{
			get { return CultureInfo.CurrentCulture.NumberFormat; }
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

		/// <summary> number from a value or its text ('.' or ',' as the separator); 0 when it is none </summary>
		public static double otof(object value)
		{
			if (value == null || value is DBNull)
				return 0;
			if (!(value is string))
				return Convert.ToDouble(value, CultureInfo.InvariantCulture);
			double result;
			return double.TryParse(((string)value).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		public static string GetCommandText(CommandID command)
		{
			return CommonMethods.GetText("CommandID", command);
		}

		public static string GetCommandStatusText(CommandStatus status)
		{
			return CommonMethods.GetCommandStatusText(status);
		}

		public static string GetActionIDText(ActionID action)
		{
			return CommonMethods.GetText("ActionID", action);
		}

		public static string GetObjectIDText(int objectId)
		{
			return CommonMethods.GetText("ObjectID", (ObjectID)objectId);
		}

		public static string GetPrivateCabinetSourceText(PrivateCabinetSourceTypes source)
		{
			return CommonMethods.GetPrivateCabinetSourceText(source);
		}

		/// <summary> the names of the models are not known here, so the model number </summary>
		public static string GetTerminalModelName(int model)
		{
			return model.ToString();
		}

		/// <summary> data of a command as it is shown </summary>
		public static string ParseCommandData(CommandID command, string data)
		{
			return data;
		}

		/// <summary>
		/// Recipient of a preprocessing payment from its parameters (key=value entries separated
		/// by '&amp;'): the values joined by ", ", without the operator id.
		/// </summary>
		public static string ParsePreprocParams(string parameters)
		{
			return string.Join(", ", getValues(parameters));
		}

		/// <summary>
		/// Recipient of a monitoring payment from its parameters (key=value entries separated by
		/// the two characters backslash and n, or by '&amp;'): the values joined by ", ", and the
		/// first and the second value apart.
		/// </summary>
		public static string ParseMonitoringParams(string parameters, out string first, out string second)
		{
			List<string> values = getValues(parameters);
			first = values.Count > 0 ? values[0] : "";
			second = values.Count > 1 ? values[1] : "";
			return string.Join(", ", values);
		}

		/// <summary> value of one key=value entry of the parameters, "" when it is absent </summary>
		public static string GetParamFromParams(string parameters, string field)
		{
			foreach (string entry in parameters.Split(new[] { "\\n", "&" }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = entry.IndexOf('=');
				if (eq > 0 && entry.Substring(0, eq).Trim() == field)
					return entry.Substring(eq + 1);
			}
			return "";
		}

		/// <summary> text of one element under the root of the xml, "" when it is absent </summary>
		public static string XmlGetField(string xml, string field)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);
				XmlElement node = doc.DocumentElement[field];
				return node == null ? "" : node.InnerText;
			}
			catch (XmlException)
			{
				return "";
			}
		}

		private static List<string> getValues(string parameters)
		{
			List<string> values = new List<string>();
			foreach (string entry in parameters.Split(new[] { "\\n", "&" }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = entry.IndexOf('=');
				// the operator id is not a part of the recipient
				if (eq < 0 || entry.Substring(0, eq).Trim() == "recepient")
					continue;
				values.Add(entry.Substring(eq + 1));
			}
			return values;
		}
	}
}
