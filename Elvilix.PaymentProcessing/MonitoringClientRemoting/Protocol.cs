/*
 * Defines the numeric codes the monitoring client and server share: two 64-bit permission masks,
 * command ids and statuses, device, heartbeat and gateway codes, transaction and card payment
 * kinds, filter rules, and one anti-fraud rule record. There are no methods and no shared state,
 * so no call order applies; the contract is the number behind each name. Many enums end with alias
 * names that reuse an earlier member's value, and both permission enums bind dozens of names to 0.
 * The enums made of power-of-two members are meant to be combined with | and read with &, although
 * none carries the [Flags] attribute, which changes what ToString prints for combined values.
 */
using System;
using System.Security.Cryptography;
using Elvilix.PaymentProcessing.Features;

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
	/// <summary>
	/// Numbered 0 to 2; Normeno is 0, so it is the value of any field of this type that was never
	/// assigned.
	/// </summary>
	[Serializable]
	public enum AccountKeyType
	{
		Normeno = 0,
		EToken = 1,
		RSA = 2
	}

    /// <summary>
    /// Second 64-bit permission mask with one right per bit, from 2^0 to 2^61, read with (mask
    /// &amp; right) != 0. Without [Flags], ToString on a mask holding two rights, e.g. 0x3
    /// (CanViewGateNames plus CanReklamaSendFlash), prints "3" instead of names, and on a single
    /// bit it prints whichever of the names sharing that value the runtime picks.
    /// </summary>
    public enum ClientPermissions2 : long
    {
        CanViewGateNames = 0x1, //2^0
        CanReklamaSendFlash = 0x2, //2^1
        CanReklamaSmsAdvert = 0x4, //2^2

        CanViewTerminalPasswords = 0x8, //2^3
        CanViewSubdealerBalances = 0x10, //2^4
        CanSubdealerDeposit = 0x20, //2^5

        CanSetComisRestrictions = 0x40, //2^6
        CanModifySubComisRestricts = 0x80, //2^7

        CanSeizeSubGateways = 0x100, //2^8

        CanSaveGateProfiles = 0x200, //2^9

        CanViewAllTasks = 0x400, //2^10
        CanManageTasks = 0x800, //2^11
        
        CanSetAdverts = 0x1000, //2^12
        CanSetGateProfilesVirtual = 0x2000, //2^13
 
        CanModifyAccountCredit = 0x4000, //2^14

        CanPaymentsNotFiscal = 0x8000,//2^15
        CanPaymentsFiscal = 0x10000, //2^16

        CanViewFiscalReports = 0x20000, //2^17

        CanPrintIncassations = 0x40000, //2^18
        CanIncassationsSettings = 0x80000,//2^19
        CanModifyTermWhiteList = 0x100000, //2^20

        CanSetExtraMenus = 0x200000,//2^21
        CanViewPrivateCabinet = 0x400000,//2^22
        CanViewAllPayments = 0x800000,  //2^23

        CanModifyTerminalRent = 0x1000000, //2^24

        CanViewOperators = 0x2000000,      //2^25
        CanViewConfigs = 0x4000000,        //2^26
        CanViewTickets = 0x8000000,        //2^27
        CanViewMenus = 0x10000000,          //2^28
        CanViewComissions = 0x20000000,     //2^29
        CanViewSubdealerComis = 0x40000000, //2^30
        /// <summary>
        /// 0x80000000 is a uint literal, so in this long-based enum it stays the positive value
        /// 2147483648; in an int-based enum the same literal would not compile.
        /// </summary>
        CanViewGateProfiles = 0x80000000,   //2^31
        /// <summary>
        /// From here on the bits lie above 32, so a mask variable cast to int keeps only its low 32
        /// bits; a mask holding only CanViewCoordinators becomes 0 after such a cast.
        /// </summary>
        CanViewCoordinators = 0x100000000,   //2^32
        CanViewRoles = 0x200000000,          //2^33
        CanViewOperRestrictions = 0x400000000,//2^34
        CanViewExtraMenus = 0x800000000,      //2^35
        CanViewExtraConfigs = 0x1000000000,    //2^36
        CanViewComisRestrictions = 0x2000000000,//2^37
        CanViewAdverts = 0x4000000000,         //2^38
        CanViewDeviceErrors = 0x8000000000,    //2^39
        CanResurrectCard = 0x10000000000,       //2^40
        CanSendProfileWhiteListAdvert = 0x20000000000, //2^41
        CanSendConfigsUpdates = 0x40000000000, //2^42
        CanGetConfigsTermInfoLogs = 0x80000000000, //2^43
        CanRetryAllPayments = 0x100000000000, //2^44
        CanResurrectOldPayments = 0x200000000000, //2^45
        CanViewPaymentLimits = 0x400000000000, //2^46
        CanSetPaymentLimits = 0x800000000000, //2^47
        CanPaymentsRetryStatus120 = 0x1000000000000, //2^48
        CanRestartBlockOne = 0x2000000000000, //2^49
        CanMassModifyProfiles = 0x4000000000000, //2^50
        CanImportXlsRegistry = 0x8000000000000, //2^51
        CanSetClaimsPaymentStatus = 0x10000000000000, //2^52
        CanClaimsPayments = 0x20000000000000, //2^53
        CanHeaderContextMenu = 0x40000000000000, //2^54
        CanHideCommandButton = 0x80000000000000, //2^55
        CanModifyAgentComission = 0x100000000000000, //2^56
        CanModifyPhoneWhiteList = 0x200000000000000, //2^57
        CanSetTaxes = 0x400000000000000, //2^58
        /// <summary>
        /// Bits 2^62 and 2^63 are still free; a new right goes into the next bit, and an existing
        /// bit must never be reused because saved masks would grant it silently.
        /// </summary>
        CanFixComissionRestrict = 0x800000000000000, //2^59
        /// <summary>
        /// These two rights have no Can prefix and no second name among the aliases below:
        /// 0x1000000000000000 is 2^60 and 0x2000000000000000 is 2^61. 2^63 is the sign bit of long,
        /// so 0x8000000000000000 is a ulong literal that does not convert to this base without an
        /// unchecked cast, and the mask would then read as negative.
        /// </summary>
        PaymentsRetryStatus122 = 0x1000000000000000, //2^60
        ReturnPayments = 0x2000000000000000, //2^61
        // names the client uses for the members above
        ViewGateNames = CanViewGateNames,
        ReklamaSmsAdvert = CanReklamaSmsAdvert,
        ReklamaSendFlash = CanReklamaSendFlash,
        ViewTerminalPasswords = CanViewTerminalPasswords,
        ModifyTerminalsWhiteListalt = CanModifyTermWhiteList,
        ViewSubdealerBalances = CanViewSubdealerBalances,
        SubdealerDeposit = CanSubdealerDeposit,
        SetComisRestrictions = CanSetComisRestrictions,
        SetAdverts = CanSetAdverts,
        SetExtraMenus = CanSetExtraMenus,
        ModifySubComisRestricts = CanModifySubComisRestricts,
        ModifyAgentComission = CanModifyAgentComission,
        ModifyPhoneWhiteList = CanModifyPhoneWhiteList,
        SeizeSubGateways = CanSeizeSubGateways,
        /// <summary>
        /// SetGatewaysTemplate maps to CanSaveGateProfiles (2^9), while ModifyGatewaysVirtual on
        /// the next line maps to CanSetGateProfilesVirtual (2^13); the alias names do not follow
        /// their targets' names.
        /// </summary>
        SetGatewaysTemplate = CanSaveGateProfiles,
        ModifyGatewaysVirtual = CanSetGateProfilesVirtual,
        ModifyAccountCredit = CanModifyAccountCredit,
        ManageTaks = CanManageTasks,
        ViewAllTaks = CanViewAllTasks,
        PaymentsFiscal = CanPaymentsFiscal,
        PaymentsNotFiscal = CanPaymentsNotFiscal,
        ViewFiscalReports = CanViewFiscalReports,
        IncassationsPrint = CanPrintIncassations,
        ViewIncassationConfig = CanIncassationsSettings,
        PrivateCabinet = CanViewPrivateCabinet,
        ViewAllPayments = CanViewAllPayments,
        ModifyTerminalRent = CanModifyTerminalRent,
        ViewOperators = CanViewOperators,
        ViewConfigs = CanViewConfigs,
        ViewExtraConfigs = CanViewExtraConfigs,
        ViewMenus = CanViewMenus,
        ViewExtraMenus = CanViewExtraMenus,
        ViewTickets = CanViewTickets,
        ViewComissions = CanViewComissions,
        ViewSubdealerComis = CanViewSubdealerComis,
        ViewGateProfiles = CanViewGateProfiles,
        ViewCoordinators = CanViewCoordinators,
        ViewRoles = CanViewRoles,
        ViewOperRestrictions = CanViewOperRestrictions,
        ViewComisRestrictions = CanViewComisRestrictions,
        ViewAdverts = CanViewAdverts,
        ViewDeviceErrors = CanViewDeviceErrors,
        ResurrectCard = CanResurrectCard,
        SendProfileWhiteList = CanSendProfileWhiteListAdvert,
        SendConfigsUpdates = CanSendConfigsUpdates,
        GetConfigsTermInfoJournal = CanGetConfigsTermInfoLogs,
        RetryAllPayments = CanRetryAllPayments,
        ResurrectOldPayments = CanResurrectOldPayments,
        ViewPaymentLimits = CanViewPaymentLimits,
        SetPaymentLimits = CanSetPaymentLimits,
        /// <summary>
        /// PaymentsRetryStatus120 is 2^48 through its Can member, whereas PaymentsRetryStatus122
        /// above is its own bit 2^60; the two are separate rights.
        /// </summary>
        PaymentsRetryStatus120 = CanPaymentsRetryStatus120,
        RestartBlockOne = CanRestartBlockOne,
        MassModifyProfile = CanMassModifyProfiles,
        ImportXlsRegistry = CanImportXlsRegistry,
        SetClaimsPaymentStatus = CanSetClaimsPaymentStatus,
        ClaimsPayments = CanClaimsPayments,
        TerminalsContextContextMenu = CanHeaderContextMenu,
        HideCommandButton = CanHideCommandButton,
        FixComisRestrict = CanFixComissionRestrict,
        // rights the client knows that have no bit of their own in this mask: never granted
        AllowChangeManager = 0,
        AllowEditNewDealersDefaultTemplates = 0,
        AllowEditNotAssociatedTemplates = 0,
        AllowEditProfileSpecificOperatorMenu = 0,
        AllowEditProfileSpecificTemplates = 0,
        AllowsEditDealerSpecificOperatorMenu = 0,
        ManageCashboxes = 0,
        ManageDealerCredit = 0,
        ManageDynamicTerminalSettings = 0,
        ManageEncashment = 0,
        ManageFiscalReceipts = 0,
        ManageManagerAssignments = 0,
        ManageManagers = 0,
        ManageNationalPaySystemCards = 0,
        ManageNotifications = 0,
        ManageOperatorGroups = 0,
        ManageOperatorLimits = 0,
        ManagePaymentTemplates = 0,
        ManagePrizes = 0,
        ManageProfileTaxes = 0,
        ManageProfileWebSettings = 0,
        ManageTariffs = 0,
        ManageTemplatesForSubdealers = 0,
        ManageTerminalGroups = 0,
        ManageTerminalStatusesForSubdealers = 0,
        ManageUniqueOperatorGroupsForSubdealers = 0,
        ManageUsersForSubdealers = 0,
        ManageVouchers = 0,
        ManagerLogin = 0,
        RequirePasswordOnPrint = 0,
        RequirePasswordOnSearch = 0,
        SeeAllAccountantsReport = 0,
        UseAdministrativeWorkplaceForSubdealers = 0,
        UseDealerCLOutsideOperation = 0,
        UseMassSms = 0,
        UseProfileCLOutsideOperation = 0,
        UseQuittanceManagerForSubdealers = 0,
        ViewActionsForSubdealers = 0,
        ViewArchiveMaintenanceRequests = 0,
        ViewBalanceHistory = 0,
        ViewCashboxes = 0,
        ViewCommissionsForSubdealers = 0,
        ViewConfigHistory = 0,
        ViewDealLogReportForSubdealers = 0,
        ViewHeartbeatReportForSubdealers = 0,
        ViewJournalBetaVersion = 0,
        ViewMigrationLogForSubdealers = 0,
        ViewOperationsPlanForSubdealers = 0,
        ViewPixleProjectReport = 0,
        ViewRestrictionsLowBalanceLog = 0,
        ViewSubdealersList = 0,
        ViewSupersumQueuePayment = 0,
        ViewTerminalsMap = 0,
        ViewTransactionsReportForSubdealers = 0,
        /// <summary>
        /// A right moved out of this zero list needs a bit not used above; giving it a value
        /// already taken makes it the same right as that member.
        /// </summary>
        ViewVouchers = 0
    }
    
    
    //Описывает права доступа пользователя на server
    public enum ClientPermissions : long
    {
        /// <summary>
        /// First permission mask, independent of ClientPermissions2, so one bit position names
        /// different rights in the two enums: 0x8 is CanViewIncassations here and
        /// CanViewTerminalPasswords there. A mask must be read with the enum it was built from.
        /// </summary>
        CanSimpleOperations = 0x0001, //2^0
        CanViewTerminals = 0x0002, //2^1
        CanViewPayments = 0x0004, //2^2
        CanViewIncassations = 0x0008, //2^3
        CanPerformCommands = 0x0010, //2^4
        CanAddTerminal = 0x0020, //2^5
        CanDeleteTerminal = 0x0040, //2^6
        CanCancelPayments = 0x0080, //2^7
        CanViewAllTerminals = 0x0100, //2^8
        CanManageAccounts = 0x0200, //2^9
        CanManageSubdealers = 0x0400, //2^10
        CanViewPreprocessing = 0x0800, //2^11
        CanSetOperators = 0x1000, //2^12
        CanBeWebServer = 0x2000, //2^13
        CanSetGateProfiles = 0x4000, //2^14 - could modify terminals gate profiles
        AdminGroup = 0x8000, //2^15
        CanCreatePayments = 0x10000, //2^16
        CanModifyTerminal = 0x20000,//2^17
        CanModifyTermText = 0x40000,//2^18
        CanManageKeys = 0x80000,//2^19
        CanRestartBlock = 0x100000,//2^20 this mode can be used to skip execute claims
        //or restart terminals processing info
        CanSetCoordinators = 0x200000,//2^21
        CanSetRoles = 0x400000,//2^22
        CanViewSubdealers = 0x800000,//2^23
        CanAddSubdealer = 0x1000000,//2^24
        CanDeleteSubdealer = 0x2000000,//2^25
        CanModifySubLimit = 0x4000000,//2^26
        CanModifySubVirtual = 0x8000000,//2^27
        CanModifySubName = 0x10000000,//2^28
        CanSetSubdealerComis = 0x20000000,//2^29
        CanViewReports = 0x40000000,//2^30
        CanModifySubCoord = 0x80000000,//2^31
        CanModifySubGate = 0x100000000,//2^32
        CanModifySubComiss = 0x200000000,//2^33
        CanSeizeSubTerminals = 0x400000000,//2^34
        CanManageAccessType = 0x800000000,//2^35 allows client to modify hierarchy type
        CanManageReports = 0x1000000000,//2^36
        CanManageNews = 0x2000000000,//2^37
        CanGetEventsReport = 0x4000000000, //2^38
        CanGetReportsOnline = 0x8000000000,//2^39
        CanRefundPayments = 0x10000000000,//2^40
        CanBlockPreproc = 0x20000000000,//2^41
        CanViewAllReports = 0x40000000000,//2^42
        CanSetMenuXml = 0x80000000000,//2^43
        CanSetConfigs = 0x100000000000,//2^44
        CanSetMenus = 0x200000000000,//2^45
        CanSetComissions = 0x400000000000,//2^46
        CanSetTickets = 0x800000000000,//2^47
        CanSetOperTemplates = 0x1000000000000,//2^48
        CanModifyTermLimit = 0x2000000000000,//2^49
        CanSetOperRestrictions = 0x4000000000000, //2^50
        CanModifySubRestricts = 0x8000000000000, //2^51
        CanModifySubLogin = 0x10000000000000, //2^52
        CanPaymentsResurrect = 0x20000000000000, //2^53
        CanPaymentsRetry = 0x40000000000000, //2^54
        CanPaymentsHandbill = 0x80000000000000, //2^55
        CanPaymentsCancelPS = 0x100000000000000, //2^56
        CanResurComissionAmount = 0x200000000000000, //2^57
        CanResurComissionProfile = 0x400000000000000, //2^58
        CanResurComissionOperator = 0x800000000000000, //2^59
        CanViewBoth = 0x1000000000000000, //2^60
        /// <summary>
        /// 0x2000000000000000 is 2^61, and the next member takes 2^62, the highest positive bit of
        /// long; after it this enum has no positive bit left.
        /// </summary>
        CanSetConfigServers = 0x2000000000000000, //2^61.. Группа условий для настройки серверов в конфиге
        CanSetConfigTickets = 0x4000000000000000, // Группа условий для настройки билетов в конфиге
        // names the client uses for the members above
        SimpleOperations = CanSimpleOperations,
        ViewTerminals = CanViewTerminals,
        ModifyTerminalsAddNew = CanAddTerminal,
        ModifyTerminalsDelete = CanDeleteTerminal,
        ModifyTerminalsManageKeys = CanManageKeys,
        ModifyTerminalsText = CanModifyTermText,
        ModifyTerminalsParameters = CanModifyTerminal,
        ModifyTerminalsModifyLimits = CanModifyTermLimit,
        ModifyTerminalsCommands = CanPerformCommands,
        ModifyTerminalsRestartBlock = CanRestartBlock,
        ModifyTerminalsBlock = CanBlockPreproc,
        ViewPayments = CanViewPayments,
        ViewPreprocessing = CanViewPreprocessing,
        ViewBoth = CanViewBoth,
        PaymentsResurrect = CanPaymentsResurrect,
        ResurComissAmount = CanResurComissionAmount,
        ResurComissProfile = CanResurComissionProfile,
        ResurComissOperator = CanResurComissionOperator,
        PaymentsRetry = CanPaymentsRetry,
        PaymentsCancel = CanCancelPayments,
        PaymentsCreate = CanCreatePayments,
        PaymentsHandbill = CanPaymentsHandbill,
        PaymentsRefund = CanRefundPayments,
        PaymentsCancelPS = CanPaymentsCancelPS,
        ViewIncassations = CanViewIncassations,
        ViewSubdealers = CanViewSubdealers,
        ModifySubdealersAddNew = CanAddSubdealer,
        ModifySubdealersDelete = CanDeleteSubdealer,
        ModifySubdealersName = CanModifySubName,
        ModifySubdealersComisProfile = CanModifySubComiss,
        ModifySubdealersGateway = CanModifySubGate,
        ModifySubdealersCoord = CanModifySubCoord,
        ModifySubdealersRestricts = CanModifySubRestricts,
        ModifySubdealersLogin = CanModifySubLogin,
        ModifySubdealersSeize = CanSeizeSubTerminals,
        ModifySubdealersLimit = CanModifySubLimit,
        ModifySubdealersVirtualGw = CanModifySubVirtual,
        ModifyAccountsAccess = CanManageAccounts,
        /// <summary>
        /// ModifyAccountsOperTemplates maps to CanSetOperators (2^12), while
        /// ModifyAccountsAdminOperTemplates maps to CanSetOperTemplates (2^48); despite the similar
        /// names they are different bits.
        /// </summary>
        ModifyAccountsOperTemplates = CanSetOperators,
        ModifyAccountsAdminConfigs = CanSetConfigs,
        ModifyAccountsAdminConfigServers = CanSetConfigServers,
        ModifyAccountsAdminConfigTickets = CanSetConfigTickets,
        ModifyAccountsAdminMenuTemplates = CanSetMenus,
        ModifyAccountsAdminMenus = CanSetMenuXml,
        ModifyAccountsAdminTickets = CanSetTickets,
        ModifyAccountsAdminComissProfiles = CanSetComissions,
        ModifyAccountsAdminOperTemplates = CanSetOperTemplates,
        ModifyAccountsAdminSubComisProf = CanSetSubdealerComis,
        ModifyAccountsAdminGateProfiles = CanSetGateProfiles,
        ModifyAccountsAdminCoords = CanSetCoordinators,
        ModifyAccountsAdminRoles = CanSetRoles,
        ModifyAccountsAdminOperRestricts = CanSetOperRestrictions,
        ViewReports = CanViewReports,
        ViewReportEvents = CanGetEventsReport,
        ManageReports = CanManageReports,
        ViewReportsOnline = CanGetReportsOnline,
        ViewReportsGlobal = CanViewAllReports,
        ManageNews = CanManageNews,
        ViewAllTerminals = CanViewAllTerminals,
        /// <summary>
        /// ModifySubdealersAll is the single bit CanManageSubdealers (2^10); holding it does not
        /// set any of the separate ModifySubdealers bits above, e.g. (mask &amp;
        /// ModifySubdealersDelete) stays 0 unless 2^25 is set too.
        /// </summary>
        ModifySubdealersAll = CanManageSubdealers,
        /// <summary>
        /// ModifyAccounts is CanManageAccessType (2^35), not CanManageAccounts (2^9), which appears
        /// above as ModifyAccountsAccess.
        /// </summary>
        ModifyAccounts = CanManageAccessType,
        IsWebServer = CanBeWebServer,
        CanSetComis = CanSetComissions,
        RefundPayments = CanRefundPayments,
        SetComis = CanSetComissions,
        SetConfig = CanSetConfigs,
        SetMenu = CanSetMenus,
        SetOperTemp = CanSetOperTemplates,
        SetOperator = CanSetOperators,
        SetRole = CanSetRoles,
        // rights the client knows that have no bit in this mask (all 63 are taken): never granted
        AllowAccountsMgmt = 0,
        AllowAddAdverts = 0,
        AllowAnnouncements = 0,
        AllowAssignPermissions = 0,
        AllowAssignStaticRouting = 0,
        AllowAssignSubcommission = 0,
        AllowChangeBan = 0,
        AllowChangeFees = 0,
        AllowCopyTree = 0,
        AllowCopyUser = 0,
        AllowCreateProfileClone = 0,
        AllowCreateRootUser = 0,
        AllowDealerMigration = 0,
        AllowEditDealerSpecificTemplates = 0,
        AllowEditNotAssociatedOperatorsMenu = 0,
        AllowEditOperatorDealerAssignments = 0,
        AllowEditSelf = 0,
        AllowInformUser = 0,
        AllowManageCorporateCredit = 0,
        AllowManageRestrictions = 0,
        AllowManageUsers = 0,
        AllowMoveUser = 0,
        AllowRestrictPageControl = 0,
        AllowSaveComisRestrict = 0,
        AllowSaveTax = 0,
        AllowSaveTicket = 0,
        AllowSendConsoleCommands = 0,
        AllowSetAdvertMenu = 0,
        AllowSetAdvertOrderAccount = 0,
        AllowSetAdvertOrders = 0,
        AllowSetAdverts = 0,
        AllowSetOpTaxes = 0,
        AllowSetPermWithTemplates = 0,
        AllowSetTaxProfiles = 0,
        AllowShowIntrerf = 0,
        AllowShowTerminalsMoney = 0,
        AllowShowTicket = 0,
        AllowTerminalsControl = 0,
        AllowUseComisLists = 0,
        AllowUseComisRestrict = 0,
        CanReEmitAllFiscalReceipts = 0,
        DeleteRole = 0,
        DeleteUser = 0,
        LookUserPass = 0,
        ManageAccessToDynamicTerminals = 0,
        ManageAccessToMonitoring = 0,
        ManageAdvertisement = 0,
        ManageAvailabilityKeyboard = 0,
        ManageBasismainSource = 0,
        ManageCreationTerminals = 0,
        ManageForeignTerminals = 0,
        ManageGeneralSettings = 0,
        ManageGlobalSmsReceipt = 0,
        ManageMaintenanceTasks = 0,
        ManageOnlineCheckMenus = 0,
        ManageOperationsReportConfig = 0,
        ManageOperators = 0,
        ManagePaymentFlowParameters = 0,
        ManageProfileMaintenance = 0,
        ManageProfileParameters = 0,
        ManageProfileShops = 0,
        ManageProfiles = 0,
        ManageRoutingFourAndBeyond = 0,
        ManageSmsReceipt = 0,
        ManageTechnitianCard = 0,
        ManageTemplates = 0,
        ManageTerminalPermissions = 0,
        ManageTerminalRegistrationRequests = 0,
        ManageTerminalStatuses = 0,
        ManageTerminals = 0,
        ManageUniqueOperatorGroups = 0,
        ManageUsers = 0,
        QueryReports = 0,
        SaveOperator = 0,
        SetExtraMenu = 0,
        SetTax = 0,
        SetUser = 0,
        SetUserPass = 0,
        UseAdministrativeWorkplace = 0,
        UseQuittanceManager = 0,
        UseStatistics = 0,
        ViewActions = 0,
        ViewCommissions = 0,
        ViewDealLogReport = 0,
        ViewDealerCorporateCreditLog = 0,
        ViewHeartbeatReport = 0,
        ViewMigrationLog = 0,
        ViewOperationsPlan = 0,
        ViewOperatorRestrictionLog = 0,
        ViewProfileCorporateCreditLog = 0,
        ViewRestrictionsLowBalanceLog = 0,
        ViewStatisticsForAgents = 0,
        ViewTerminalCorporateCreditLog = 0,
        ViewTransactionsReport = 0,
        ViewUniqueGroupRestrictionLog = 0,
        ViewUserActivityLog = 0
    };


	/// <summary>
	/// Numbered apart from CommandID: RequestConfigs is 2 here and 3 there, and 8 is SendUpdate
	/// here but ResurrectPayment there, so casting one enum to the other by number changes the
	/// command. Numbering starts at 1, so default, 0, has no name.
	/// </summary>
	public enum ApplyLaterCommandID
	{
		AssignSubcom = 1,
		RequestConfigs = 2,
		SendProfile = 3,
		ExecuteSmsAdvert = 4,
		StopSmsAdvert = 5,
		AssignAndSendProfile = 6,
		AssignAndSendAdvertProfile = 7,
		SendUpdate = 8,
		AssignCoordinator = 9
	}

	#region  Block type
	/// <summary>
	/// Three exclusive choices rather than bits: Block | Unblock gives 3, which is no member.
	/// </summary>
	public enum BlockType
	{
		DoNothing = 0x00,
		Block = 0x01,
		Unblock = 0x02
	}
	#endregion

	#region Commands

	/// <summary>
	/// The numbers leave gaps (4 to 6, 8 to 49, 51 to 99, 101), so an integer from a gap cast to
	/// this type has no name and Enum.IsDefined reports false for it.
	/// </summary>
	public enum CommandStatus
	{
		Created = 0,
		Stopped = 1,
		Received = 2,
		InProcess = 3,
		Complete = 7,

		FileTransfer = 50, // Идёт передача файла

		Failed = 100,	//Не удалось выполнить команду
		Deleted = 102,	//Команда удалена
		AdvertAbortedForcefully = 103,
		AdvertCanceled = 104,
		AdvertCompleted = 105,
		AdvertInProgress = 106,
		CancelReceivedByTerminal = 107,
		Canceled = 108,
		CommandQueued = 109,
		CompleteLock = 110,
		Critical = 111,
		Expired = 112,
		Finish = 113,
		Inactive = 114,
		Memorized = 115,
		Prepared = 116,
		ReadyToRun = 117,
		Running = 118,
		Undefined = 119,
		Unknown = 120,
		Unqueued = 121,
		Wait = 122,
		WaitingLockList = 123,
		// names the client uses for the members above
		New = Created,
		Aborted = Stopped,
		ReceivedByTerminal = Received,
		Completed = Complete,
		Error = Failed,
		Delete = Deleted,
		DeletedByManager = Deleted

	}

	/// <summary>
	/// Ids 1 to 45 are explicit; every member after ClaimsPayments is numbered implicitly from 46,
	/// so cmid_collecting is 46, cmid_makepicture 57 and cmid_InAppEditConfig 66.
	/// </summary>
	public enum CommandID
	{
		Reboot = 1,
		FileSend = 2,
		RequestConfigs = 3,
		CancelPayment = 4,
		RequestLogs = 5,
		TerminalIsNotRegistered = 6,
		FileSend2 = 7,
		ResurrectPayment = 8,
		CancelPreprocessingPayment = 9,
		ResurrectPreprocessingPayment = 10,
		UpdateConfigProfile = 11,
		UpdateOperatorsProfile = 12,
		ShutDown = 13,
		Block = 14,
		Unblock = 15,
		HandbillPayment = 16,
		HandbillPreprocessingPayment = 17,
		UpdateKeys = 18,
		SendMessage = 19,
		AcceptUpdateKeys = 20,
		/// <summary>
		/// This is command id 21; CommandStatus.Error is a different value (100) in a different
		/// enum.
		/// </summary>
		Error = 21,
		RebootServer = 22,
		DeleteDevice = 23,
		RetryPayment = 24,
		CreatePreprocessingPayment = 25,
		RequestTermInfo = 26,
		RetryAllPayments = 27,
		CancelPreprocessingPaymentPS = 28,
		RequestConfigXml = 29,
		RefundPayment = 30,
		RefundPreprocessingPayment = 31,
		ResignFiles = 32,
		UpdateAdvertsProfile = 33, //Реклама
		UpdateWhiteList = 34,
		ResetCaptureCardCounter = 35,
		GenerateAndSendKeys = 36,
		ResetEKLZCounter = 37,
		ConfirmImportedPayments = 38,
		RequestScreenshot = 39,
		EnableValidatorHighSecurity = 40,
		DisableValidatorHighSecurity = 41,
		RebootSW = 42,
		ResetCheatedCounter = 43,
		UpdateAdvertsTopProfile = 44,
        ClaimsPayments=45,
		/// <summary>
		/// Inserting or removing a member in this implicit run shifts every later number, e.g. a
		/// new member placed right after ClaimsPayments would make cmid_collecting 47; a member
		/// appended after cmid_InAppEditConfig leaves existing numbers alone.
		/// </summary>
		cmid_collecting,
		cmid_deviceconfig,
		cmid_restoreconfig,
		cmid_chgpassword,
		cmid_upgrade,
		cmid_coupon,
		cmid_logcomplete,
		cmid_logdelete,
		cmid_cyb_encashment,
		cmid_cyb_openpayment,
		cmid_shcollections,
		cmid_makepicture,
		cmid_cyb_summary,
		cmid_cyb_shedule_config,
		cmid_aEraseCollection,
		cmid_IPasswdRead,
		cmid_IPasswdWrite,
		cmid_InAppDeviceControl,
		cmid_InAppEditRequest,
		cmid_InAppOpenCommand,
		cmid_InAppEditConfig
	}

	/// <summary>
	/// Группы статусов
	/// </summary>
	public enum CommandStatusGroup
	{
		/// <summary>
		/// These 0 to 2 select a group, not a status; ToExecute = 2 is unrelated to
		/// CommandStatus.Received, which is also 2.
		/// </summary>
		All = 0,
		AciveOnly = 1,
		ToExecute = 2
	}
	#endregion

    //Типы датчиков ошибок
    public enum EventDevice
    {
        /// <summary>
        /// Only Unknown has an explicit value; the rest count up from it, so Printer is 1,
        /// SimOperator 13, OTHER_DEVICE 23 and LAST 24. A device inserted anywhere before LAST
        /// renumbers every member after it, LAST included.
        /// </summary>
        Unknown = 0,
        Printer,
        Validator,
        Dog,
        Version,
        CardReader,
        Hopper,
        Interface,
        Terminal,
        Keyboard,
        TouchScreen,
        Updater,
        CryptLib,
        SimOperator,
        CoinAcceptor,
        CardReaderCL,
        CardDispenser,
        BarcodeScanner,
        NoteDispenser,
        CardReaderSPVoice,
        CoinPulseDispenser,
        POSTerminal,
        TaxController,
        OTHER_DEVICE,
        /// <summary>
        /// LAST is one past OTHER_DEVICE. The aliases after it have explicit values and do not move
        /// it, but a member added after them without a value would continue from NotesDispenser
        /// (18) and become 19, the same as CardReaderSPVoice.
        /// </summary>
        LAST,
        // names the client uses for the members above
        PRINTER = Printer,
        WatchDog = Dog,
        Revision = Version,
        SIM_CARD = SimOperator,
        NotesDispenser = NoteDispenser
    };

	//Состояние терминала
	public enum HeartbeatStatus
	{
		/// <summary>
		/// One condition per bit, 2^0 to 2^13, so a status can carry several at once, e.g. 0x000030
		/// is ValidatorError plus PrinterError; each is read with (status &amp; X) != 0. Without
		/// [Flags], ToString of 0x30 prints "48", and a status of 0 has no name.
		/// </summary>
		TerminalError = 0x000001,
		TerminalBlocked = 0x000002,
		WriteError = 0x000004,
		InternalBlock = 0x000008,
		ValidatorError = 0x000010,
		PrinterError = 0x000020,
		CardReaderError = 0x000040,
		HopperError = 0x000080,
		TerminalServiceMode = 0x000100,
		FiscalMode = 0x000200,
		ConnectionError = 0x000400,
		CurrencyAbsent = 0x000800,//Неустановлена текущая валюта
		KeysError = 0x001000, //Невалидные ключи
		ClientNotConnected = 0x002000,
		// names the client uses for the members above
		PrinterInFiscalMode = FiscalMode
	}

	//Флаги шлюзов
	public enum GatewayFlag
    {
        /// <summary>
        /// Bit 0x1 here, while the member of the same name in GatewayDataFlag is 0x4, so a value
        /// from one enum cast to the other changes meaning: GatewayDataFlag.NotUseVirtualAccount
        /// read as GatewayFlag is 4, which has no name.
        /// </summary>
        NotUseVirtualAccount = 0x1
    }

	/// <summary>
	/// Plain values, not bits: Terminals is 0 and cannot be tested with &amp;, and All is the
	/// ordinary value 3, with Template after it at 4. General, Subdealer and Account are second
	/// names for 0, 1 and 2.
	/// </summary>
	public enum ExtraInfoType
	{
		Terminals = 0,
		Subdealers = 1,
		Accounts = 2,
		All = 3,
		Template = 4,
		// names the client uses for the members above
		General = Terminals,
		Subdealer = Subdealers,
		Account = Accounts
	}

    /// <summary>
    /// Starts at 1, so default(ActionID), 0, has no name and matches none of the actions.
    /// </summary>
    public enum ActionID
    {
        Delete = 1,
        Add = 2,
        Modify = 3,
        Block = 4,
        UnBlock = 5,
        AddDeposit = 6,
        PayDepositToVirtual = 7,
        PayDepositToSubdealer = 8
    }

	/// <summary>
	/// Five independent bits, 0x1 to 0x10, so one gateway value can hold any mix of them, e.g. 0x0A
	/// is NoMoneySwitchGate plus AllPaymentsToThisGate; each is read with &amp;.
	/// </summary>
	public enum GatewayDataFlag
	{
		/// <summary>
		/// Разрешить установку приоритетов
		/// </summary>
		EnablePriorities = 0x1,
		/// <summary>
		/// Не переключать на резервный шлюз при отсутствии денег на терминале
		/// </summary>
		NoMoneySwitchGate = 0x2,
		/// <summary>
		/// Не использовать для всех субдеров данный шлюз - каждый субдилер настраивается индивидуально
		/// </summary>
		NotUseVirtualAccount = 0x4,
		/// <summary>
		/// Все платежи для всех шлюзов будут направлены на текущий шлюз
		/// </summary>
		AllPaymentsToThisGate = 0x8,
		/// <summary>
		/// Всегда маркировать инкассации, в которые входит платеж, данного шлюза для кредита в ППС
		/// </summary>
		ForceCredit = 0x10
	}

	//Тип поведения диаграммы
	public enum GraphicBehavior
	{ 
		/// <summary>
		/// Default is 0, so a field of this type never assigned takes it.
		/// </summary>
		Default = 0,
		ByTerminals = 1,
		ByOperators = 2
	}

	/// <summary>
	/// Three modes 0 to 2, each with two extra names: Add has PutAmount and AddSubAmount, Get has
	/// GetAmount and SetSubAmount, Convert has ConvertAmount and CrossRate. Parsing any of these
	/// names gives the mode's number and ToString may print any of a mode's three names, so modes
	/// compare by value, not by name.
	/// </summary>
	[Serializable]
	public enum AddSubAmountMode
	{
		Add = 0,
		Get = 1,
		Convert = 2,
		// names the client uses for the members above
		PutAmount = Add,
		AddSubAmount = Add,
		GetAmount = Get,
		SetSubAmount = Get,
		ConvertAmount = Convert,
		CrossRate = Convert
	}
	#region  Structures
	
    //Содержит информацию о правиле AntiFraud
    [Serializable]
    public struct AntiFraudParams
    {
        /// <summary>
        /// As a struct this rule is copied on assignment and when passed by value, so changing a
        /// field of a copy taken from a list or array leaves the stored rule as it was. A default
        /// instance has Id 0, both amounts 0, every string field null and Action 0.
        /// </summary>
        public int Id;
        public double AmountFrom;
        public double AmountTo;
        public string Terminals;
        public string Operators;
        public PaymentFlags PaymentFlags;
        public string Hours;//Часы
        public string WeekDays;//Дни недели
        public string Days;//Дни
        public string Nominals;//Номинал купюр 0<n1>0<n2>
        public int Action;
    };

	
	#endregion

	#region Status

	/// <summary>
	/// Codes 0 to 11 with no gaps, so Enum.IsDefined accepts exactly that range; Deposit (2),
	/// DepositOnline (7) and ManualDeposit (9) are three separate codes, and a switch on this type
	/// must name each one.
	/// </summary>
	public enum CtlTransactionType
	{
		Sale = 0,//\brief Tries to process the transaction
		Reversal = 1,//\brief Reverse a previously successful transaction
		Deposit = 2,//\brief Deposit a specified amount to the account
		Balance = 3,//\brief Request account balance
		Ping = 4,//\brief //Ping
		SignOn = 5,//\brief Server is ready for work
		SignOff = 6,//\brief End of work for server
		DepositOnline = 7,//\brief Deposit a specified amount with current online
		PinSet = 8,//\brief Set new Pin
		ManualDeposit = 9,//\brief Adds money on manual deposit to balance
		VerifyAccount = 10,//\brief Register new Pin on server
		VerifyPurchase = 11//\brief Pay for Pin, that was registered earlier (by VerifyAccount)
	}

	#endregion
    
    /// <summary>
    /// Written in hex but numbered 0 to 6 in sequence, not as bits: Withdrawal (0x3) equals
    /// Purchase | Deposit numerically, so combining kinds with | produces another kind. Replenish
    /// is 0, the default.
    /// </summary>
    public enum CardPaymentType
    {
        Replenish = 0x0, // Перевод на карту	
        Purchase = 0x1, //Оплата товаров и услуг			
        Deposit = 0x2, //Взнос наличных		  
        Withdrawal = 0x3, //Выдача наличных				
        ReceiveTransfer = 0x4, //Получить перевод		
        ModifyTransfer = 0x5, //Изменить перевод	
        RefundTransfer = 0x6 //Вернуть перевод	
    }

    /// <summary>
    /// Numbered implicitly from Contains = 0 to Like = 8. Inserting a rule anywhere but the end
    /// renumbers the later ones, so a value saved earlier as a number would then read as another
    /// rule, e.g. 8 would no longer be Like.
    /// </summary>
    [Serializable]
    public enum ExtendedFilterRule
    {
        Contains,
        NotContains,
        Equal,
        NotEqual,
        GreaterThan,
        LessThan,
        GreaterOrEqualThan,
        LessOrEqualThan,
        Like
    }
}
