/*
 * Maps the shared ClientPermissions, ClientPermissions2, TerminalFlag, HeartbeatStatus,
 * SubdealerFlag and Feature values onto the names the monitoring client uses. Permission bits
 * become long constants for mask tests, and the terminal, subdealer and feature values become
 * small enums. Several members are aliases that take the same underlying value as another member,
 * so setting or testing one name is the same as setting or testing the other. The remaining enums
 * hold fixed stored codes and image-list indices, whose numbers have to match the stored data and
 * the order in which the main form adds its images.
 */
using Elvilix.PaymentProcessing.Features;

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
	/// <summary>
	/// The bits of ClientPermissions as long masks, for testing Client.Permissions with
	/// (mask &amp; flag) &gt; 0.
	/// SetBlackList has no bit in either word, so it is never granted.
	/// </summary>
	public static class PermissionFlags
	{
		/// <summary>
		/// Each value is a const, so it is copied into every assembly that uses it when that
		/// assembly is compiled. A changed ClientPermissions bit therefore reaches callers only
		/// after they are rebuilt. The (mask &amp; flag) &gt; 0 test holds for bits below the sign
		/// bit of long: a flag of 1L &lt;&lt; 63 makes the product negative, and the test reads it
		/// as not granted.
		/// </summary>
		public const long AddSubdealer = (long)ClientPermissions.CanAddSubdealer;
		public const long AddTerminals = (long)ClientPermissions.CanAddTerminal;
		public const long AdminGroup = (long)ClientPermissions.AdminGroup;
		public const long BeWebServer = (long)ClientPermissions.CanBeWebServer;
		public const long BlockPreproc = (long)ClientPermissions.CanBlockPreproc;
		public const long CancelPayments = (long)ClientPermissions.CanCancelPayments;
		public const long CreatePayments = (long)ClientPermissions.CanCreatePayments;
		public const long DeleteSubdealer = (long)ClientPermissions.CanDeleteSubdealer;
		public const long DeleteTerminals = (long)ClientPermissions.CanDeleteTerminal;
		public const long GetEventsReport = (long)ClientPermissions.CanGetEventsReport;
		public const long GetReportsOnline = (long)ClientPermissions.CanGetReportsOnline;
		public const long ManageAccess = (long)ClientPermissions.CanManageAccessType;
		public const long ManageAccounts = (long)ClientPermissions.CanManageAccounts;
		public const long ManageKeys = (long)ClientPermissions.CanManageKeys;
		public const long ManageNews = (long)ClientPermissions.CanManageNews;
		public const long ManageReports = (long)ClientPermissions.CanManageReports;
		public const long ManageSubdealers = (long)ClientPermissions.CanManageSubdealers;
		public const long ModifySubComiss = (long)ClientPermissions.CanModifySubComiss;
		public const long ModifySubCoord = (long)ClientPermissions.CanModifySubCoord;
		public const long ModifySubGate = (long)ClientPermissions.CanModifySubGate;
		public const long ModifySubLimit = (long)ClientPermissions.CanModifySubLimit;
		public const long ModifySubLogin = (long)ClientPermissions.CanModifySubLogin;
		public const long ModifySubName = (long)ClientPermissions.CanModifySubName;
		public const long ModifySubRestricts = (long)ClientPermissions.CanModifySubRestricts;
		public const long ModifySubVirtual = (long)ClientPermissions.CanModifySubVirtual;
		public const long ModifyTermLimit = (long)ClientPermissions.CanModifyTermLimit;
		public const long ModifyTermText = (long)ClientPermissions.CanModifyTermText;
		public const long ModifyTerminal = (long)ClientPermissions.CanModifyTerminal;
		public const long PaymentsCancelPS = (long)ClientPermissions.CanPaymentsCancelPS;
		public const long PaymentsHandbill = (long)ClientPermissions.CanPaymentsHandbill;
		public const long PaymentsResurrect = (long)ClientPermissions.CanPaymentsResurrect;
		public const long PaymentsRetry = (long)ClientPermissions.CanPaymentsRetry;
		public const long PerformCommands = (long)ClientPermissions.CanPerformCommands;
		public const long RecurrentComissionAmount = (long)ClientPermissions.CanResurComissionAmount;
		public const long RecurrentComissionOperator = (long)ClientPermissions.CanResurComissionOperator;
		public const long RecurrentComissionProfile = (long)ClientPermissions.CanResurComissionProfile;
		public const long RefundPayment = (long)ClientPermissions.CanRefundPayments;
		public const long RestartBlock = (long)ClientPermissions.CanRestartBlock;
		public const long SeizeSubTerminals = (long)ClientPermissions.CanSeizeSubTerminals;
		/// <summary>
		/// Any mask ANDed with 0 gives 0, so even a mask of -1 (every bit set) tests false here.
		/// ORing SetBlackList into a mask leaves the mask unchanged.
		/// </summary>
		public const long SetBlackList = 0;
		public const long SetComissions = (long)ClientPermissions.CanSetComissions;
		public const long SetConfigServers = (long)ClientPermissions.CanSetConfigServers;
		public const long SetConfigTickets = (long)ClientPermissions.CanSetConfigTickets;
		public const long SetConfigs = (long)ClientPermissions.CanSetConfigs;
		public const long SetCoordinators = (long)ClientPermissions.CanSetCoordinators;
		public const long SetGateProfiles = (long)ClientPermissions.CanSetGateProfiles;
		public const long SetMenuXML = (long)ClientPermissions.CanSetMenuXml;
		public const long SetMenus = (long)ClientPermissions.CanSetMenus;
		public const long SetOperRestrictions = (long)ClientPermissions.CanSetOperRestrictions;
		public const long SetOperTemplates = (long)ClientPermissions.CanSetOperTemplates;
		public const long SetOperators = (long)ClientPermissions.CanSetOperators;
		public const long SetRoles = (long)ClientPermissions.CanSetRoles;
		public const long SetSubdealerComis = (long)ClientPermissions.CanSetSubdealerComis;
		public const long SetTickets = (long)ClientPermissions.CanSetTickets;
		public const long ViewAllReports = (long)ClientPermissions.CanViewAllReports;
		public const long ViewAllTerminals = (long)ClientPermissions.CanViewAllTerminals;
		public const long ViewBoth = (long)ClientPermissions.CanViewBoth;
		public const long ViewIncassations = (long)ClientPermissions.CanViewIncassations;
		public const long ViewPayments = (long)ClientPermissions.CanViewPayments;
		public const long ViewPreprocessing = (long)ClientPermissions.CanViewPreprocessing;
		public const long ViewReports = (long)ClientPermissions.CanViewReports;
		public const long ViewSubdealers = (long)ClientPermissions.CanViewSubdealers;
		public const long ViewTerminals = (long)ClientPermissions.CanViewTerminals;
	}

	/// <summary>
	/// The bits of ClientPermissions2 as long masks, for testing Client.Permissions2.
	/// </summary>
	public static class PermissionFlags2
	{
		/// <summary>
		/// These values only mean something when tested against Client.Permissions2. Tested against
		/// Client.Permissions, a value from this class checks whichever ClientPermissions bit
		/// happens to have the same number.
		/// </summary>
		public const long RestartBlockOne = (long)ClientPermissions2.CanRestartBlockOne;
		public const long ClaimsPayments = (long)ClientPermissions2.CanClaimsPayments;
		public const long FixComissionRestrict = (long)ClientPermissions2.CanFixComissionRestrict;
		public const long GetConfigsTermInfoLogs = (long)ClientPermissions2.CanGetConfigsTermInfoLogs;
		public const long HeaderContextMenu = (long)ClientPermissions2.CanHeaderContextMenu;
		public const long HideCommandButton = (long)ClientPermissions2.CanHideCommandButton;
		public const long ImportXlsRegistry = (long)ClientPermissions2.CanImportXlsRegistry;
		public const long IncassationsSettings = (long)ClientPermissions2.CanIncassationsSettings;
		public const long ManageTasks = (long)ClientPermissions2.CanManageTasks;
		public const long MassModifyProfile = (long)ClientPermissions2.CanMassModifyProfiles;
		public const long ModifyAccountCredit = (long)ClientPermissions2.CanModifyAccountCredit;
		public const long ModifyAgentComission = (long)ClientPermissions2.CanModifyAgentComission;
		public const long ModifyPhoneWhiteList = (long)ClientPermissions2.CanModifyPhoneWhiteList;
		public const long ModifySubComisRestricts = (long)ClientPermissions2.CanModifySubComisRestricts;
		public const long ModifyTermWhiteList = (long)ClientPermissions2.CanModifyTermWhiteList;
		public const long ModifyTerminalRent = (long)ClientPermissions2.CanModifyTerminalRent;
		public const long PaymentsRetryS120 = (long)ClientPermissions2.CanPaymentsRetryStatus120;
		public const long PaymentsRetryS122 = (long)ClientPermissions2.PaymentsRetryStatus122;
		public const long PrintIncassations = (long)ClientPermissions2.CanPrintIncassations;
		public const long ReklamaSendFlash = (long)ClientPermissions2.CanReklamaSendFlash;
		public const long ReklamaSmsAdvert = (long)ClientPermissions2.CanReklamaSmsAdvert;
		public const long ResurrectCard = (long)ClientPermissions2.CanResurrectCard;
		public const long ResurrectOldPayments = (long)ClientPermissions2.CanResurrectOldPayments;
		public const long RetryAllPayments = (long)ClientPermissions2.CanRetryAllPayments;
		public const long ReturnPayment = (long)ClientPermissions2.ReturnPayments;
		public const long SaveGateProfiles = (long)ClientPermissions2.CanSaveGateProfiles;
		public const long SeizeSubGateways = (long)ClientPermissions2.CanSeizeSubGateways;
		public const long SendConfigsUpdates = (long)ClientPermissions2.CanSendConfigsUpdates;
		public const long SendProfileWhiteListAdvert = (long)ClientPermissions2.CanSendProfileWhiteListAdvert;
		public const long SetAdverts = (long)ClientPermissions2.CanSetAdverts;
		public const long SetClaimsPaymentStatus = (long)ClientPermissions2.CanSetClaimsPaymentStatus;
		public const long SetComisRestrictions = (long)ClientPermissions2.CanSetComisRestrictions;
		public const long SetExtraMenus = (long)ClientPermissions2.CanSetExtraMenus;
		public const long SetGateProfilesVirtual = (long)ClientPermissions2.CanSetGateProfilesVirtual;
		public const long SetPaymentLimits = (long)ClientPermissions2.CanSetPaymentLimits;
		public const long SetTaxes = (long)ClientPermissions2.CanSetTaxes;
		public const long SubdealerDeposit = (long)ClientPermissions2.CanSubdealerDeposit;
		public const long ViewAdverts = (long)ClientPermissions2.CanViewAdverts;
		public const long ViewComisRestrictions = (long)ClientPermissions2.CanViewComisRestrictions;
		public const long ViewComissions = (long)ClientPermissions2.CanViewComissions;
		public const long ViewConfigs = (long)ClientPermissions2.CanViewConfigs;
		public const long ViewCoordinators = (long)ClientPermissions2.CanViewCoordinators;
		public const long ViewDeviceErrors = (long)ClientPermissions2.CanViewDeviceErrors;
		public const long ViewExtraMenus = (long)ClientPermissions2.CanViewExtraMenus;
		public const long ViewFiscalReports = (long)ClientPermissions2.CanViewFiscalReports;
		public const long ViewGateNames = (long)ClientPermissions2.CanViewGateNames;
		public const long ViewGateProfiles = (long)ClientPermissions2.CanViewGateProfiles;
		public const long ViewMenus = (long)ClientPermissions2.CanViewMenus;
		public const long ViewOperRestrictions = (long)ClientPermissions2.CanViewOperRestrictions;
		public const long ViewOperators = (long)ClientPermissions2.CanViewOperators;
		public const long ViewPaymentLimits = (long)ClientPermissions2.CanViewPaymentLimits;
		public const long ViewPrivateCabinet = (long)ClientPermissions2.CanViewPrivateCabinet;
		public const long ViewRoles = (long)ClientPermissions2.CanViewRoles;
		public const long ViewSubdealerBalances = (long)ClientPermissions2.CanViewSubdealerBalances;
		public const long ViewSubdealerComis = (long)ClientPermissions2.CanViewSubdealerComis;
		public const long ViewTerminalPasswords = (long)ClientPermissions2.CanViewTerminalPasswords;
		public const long ViewTickets = (long)ClientPermissions2.CanViewTickets;
	}

	/// <summary>
	/// TerminalFlag bits under the names the terminal tables use.
	/// </summary>
	public enum TerminalFlags
	{
		/// <summary>
		/// The members are TerminalFlag bits, so test a terminal's flags value with &amp; for each
		/// bit rather than with ==, because the value may hold other bits too.
		/// </summary>
		Deleted = TerminalFlag.Deleted,
		CheatedPaymentsBlock = TerminalFlag.BlockCheatedPayments,
		BlockPreprocessing = TerminalFlag.PreprocessBlock,
		CheckUpdateForbidden = TerminalFlag.UpdateDisabled,
		// the tasks menu offers "unblock" and "update on" for terminals that have these bits
		AllowOnlyValidatedBanknotes = TerminalFlag.BlockCheatedPayments,
		/// <summary>
		/// Same value as CheckUpdateForbidden, so setting or clearing either name changes the same
		/// bit.
		/// </summary>
		CanSetAddressableProperty = TerminalFlag.UpdateDisabled
	}

	/// <summary>
	/// Gives two of the TerminalFlags bits a second name: IsDeleted equals Deleted, and
	/// DisableBlockServerFunction equals BlockPreprocessing. Both enums therefore test the same
	/// flags value.
	/// </summary>
	public enum TerminalBehaviorFlags
	{
		IsDeleted = TerminalFlag.Deleted,
		DisableBlockServerFunction = TerminalFlag.PreprocessBlock
	}

	public enum TerminalTypes
	{
		/// <summary>
		/// Only VIRTUAL has a name here. Any other TerminalType value cast to this enum keeps its
		/// number but has no name.
		/// </summary>
		Virtual = TerminalType.VIRTUAL
	}

	/// <summary>
	/// HeartbeatStatus bits of the terminal's Status column.
	/// </summary>
	public enum TerminalStatus
	{
		/// <summary>
		/// The Status column can carry several HeartbeatStatus bits at once, and
		/// GetHeartbeatStatusText lists each set bit. Test Blocked with &amp; rather than ==.
		/// </summary>
		Blocked = HeartbeatStatus.TerminalBlocked
	}

	public enum SubdealerFlags
	{
		AllowOnlyFiscalPayments = SubdealerFlag.OnlyFiscalPayments,
		/// <summary>
		/// IsLockedForWork and TerminalControl_SubLocked are both SubdealerFlag.LOCKED, so a
		/// subdealer locked under one name is locked under the other.
		/// </summary>
		IsLockedForWork = SubdealerFlag.LOCKED,
		TerminalControl_SubLocked = SubdealerFlag.LOCKED
	}

	/// <summary>
	/// Bits of an account's Permissions column.
	/// </summary>
	public enum AccessLevel : long
	{
		/// <summary>
		/// These members have the same values as PermissionFlags.ViewAllTerminals and
		/// PermissionFlags.ManageAccess, so either form tests the same Permissions column. The long
		/// base matches the width of the PermissionFlags masks.
		/// </summary>
		View_all_terminals = ClientPermissions.CanViewAllTerminals,
		Control_terminals_access = ClientPermissions.CanManageAccessType
	}

	/// <summary>
	/// Values of the Sign column of a record.
	/// </summary>
	public static class DbCommonFields
	{
		/// <summary>
		/// The numbers are the ones stored in the column, so they must not be renumbered. 0 has no
		/// name: a record holding 0 gives false from Enum.IsDefined and "0" from ToString.
		/// </summary>
		public enum Sign
		{
			WorkInProgress = 1,
			Committed_with_errors = 2,
			Automatic = 3
		}
	}

	/// <summary>
	/// Names only one status code. Any other status cast to this type keeps its number without a
	/// name, so compare it with == against DelayedPayment.
	/// </summary>
	public enum PaymentStatus
	{
		/// <summary>
		/// An imported payment that waits for its confirmation.
		/// </summary>
		DelayedPayment = 113
	}

	/// <summary>
	/// Features that allow importing payments and confirming the imported ones.
	/// </summary>
	public enum HandbillProc
	{
		/// <summary>
		/// Import and Confirm are two different Feature values, so a check for one says nothing
		/// about the other.
		/// </summary>
		Import = Feature.ImportPayments,
		Confirm = Feature.EditImportedPayments
	}

	/// <summary>
	/// This enum and ClientViewFeatures are based on long, while HandbillProc keeps the default int
	/// base.
	/// </summary>
	public enum ClientFeatures : long
	{
		GlobalSearch = Feature.ProfileSearch
	}

	public enum ClientViewFeatures : long
	{
		TaxesReportGlobalView = Feature.Taxes
	}

	/// <summary>
	/// Error codes of device events that report no error.
	/// </summary>
	public enum EventCode
	{
		/// <summary>
		/// Both codes mean the device works normally, so a test for an error event has to exclude
		/// both 0 and 1, not only 0.
		/// </summary>
		NORMAL_OPERATION = 0,
		DEVICE_INITIALIZED = 1
	}

	/// <summary>
	/// Indices of the terminal table's device icons in the client's image list (in the order the
	/// main form adds its images).
	/// </summary>
	public enum DeviceIcon
	{
		/// <summary>
		/// The indices depend on the order in which the main form adds its images. Inserting one
		/// image at the front moves every image up by one, so index 3 (Printer) would then show
		/// what used to be the TwoMonitors image.
		/// </summary>
		Monitor = 0,
		LightBox = 1,
		TwoMonitors = 2,
		Printer = 3,
		EPSON_TM88V = 4,
		EPSON_TM_P80 = 5,
		/// <summary>
		/// RowIcon uses the same image list, so the numbers in the two enums must not overlap. Here
		/// 7 to 11 belong to RowIcon, while 6 and 14 have no name in either enum.
		/// </summary>
		FILE_XCHANGE = 12,
		FILE_XCHANGE_GRAY = 13
	}

	/// <summary>
	/// Indices of the terminal table's state icons in the client's image list (in the order the
	/// main form adds its images); 62 onwards follow the images the list has now.
	/// </summary>
	public enum RowIcon
	{
		/// <summary>
		/// RECEIVE1 to RECEIVE5 are consecutive (7 to 11), so RECEIVEn sits at index 6 + n.
		/// </summary>
		RECEIVE1 = 7,
		RECEIVE2 = 8,
		RECEIVE3 = 9,
		RECEIVE4 = 10,
		RECEIVE5 = 11,
		CARDS = 15,
		/// <summary>
		/// ACTIVE to NOT_ENOUGH_CHANGE run from 62 to 68 with no gap, so removing any image before
		/// index 62 shifts all seven.
		/// </summary>
		ACTIVE = 62,
		SECONDARY = 63,
		INITIALIZING = 64,
		DEMO_TERMINAL = 65,
		IN_SERVICE = 66,
		CARDLESS = 67,
		NOT_ENOUGH_CHANGE = 68
	}
}
