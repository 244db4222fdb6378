/*
 * Defines the named constants and the small incassation record shared by the monitoring client;
 * the values are compile-time constants, so code that stores or compares them as numbers depends
 * on their declared order and explicit values.
 */
using System;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public enum Caption
	{
		Terminal,
		Terminals,
		Payments,
		Incassations,
		Subdealer,
		Subdealers,
		Account,
		Accounts,
		Profiles,
		Reports,
		ReportConstructor,
		News,
		ImportExport,
		Advertising,
		Preferences,
		Exit,
		VirtualAccount,
		CreditLimit,
		Id,
		SubComProfile,
		LastHeartBeat,
		LastPayment,
		TerminalAmount,
		Session,
		SubdealerName,
		Commisions,
		SubdealerCommisions,
		SchedulerTasks,
		DeviceErrors,
		EuroID,
		BlackList,
		About
	}
	internal enum Languages
	{
		Russian,
		English
	}
	public enum Padej
	{
		/// <summary>
		/// Numbering starts at 1, so each later member is one higher, with Rodit as 2 and Predloj
		/// as 6.
		/// </summary>
		Imenit = 1,
		Rodit,
		Dat,
		Vinit,
		Tvorit,
		Predloj
	}
	public enum PaymentFilter
	{
		MonitoringPayments,
		PreprocessingPayments,
		Paybacks,
		MonitoringAndPreproc,
		/// <summary>
		/// Its implicit value, 4, equals the number of members declared before it.
		/// </summary>
		PaymentFilterCount
	}
	public enum ImageIndex
	{
		TypePOS,
		TypeLightBox,
		TypeSecondMon,
		Fiscal,
		FiscalBigEklz,
		FiscalSmalEklz,
		gsm0,
		gsm1,
		gsm2,
		gsm3,
		gsm4,
		gsm5,
		CommandGreen,
		Command,
		Comment,
		Card,
		ConfigAbsent,
		ConfigDiffer,
		OperatorsAbsent,
		OperatorsDiffer,
		MenuDiffer,
		ReceiptsAbsent,
		ReceiptsDiffer,
		OperatorMts,
		OperatorMega,
		OperatorBee,
		OperatorSky,
		OperatorSmarts,
		OperatorTele2,
		OperatorTMobile,
		OperatorUnknown,
		Device00,
		Device01,
		Device02,
		Device03,
		Device05,
		Device06,
		Device07,
		Device08,
		Device09,
		Device10,
		Device11,
		Device12,
		Device01Err,
		Device02Err,
		Device03Err,
		Device05Err,
		Device06Err,
		Device07Err,
		Device08Err,
		Device09Err,
		Device10Err,
		Device10Err2,
		Device11Err,
		Device12Err,
		minus,
		plus,
		subcom_left,
		subcom_right,
		Cheated,
		BlockCheated,
		CashBack
	}
	public struct IncassationData
	{
		public int IncassId;

		public double PrintAmount;

		public int Flags;
	}
	public enum HeartBeatState
	{
		/// <summary>
		/// These values are set explicitly as negatives, with Present as -1 and Absent as -2.
		/// </summary>
		Present = -1,
		Absent = -2
	}
}
