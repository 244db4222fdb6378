/*
 * Defines the serializable parameter structs and the numeric codes that travel through the remote
 * service calls: structs for subdealers, terminals, SMS adverts, private cabinets and remote
 * files, and enums of bit flags, states and kinds. The structs are value types, so each assignment
 * copies their fields, but List fields inside a copy still point at the same list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;


namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    /// <summary>
    /// Bits 0x4 to 0x10 are unused. Without FlagsAttribute, ToString on a combination such as
    /// OnlyFiscalPayments | UseParentMoney returns "3" rather than the names.
    /// </summary>
    public enum SubdealerFlag
    {
        OnlyFiscalPayments       = 0x00000001,
        UseParentMoney           = 0x00000002,
        PreprocessBlock          = 0x00000020,
        ProhibitResurrect        = 0x00000040,
        LOCKED = 0x00000080
    }

    /// <summary>
    /// Serializable lets a copy of the struct cross the remoting boundary; Changes is a reference,
    /// so copies made on one side share one list.
    /// </summary>
    [Serializable]
    public struct SubdealerParams
    {
        public int SubdealerId;
        public string SubdealerName;
        public double MinimumBalance;
        public int SubdealerBalanceFlags;
        public int SubdealerComissionId;
        public int GateProfileId;
        public int CoordinatorProfileId;
        public int MenuProfileId;
        public int OperatorRestrictionId;
        public int ComissiomRestrictionId;
        public int ConfigId;
        public string Login;
        public string Description;
        public string ExtraInfo;
        public List<Changes> Changes;//Изменения для функций DataHolder
        public double PreprocLimit;
        public string WhiteList;
        public double SubComissionPercent;
        public double SubMinComission;
        public double SubRewardPercent;
        public int Flags;
        public int FictiveAddComissionId;
        public int AgentComissionId;
    }


    public enum SubdealerBalanceFlag
    {
        UseVirtualAccount   = 0x00000001,
        UseActiveComission  = 0x00000002
    }

    /// <summary>
    /// None is 0 and IncludeVAT is 1; the alias below also holds 1, so ToString on 1 may return
    /// either name.
    /// </summary>
    public enum SubdealerComissionFlag
    {
        IncludeVAT      = 0x00000001,
        None = 0,
        // names the client uses for the members above
        UseArtificialCommissionForArtificialTerminals = IncludeVAT
    }
    /// <summary>
    /// ключи для аутендификации и шифрованной передачи на сервер от терминала
    /// </summary>
    public enum SubdealerKeyType
    {
        Statistics = 0,
        Preprocessing = 1
    }

    /// <summary>
    /// Every member is a distinct single bit from 0x1 to 0x200000, so the next free bit is
    /// 0x400000. With no FlagsAttribute, ToString on a combination returns a number rather than
    /// names.
    /// </summary>
    public enum TerminalFlag
    {
        ConfigAbsent    = 0x00000001,
        ConfigDiffer    = 0x00000002,
        OperatorsAbsent = 0x00000004,
        OperatorsDiffer = 0x00000008,
        MenuDiffer      = 0x00000010,
        PreprocessBlock = 0x00000020,
        ReceiptsAbsent  = 0x00000040,
        ReceiptsDiffer  = 0x00000080,
        ProfileChanged  = 0x00000100,
        Deleted         = 0x00000200,
        AdvertChanged   = 0x00000400,
        BlockCheatedPayments = 0x00000800,
        ValidatorBind   = 0x00001000,
        UpdateDisabled  = 0x00002000,
        ACTIVE = 0x00004000,
        SECONDARY = 0x00008000,
        INITIALIZING = 0x00010000,
        IN_WORK = 0x00020000,
        IN_SERVICE = 0x00040000,
        IN_CASHLESS_MODE = 0x00080000,
        IN_CASH_MODE = 0x00100000,
        NOT_ENOUGH_CHANGE = 0x00200000,
        // names the client uses for the members above
        DELETED = Deleted,
        /// <summary>
        /// PAYMENTS_LOCKED shares 0x20 with PreprocessBlock, the same bit
        /// SubdealerFlag.PreprocessBlock uses.
        /// </summary>
        PAYMENTS_LOCKED = PreprocessBlock
        // можно добавить только целочисленные степени 2х
    }

    public enum TerminalNotificationType
    {
        UnfinishedPaymentsExists    = 0,
        AllPaymentsFinished         = 1,
        IncassationCompleted        = 2,
        EngineerIsPresent           = 3,
    }


    [Serializable]
    public struct RemoteFileInfo
    {
        public string Name;
        /// <summary>
        /// Size is an int, so it holds at most 2,147,483,647 bytes; larger files cannot be
        /// described exactly.
        /// </summary>
        public int    Size;
        public DateTime Time;
        public System.IO.FileAttributes Attributes;
    }

    [Serializable]
    public enum PrivateCabinetConditionTypes
    {
        /// <summary>
        /// Unknown is 0, the value a new instance gets; the aliases Nothing and LessThan below
        /// share 0 and 2.
        /// </summary>
        Unknown = 0,
        More = 1,
        Less = 2,
        Equal = 3,
        MoreOrEqual = 4,
        LessOrEqual = 5,
        // names the client uses for the members above
        Nothing = Unknown,
        LessThan = Less
    }

    [Serializable]
    public struct PrivateCabinetParams
    {
        /// <summary>
        /// A default instance leaves PhoneNumbers null, so readers must check it before iterating.
        /// </summary>
        public List<string> PhoneNumbers;
        public double DayLimit;
        public double WeekLimit;
        public double MonthLimit;
    }

    [Serializable]
    public enum PrivateCabinetEventTypes
    {
        Unknown = 0,
        Register = 1,
        VirtualCardProduce = 2,
        PrivateCabinetPayment = 3,
        PrivateCabinetReplenish = 4,
        Close = 5
    }
    [Serializable]
    public enum PrivateCabinetSourceTypes
    {
        unknown = 0,
        website = 1,
        terminal = 2,
        android_client = 3,
        ios_client = 4,
        microsite_qiwi = 5,
        lead_cityads = 6,
        lead_salesleads = 7,
        NO = 8
    }


    [Serializable]
    public struct SubdealerServicesParams
    {
        public int SubdealerId;
        public int TerminalCount;
    }

    [Serializable]
    public struct TerminalParams
    {
        public int TerminalId;
        /// <summary>
        /// When it differs from TerminalId, the terminal is renumbered.
        /// </summary>
        public int NewTerminalId;
        public string Name;
        public string Address;
        public string Comment;
        public int SubdealerId;
        public int Type;
        public int Model;
        public string login;
        public string ExtraInfo;
        public double PreprocLimit;
        public List<Changes> Changes;//Изменения для функций DataHolder
        public string WhiteList;
        public double Circulation;
        public double IncassPercent;
        public string SyncFolder;
        public string ValidatorSerialNum;
        public bool validatorBind;
    }

    /// <summary>
    /// Bits 0x1 to 0x200 are single bits with 0x400 the next free one; PreprocessingEnable sits
    /// apart at bit 28. With no FlagsAttribute, combined values print as numbers.
    /// </summary>
    public enum TerminalType
    {
        LikePOS             = 0x00000001,
        SecondMonitor       = 0x00000002,
        LightBox            = 0x00000004,
        SmallEklz           = 0x00000008,
        BigEklz             = 0x00000010,
        PreprocessingEnable = 0x10000000, //пожалуйста не изменяйте это значение, фактически оно хранится в БД
        TCO5 = 0x00000020,
        TCO6 = 0x00000040,
        VIRTUAL = 0x00000080,
        Vending = 0x00000100,
        EsqBitcoinTerminal = 0x00000200,
        // names the client uses for the members above
        POS = LikePOS,
        TCOWithSecondMonitor = SecondMonitor,
        TCOWithLightBox = LightBox,
        EPSON_TM_P80 = SmallEklz,
        EPSON_TM88V = BigEklz
    }

    // -------------------------------------------
    // Мониторинг
    // -------------------------------------------
    public enum PaymentType
    {
        /// <summary>
        /// Preprocessing is 0, so a default SmsAdvertParams carries PaymentType.Preprocessing.
        /// </summary>
        Preprocessing   = 0,
        Monitoring      = 1
    }

    /// <summary>
    /// FlagsAttribute makes ToString name each set bit; None is 0, and the next free bit after
    /// NoResurrection (0x100000) is 0x200000.
    /// </summary>
    [FlagsAttribute()]
    public enum PaymentFlags
    {
        OfflinePayment  = 0x00000001,
        OnlinePayment   = 0x00000002,
        Card            = 0x00000004,
        Fiscal          = 0x00000008,
        ForeignCard     = 0x00000010,
        DomesticCard    = 0x00000020,
        PrivateCabinet  = 0x00000040,
        NonCash         = 0x00000080,
        SmsApproval     = 0x00000100,
        FiscalServerPayment = 0x00000200,
        ResurrectedPayment = 0x00000400,
        CheatedPayment  = 0x00000800,
        SmsWithdrawal = 0x00001000,
        CashBack = 0x00002000,
        KeepPayment = 0x00004000,
        ReceivePayment = 0x00008000,
        CardNotResurrectable = 0x00010000,
        CardRequest = 0x00020000,
        ConfirmCheque = 0x00040000,
        HandbillPayment = 0x00080000,
        NoResurrection = 0x00100000,
        None = 0
        // можно добавить только целочисленные степени 2х
    }

    /// <summary>
    /// Members take 0 to 7 in declaration order, so moving one changes the value of every member
    /// after it.
    /// </summary>
    public enum TerminalMonitoringTableType
    {
        Terminals,
        Profiles,
        Configs,
        Menus,
        Adverts,
        Errors,
        Commands,
        Interfaces
    }

    public enum Priority
    {
        /// <summary>
        /// Normal is 0, so default(Priority) is Normal, and numeric order runs Low, Normal, High.
        /// </summary>
        Low = -1,
        Normal = 0,
        High = 1
    }

    [Serializable]
    public struct SmsAdvertParams
    {
        public int Id;
        public double AmountFrom;
        public double AmountTo;
        public string Terminals;
        public string Operators;
        public string Codes;         // если указываем коды ,то очищаем оператор и терминал, вводим флаг что есть только списо кодов
        public int SmsCount;           
        public string Sender;
        public string Comment;
        public string Text;
        public int Parts;
        public PaymentType PaymentType;
        public string PaymentParams;
        /// <summary>
        /// Left unset, BeginTime and EndTime are DateTime.MinValue.
        /// </summary>
        public DateTime BeginTime;
        public DateTime EndTime;
    }
    [Serializable]
    public struct SmsAdvertProfileParams
    {
        public int Id;
        public string ProfileName;
        public int BalanceCondition;
        public double BalanceValue;
        public string MessageTemplate;
        /// <summary>
        /// A plain int, not the Priority enum above.
        /// </summary>
        public int Priority;
        public string Events;
        public string Interfaces;
        public string Operators;
    }
    /// <summary>
    /// Advert is 0 and the rest follow up to PrivateCabinetAdvert at 4.
    /// </summary>
    public enum SmsType
    {
        Advert,
        PrivCabinetRegistration,
        PrivCabinetSMSConfirm,
        QiwiPayments,
        PrivateCabinetAdvert,
    }

    public enum OperatorsTemplateSetOptions
    {
        AddNewOperators      = 0x00000001,
        UpdateExistingOperators = 0x00000002
    }

    public enum KladrLevels
    {
        /// <summary>
        /// Levels run 1 to 5 from regions down to streets; 0, the default, is no level, and the
        /// singular names below alias the same values.
        /// </summary>
        Regions = 1,
        SubRegions = 2,
        Districts = 3,
        Cities = 4,
        Streets = 5,
        // names the client uses for the members above
        Region = Regions,
        SubRegion = SubRegions,
        District = Districts,
        City = Cities,
        Street = Streets
    }
}
