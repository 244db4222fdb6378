using System;

namespace Elvilix.PaymentProcessing.Features
{
	/// <summary>
	/// No value is given, so the first member is 0 and each later one is its position (RefreshTime
	/// is 1). Inserting or reordering members changes the number of every member after it.
	/// </summary>
	public enum Feature
	{
		CreatePayments,
		RefreshTime,
		POSTerminals,
		ExtraAmountColumn,
		ShowGateBalances,
		Coordinator,
		ExtraInfo,
		Groups,
		VisibleColumns,
		News,
		ReportEvents,
		AutoConfigdiff,
		CheckPreprocLimit,
		ManualPredprocBlock,
		SelectionControlSearch,
		AccountsHierarchy,
		RefundPayments,
		SubcomGroupModify,
		ApplyLaterCommands,
		ProfileSubMinmax,
		AdvancedSubcom,
		CoordinateAllToOne,
		NoMoneySwitchGate,
		PaymentComments,
		PaymentPaydatetime,
		ResurrectOperatorComis,
		Radmin,
		ResponsibleAccounts,
		SubdealerConfig,
		InheritFixedConfig,
		AdditionalMenu,
		ReportQueries,
		SMSAdvert,
		IncassPaydatetime,
		ViewPaymentsBoth,
		AdditionalConfig,
		ErrorReceipt,
		ComissionRestrictions,
		ResurrectOperatorAskChangeParams,
		GatewayRestrictions,
		TerminalModel,
		AdvertProfile,
		NewResurrect,
		PrintReceipt,
		WhiteListServer,
		ShowCardPayments,
		SubComisReport,
		ExtendedFilterCombo,
		PrintIncass,
		ManagePrivateCabinet,
		GenerateSendKeys,
		CopyProfileFrom,
		AnalizeSubcomis,
		GateThreshold,
		UseParentMoney,
		PgpReports,
		SubdealerServices,
		PgpTasks,
		ExtendedFilterGroups,
		MultyCurrency,
		ViewProfilePermissions,
		CoinComission,
		DeviceErrors,
		TerminalAmountDetails,
		ProfileSearch,
		UploadingFilesToServer,
		ImportPayments,
		ShowKioskver,
		ShowProtocolValidatorfirmwareIp,
		OperatorsProfileSearch,
		UseTerminalScreenshots,
		SendProfileAdvertLater,
		SendUpdateLater,
		CoordinatorGroupModify,
		AssignCoordinatorLater,
		Modules,
		TerminalCounters,
		LastCardTransactionTime,
		ShowEuroId,
		PaymentLimits,
		ShowSenderCardNumber,
		ShowIncassCasseteId,
		ShowIccid,
		ShowBillRejectCounter,
		SMSAdvertPrivatecabinet,
		TerminalsWorkTime,
		SchedulerSearch,
		ProcessCheatedPayments,
		MassProfileModifying,
		ImportXlsRegistry,
		ClaimsPayments,
		Rounding,
		ShowFullMonitoringAmountForDay,
		Taxes,
		FixComissionRestrict,
		Priorities,
		ShowFictiveAddComission,
		AllowKladrLoading,
		ShowInterface,
		AllowTaxes,
		AllowAgentComission,
		AllowHttps,
		CardModule,
		IncassCheque,
		SafeKeySend,
		TrafficStatistics,
		TimeSynchronization,
		ReceiveTerminalInfo,
		PaybackStatistics,
		IndentifyTechnician,
		CreatingTerminalEvents,
		MetroSpb,
		ImageDownload,
		SimOperatorInfo,
		ShowFiscalMode,
		FiscalReports,
		OnlineCheckConditions,
		AutoSoftUpdate,
		CoinAcceptor,
		FolderSync,
		WhiteList,
		ProcessSuspiciousPayment,
		ReturnPayments
	}
}

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
	/// <summary>
	/// The values start at 1, so 0 is never a defined command. They then count up by position,
	/// giving FileSend 2 and ReturnPreprocessingPayment 48. New members only keep earlier numbers
	/// if they are appended at the end.
	/// </summary>
	public enum CommandId
	{
		Reboot = 1,
		FileSend,
		RequestConfigs,
		CancelPayment,
		RequestLogs,
		TerminalIsNotRegistered,
		FileSend2,
		ResurrectPayment,
		CancelPreprocessingPayment,
		ResurrectPreprocessingPayment,
		UpdateConfigProfile,
		UpdateOperatorsProfile,
		ShutDown,
		Block,
		Unblock,
		HandbillPayment,
		HandbillPreprocessingPayment,
		UpdateKeys,
		SendMessage,
		AcceptUpdateKeys,
		Error,
		RebootServer,
		DeleteDevice,
		RetryPayment,
		CreatePreprocessingPayment,
		RequestTermInfo,
		RetryAllPayments,
		CancelPreprocessingPaymentPS,
		RequestConfigXml,
		RefundPayment,
		RefundPreprocessingPayment,
		ResignFiles,
		UpdateAdvertsProfile,
		UpdateWhiteList,
		ResetCaptureCardCounter,
		GenerateAndSendKeys,
		ResetEKLZCounter,
		ConfirmImportedPayments,
		RequestScreenshot,
		EnableValidatorHighSecurity,
		DisableValidatorHighSecurity,
		RebootSW,
		ResetCheatedCounter,
		UpdateAdvertsTopProfile,
		ClaimsPayments,
		FiscalPayment,
		UpdatePriorities,
		ReturnPreprocessingPayment
	}
	
	/// <summary>
	/// The values start at 1, so the default value 0 is not a defined action.
	/// </summary>
	public enum ModesCacheActionId
	{
		TerminalUpdated = 1,
		RemoveSubdealer,
		ReloadGateProfiles,
		ReloadCoordinators,
		ReloadRestrictionsBySubdealer,
		ReloadRestrictionsByRestrictionId,
		ReloadOperators,
		ReloadGateways,
		ReloadCoordinatorProfile,
		RestartScheduler,
		PrivateCabinetProfileChanged,
		ServerFilesUpdated,
		RemoveGateway,
		TerminalFlagsUpdated,
		BlackListUpdated
	}

	/// <summary>
	/// Profiles is pinned at 100, so it stays apart from the running sequence 0 to 10. New members
	/// in that sequence cannot reach it unless more than 89 are added.
	/// </summary>
	public enum ObjectId
	{
		Terminals=0,
		Subdealers,
		Accounts,
		Payments,
		TerminalErrors,
		AutoDepositSystem,
		Operators,
		Incassations,
		PriviateCabinet,
		ExtendedFilter,
		OperatorsProfile,
        Profiles = 100
	}

    /// <summary>
    /// The values start at 1, as in CommandId, so 0 stays undefined.
    /// </summary>
    public enum ApplyLaterCommandId
    {
        AssignSubcom = 1,
        RequestConfigs,
        SendProfile,
        ExecuteSmsAdvert,
        StopSmsAdvert,
        AssignAndSendProfile,
        AssignAndSendAdvertProfile,
        SendUpdate,
        AssignCoordinator
    }

	public enum FilterFieldType
	{
		Normal=0,
		Date,
		String,
		Enum,
		Number
	}

	public enum ActionId
	{
		Delete=1,
		Add,
		Modify,
		Block,
		UnBlock,
		AddDeposit,
		PayDepositToVirtual,
		PayDepositToSubdealer
	}

	/// <summary>
	/// The values start at 1 (Xlsx 1, Excel 2, Csv 3), so 0 is not a valid index.
	/// </summary>
	public enum ExportFilterIndex
	{
		Xlsx = 1,
		Excel,
		Csv
	}

	/// <summary>
	/// These values are explicit and have gaps, so no member can be moved or renumbered without
	/// changing its value.
	/// </summary>
	public enum TerminalFeatures
	{
		TerminalLexim=1,
		TerminalLcom,
		IncassCheque,
		FlashDetails,
		RestartKiosk,
		TerminalPrinterLeftMargin,
		TerminalScanner,
		PaybackOnCheque,
		TerminalPrinterOutSpeed,
		TerminalSkylinkModemReboot,
		TerminalUps,
		TouchscreenTest,
		PrintOldCheques,
		RetryAllPayments,
		/// <summary>
		/// The explicit 17 leaves 15 and 16 unused. Before it, RetryAllPayments gets 14 by counting
		/// from 1.
		/// </summary>
		SafeKeySend=17,
		TrafficStatistics,
		/// <summary>
		/// The explicit 20 skips 19. The implicit values after it are ReceiveTerminalInfo 21 and
		/// PaybackStatistics 22.
		/// </summary>
		TimeSynchronization=20,
		ReceiveTerminalInfo,
		PaybackStatistics,
		/// <summary>
		/// This leaves 23 unused. CreatingTerminalEvents is 25 and GprsRevision is 26.
		/// </summary>
		IndentifyTechnician=24,
		CreatingTerminalEvents,
		GprsRevision,
		MetroSpb=47,
		WhiteList=54,
		PrinterFontSize=55,
		ResetHopper=60,
		ImageDownload=68,
		SimOperatorInfo=111,
		PrintFiscal1=123,
		PrintFiscal1Yarus,
		/// <summary>
		/// After the jump to 127, the implicit values are YotaInternet 128, ShowFiscalMode 129 and
		/// IgnoreMinAmount 130. This leaves 131 unused before FiscalReports.
		/// </summary>
		AdvertCounters=127,
		YotaInternet,
		ShowFiscalMode,
		IgnoreMinAmount,
		FiscalReports=132,
		OnlineCheckConditions=140,
		AutoSoftUpdate=142,
		BlockTime=146,
		ValidatorTest=150,
		/// <summary>
		/// This is implicitly 151, one after ValidatorTest.
		/// </summary>
		CoinAcceptor,
		DisableCcnetcoins=165,
		/// <summary>
		/// This is implicitly 166.
		/// </summary>
		UseChainpayments,
		FolderSync=196
	}
}

namespace ReportsConstructor
{
	public enum ReportType
	{
		Preprocessing=1,
		Payments,
		Incassations,
		Statistics,
		Subdealers,
		Subrewards,
		Terminals,
		Commands,
		ConfigDiff,
		Settlement,
		Resurrect,
		Events,
		Profiles,
		TerminalsHistory,
		Balances,
		Summary,
		TerminalsWork,
		StoredProc,
		TermInfoXml,
		PreprocessingWithAgentComission,
		PreprocessingReturned
	}
	
	/// <summary>
	/// None is 0, so a field that is never set defaults to no sorting.
	/// </summary>
	public enum SortDirection
	{
		None=0,
		Descending,
		Ascending
	}
	
	public enum SortType
	{
		String=0,
		Num
	}
	
	public enum SortData
	{
		RowData=0,
		RowCaption
	}

	/// <summary>
	/// No value is given, so SQL is 0 and is the default for an unset field.
	/// </summary>
	public enum ExecuteReport
	{
		SQL,
		ConfigDifferencies,
		TermInfoXml
	}
}
