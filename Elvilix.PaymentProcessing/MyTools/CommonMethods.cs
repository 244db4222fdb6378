using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MonitoringClientRemoting.Properties;

namespace Elvilix.PaymentProcessing.MyTools
{
	/// <summary>
	/// Display texts of the remoting enums (kept in the resources as "&lt;Enum&gt;_&lt;Member&gt;") and
	/// the identity of this machine that goes with every command sent to the server.
	/// </summary>
	public static class CommonMethods
	{
		public static string MachineName
		{
			get { return Environment.MachineName; }
		}

		/// <summary> first IPv4 address of this machine, "unknown_ip" when there is none </summary>
		public static string MachineIp
		{
			get
			{
				try
				{
					foreach (IPAddress address in Dns.GetHostEntry(MachineName).AddressList)
						if (address.AddressFamily == AddressFamily.InterNetwork)
							return address.ToString();
				}
				catch
				{
				}
				return "unknown_ip";
			}
		}

		public static string SystemLogin
		{
			get { return Environment.UserName; }
		}

		public static string GetCommandText(CommandId command)
		{
			return GetText("CommandID", command);
		}

		public static string GetCommandStatusText(CommandStatus status)
		{
			return GetText("CommandStatus", status);
		}

		public static string GetApplyLaterCommandText(ApplyLaterCommandId command)
		{
			return GetText("ApplyLaterCommandID", command);
		}

		public static string GetTerminalFlagText(TerminalFlag flag)
		{
			return GetText("TerminalFlag", flag);
		}

		public static string GetProfileTypeText(ProfileType type)
		{
			return GetText("ProfileType", type);
		}

		public static string GetPriorityText(Priority priority)
		{
			return GetText("Priority", priority);
		}

		public static string GetPrivateCabinetSourceText(PrivateCabinetSourceTypes source)
		{
			return GetText("PrivateCabinetSourceTypes", source);
		}

		public static string GetPrivateCabinetEventText(PrivateCabinetEventTypes eventType)
		{
			return GetText("PrivateCabinetEventTypes", eventType);
		}

		public static string GetPrivateCabinetConditionText(PrivateCabinetConditionTypes condition)
		{
			return GetText("PrivateCabinetConditionTypes", condition);
		}

		public static string GetPrivateCabinetConditionShortText(PrivateCabinetConditionTypes condition)
		{
			switch (condition)
			{
				case PrivateCabinetConditionTypes.More: return ">";
				case PrivateCabinetConditionTypes.Less: return "<";
				case PrivateCabinetConditionTypes.Equal: return "=";
				case PrivateCabinetConditionTypes.MoreOrEqual: return ">=";
				case PrivateCabinetConditionTypes.LessOrEqual: return "<=";
				default: return "";
			}
		}

		public static string GetSchedulerTaskTypeText(SchedulerTaskType type)
		{
			// the text of this task is kept under its former name
			if (type == SchedulerTaskType.AhunovIncassationReestr)
				return Resources.SchedulerTaskType_SolretoIncassationReestr;
			return GetText("SchedulerTaskType", type);
		}

		/// <summary> texts of the bits set in the status, separated by ", " </summary>
		public static string GetHeartbeatStatusText(HeartbeatStatus status)
		{
			string result = "";
			HeartbeatStatus done = 0;
			foreach (FieldInfo field in typeof(HeartbeatStatus).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				HeartbeatStatus bit = (HeartbeatStatus)field.GetValue(null);
				if ((status & bit) != 0 && (done & bit) == 0)
				{
					result += (result.Length > 0 ? ", " : "") + GetText("TerminalBlocked", bit);
					done |= bit;
				}
			}
			return result;
		}

		/// <summary> name of the id column in the list of profiles of this type </summary>
		public static string GetProfileColumnId(ProfileType type)
		{
			switch (type)
			{
				case ProfileType.Profile: return "ProfileID";
				case ProfileType.Config: return "ConfigID";
				case ProfileType.Ticket: return "TicketID";
				case ProfileType.Menu: return "MenuID";
				case ProfileType.Comission: return "ComissionID";
				case ProfileType.SubdealerComission: return "SubdealerComissionID";
				case ProfileType.GateProfile: return "GateProfileID";
				case ProfileType.Report: return "ReportID";
				case ProfileType.Coordinator: return "CoordinatorProfileID";
				case ProfileType.Role: return "RoleId";
				case ProfileType.OperatorRestriction: return "OperatorRestrictionID";
				case ProfileType.MenuExtra: return "MenuExtraID";
				case ProfileType.ConfigExtra: return "ConfigExtraID";
				case ProfileType.ComissionRestriction: return "ComissionRestrictionID";
				case ProfileType.Advert: return "AdvertID";
				case ProfileType.AdvertTOP: return "AdvertTopID";
				case ProfileType.CheckLimit: return "CheckLimitID";
				case ProfileType.PaymentLimit: return "PaymentLimitID";
				case ProfileType.FictiveAddComission: return "FictiveAddComissionID";
				case ProfileType.AgentComission: return "AgentComissionID";
				case ProfileType.Taxe: return "TaxID";
				case ProfileType.TaxProfile: return "TaxProfileId";
				case ProfileType.TaxesForOperator: return "TaxesForOperatorID";
				case ProfileType.Interface: return "InterfaceID";
				default: return type + "ID";
			}
		}

		/// <summary>
		/// The text kept for prefix_Name, where Name is a name of the value (several members can
		/// share a value); the first declared name when there is no text.
		/// </summary>
		internal static string GetText(string prefix, Enum value)
		{
			string first = null;
			foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
				if (value.Equals(field.GetValue(null)))
				{
					string text = Resources.ResourceManager.GetString(prefix + "_" + field.Name, Resources.Culture);
					if (text != null)
						return text;
					if (first == null)
						first = field.Name;
				}
			return first ?? value.ToString();
		}
	}
}
