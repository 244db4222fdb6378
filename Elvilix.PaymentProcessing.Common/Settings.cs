/*
 * Holds the server's configuration as public fields and records which server modules run. Numbers
 * and flags default to zero or false, and most collections default to null. GetServerMode turns
 * the module names in Modules into a ServerModesEnum bit set. The static ServerModes field, shared
 * by every instance, holds the active set that ServerInMode and AloneMode test. GetServerMode only
 * returns its result, so ServerModes changes only where something assigns it.
 */
using System;
using System.Collections.Generic;

namespace Elvilix.PaymentProcessing.Common
{
    public class Settings
    {
        /// <summary>
        /// Numeric and boolean fields start at zero or false. The explicit initializers give the
        /// same values the fields would have without them, as StoreLogsDays, which has none, shows.
        /// </summary>
        public int AutoProfileUpdateHours = 0;
        public int BalanceCommitNumber = 0;
        public int BalanceFastTimerMinutes = 0;
        public int BalanceSlowTimerMinutes = 0;
        public double BlockCanSpenAmount = 0;
        public bool BlockCheatedPayments = false;
        /// <summary>
        /// TimeSpan and DateTime fields start at their defaults, TimeSpan.Zero and
        /// DateTime.MinValue, until assigned.
        /// </summary>
        public TimeSpan BlockOnlinePayments;
        public int BlockSubdealerAccountsDays = 0;
        public int BonusPointId = 0;
        public int CabinetPinChangeLimit = 0;
        public int CabinetPointId = 0;
        public Elvilix.ToolsAndExtensions.StringList CabinetPoints;
        public int CabinetTryCountLimit = 0;
        public int CacheMaxRowsPerRequest = 0;
        public int CalculateTimeout = 0;
        /// <summary>
        /// This field stays null until assigned, and so do most of the list, array and string
        /// fields. Code that enumerates one of them before it is set throws NullReferenceException.
        /// </summary>
        public List<int> CardErrorsToAutoResurrect;
        public int CardReversalTimerMinutes = 0;
        public string CertPassword;
        public int CheckPreprocPaymentPeriod = 0;
        public int CleanHandledPaymentPeriodMnt = 0;
        public int CommonJobTimerMinutes = 0;
        public int CyberRequestPeriodMinutes = 0;
        public int CyberRequestWaitMinutes = 0;
        public string DatabaseName;
        public int DataBasePoolSize = 0;
        public string DbConnectPoolingType;
        public int DbConnectPoolSize = 0;
        public int DbConnectTryCount = 0;
        public int DbConnectTryPeriod = 0;
        public bool DbSoftwareSyncronization = false;
        public string DefaultCurrencyName;
        public int DelayedPaymentsPointId = 0;
        public bool DeleteBadIncassations = false;
        public bool DeleteBadPayments = false;
        public string EmailPassword;
        public int EmailPort = 0;
        public string EmailRecipient;
        public string EmailSender;
        public string EmailServer;
        public string EmailSmtpFqdn;
        public string EmailUser;
        public double ExchangeRatePercentAgent = 0;
        public double ExchangeRatePercentTerminal = 0;
        public int ExchangeRateValidHours = 0;
        public DateTime ExportIncassLastDateTime;
        public DateTime ExportIncassNextDateTime;
        public string ExportIncassPath;
        public int ExportIncassPeriodHours = 0;
        public bool FirstTimeRun = false;
        public int FiscalPrinterMonitoringPointId = 0;
        public string FiscalPrinters;
        public string FiscalPrinterSelectionStrategy;
        public double ForeignCardMonthLimit = 0;
        public bool FriendOrFoeCardLogic = false;
        public string GatewayAlarmEmails;
        public List<int> GatewayAlarmSkipped;
        public int GatewayAlarmThreshold = 0;
        public string GatewayIDsToProcess;
        public int GatewayTimeout = 0;
        public int GeolocationDataStoreSession = 0;
        public List<string> HashedParams;
        public int ImageDiffHours = 0;
        public double IncassationCirculation = 0;
        public double IncassationComisPercent = 0;
        public double IncassationDispersion = 0;
        public double IncassationPercent = 0;
        public int IncassationReestrNumber = 0;
        /// <summary>
        /// This is one of the few collections created up front, so it can be added to without a
        /// null check. MaxFraudPaymentAmountSkipList and MaxPaymentAmountSkipList also start empty.
        /// </summary>
        public Dictionary<int, int> IncassationGroupCounter = new Dictionary<int, int>();
        public int KeepOnlinePaymentTimeoutMnt = 0;
        public string LastConfigurationName;
        /// <summary>
        /// Static, so one value is shared by every Settings instance. It starts as an empty string,
        /// not null.
        /// </summary>
        public static string LogsPregix { get; set; } = "";
        public string Licence;
        public string LogsPath;
        public List<int> ManualDepositCyberIds;
        public int MaskCardData = 0;
        public int MaskCardNumber = 0;
        public double MaxCheatedPaymentAmount = 0;
        public int MaxDetailReportDays = 0;
        public long MaxEmailAttachSize=0;
        public int MaxFilesConnections=0;
        public List<int> MaxFraudPaymentAmountSkipList = new List<int>();
        public double MaxFraudPaymentAmount = 0;
        public List<int> MaxPaymentAmountSkipList = new List<int>();
        public double MaxPaymentAmount = 0;
        public int MaxPaymentsCount = 0;
        public int MaxReportSelect = 0;
        public int MaxTerminalsConnections = 0;
        public long MaxXmlReportSize = 0;
        public int MicrositePointId = 0;
        public double MinPaymentAmount = 0;
        public string MinTerminalVersion;
        public string ModuleName;
        public string[] Modules;
        public int MonitoringClientPort = 0;
        public bool OneSessionLogic = false;
        public string OnlineCheckOp;
        public bool OnlineOperatorRestrictionCheck;
        public int OnlinePaymentTimeoutMnt = 0;
        public int OperatorsDefaultCoinComisId = 0;
        public string ParentSyncFolder;
        public int PaymentsCancelTimeoutHours = 0;
        public string PaymentStatusPassword;
        public List<int> PlasticDepositsCyberIds;
        public int PreprocessingTerminalPort = 0;
        public int PreprocessingTerminalSslPort = 0;
        public string PrinterTerminalMapFilePath;
        public int PrivateCabinetDayLimit = 0;
        public double PrivateCabinetMaxBalance = 0;
        public int PrivateCabinetMonthLimit = 0;
        public int PrivateCabinetReplenishMinutesLimit = 0;
        public int PrivateCabinetStoreSession = 0;
        public int PrivateCabinetWeekLimit = 0;
        public int QiwiPaymentsPointId = 0;
        public string QiwiRsaPrivateKey;
        public string QiwiRsaPublicKey;
        public int RebootServerOperation = 0;
        public int ReloadGatewaysMinutes = 0;
        public TimeSpan RemoveOldDataStartTime;
        public int ReportsCount = 0;
        public string ReportsPath;
        public int ReportTimeout = 0;
        public string ReservedPrinterTerminalMapFilePath;
        public int ResurrectDaysAllowed = 0;
        public string RootFolder;
        public int RssNewsCount = 0;
        public int SendProfileCommandInterval = 0;
        public int SendProfileTermPerCommand = 0;
        public int SendReportByEmailTimeout = 0;
        public string ServerIp;
        public string ServerVersion;
        public int SmallTimeout = 0;
        public int SmsAdvertWaitMinutes = 0;
        public int SmsAdvertWaitMinutesMonitoring = 0;
        public double SmsBlackListRefundAmount = 0;
        public int SmsBlackListRefundCyberId = 0;
        public int SmsBlackListRefundPointId = 0;
        public string SQLCompatibilityLevel;
        public string SQLServerConnection;
        public int StatisticsTimeout = 0;
        public int StatRetrievePeriod = 0;
        public DateTime StoreBackupDate;
        public int StoreBackupDays = 0;
        public int StoreErrorsDays = 0;
        public int StoreEventsDays = 0;
        public int StoreIncassationsMonths = 0;
        public int StoreLogsDays;
        public int StorePaymentsMonths=0;
        public int StoreReportQueriesDays = 0;
        public int TermAuthLevel = 0;
        public int TerminalJsonPort = 0;
        public string TerminalLostMessageBody;
        public string TerminalLostMessageHeader;
        public int TerminalLostMinutes = 0;
        public int TerminalLostRepeatHours = 0;
        public int TerminalsPort = 0;
        public List<int> TerminalVersionExcludeList;
        public List<int> TestTerminalList;
        public bool UnhandledExceptionExit = false;
        public bool UseSsl = false;
        public bool VerifyAccountCtlRequestEnabled = false;
        public List<int> VerifyAccountCyberIds;
        public List<int> VerifyPurchaseCyberIds;
        public string WebMonitoringListenOn;
        public string WebMonitoringOrigin;
        public string WebStatisticsHttpPort;
        public string WebStatisticsHttpsPort;
        public int NominalPaymentPeriodSeconds = 0;
        public int PaymentPeriodSeconds = 0;
        public int PaymentTubesMaxCount = 0;
        public int PaymentToProcessCount = 0;
        public double PaymentTimeAverageFactor = 0;
        public int ProcessingHandlingTimeout = 0;

