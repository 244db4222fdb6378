/*
 * Declares the contract a monitoring client calls on the payment server, plus enums that name
 * numeric codes passed across it. Nearly every method takes an opaque object clientId first and
 * moves data as DataTable, DataSet, id arrays, raw bytes or the structs from RemoteTypes.cs, all
 * types that can cross a serialization boundary. AuthorizeSubdealer alone takes a connection id,
 * an IP and credentials, returning an object of the type the other calls take, with permissions
 * and limits through out parameters. Several enums give one value many names, so the numbers, not
 * the names, are what must stay fixed.
 */
using System;
using System.Collections.Generic;
using System.Data;



namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    public interface IRemoteServiceProvider
    {
        /// <summary>
        /// The client sends its System.Version and gets back only a bool, so the answer says
        /// whether the versions fit but not which side is newer.
        /// </summary>
        bool VerifyVersion(object clientId, Version clientVer);
        /// <summary>
        /// Credentials go in and the rest comes back through out parameters: two separate long
        /// permission masks (128 bits in all), the subdealer id, an xml string and maxCredit.
        /// signedPubKey is ref, so the caller must assign it before the call and read it again
        /// afterwards, since the server may hand back a different string.
        /// </summary>
        object AuthorizeSubdealer(string connectionID, string ip, string login, string password, out long permissions, out long permissions2, out int subdealerID, ref string signedPubKey, out string xml, out double maxCredit);
        ///<summary>Баланссовые</summary>
        void AddAccount(object clientId, string name, string login, string password, int roleId, int subdealerId, string extraInfo, List<Changes> changes, double maxCredit);
        /// <summary>
        /// The old and new login travel together with the id, so a login rename needs no separate
        /// call; enabled is passed as an int rather than a bool.
        /// </summary>
        void UpdateAccount(object clientId, int id, string name, string oldLogin, string newLogin, string password, int roleId, string extraInfo,int enabled, List<Changes> changes, double maxCredit);
        /// <summary>
        /// The account is picked by subdealer id and login together, not by the numeric id that
        /// UpdateAccount takes.
        /// </summary>
        void DeleteAccount(object clientId, int subdealerID, string login);
        ///<summary>Субдиллеры</summary>
        int AddSubdealer(object clientId, SubdealerParams prm);
        void UpdateSubdealer(object clientId, SubdealerParams prm);
        /// <summary>
        /// addAmount is a double with separate int currency codes for source and target; doubles
        /// hold most decimal fractions inexactly, so 0.1 + 0.2 differs from 0.3 in the last bits.
        /// </summary>
        void AddSubdealerAmount(object clientId, int subdealerID, int currencyFrom, double addAmount, int currencyTo, string description, List<Changes> changes, AddSubAmountMode mode);
        DataTable GetExchangeRates(object clientId);
        void Log(string s);
        void DeleteSubdealer(object clientId, int subdealerID);
        int[] GetSubdealerTerminals(object clientId, int subdealerID);
        void SeizeTerminals(object clientId, int subdealerID, int[] terminals);

        ///привязка логинов к субдилерам и терминаллам
        int[] GetAccountTerminals(object clientId, string login);//Получение подчиненных терминалов по логину
        void SetAccountTerminals(object clientId, string login, int[] terminals);//Назначение подчиненных терминалов и акк/тов
        ///<summary>Терминалы</summary>
        int AddTerminal(object clientId, TerminalParams prm, string machineName, string machineIP, string systemLogin);
        /// <summary>
        /// Only the params struct is passed, so the terminal to change is identified through
        /// prm.TerminalId.
        /// </summary>
        void UpdateTerminal(object clientId, TerminalParams prm);
        void DeleteTerminal(object clientId, int terminalID);
        void SetTerminalFlags(object clientId, int[] terminals, int flags,int ignoreFlags);
        string[] GetTerminalSyncFolders(object clientId);
        ///привязка логинов к субдилерам и терминаллам
        int[] GetAccountSubdealers(object clientId, string login);//Получение подчиненных субдилеров по логину
        void SetAccountSubdealers(object clientId, string login, int[] subdealers);//Назначение подчиненных субдилеров аккам/там
        ///<summary>Commands</summary>
        void AddCommand(object clientId, int[] terminals, CommandID type, string data, string machineName, string machineIP, string systemLogin);
        void DeleteCommands(object clientId, int[] terminals);
        string AddCommand(object clientId, CommandID type, DataTable data, string machineName, string machineIP, string systemLogin);//add terminals by filter
        /// <summary>
        /// Takes its data as a DataTable, as the filter AddCommand does, plus an executeDateTime
        /// and its own ApplyLaterCommandID type.
        /// </summary>
        void AddApplyLaterCommand(object clientId, ApplyLaterCommandID type, DataTable data, DateTime executeDateTime, string machineName, string machineIP, string systemLogin);
        void ApplyLaterSendProfile(object clientId, int[] terminals);
        ///<summary>Payments</summary>
        DataTable SearchPayments(object clientId, DateTime dateFrom, DateTime dateTo, int[] terminalID, string searchPhrase);
        ///<summary>MonitoringTables</summary>
        DataTable GetTerminalsTable(object clientId, int subdealerID);
        DataSet GetTerminalsMonitoringTable(object clientId, int subdealerID, bool deleted);
        DataSet GetTerminalsMonitoringTableNoCache(object clientId, int subdealerID, bool deleted);
        DataTable GetCurrencyTable(object clientId);
        /// <summary>
        /// paymentCriteria and timeType arrive as plain ints, so no enum check happens at the call
        /// and any int compiles.
        /// </summary>
        DataTable GetPaymentsTable(object clientId, int[] terminals, DateTime dateFrom, DateTime dateTo, int paymentCriteria, string searchPhrase, int timeType);
        DataTable GetValidatorErrors(object clientId, int terminalID, string sessionNumber, int PaymentFilter);
        DataTable GetPaymentNotes(object clientId, string terminals, string SessionNumber);
        DataTable GetPaymentsNotesAll(object clientId, string terminals, string SessionNumber);
        /// <summary>
        /// Takes the same arguments as GetPaymentsTable but returns an int instead of a table;
        /// GetTableFromCache likewise returns an int and yields its DataSet through an out
        /// parameter.
        /// </summary>
        int RequestPaymentsTable(object clientId, int[] terminals, DateTime dateFrom, DateTime dateTo, int PaymentCriteria, string searchPhrase, int timeType);
        int GetTableFromCache(object clientId, out DataSet dataSetBlock);
        DataTable GetIncassationsTable(object clientId, int[] terminals, DateTime dateFrom, DateTime dateTo, int timeType, int flags);
        DataTable GetIncassationsTable(object clientId, int[] terminals, int count, int flags);
        ///<summary>Companies</summary>
        DataTable GetGatewaysTable(object clinentId);
        DataTable GetDeincassationsTable(object clientId, int[] terminals, DateTime dateFrom, DateTime dateTo);
        DataTable GetDeincassationsTable(object clientId, int[] terminals, int count);
        DataTable GetAccountTable(object clientId);
        ///<summary>PrivateCabinet</summary>
        DataTable GetPrivateCabinetTable(object clientId);
        DataTable GetPrivateCabinetTable(object clientId, string searchPhrase);
        DataTable GetPrivateCabinetTable(object clientId, List<ExtendedFilterNode> extendedFilter);
        byte[] GetPrivateCabinetTableFile(object clientId);
        ///<summary>Subdealers</summary>
        DataTable GetSubdealersTable(object clientId);
        DataTable GetSubdealerVirtualBalances(object clientId);
        ///<summary>Operators</summary>
        DataTable GetOperatorsTable(object clientId, int profileID, int subdealerID, int[] operators);
        /// <summary>
        /// This overload takes subdelaerMenu by ref, so the caller must assign it before the call
        /// and read it back afterwards; the one above takes an explicit operator id array instead.
        /// </summary>
        DataTable GetOperatorsTable(object clientId, int profileID, int subdealerID, ref bool subdelaerMenu);
        void DeleteOperators(object clientId, int[] normenoOperators);
        int GetAdminSubdealerID(object clientId);
        ///<summary>Привязка Операторов к Логинам</summary>
        int[] GetAccountOperators(object clientId, string login);//Получение подчиненных операторов по логину
        void SetAccountOperators(object clientId, string login, int[] operators);//Назначение подчиненных операторов аккам/там
        ///Назначение шлюзов субдилерам
        int[] GetSubdealerGateways(object clientId, int subdelaerID);
        void SetSubdealerGateways(object clientId, int subdelaerID, int[] gateways);
        void RecalculateIncassation(object clientId, int[] incassIdz);
        //Терминаллы
        ///<summary>Executable:передача файлов Терминалл-Сервер-Сервер-Терминалл</summary>
        string[] GetLogCommandsList(object clientId, int terminalID);
        /// <summary>
        /// The whole file moves as one byte[] each way, so reading or writing it holds the full
        /// content in memory at once.
        /// </summary>
        byte[] ReadGenericFile(object clientId, int terminalID, string filename);
        void WriteGenericFile(object clientId, int terminalID, string filename, byte[] bytes);
        void WritePublicFile(object clientId, string filename, byte[] bytes, DateTime lastWriteTime);
        bool IsGenericFileExist(object clientId, int terminalID, string filename);

        void QueueForUpload(object clientId, int[] terminals, string filename);
        void QueueForDownload(object clientId, int[] terminals, string filename);
        RemoteFileInfo[] GetLogsList(object clientId, int terminalID, DateTime datefrom, DateTime dateto);
        void WriteKeysFile(object clientId, int terminalID, string data);
        byte[] GetLogFile(object clientId, int terminalID, string fileName, string path);
        string GetTermInfoXml(object clientId, int terminalID);
        void CancelTransfer(object clientId, int[] terminals);
        DataTable GetCommandsList(object clientId, int[] terminals, DateTime dateFrom, DateTime dateTo, bool activeOnly);
        DataTable GetApplyLaterCommandsList(object clientId, DateTime dateFrom, DateTime dateTo, bool activeOnly);
        ///<summary>Fiscal logs for dotPG</summary>
        DataTable GetFiscalData(object clientId, int[] terminals, DateTime dateFrom, DateTime dateTo);
        ///<summary>Reports</summary>
        DataTable GetReportQueries(object clientId, DateTime dateFrom, DateTime dateTo, bool activeOnly, bool all);
        /// <summary>
        /// A command is picked by terminal id, command id, command code and data string together
        /// rather than by a single key.
        /// </summary>
        void DeleteCommand(object clientId, int terminalID, int commandID, int command, string data);
        void UpdateApplyLaterCommand(object clientId, int commandID, CommandStatus status);
        void CancelReportQuery(object clientId, int reportID);
        byte[] GetQueryReport(object clientId, int reportID);
        #region remote terminal file service
        /// <summary>
        /// The queries come as one string here, while RestartReportQuery takes an int[]; priority
        /// is a plain int, not the Priority enum of RemoteTypes.cs.
        /// </summary>
        void UpdateReportQueryPriority(object clientId, string reportQueryList, int priority);
        void RestartReportQuery(object clientId, int[] reportQueryList);
        RemoteDirectoryInfo GetRemoteRootDirectoryInfo(object clientId, int terminalID, bool logFiles);
        RemoteFileInfo[] GetFileList(object clientId, int terminalID, string directoryName);
        byte[] GetFileFromServer(object clientId, int terminalID, string directoryName, string fileName);
        void SendFilesToServer(object clientId, int terminalID, string directoryName, byte[] fileData, List<string> fileList);
        #endregion

        /// <summary>
        /// Provile handling
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="profileType"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        int AddProfile(object clientId, ProfileType profileType, string newName);

        int CopyProfile(object clientId, ProfileType profileType, int profileID, string newName, int fromProfileID);
        /// <summary>
        /// usersOnly defaults to false; C# compiles that default into each caller, so changing it
        /// here only takes effect once callers are rebuilt.
        /// </summary>
        DataTable GetProfileList(object clientId, ProfileType profileType, bool usersOnly = false);
        DataTable GetMyProfileList(object clientId, ProfileType profileType);
        /// <summary>
        /// The out overload also yields a changeStamp DateTime; SaveProfile ends with a DateTime
        /// argument of the same type.
        /// </summary>
        DataSet GetProfileData(object clientId, ProfileType profileType, int profileID, out DateTime changeStamp);
        DataSet GetProfileData(object clientId, ProfileType profileType, int profileID);
        /// <summary>
        /// Returns a string rather than void, and takes the new name, subdealer and accessType
        /// together with the full DataSet and the changes list.
        /// </summary>
        string SaveProfile(object clientId, ProfileType profileType, int profileID, string newName, int newSubdealerID, int accessType, DataSet data, List<Changes> changes, DateTime chageStamp);
        void MassModifyProfile(object clientId, ProfileType profileType, int[] profileIDs, DataSet data, int accessType);
        void DeleteProfile(object clientId, ProfileType profileType, int profileID);
        void SetConfigTemplate(object clientId, string configXML);
        string GetConfigTemplate(object clientId);

        void ProcessZHKHData(object clientId, string tableName, DataTable table, int OperatorID, int RegionID);
        void ProcessZKHAddresses(object clientId, string tableName, int cyberID, DataTable table);
        byte[] GetOperatorTemplates(object clientId);
        string GetOperatorTemplate(object clientId, int operatorID);
        void SetOperatorTemplate(object clientId, string operatorXml, string fileName);
        void ReloadOperators(object clientId);
        /// <summary>
        /// Takes one terminal and an input xml and returns four outputs: operators and config xml,
        /// an array of cheque strings and a string-to-string dictionary; C# requires the server to
        /// assign every out parameter before it returns.
        /// </summary>
        void GenerateConfigFiles(object clientId, int terminalID, string inputConfigXml, out string operatorsXml, out string configXml, out string[] cheques, out Dictionary<string, string> commonCheques);

        /// <summary>
        /// The three Assign calls share one shape: a profile id, an id array and a bool absolute;
        /// AssignSubcom is the only one without a ProfileType.
        /// </summary>
        void AssignProfile(object clientId, ProfileType type, int profileID, int[] terminalIDz, bool absolute);
        void AssignSubcom(object clientId, int profileID, int[] subdealerIDz, bool absolute);
        void AssignProfileToSubdealers(object clientId, ProfileType type, int profileID, int[] subdealerIDs, bool absolute);
        void UpdateGateDictionaries(object clientId, int keyID);
        void AnalyzeSubComissions(object clientId, int coordProfileID, int subComisProfileID);
        string CheckGateProfile(object clientId, int gateProfileID, List<int> selectedGatewayID);
        string PerformGateTest(object clientId, int gateId, int gateProfileID, string xmlData);
        DataTable GetGatewaySettingsTemplates(object clientId);
        DataTable GetGatesBalanceData(object clientId);
        DataTable GetExistencePreprocessingPayments(object clientId, int TerminalId, string Params, double AmountAll, string Session);
        DataTable GetNormenoOperators(object clientId);
        DataTable GetPaymentCriteria(object clientId);
        DataTable GetZKHData(object clientId, Dictionary<string, object> prms);
        DataTable GetDynReport(object clientId, DataSet queryData, int[] subdealers, int[] terminals, int[] gateways, int[] operators, DateTime dateFrom, DateTime dateTo, bool replicateReport);
        Dictionary<string, string> GetDifferiencies(object clientId, int TerminalId);

        string SetPreprocessingKey(object clientId, int terminalID, string publicKeyBody);

        string SetAccountKey(object clientId, string login, string publicKeyBody, AccountKeyType type);

        DataTable GetServerFile(object clientId, DataTable Params);
        DataTable GetServerPermissions(object clientId);
        string GetExtraInfoTemplate(object clientId, ExtraInfoType infoType);

        void AddNews(object clientId, string header, string body, List<int> tags);
        void ModifyNews(object clientId, int newsID, string header, string body, List<int> tags);
        DataSet GetNews(object clientId, List<int> tags, DateTime datefrom, DateTime dateto);
        void DeleteNews(object clientId, int newsID);

        void PreprocessingBlockUnblock(object clientId, int terminalID);
        void SubdealerPreprocBlockUnblock(object clientId, int subdealerID);
        void SubdealerPayDeposit(object clientId, int subdealerID, DateTime dateTime, int payType);

        void SetVirtualAccountPriority(object clientId, DataTable table);
        /// <summary>
        /// terminalMenu is ref, so, like subdelaerMenu in GetOperatorsTable, it must be assigned
        /// before the call and read after it.
        /// </summary>
        string GenerateOperators(object clientId, int terminalID, ref bool terminalMenu);
        void AddComment(object clientId, int tableType, int termID, string initSessNum, string commentText);
        DataSet GetProfileOperatorComission(object clientId, int profileID, int operatorID);
        DataTable CalcPreprocLimitAmounts(object clientId, int terminalID);
        DataTable GetResponsibleAccounts(object clientId, int subdealerID2);

        /// <summary>
        /// Tickets
        /// </summary>
        void AddDeleteTicketType(object clientId, string ticketTypeName, bool add);

        DataTable GetTerminalErrorCodes(object clientId);

        void AddSmsAdvert(object clientId, SmsAdvertParams smsAdvertParams);
        void UpdateSmsAdvert(object clientId, SmsAdvertParams smsAdvertParams);
        void AddSmsAdvertPCProfile(object clientId, SmsAdvertProfileParams smsAdvertParams);
        void UpdateSmsAdvertPCProfile(object clientId, SmsAdvertProfileParams smsAdvertParams);
        void DeleteSmsAdvertPCProfile(object clientId, int id);
        void UpdateSmsAdvertPCProfilePriority(object clientId, int id, int priority);
        void UpdateSmsAdvertPCProfileStatus(object clientId, int id, CommandStatus status, DateTime executeDateTime);
        DataSet GetSmsAdvertPCProfileTable(object clientId, bool active);
        void UpdateSmsAdvertStatus(object clientId, int id, CommandStatus status, DateTime executeDateTime);
        void UpdateSmsAdvertPriority(object clientId, int id, int priority);
        DataSet GetSmsAdvertTable(object clientId, bool active);
        void SmsBlackListAdd(object clientId, string phone);
        void DeleteSmsAdvert(object clientId, int id);

        /// <summary>
        /// Task ids come as an int[] for private cabinet tasks but as one string in
        /// UpdateTaskStatus below, so the two status calls cannot take the same argument.
        /// </summary>
        DataTable GetTasks(object clientId, bool all);
        DataTable GetPrivateCabinetTasks(object clientId, bool all);
        void UpdatePrivateCabinetTasksStatus(object clientId, int[] ids, CommandStatus status);
        void DeletePrivateCabinetTask(object clientId, int taskId);
        DataTable GetTasksXml(object clientId);
        void SaveSchedulerTask(object clientId, int id, DateTime executeTime, int type, string xml, string name);
        void UpdateTaskStatus(object clientId, string ids, CommandStatus status);

        /// <summary>
        /// Both receipt calls return a string and pass config data out: one xml string for a single
        /// terminal, or a dictionary keyed by int for a terminal array.
        /// </summary>
        string GetReceipt(object clientId, int terminalID, int operatorID, out string configXml);
        string GetIncassReceipt(object clientId, int[] terminals, int ticketID, out Dictionary<int, string> configs);
        void UpdateIncassation(object clientId, int incassID, double printAmount, int flags);

        void PrivateCabinetBlockUnblock(object clientId, string phoneNumber, string comment);
        void RemindUserAboutPin(object clientId, string phoneNumber);

        void UpdateSubdealerServices(object clientId, SubdealerServicesParams prm);
        void UpdatePrivateCabinetData(object clientId, PrivateCabinetParams prm);
        DataTable GetSubdealerServices(object clientId, int subdealerID2);

        int RequestDeviceErrorsTable(object clientId, int[] terminals, int[] errors, DateTime dateFrom, DateTime dateTo, int selectType, int heartBeatExpired, bool ZeroErrorCode);
        void UpdateDeviceErrorStatus(object clientId, int[] errors, int status);

        DataTable GetGatewayKeys(object clinentId);

        DataTable GetBlackList(object clientId, string filter);
        DataTable GetAllBlackListAccessHistory(object clientId);
        void UpdateBlackList(object clientId, int id, string name, string data, int flags);
        void AddBlackListItem(object clientId, string name, string data, int falgs, string user);
        void DeleteBlackListItem(object clientId, int id);
        /// <summary>
        /// White-list entries are addressed by the pair of operator id and number in get, add and
        /// remove alike, while the black list calls above use a separate int id.
        /// </summary>
        DataTable GetPhoneWhiteListItem(object clientId, int operatorId, string number);
        DataTable GetPhoneWhiteList(object clientId, string filter);
        void AddPhoneWhiteListItem(object clientId, int operatorId, string number);
        void RemovePhoneWhiteListItem(object clientId, int operatorId, string number);

        DataTable GetTerminalsWorkTime(object clientId, int subdealerID, bool onlyActive);
        void AddTerminalWorkTime(object clientId, int[] terminals);
        void DeleteTerminalWorkTime(object clientId, int[] terminals);
        void SaveTerminalsWorkTime(object clientId, DataTable data, List<Changes> changes);
        DataTable GetKladr(object clientId, int terminalId, int gateId, KladrLevels level, int regionId, int subRegionId, int distinctId, int cityId);
        /// <summary>
        /// Takes the whole chain down to streetId plus phone, building, terminal id and name, with
        /// terminalId as a string rather than an int.
        /// </summary>
        string GetKladrCode(object clientId, int subdealerId, int gateId, int regionId, int subRegionId, int distinctId, int cityId, int streetId, string phone, string building, string terminalId, string terminalName);

        /// <summary>
        /// clientId is typed String here, not object, so a caller holding the client id as an
        /// object must cast it before this call compiles.
        /// </summary>
        int AddTax(String clientId, String taxName);

    }
    /// <summary>
    /// 1 - Функция обновления объекта.
    /// 2 - Удаление субдилера из оческа активных субдилеров
    /// 3 - Перегрузка профилей шлюзов
    /// </summary>


    public enum ModesCacheActionID
    {
        /// <summary>
        /// Numbering starts at 1 and the rest follow, RemoveSubdealer 2 through BlackListUpdated
        /// 15, so 0, the default of the type, names no member; inserting a member mid-list shifts
        /// every value after it.
        /// </summary>
        TerminalUpdated = 1,
        RemoveSubdealer,
        ReloadGateProfiles ,
        ReloadCoordinators,
        ReloadRestrictionsBySubdealer,
        ReloadRestrictionsByRestrictionID,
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
    /// Profile kinds passed as the ProfileType argument of the profile calls above. The first 24
    /// members run from 1 to 24 in declaration order, so 0 names no member and inserting one before
    /// Interface would shift every later value; the aliases below only reuse those numbers.
    /// </summary>
    public enum ProfileType
    {
        Profile = 1,
        Config,
        Ticket,
        Menu,
        Comission,
        SubdealerComission,
        GateProfile,
        Report,
        Coordinator,
        Role,
        OperatorRestriction,
        MenuExtra,
        ConfigExtra,
        ComissionRestriction,
        Advert,
        AdvertTOP,
        CheckLimit,
        PaymentLimit,
        FictiveAddComission,
        AgentComission,
        Taxe,
        TaxProfile,
        TaxesForOperator,
        Interface,
        // names the client uses for the members above
        Operator = Profile,
        /// <summary>
        /// Each alias shares its target's value, so Enum.ToString on such a value may return any of
        /// the names that hold it; compare values, never names. For example, Terminal, Operator and
        /// Resurrection are all 1.
        /// </summary>
        Terminal = Profile,
        Resurrection = Profile,
        ConfigProfile = Config,
        Printer = Ticket,
        Receipt = Ticket,
        MenuProfile = Menu,
        CommissionProfile = Comission,
        Subcom = SubdealerComission,
        // the profiles tab lists the commission profiles (ComissionID) under this name
        Sub = Comission,
        SubdealerComissionProfile = SubdealerComission,
        Gate = GateProfile,
        Gateways = GateProfile,
        CoordinatorProfile = Coordinator,
        SubdealerCoordinator = Coordinator,
        UserRole = Role,
        RoleProfile = Role,
        GroupsOfAccessRights = Role,
        OperatorRestrictionProfile = OperatorRestriction,
        ExtraMenu = MenuExtra,
        ExtraConfig = ConfigExtra,
        CommissionRestriction = ComissionRestriction,
        ComissiomRestrictionProfile = ComissionRestriction,
        AdvertTop = AdvertTOP,
        FictiveAddComissionProfile = FictiveAddComission,
        FictiveAddComissionRestriction = FictiveAddComission,
        AgentComissionProfile = AgentComission,
        Tax = Taxe,
        Taxes = TaxProfile,
        Income = TaxesForOperator
    }


    /// <summary>
    /// Terminals through OperatorsProfile take 0 to 10; Profiles jumps to 100 and the four objid_
    /// members follow as 101 to 104, leaving 11 to 99 free.
    /// </summary>
    public enum ObjectID
    {
        Terminals,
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
        Profiles = 100,
        objid_Config,
        objid_Software,
        objid_Security,
        objid_Diagnostic
    }


    /// <summary>
    /// Every base member has an explicit value, and two alias groups below reuse those values under
    /// other names.
    /// </summary>
    public enum PaymentCriteriaFilter
    {
        AllPayments = 0,
        ProblemPayments = 1,
        SuccessfulPayments = 2,
        ConstantError = 3,
        Processing = 4,
        Making = 5,
        OriginalResurrected = 6,

        ActualPayments = 7,
        ArchivalPayments = 8,
        PotentiallySuccessfulPayments = 9,
        NonregisteringPayments = 10,
        ManuallyMadePayments = 11,
        /// <summary>
        /// 13 is not used: AuthorizedPayments is 12 and RequestToCancel, the next, is 14.
        /// </summary>
        AuthorizedPayments = 12,

        // если будем добавлять что-то ещё - смотрим, чтобы числа не пересекались с ниже перечислеными
        RequestToCancel = 14,
        SuccessfulStatusesChangingBalance = 15,
        FailedStatusesChangingBalance = 16,
        DelayedPayments = 17,
        NonAuthorizedPayments = 18,
        AuthorizingPayments = 19,
        // names the client uses for the members above
        All = AllPayments,
        Erroneous = ProblemPayments,
        Successful = SuccessfulPayments,
        FailedWithConstantError = ConstantError,
        ProcessingOrError = OriginalResurrected,
        Newest = ActualPayments,
        NonRegistering = NonregisteringPayments,
        Non = ManuallyMadePayments,
        Authorized = AuthorizedPayments,
        AtReturnConsideration = RequestToCancel,
        OperatorError = DelayedPayments,
        NonAuthorized = NonAuthorizedPayments,
        // the payments tab fills its criteria box with these names, in the order in which its
        // items name their texts: Newest, All, Erroneous, ...
        PaymentNumber = ActualPayments,
        /// <summary>
        /// This second group reuses the status numbers, so 7 is ActualPayments, Newest and
        /// PaymentNumber at once, and the int alone cannot tell which group it came from. Values 5,
        /// 8, 9, 15, 16 and 19 have no name in this group.
        /// </summary>
        QueryId = AllPayments,
        TransNumber1 = ProblemPayments,
        TransNumber2 = SuccessfulPayments,
        LineNumber = ConstantError,
        NoteNumber = Processing,
        TransactionId = OriginalResurrected,
        IdTerminalEuro = NonregisteringPayments,
        IdTerminalGame1 = ManuallyMadePayments,
        IdTerminalGame2 = AuthorizedPayments,
        PsReferenceNumber = NonAuthorizedPayments,
        PaymentId = RequestToCancel,
        PartnerTransactionNumber = DelayedPayments
    };
    /// <summary>
    /// Monitoring is 0 and the others are the single bits 1024 and 2048, above every
    /// PaymentCriteriaFilter value (at most 19, which fits in five bits), so OR-ing one of them
    /// onto a criteria value leaves both readable.
    /// </summary>
    public enum PaymentTableCriteriaFilter
    {
        Monitoring = 0,
        Preprocessing = 1024,
        Payback = 2048
    };

    /// <summary>
    /// FlagsAttribute makes ToString list combined members, so Printed | Stopped, which is 6,
    /// prints as "Printed, Stopped".
    /// </summary>
    [FlagsAttribute()]
    public enum IncassationFlags
    {
        IncasForNO = 1,
        Printed = 2,
        Stopped = 4
    }
}
