/*
 * Fills an HTML table template with rows built from a row template, both read from the html folder
 * beside the executable. Call Load, then AddTag or AddTags, then Begin, AddString once per row,
 * and End, which publishes the result through HtmlTable under a lock shared by all instances.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	class HtmlTabConstructor
	{
		private static object htmlLock = new object();

		private string htmlTable;
		public string HtmlTable
		{
			get { lock (htmlLock) { return htmlTable; } }
			set { lock (htmlLock) { htmlTable = value; } }
		}

		private string tableHtml;
		private string stringHtml;
		private int counter;
		private StringBuilder htmlBuilder;

		public HtmlTabConstructor()
		{
			HtmlTable = "";
			counter = 0;
		}

		public void Load(string tableFileName, string stringFileName)
		{
			counter = 0;
			try
			{
				tableHtml = File.ReadAllText(Application.StartupPath + @"\html\" + tableFileName, Encoding.GetEncoding(1251));
				stringHtml = File.ReadAllText(Application.StartupPath + @"\html\" + stringFileName, Encoding.GetEncoding(1251));
			}
			catch { }
		}

		public void AddTag(string tagName)
		{
			// Tags are numbered in call order, so AddTags of name then sum maps {name} to {0} and
			// {sum} to {1}.
			stringHtml = stringHtml.Replace("{" + tagName + "}", "{" + counter.ToString() + "}");
			counter++;
		}

		public void AddTags(string[] tags)
		{
			foreach (string tag in tags)
				AddTag(tag);
		}

		public void Begin()
		{
			htmlBuilder = new StringBuilder();
		}

		public void AddString(params object[] values)
		{
			try
			{
				string localstr = stringHtml;
				for(int i = 0; i < values.Length; i++)
					localstr = localstr.Replace("{" + i.ToString() + "}", WebUtility.HtmlEncode(values[i].ToString()));
				htmlBuilder.Append(localstr);
			}
			catch { }
		}

		public void End()
		{
			HtmlTable = tableHtml.Replace("{lines}", htmlBuilder.ToString());
		}

		public static string GetHtmlColor(int int10)
		{
			string s = String.Format("{0:X}", int10);
			// Keeps the last six hex digits, so -1 gives FFFFFFFF, trimmed to FFFFFF.
			if (s.Length > 6)
				s = s.Substring(s.Length - 6);
			return s;
		}
	}
}
