/*
 * Gives each distinct grouping value of a row an index, numbered 0, 1, 2 in first-seen order.
 * GetIdx(DataRow) turns the Code column into text by Mask rules much like CaptionFactory's, and
 * Prepare, run before rows arrive, seeds every time step of a date range so empty periods still
 * get indices in time order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using Elvilix.PaymentProcessing.MyTools;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

namespace ReportsConstructor
{
	public class Key
	{
		private Dictionary<string, int> m_Keys = new Dictionary<string, int>();
		/// <summary>
		/// String keys and autoincrement rows share this counter.
		/// </summary>
		private int m_Idx = -1;
		private string m_Code = "", m_Mask ="";
		private bool m_Autoincrement = false;
		private bool m_Prepared = false;

		public bool Autoincrement
		{
			get
			{
				return m_Autoincrement;
			}
			set
			{
				m_Autoincrement = value;
			}
		}

		public string[] Values
		{
			get
			{
				string[] res = new string[m_Keys.Keys.Count];
				m_Keys.Keys.CopyTo(res, 0);
				return res;
			}
		}

		public bool Prepared
		{
			get
			{
				return m_Prepared;
			}
		}

		public string Code
		{
			get
			{
				return m_Code;
			}
			set
			{
				m_Code = value;
			}
		}

		public string Mask
		{
			get
			{
				return m_Mask;
			}
			set
			{
				m_Mask = value;
			}
		}

		public int Count
		{
			get
			{
				return m_Keys.Count;
			}
			// The setter ignores its value.
			set
			{
 
			}
		}

		/// <summary>
		/// Steps from DateFrom up to but excluding DateTo: a day by default, an hour for "HH,
		/// dd.MM", ten minutes for "HH:mm, dd.MM". Seeded text is not truncated, so ten-minute keys
		/// match rows only when DateFrom is on a ten-minute mark.
		/// </summary>
		public void Prepare(DateTime DateFrom, DateTime DateTo)
		{
			m_Prepared = true;
			TimeSpan ts = TimeSpan.FromDays(1);
			if (m_Mask == "HH, dd.MM")
				ts = TimeSpan.FromHours(1);
			
			if (m_Mask == "HH:mm, dd.MM")
				ts = TimeSpan.FromMinutes(10);

			DateTime t = DateFrom;
			while (t < DateTo)
			{
				GetIdx(t.ToString(m_Mask));
				t = t + ts;
			}
			
		}

		private int GetIdx(string key)
		{
			
				int i;
				if (m_Keys.TryGetValue(key, out i))
					return i;

				m_Idx++;
				m_Keys.Add(key, m_Idx);
				return m_Idx;
			
		}

		public int GetIdx(DataRow R)
		{
			// Autoincrement gives each row its own index without touching the key map, so Count
			// excludes them; otherwise every row shares index 0.
			if (m_Code == "")
			{
				if (m_Autoincrement)
				{
					m_Idx++;
					return m_Idx;
				}
				else
					return 0;
			}
			switch (m_Mask)
			{	 
				case "ProbablyEmpty":
					// An integer 0 groups under the empty string.
					if (R[m_Code] is Int32 && (int)R[m_Code] == 0)
						return GetIdx("");
					return GetIdx(R[m_Code].ToString());
				 case "customCommandStatus":
					return GetIdx(Tools.GetCommandStatusText(
						(Elvilix.PaymentProcessing.MonitoringClientRemoting.CommandStatus)R[m_Code]));
				 case "customCommandType":
					return GetIdx(Tools.GetCommandText(
						(Elvilix.PaymentProcessing.MonitoringClientRemoting.CommandID)R[m_Code]));
				 case "customActionID":
					return GetIdx(Tools.GetActionIDText(
						(Elvilix.PaymentProcessing.MonitoringClientRemoting.ActionID)R[m_Code]));
				case "customObjectID":
					return GetIdx(Tools.GetObjectIDText((int)R[m_Code]));
				case "customTerminalModel":
					return GetIdx(Tools.GetTerminalModelName((int)R[m_Code]));
				case "customSourceType":
					return GetIdx(Tools.GetPrivateCabinetSourceText((Elvilix.PaymentProcessing.MonitoringClientRemoting.PrivateCabinetSourceTypes)R[m_Code]));
				case "HH:mm, dd.MM":
					string astr = ((DateTime)R[m_Code]).ToString(m_Mask);
					// Same ten-minute truncation as CaptionFactory: 14:37 groups as "14:30,
					// 05.06".
					astr = astr.Substring(0, 4) + "0" + astr.Substring(5);
					return GetIdx(astr);
				default:
					if (R[m_Code] is DateTime)
					{
						return GetIdx(((DateTime)R[m_Code]).ToString(m_Mask));
					}
					else
					{
						if (m_Mask.StartsWith("customXml."))
						{
							string field = m_Mask.Substring("customXml.".Length);
							return GetIdx(Tools.XmlGetField(R[m_Code].ToString(), field));
						}
						if (m_Mask.StartsWith("customParams."))
						{
							string field = m_Mask.Substring("customParams.".Length);
							return GetIdx(Tools.GetParamFromParams(R[m_Code].ToString(), field));
						}
						return GetIdx(R[m_Code].ToString());
					}
			}

		}
	}
}