        /// <summary>
        /// Each named mode is one bit, so modes combine with | and are tested with &amp;. None is 0
        /// and sets no bit.
        /// </summary>
        [Flags]
        public enum ServerModesEnum : int 
        {
            None=0,
            Reports=0x1,
            Monitoring=0x2,
            PreprocIn=0x4,
            Terminal=0x8,
            Scheduler=0x10,
            PreprocOut=0x20,
            TerminalJson=0x40,
            /// <summary>
            /// AllOther covers bits 6 to 15. That range includes TerminalJson (0x40) but none of
            /// the six lower modes, Reports through PreprocOut.
            /// </summary>
            AllOther=0xffc0,
            /// <summary>
            /// All is the six lower modes plus AllOther: 0x3f | 0xffc0 = 0xffff.
            /// </summary>
            All = 0xffff,
        };

        /// <summary>
        /// Static and shared across instances. While it stays None, ServerInMode returns false for
        /// every mode.
        /// </summary>
        public static Settings.ServerModesEnum ServerModes = Settings.ServerModesEnum.None;

        public bool BreakOnOnlinePaymentException;

        public string ModesTitle { get; set; }

        /// <summary>
        /// True when mode and ServerModes share at least one bit, so a combined argument asks
        /// whether any of its modes is active. For example, mode Reports|Monitoring (0x3) with
        /// ServerModes Monitoring (0x2) gives 0x2, hence true. An argument of None always gives
        /// false.
        /// </summary>
        public bool ServerInMode(Settings.ServerModesEnum mode)
        {
            return (mode & ServerModes)!=Settings.ServerModesEnum.None;
        }
        
