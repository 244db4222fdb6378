/*
 * Turns database rows into report values in two ways: CaptionFactory renders a row's caption
 * columns as formatted strings, while CellFactory and its subclasses build numeric Cell vectors,
 * merge them with Update and format one visible column with Print. Field templates come from a
 * configuration table whose Code, Name, Mask and, for CellFactory, Virtual and Checked columns
 * decide which row columns are read, how they are formatted and which are shown. In the base
 * factory a Cell holds one value per template, and Print maps a visible-column index to its
 * template through the checked list. PaymentCellFactory adds derived payment values and an
 * operator reward from per-gate tiers that the static LoadRewards must read beforehand, and
 * PerfomanceCellFactory keeps state between calls, so its rows must arrive in time order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;

namespace ReportsConstructor
{
	/// <summary>
	/// One configuration row for a numeric field: Code names the source column, Mask is the numeric
	/// format Print uses, and Virtual fields are not read from the row and stay zero unless a
	/// subclass fills them.
	/// </summary>
	public class FieldTemplate
	{
		private string m_Mask = "";
		private string m_Code = "";
		private string m_Name = "";
		private bool m_Virtual = false;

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

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public bool Virtual
		{
			get
			{
				return m_Virtual;
			}
			set
			{
				m_Virtual = value;
			}
		}
	}

	/// <summary>
	/// Captures Code, Mask and Name of each row matching Condition, in Select order, and Create
	/// turns a data row into one string per captured field. All three columns must hold strings,
	/// since a DBNull fails the cast.
	/// </summary>
	public class CaptionFactory
	{
		protected string[] m_Code = new string[0];

		protected string[] m_Mask = new string[0];

		protected string[] m_Name = new string[0];

		public CaptionFactory(DataTable T, string Condition)
		{
			DataRow[] R = T.Select(Condition);
			m_Code = new string[R.Length];
			m_Mask = new string[R.Length];
			m_Name = new string[R.Length];
			for (int i = 0; i < R.Length; i++)
			{
				m_Code[i] = (string)R[i]["Code"];
				m_Mask[i] = (string)R[i]["Mask"];
				m_Name[i] = (string)R[i]["Name"];
			}
		}

		public string[] Name
		{
			get
			{
				return m_Name;
			}
		}

		public int FieldCount
		{
			get
			{
				return m_Code.Length;
			}
		}

		/// <summary>
		/// A trailing field whose Code is "*" expands, on the first row whose table has more
		/// columns than there are fields, into one field per remaining column, named after the
		/// column and sharing the "*" mask. For example, three fields ending in "*" over a
		/// five-column table become five, with positions 2 to 4 named after columns 2 to 4; the
		/// arrays then match the column count, so later rows skip this step.
		/// </summary>
		public string[] Create(DataRow R)
		{
			if (R.Table.Columns.Count != m_Code.Length && m_Code.Length != 0)
			{
				int addcount = R.Table.Columns.Count - m_Code.Length;
				int newsize = m_Code.Length + addcount;
				int oldsize = m_Code.Length;
				if (m_Code[m_Code.Length - 1] == "*" && addcount > 0)
				{
					Array.Resize<string>(ref m_Code, newsize);
					Array.Resize<string>(ref m_Mask, newsize);
					Array.Resize<string>(ref m_Name, newsize);

					for (int i = oldsize - 1; i < newsize; i++)
					{
						m_Code[i] = R.Table.Columns[i].ColumnName;
						m_Mask[i] = m_Mask[oldsize - 1];
						m_Name[i] = R.Table.Columns[i].ColumnName;
					}
				}
			}



			string[] result = new string[m_Code.Length];
			for (int i = 0; i < result.Length; i++)
			{
				object cell = null;
				// A "*" code, left only when no expansion took place, reads the column at the same
				// position; other codes read the column by name.
				if (m_Code[i] == "*")
					cell = R[i];
				else
					cell = R[m_Code[i]];
				string mask = m_Mask[i];
				// Named custom masks go through Tools lookups; any mask not listed is tried as a
				// DateTime format or as a customXml. or customParams. field selector.
				switch (mask)
				{
					 case "customPreprocParams":
						result[i] = Tools.ParsePreprocParams(cell.ToString());
						break;
					 

					 case "customMonitoringParams":
					 case "customMonitoringParams1":
					 case "customMonitoringParams2":
						string p1, p2;
						// ParseMonitoringParams returns a combined text and also splits out two
						// parts; masks ending in 1 or 2 replace the result with the first or
						// second part.
						result[i] = Tools.ParseMonitoringParams(cell.ToString(), out p1, out p2);
						if (m_Mask[i].EndsWith("1"))
							result[i] = p1;
						else
							if (m_Mask[i].EndsWith("2"))
								result[i] = p2;
						break;
					 case "customCommandType":
						result[i] = Tools.GetCommandText((CommandID)cell);
						break;
					 case "customCommandStatus":
						result[i] = Tools.GetCommandStatusText((CommandStatus)cell);
						break;
					 case "customActionID":
						result[i] = Tools.GetActionIDText((ActionID)cell);
						break;
					case "customObjectID":
						result[i] = Tools.GetObjectIDText((int)cell);
						break;
					case "customTerminalModel":
						result[i] = Tools.GetTerminalModelName((int)cell);
						break;
					case "customSourceType":
						result[i] = Tools.GetPrivateCabinetSourceText((PrivateCabinetSourceTypes)cell);
						break;
					 case "customCommandData":
						 // Command data is interpreted by the row's Type column, which must hold a
						 // CommandID.
						 result[i] = Tools.ParseCommandData((CommandID)R["Type"], cell.ToString());
						break;
					 case "ProbablyEmpty":
						// An integer 0 and a date before the year 2000 print as blank; any other
						// value prints with ToString.
						if (cell is Int32)
						{
							if ((int)cell == 0)
								result[i] = "";
							else
								result[i] = cell.ToString();
						}
						else 
							if (cell is DateTime)
							{
								if (DateTime.Parse(cell.ToString()).Year < 2000)
									result[i] = "";
								else
									result[i] = cell.ToString();
							}
							else
								result[i] = cell.ToString();
						break;

					 case "N":
						// The mask itself, "N", is the numeric format, and DBNull prints as a
						// formatted zero.
						if (cell is DBNull)
							result[i] = 0.ToString(m_Mask[i]);
						else
							result[i] = Double.Parse(cell.ToString()).ToString(m_Mask[i]);
						break;

					 case "N_OR_EMPTY":
						// Same number format, but DBNull gives an empty string instead of zero.
						if (cell is DBNull)
							result[i] = "";
						else
							result[i] = Double.Parse(cell.ToString()).ToString("N");
						break;


					 case "":
						result[i] = cell.ToString();
						break;
					case "HH:mm, dd.MM":
						string astr = ((DateTime)cell).ToString(m_Mask[i]);
						// Replaces the fifth character, the units digit of the minutes, with 0,
						// putting times into ten-minute buckets: 14:37 on 5 June becomes "14:30,
						// 05.06". Key applies the same truncation to its grouping keys.
						astr = astr.Substring(0, 4) + "0" + astr.Substring(5);
						result[i] = astr;
						break;

					 default:
						if (cell is DateTime)
						{
							result[i] = ((DateTime)cell).ToString(m_Mask[i]);
						}
						else
						{
							// For a non-date value the text after the prefix names the field
							// pulled from the cell's text; with neither prefix the entry is left
							// null.
							if (m_Mask[i].StartsWith("customXml."))
							{
								string field = m_Mask[i].Substring("customXml.".Length);
								result[i] = Tools.XmlGetField(cell.ToString(), field);
							}

							if (m_Mask[i].StartsWith("customParams."))
							{
								string field = m_Mask[i].Substring("customParams.".Length);
								result[i] = Tools.GetParamFromParams(cell.ToString(), field);
							}
						}
						break;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Reward settings for one gate: precision is the number of decimals kept, midpointRounding the
	/// tie rule, and amountComissions maps a threshold amount to the percentages used from that
	/// amount up, with 0 as the base tier.
	/// </summary>
	public class RewardData
	{
		public int precision;
		public MidpointRounding midpointRounding;
		public Dictionary<double, Comissions> amountComissions;

		public RewardData()
		{
			// These defaults stay whenever the reward file omits or garbles precision or
			// midpoint_rounding.
			precision = 2; 
			midpointRounding = MidpointRounding.AwayFromZero; 
			amountComissions = new Dictionary<double, Comissions>();
		}
	}

	/// <summary>
	/// Percentages for one tier; the payment factory uses comPercent when the field at index 3 is
	/// non-zero and notComPercent otherwise.
	/// </summary>
	public class Comissions
	{
		public double comPercent;
		public double notComPercent;
	}

	public class CellFactory
	{
		/// <summary>
		/// All templates in table order; each base Cell's Param array is indexed the same way.
		/// </summary>
		protected FieldTemplate[] m_Field;
		/// <summary>
		/// Positions in m_Field of the checked templates, in Select order; FieldCount and Print
		/// count in this visible numbering.
		/// </summary>
		private int[] m_VisibleField = new int[1];

		/// <summary>
		/// Reward settings by gate id, shared by every factory; null until LoadRewards runs.
		/// </summary>
		protected static Dictionary<int, RewardData> rewards;

		protected int[] VisibleField
		{
			get
			{
				return m_VisibleField;
			}
			// The setter ignores its value, so the visible list is fixed by the constructor.
			set
			{
			}
		}

		public int FieldCount
		{
			get
			{
				return m_VisibleField.Length;
			}
		}

		/// <summary>
		/// Rebuilds rewards from files/reportRewards.xml under the startup folder, one root child
		/// per gate keyed by its id attribute. Missing or unparsable precision, midpoint_rounding,
		/// com and non_com fall back to defaults (0 for percentages) through empty catches; any
		/// other failure, such as a missing file, a bad id or a repeated gate id, ends loading
		/// silently and keeps the gates read so far.
		/// </summary>
		public static void LoadRewards()
		{
			try
			{
				rewards = new Dictionary<int,RewardData>();
				string fileName = Path.Combine(Application.StartupPath, "files");
				fileName = Path.Combine(fileName, "reportRewards.xml");
				XmlDocument xDoc = new XmlDocument();
				// A null resolver stops the loader from fetching external resources the document
				// refers to.
				xDoc.XmlResolver = null;
				xDoc.Load(fileName);
				foreach (XmlNode node in xDoc.DocumentElement.ChildNodes)
				{
					int gateId = int.Parse(node.Attributes["id"].Value);
					RewardData rewardData = new RewardData();
					try
					{
						rewardData.precision = int.Parse(node["precision"].InnerText);
					}
					catch
					{
					}
					try
					{
						// The rounding name is matched case-insensitively against MidpointRounding
						// members.
						rewardData.midpointRounding = (MidpointRounding)Enum.Parse(typeof(MidpointRounding), node["midpoint_rounding"].InnerText, true);
					}
					catch
					{
					}
					Comissions comissions = new Comissions();
					try
					{
						comissions.comPercent = Tools.otof(node["com"].InnerText);
					}
					catch
					{
					}
					try
					{
						comissions.notComPercent = Tools.otof(node["non_com"].InnerText);
					}
					catch
					{
					}
					// Top-level com and non_com form the base tier at threshold 0; an amount
					// element with more_than 0 overwrites it.
					rewardData.amountComissions[0] = comissions;
					foreach (XmlNode childNode in node.ChildNodes)
					{
						if (childNode.Name == "amount")
						{
							// Each amount child adds a tier used once the amount reaches
							// more_than; a missing or unparsable more_than ends the whole load.
							// Tiers are searched in enumeration order, so they should appear in
							// ascending order.
							double amount = double.Parse(childNode.Attributes["more_than"].Value);
							comissions = new Comissions();
							try
							{
								comissions.comPercent = Tools.otof(childNode["com"].InnerText);
							}
							catch
							{
							}
							try
							{
								comissions.notComPercent = Tools.otof(childNode["non_com"].InnerText);
							}
							catch
							{
							}
							rewardData.amountComissions[amount] = comissions;
						}
					}
					rewards.Add(gateId, rewardData);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Case-insensitive search over all templates; an unmatched code returns 0, the first
		/// template.
		/// </summary>
		protected int IdxByCode(string code)
		{
			for (int i = 0; i < m_Field.Length; i++)
			{
				if (m_Field[i].Code.ToUpper() == code.ToUpper())
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// Every row needs Code, Name and Mask as strings and Virtual as a bool. Checked rows are
		/// resolved back to positions by code, so two templates sharing a code both resolve to the
		/// first.
		/// </summary>
		public CellFactory(DataTable T)
		{
			m_Field = new FieldTemplate[T.Rows.Count];
			int i; 
			for (i = 0; i < T.Rows.Count; i++)
			{
				m_Field[i] = new FieldTemplate();
				m_Field[i].Code = (string)T.Rows[i]["Code"];
				m_Field[i].Name = (string)T.Rows[i]["Name"];
				m_Field[i].Mask = (string)T.Rows[i]["Mask"];
				m_Field[i].Virtual = (bool)T.Rows[i]["Virtual"];
			}
			DataRow[] R = T.Select("Checked=true");
			m_VisibleField = new int[R.Length];
			for (i = 0; i < R.Length; i++)
			{
				m_VisibleField[i] = IdxByCode((string)R[i]["Code"]);
			}
		}

		public string[] Name
		{
			get
			{
				// Names of the visible fields only, in visible order.
				string[] result = new string[m_VisibleField.Length];
				for (int i = 0; i < m_VisibleField.Length; i++)
				{
					result[i] = m_Field[m_VisibleField[i]].Name;

				}
				return result;
			}
		}

		/// <summary>
		/// Replaces the templates with count empty slots to fill through the indexer; the visible
		/// list is kept, so its positions must still be valid.
		/// </summary>
		public void Reset(int count)
		{
			m_Field = new FieldTemplate[count];
		}

		public int Length
		{
			get
			{
				return m_Field.Length;
			}
		}

		public FieldTemplate this[int idx]
		{
			get
			{
				return m_Field[idx];
			}
			set
			{
				m_Field[idx] = value;
			}
		}

		public virtual Cell CreateZero()
		{
			// Cell's constructor already zero-fills, so the loop only repeats that.
			Cell result = new Cell(Length);
			for (int i = 0; i < m_Field.Length; i++)
			{
				result.Param[i] = 0;
			}
			return result;
		}

		public virtual Cell Create(DataRow R)
		{
			Cell result = new Cell(Length);
			for (int i = 0; i < m_Field.Length; i++)
			{
				if (!m_Field[i].Virtual)
				{
					// Non-virtual fields are read through Tools.otof; virtual fields stay 0.
					result.Param[i] = Tools.otof(R[m_Field[i].Code]);
				}
			}
			return result;
		}

		/// <summary>
		/// Adds newval into dest element by element and returns dest, so repeated calls sum a group
		/// of rows; newval must be at least as long as dest.
		/// </summary>
		public virtual Cell Update(Cell dest, Cell newval)
		{
			for (int i = 0; i < dest.Param.Length; i++)
			{
				dest.Param[i] += newval.Param[i];
			}
			return dest;
		}

		/// <summary>
		/// Idx counts visible fields and is mapped to a template position first. An empty mask uses
		/// default formatting; otherwise the mask is the numeric format, and a null cell prints a
		/// formatted zero in the current culture rather than Tools.CurrentNumberFormat.
		/// </summary>
		public virtual string Print(Cell C, int Idx)
		{
			if (m_Field[VisibleField[Idx]].Mask == "")
			{
				if (C == null)
				{
					return (0).ToString();
				}
				else
				{
					return C.Param[VisibleField[Idx]].ToString();
				}
			}
			else
			{
				if (C == null)
				{
					return (0).ToString(m_Field[VisibleField[Idx]].Mask);
				}
				else
				{
					return C.Param[VisibleField[Idx]].ToString(m_Field[VisibleField[Idx]].Mask, Tools.CurrentNumberFormat);
				}
			}
		}
	}

	public class PaymentCellFactory : CellFactory
	{

		public PaymentCellFactory(DataTable T)
			: base(T)
		{ }

		/// <summary>
		/// Unboxes each non-virtual column straight to double, so those columns must be stored as
		/// double. fieldTable maps codes to positions; a template without a v1 code throws out of
		/// Create, while the v2 and reward steps fail silently and keep earlier values.
		/// </summary>
		public override Cell Create(DataRow R)
		{
			Cell result = new Cell(Length);
			Dictionary<string, int> fieldTable = new Dictionary<string, int>();
			for (int i = 0; i < m_Field.Length; i++)
			{
				if (!m_Field[i].Virtual)
				{
					result.Param[i] = (double)R[m_Field[i].Code];
				}
				fieldTable[m_Field[i].Code] = i;
			}

			// первый параметр всегда 1, чтобы можно было его рисовать через ColumnChart (для подсчета итоговых сумм)
			result.Param[fieldTable["v1"]] = 1;

			// второй параметр - величина платежа (полная сумма оплаты - сумма оплаты). В БД сумма платежа может быть в колонке Amount или в OriginalAmount
			try
			{
				// Uses Amount when the template has an Amount field or the table lacks
				// OriginalAmount, else OriginalAmount; v2 is AmountAll minus that, e.g. 105 − 100
				// = 5.
				double amount = fieldTable.ContainsKey("Amount") || !R.Table.Columns.Contains("OriginalAmount") ? (double)R["Amount"] : (double)R["OriginalAmount"];
				double amountAll = (double)R["AmountAll"];
				result.Param[fieldTable["v2"]] = amountAll - amount;
			}
			catch
			{
			}

			// четвертый параметр - вознаграждение оператора
			try
			{
				int addParamId = fieldTable["RewardOperator"];
				int gateId = (int)R["GateId"];
				// Runs only when rewards is loaded and holds the row's GateId, an int column; if
				// rewards was never loaded the null access lands in the catch.
				if (CellFactory.rewards.ContainsKey(gateId))
				{
					// Fixed positions: index 1 is the amount and index 3 chooses the percentage,
					// so template order matters here.
					double amount = result.Param[1];
					double reqComCount = result.Param[3];
					double key = 0;
					// Keeps the last threshold not above the amount: with tiers 0, 1000 and 5000
					// and amount 1200 the walk stops at 5000 and uses 1000.
					foreach (double realKey in rewards[gateId].amountComissions.Keys)
					{
						if (realKey > amount)
						{
							break;
						}
						key = realKey;
					}
					if (reqComCount == 0)
						result.Param[addParamId] = amount * rewards[gateId].amountComissions[key].notComPercent;
					else
						result.Param[addParamId] = amount * rewards[gateId].amountComissions[key].comPercent;
					// Percentages are in hundredths; precision 0 just divides by 100 without
					// rounding.
					if (rewards[gateId].precision == 0)
						result.Param[addParamId] = result.Param[addParamId] / 100;
					else
					{
						if (rewards[gateId].midpointRounding == MidpointRounding.AwayFromZero)
						{
							// Shifts to precision digits, adds just over a half and truncates,
							// then scales back: 617.28 at precision 2 gives (int)617.780001 = 617,
							// so 6.17; at precision 3, (int)6173.300001 = 6173, so 6.173.
							// Math.Round then rounds again at the same precision.
							result.Param[addParamId] = (int)(result.Param[addParamId] * Math.Pow(10, rewards[gateId].precision - 2) + 0.500001) / Math.Pow(10, rewards[gateId].precision);
						}
						else
						{
							result.Param[addParamId] = result.Param[addParamId] / 100.0;
						}
						result.Param[addParamId] = Math.Round(result.Param[addParamId], rewards[gateId].precision, rewards[gateId].midpointRounding); 
					}
				}
			}
			catch
			{
			}
			return result;
		}
	}

	/// <summary>
	/// Turns a time-ordered stream of status events into durations; these fields carry state
	/// between Create and Print calls, so one instance serves one ordered sequence.
	/// </summary>
	public class PerfomanceCellFactory : CellFactory
	{
		/// <summary>
		/// MaxValue makes the first event start a new sequence.
		/// </summary>
		private DateTime lastEventDate = DateTime.MaxValue;
		/// <summary>
		/// Last state from a dev_type 2 row; 0 routes the next interval into Param[0], anything
		/// else into Param[1].
		/// </summary>
		private double okState = 2;
		/// <summary>
		/// State from the last non-null cell Print saw, used for cells with no data.
		/// </summary>
		private double cellLastState = 2;

		public PerfomanceCellFactory(DataTable T)
			: base(T)
		{

		}

		public override Cell CreateZero()
		{
			// Always four values, whatever the template count.
			Cell result = new Cell(4);
			for (int i = 0; i < result.Param.Length; i++)
			{
				result.Param[i] = 0;
			}
			return result;
		}

		/// <summary>
		/// Result: [0] seconds since the previous event while the last state was 0, [1] those
		/// seconds otherwise, [2] the new state of a dev_type 2 row (2 or 0), [3] 2 for a dev_type
		/// 1 row in state 2.
		/// </summary>
		public override Cell Create(DataRow R)
		{
			Cell result = new Cell(4);
			DateTime date = (DateTime)R["EventDateTime"];
			// An earlier event restarts: state returns to 2 and the interval runs from midnight,
			// so a first event at 08:30 adds 30600 seconds to Param[1].
			if (lastEventDate > date)
			{
				okState = 2;
				lastEventDate = date.Date;
			}
			TimeSpan ts = date - lastEventDate;
			lastEventDate = date;
			// State comes from the first template's column; dev_type must be an int column.
			double state = Tools.otof(R[m_Field[0].Code]);
			int deviceType = (int)R["dev_type"];
			if (okState == 0)
			{
				result.Param[0] = ts.TotalSeconds;
				result.Param[1] = 0;
			}
			else
			{
				result.Param[0] = 0;
				result.Param[1] = ts.TotalSeconds;
			}

			// Only dev_type 2 rows change okState: state 2 stays 2, anything else becomes 0.
			if (deviceType == 2)
				okState = result.Param[2] = (state == 2 ? 2 : 0);

			result.Param[3] = (deviceType == 1 && state == 2 ? 2 : 0);

			return result;
		}

		/// <summary>
		/// Durations add up, Param[2] takes the newest row's value, including a non-type-2 row's 0,
		/// and Param[3] is OR-ed so one flagged row marks the group.
		/// </summary>
		public override Cell Update(Cell dest, Cell newval)
		{
			dest.Param[0] += newval.Param[0];
			dest.Param[1] += newval.Param[1];
			dest.Param[2] = newval.Param[2];
			dest.Param[3] = ((int)dest.Param[3] | (int)newval.Param[3]);
			return dest;
		}

		/// <summary>
		/// Ignores Idx and prints Param[0]'s share of the total time. A null cell repeats the last
		/// state seen, 100% after state 0 and 0% otherwise, so cells must be printed in order.
		/// Below 80% a light pink #COLOR suffix is added, else yellow if Param[3] is set; with both
		/// times 0 the ratio is NaN, which gets no pink.
		/// </summary>
		public override string Print(Cell C, int Idx)
		{
			double okTime, errTime;
			int problemDevice = 0;
			if (C == null)
			{
				if (cellLastState == 0)
				{
					okTime = 1;
					errTime = 0;
				}
				else
				{
					okTime = 0;
					errTime = 1;
				}
			}
			else
			{
				okTime = C.Param[0];
				errTime = C.Param[1];
				cellLastState = C.Param[2];
				problemDevice = (int)C.Param[3];
			}
			double proc = 100d * okTime / (okTime + errTime);
			return proc.ToString("F") + "%" + ((proc < 80) ? "#COLOR=" + Color.LightPink.ToArgb() : (problemDevice != 0 ? "#COLOR=" + Color.Yellow.ToArgb() : ""));
		}
	}

	public class CountCellFactory : CellFactory
	{

		public CountCellFactory(DataTable T) : base(T) { }

		public override Cell Create(DataRow R)
		{
			Cell result = new Cell(Length);
			for (int i = 0; i < m_Field.Length; i++)
			{
				if (!m_Field[i].Virtual)
				{
					result.Param[i] = Tools.otof(R[m_Field[i].Code]);
				}
			}
			// Forcing Param[0] to 1 lets Update sums count rows.
			result.Param[0] = 1;
			return result;
		}
	}

	public class EmptyCellFactory : CellFactory
	{
		public EmptyCellFactory(DataTable T) : base(T) { }

		/// <summary>
		/// Every row yields an all-zero cell sized to the templates.
		/// </summary>
		public override Cell Create(DataRow R)
		{
			return new Cell(Length);
		}
	}
}