        /// <summary>
        /// ~None has all 32 bits of the underlying int set, which is -1. This is therefore true
        /// only when ServerModes holds exactly that value.
        /// </summary>
        public bool AloneMode
        {
            get { return ServerModes == ~Settings.ServerModesEnum.None; }
        }

        /// <summary>
        /// Builds the bit set from the names in Modules and returns it. ServerModes is left
        /// unchanged.
        /// </summary>
        public ServerModesEnum GetServerMode()
        {
            ServerModesEnum result = ServerModesEnum.None;

            // A null Modules makes the foreach throw NullReferenceException. An empty array
            // returns None.
            foreach (string s in this.Modules)
            {
                // Names match regardless of case, so "Reports" and "REPORTS" both reach the
                // reports case.
                switch (s.ToLower())
                {
                    case "reports":
                        result |= ServerModesEnum.Reports;
                        break;
                    case "monitoring":
                        result |= ServerModesEnum.Monitoring;
                        break;
                    case "preprocin":
                        result |= ServerModesEnum.PreprocIn;
                        break;
                    case "preprocout":
                        result |= ServerModesEnum.PreprocOut;
                        break;
                    case "terminal":
                        result |= ServerModesEnum.Terminal;
                        break;
                    case "scheduler":
                        result |= ServerModesEnum.Scheduler;
                        break;
                    case "terminaljson":
                        result |= ServerModesEnum.TerminalJson;
                        break;
                    // allother ORs in bits 6 to 15 at once. Combined with terminaljson, it adds
                    // nothing beyond what allother alone sets.
                    case "allother":
                        result |= ServerModesEnum.AllOther;
                        break;
                    // Unknown names are ignored. A repeated name changes nothing, because OR-ing a
                    // bit twice keeps it set. For example, {"reports", "terminaljson", "reports"}
                    // gives 0x1 | 0x40 = 0x41.
                    default:
                        break;
                }

            }

            return result;

        }

        public string PaymentProcessingServiceName { get; set; }
    }    
}
